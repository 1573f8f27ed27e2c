/*
 * A user control that edits a "pswswitch" component: physical address, group address, reversed
 * flag and functional block. Setting TechData parses the stored param into the controls.
 * TestValues validates the inputs; on error it shows a message and returns the offending control,
 * and on success it writes a new param back into the tech data and returns null. The block id is
 * kept in fid, so FunctionalBlocks and TechData can be set in either order and the combo still
 * selects the stored block.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;


namespace CyneDex
{
    /// <summary>
    /// Summary description for Melveto_pswswitch.
    /// </summary>
    public partial class Melveto_pswswitch : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        #region temporaneo
        /// <summary>
        /// ParseParameter accepts a param only when its knx mid attribute equals this value, and
        /// TestValues writes the value back out.
        /// </summary>
        private int mid = 1; // <- unico modo per distinguere i dispositivi KNX di Melveto da quelli di ZB
        #endregion

        #region consts
        #region EIB://
        /// <summary>
        /// The fid written when no block can be chosen from the combo.
        /// </summary>
        private const int	UNKNOWN_FID = 0;
        /// <summary>
        /// Root element name of the UI description built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "pswswitch";
        #endregion
        #endregion

        #region StaticMethods
        /// <summary>
        /// Returns null without tech. Otherwise it builds a "pswswitch" element with attributes
        /// iid, pid, sid, rev and psw, and puts descr in as the element's value. The pid written is
        /// the argument, not tech.PID.
        /// </summary>
        public static XmlNode GetXmlUIDescription (int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech==null)
                return null;
            //
            string[] names = new string[] {"iid", "pid", "sid", "rev", "psw"};
            //
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
            string rev = "0";
            if (obj.LoadDataFromString("root", tech.Param))
            {
                // rev stays "0" when param fails to parse, and a missing "rev" tag (null) is also
                // replaced by "0" when the values are assembled. A blank or whitespace-only
                // password is likewise replaced by Component.DEFAULT_UI_PASSWORD.
                rev = obj.GetTagValue("rev");
            }
            obj = null;
            //
            string[] values = new string[] { iid.ToString (), pid.ToString (), tech.SID.ToString (), ((rev!=null)?rev:"0"), ((uiData.uiPsw!=null) && (!"".Equals(uiData.uiPsw.Trim ())))?uiData.uiPsw:Component.DEFAULT_UI_PASSWORD };

            VXMLObjectDescriptor objDevice = new VXMLObjectDescriptor (UI_NAME, names, values);
            objDevice.SetTagValue(UI_NAME, descr, true);

            return objDevice.GetXmlData();
        }
        /// <summary>
        /// For example, 7 gives 8. In the default unchecked context, int.MaxValue wraps to
        /// int.MinValue.
        /// </summary>
        public static int GetNextServerID (int val)
        {
            return (val+1);
        }
        #endregion

        #region local data
        private IComponentTechData techData;
        private FunctionalBlock[] fblocks;
        /// <summary>
        /// The last block id read from param or chosen in the combo; FunctionalBlocks uses it to
        /// reselect after rebinding.
        /// </summary>
        private int fid;
        #endregion

        #region constructors
        /// <summary>
        /// Each label's Tag holds a translation key. When GetTranslation returns null, the designer
        /// text stays in place.
        /// </summary>
        public Melveto_pswswitch()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Fill the UC elements of translated text
            //
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
            {
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
            {
                lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
            {
                lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
            {
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
            }
        }
        #endregion

        #region IJalrovexComponent
        /// <summary>
        /// Returns false only for a null param. A param that fails to parse, or whose knx mid
        /// differs from mid, clears the text fields but still returns true, and leaves fid and the
        /// combo selection untouched.
        /// </summary>
        private bool ParseParameter (string param)
        {
            if (param==null)
            {
                this.tbPA.Text = "";
                this.tbGA.Text = "";
                this.cbReversed.Checked = false;
                return false;
            }
            //
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
            if (obj.LoadDataFromString("root", param))
            {
                if ((obj.GetTagValue("knx") != null) && (obj.GetNodeAttributes("knx")["mid"].Value==mid.ToString ()))
                {
                    this.tbPA.Text = obj.GetNodeAttributes("obj")["adr"].Value;
                    this.tbGA.Text = obj.GetNodeAttributes("val")["wrt"].Value;
                    //
                    string rev = obj.GetTagValue("rev");
                    // Only the exact text "1" marks the value as reversed.
                    this.cbReversed.Checked = ((rev!=null) && ("1".Equals(rev)));
                    rev = null;
                    //
                    this.techData.PID = obj.GetNodeAttributes("knx")["pid"].Value;

                    // The PID assignment just above goes through the tech data setter, which also
                    // rewrites techData.Param with that pid.
                    this.fid = Convert.ToInt32(obj.GetNodeAttributes("obj")["fid"].Value);
                    this.SelectFunctionalBlock(this.fid);
                    //
                    this.mid = Convert.ToInt32(obj.GetNodeAttributes("knx")["mid"].Value);
                }
                else
                {
                    this.tbPA.Text = "";
                    this.tbGA.Text = "";
                    this.cbReversed.Checked = false;
                }
            }
            else
            {
                this.tbPA.Text = "";
                this.tbGA.Text = "";
                this.cbReversed.Checked = false;
            }
            //
            return true;
        }
        /// <summary>
        /// TechData property 
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return (this.techData);
            }
            set
            {
                // The value is dereferenced at once, so it must not be null. EveType is forced to
                // "switch" after parsing, whatever the tech data held before.
                this.techData = value;
                //
                ParseParameter (this.techData.Param);
                //
                this.techData.EveType = "switch";
            }
        }
        /// <summary>
        /// TestValue method 
        /// </summary>
        public Control TestValues()
        {
            #region physical
            int val;
            try
            {
                // The text is parsed as hexadecimal: "11A" gives 282 and "FFFF" gives 65535, both
                // accepted, while "0" or text that is not hex is rejected.
                val = Convert.ToInt32 (this.tbPA.Text.Trim (), 16);
                if ((val<1) || (val>65535))
                    throw new Exception();
            }
            catch
            {
                Message.Show (LANGUAGES.GetTranslation("1224")!=null?LANGUAGES.GetTranslation("1224"):"Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return (this.tbPA);
            }
            #endregion

            #region group
            try
            {
                // The group address uses the same hex range rule. The checks run in order,
                // physical address, group address, then block; the first failure returns before
                // anything is written.
                val = Convert.ToInt32 (this.tbGA.Text.Trim (), 16);
                //
                if ((val<1) || (val>65535))
                    throw new Exception();
            }
            catch
            {
                Message.Show (LANGUAGES.GetTranslation("1225")!=null?LANGUAGES.GetTranslation("1225"):"Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return (this.tbGA);
            }
            #endregion

            #region functional block
            // A selection is required only while the combo is enabled; SelectFunctionalBlock
            // disables it when there are no blocks.
            if (this.cbFunctionalBlock.Enabled && (this.cbFunctionalBlock.SelectedItem == null))
            {
                Message.Show(LANGUAGES.GetTranslation("1226")!=null?LANGUAGES.GetTranslation("1226"):"An element must be selected!", Message.MessageButtons.OK);
                return (this.cbFunctionalBlock);
            }
            #endregion

            #region radici
            VXMLObjectDescriptor objDevice = new VXMLObjectDescriptor("knx");
            objDevice.SetTagAttribute("knx", "mid", this.mid.ToString ());
            // The PID is read here, before Param is replaced, so the lazy getter can still find
            // the pid inside the old param.
            objDevice.SetTagAttribute("knx", "pid", this.techData.PID);

            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
            obj.SetTagAttribute("obj", "adr", this.tbPA.Text.Trim());
            // The block id comes from the selected item when the combo is enabled. A disabled
            // combo holding exactly one item uses that item, and every other case gives
            // UNKNOWN_FID.
            if (this.cbFunctionalBlock.Enabled)
            {
                if (this.cbFunctionalBlock.SelectedIndex != -1)
                {
                    this.fid = ((FunctionalBlock)this.cbFunctionalBlock.SelectedItem).ID;
                }
                else
                {
                    this.fid = UNKNOWN_FID;
                }
            }
            else if ((this.cbFunctionalBlock != null) && (this.cbFunctionalBlock.Items.Count==1))
            {
                this.fid = ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).ID;
            }
            else
            {
                this.fid = UNKNOWN_FID;
            }
            obj.SetTagAttribute("obj", "fid", this.fid.ToString ());
            //
            VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
            grp.AddTag("val", "");
            // The group address becomes the wrt attribute of a "val" tag, which is where
            // ParseParameter reads it back.
            grp.SetTagAttribute("val", "wrt", this.tbGA.Text.Trim());
            //
            objDevice.AddNode(obj.GetXmlData());
            objDevice.AddNode(grp.GetXmlData());
            //
            VXMLObjectDescriptor rev = new VXMLObjectDescriptor("wh");
            // "rev" goes in a separate "wh" element that is appended after "knx", so param holds
            // two top-level elements and readers parse it under a "root" wrapper.
            rev.AddTag("rev", this.cbReversed.Checked?"1":"0");
            //
            this.techData.Param = objDevice.ToString () + rev.ToString ();
            //
            grp = null;
            obj = null;
            objDevice = null;
            rev = null;
            #endregion
            // null tells the caller that every value passed and Param has been rewritten.
            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return (this.fblocks);
            }
            set
            {
                this.fblocks = value;
                if (this.fblocks != null)
                {
                    // The array is bound as the data source with Description shown, and the block
                    // held in fid is then reselected.
                    cbFunctionalBlock.DataSource = this.fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
                    this.SelectFunctionalBlock(this.fid);
                }
                else
                {
                    // With no blocks, the combo is cleared and disabled, so TestValues neither
                    // requires a selection nor reads one.
                    cbFunctionalBlock.SelectedIndex = -1;
                    cbFunctionalBlock.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the combo when it has items and selects the item whose ID matches. If none
        /// matches, it falls back to index 0; for example, with ids 3 and 5 and id 9 the first
        /// block is selected. An empty combo is cleared and disabled.
        /// </summary>
        private void SelectFunctionalBlock (int id)
        {
            if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items != null)  && (cbFunctionalBlock.Items.Count>0))
            {
                cbFunctionalBlock.Enabled = true;
                for (int i=0; i<cbFunctionalBlock.Items.Count; i++)
                {
                    if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
                    {
                        cbFunctionalBlock.SelectedIndex = i;
                        return;
                    }
                }
                cbFunctionalBlock.SelectedIndex = 0;
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }

        /// <summary>
        /// CustomData property 
        /// </summary>
        public object CustomData
        {
            // Always returns null, and the setter ignores whatever value it is given.
            get
            {
                return (null);
            }
            set
            {
            }
        }
        #endregion
    }
}
