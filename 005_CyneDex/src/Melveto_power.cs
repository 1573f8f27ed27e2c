/*
 * Edits and stores the settings of one "power" component: a physical address, a group address, a
 * reversed-value flag and a chosen functional block. Setting TechData parses its Param XML into
 * the controls. TestValues checks the controls and writes them back into Param as a "knx" element
 * followed by a "wh" element holding "rev". The fid field links these two paths with
 * FunctionalBlocks, so the block recorded in Param is selected whichever of TechData and
 * FunctionalBlocks is set first. GetXmlUIDescription builds a separate descriptive node from the
 * same Param, and Melveto_TechData_power gives tech data the "switch" event type.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
    public partial class Melveto_power : UserControl  , IJalrovexComponent
    {
        const int UNKNOWN_FID = 0;
        const string UI_NAME = "power";
        public Melveto_power()
        {
            // The Tag of each label and check box holds a translation key, and the designer text
            // stays when no translation is found.
            InitializeComponent();
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
                lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
                lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag); 
        }
        /// <summary>
        /// Builds a node named by UI_NAME with iid, pid, the tech SID and the stored "rev" flag as
        /// attributes and descr as its value; it returns null when there is no tech data.
        /// </summary>
        static public XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;
            
            VXMLObjectDescriptor custom =  new VXMLObjectDescriptor();
            // Stays "0" if Param can't be loaded, and the ?? below covers a Param that loads but
            // has no rev tag.
            string rev = "0";
            if (custom.LoadDataFromString("root", tech.Param))
                rev = custom.GetTagValue("rev");
            custom = null;
            string[] xprop = new string[]{"iid", "pid", "sid", "rev"};
            string[] xval = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), (rev)??"0"  };
            VXMLObjectDescriptor xsd = new VXMLObjectDescriptor(UI_NAME, xprop, xval);
            xsd.SetTagValue(UI_NAME, descr , true);
            return xsd.GetXmlData();
        }
        /// <summary>
        /// Gives the ID after val, e.g. 4 yields 5.
        /// </summary>
        static public int GetNextServerID(int val)
        {
            return val + 1;
        }
        /// <summary>
        /// Only a Param whose knx mid attribute equals this value is loaded; with the initial 1, a
        /// stored mid of "2" is handled like unreadable data and the fields are cleared.
        /// </summary>
        int mid = 1;
        /// <summary>
        /// Fills the controls from Param and returns false only for null; unreadable XML or a
        /// mismatched mid clears the fields but still returns true.
        /// </summary>
        bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbPA.Text = "";
                tbGA.Text = "";
                cbReversed.Checked = false;
                return false;
            }
            
            VXMLObjectDescriptor xsdData = new VXMLObjectDescriptor();
            
            if (xsdData.LoadDataFromString("root", param))
            {
                if ((xsdData.GetTagValue("knx") != null) && (xsdData.GetNodeAttributes("knx")["mid"].Value == mid.ToString()))
                {
                    tbPA.Text = xsdData.GetNodeAttributes("obj")["adr"].Value;
                    tbGA.Text = xsdData.GetNodeAttributes("val")["wrt"].Value;

                    string rev = xsdData.GetTagValue("rev");
                    // Only the exact text "1" checks the box; "0", a missing tag or any other text
                    // leaves it clear.
                    cbReversed.Checked = (rev != null) && ("1".Equals(rev));
                    rev = null;

                    // Writes the pid back into the tech data, so techData must already be
                    // assigned, which the TechData setter does before calling here.
                    techData.PID = xsdData.GetNodeAttributes("knx")["pid"].Value;
                    // Kept in fid so that a FunctionalBlocks list set later can still select this
                    // block.
                    fid = Convert.ToInt32(xsdData.GetNodeAttributes("obj")["fid"].Value);
                    SelectFunctionalBlock(fid);
                    mid = Convert.ToInt32(xsdData.GetNodeAttributes("knx")["mid"].Value);
                }
                else
                {
                    tbPA.Text = "";
                    tbGA.Text="";
                    cbReversed.Checked = false;
                }
            }
            else
            {
                tbPA.Text = "";
                tbGA.Text="";
                cbReversed.Checked = false;
            }
                
            return true;
        }
        IComponentTechData techData = null;
        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                // Assigned before ParseParameter because that method writes techData.PID; value
                // must not be null, since its Param is read.
                techData = value;
                ParseParameter( techData.Param );
                techData.EveType = "switch";
            }
        }
        /// <summary>
        /// Returns the first control whose value fails, after showing a message, or null once all
        /// checks pass and Param has been rewritten from the controls.
        /// </summary>
        public Control TestValues()
        {
            int val;
            try
            {
                // Parsed as hex: "1A" gives 26 and passes, while "0" and any text that isn't hex
                // end in the catch; the text stored later is the trimmed input as typed, not a
                // normalized form.
                val = Convert.ToInt32 ( tbPA.Text.Trim() , 16 );
                if ((val < 1) || (val > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(
                    LANGUAGES.GetTranslation("1224") != null ?
                        LANGUAGES.GetTranslation("1224") :
                        "Wrong 'physical address'.\r\nAccepted values 1..FFFF",
                    Dialog.Message.MessageButtons.OK);
                return tbPA;
            }
            
            try
            {
                val = Convert.ToInt32 ( tbGA.Text.Trim() , 16 );
                if ((val < 1) || (val > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(
                    LANGUAGES.GetTranslation("1225") != null ?
                        LANGUAGES.GetTranslation("1225") :
                        "Wrong 'group address'.\r\nAccepted values 1..FFFF",
                    Dialog.Message.MessageButtons.OK);
                return tbGA;
            }
            
            // A disabled list, which means no blocks, needs no selection.
            if ((cbFunctionalBlock.Enabled) && (cbFunctionalBlock.SelectedItem == null))
            {
                Dialog.Message.Show(
                    LANGUAGES.GetTranslation("1226") != null ?
                        LANGUAGES.GetTranslation("1226") :
                        "An element must be selected!",
                    Dialog.Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }

            // Builds a knx element with mid and pid that holds an obj element (adr, fid) and a grp
            // element whose val child carries the group address in wrt, which are the names
            // ParseParameter reads back.
            VXMLObjectDescriptor root = new VXMLObjectDescriptor("knx");
            root.SetTagAttribute("knx", "mid", mid.ToString());
            root.SetTagAttribute("knx", "pid", techData.PID);

            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
            obj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
            // fid 0 is written when nothing is selected, and a disabled list with exactly one item
            // still uses that item's ID.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else
                    fid = 0;
            }
            else
            {
                if ((cbFunctionalBlock != null) &&
                    (cbFunctionalBlock.Items.Count == 1))
                    fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
                else
                    fid = 0;
            }

            obj.SetTagAttribute("obj", "fid", fid.ToString());

            VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
            grp.AddTag("val", "");
            grp.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

            root.AddNode(obj.GetXmlData());
            root.AddNode(grp.GetXmlData());

            VXMLObjectDescriptor custom = new VXMLObjectDescriptor("wh");
            custom.AddTag("rev", (cbReversed.Checked )?("1"):("0") );

            // The wh element with rev is appended as text after the knx element, and
            // ParseParameter reads both again when it loads the combined string.
            techData.Param = root.ToString() + custom.ToString();

            grp = null;
            obj = null;
            root = null;
            custom = null;
            return null;
        }
        FunctionalBlock[] fblocks = null;
        int fid = 0;
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            set
            {
                // Binding the array makes its items the combo box items, each shown by its
                // Description.
                fblocks = value;
                if (fblocks != null)
                {
                    cbFunctionalBlock.DataSource = fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
                    // Reapplies a fid parsed earlier, so the stored block is shown even if
                    // TechData was set first.
                    SelectFunctionalBlock(fid);
                }
                else
                {
                    cbFunctionalBlock.SelectedIndex = -1;
                    cbFunctionalBlock.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Selects the item whose ID equals id, or else the first item. For example, with IDs {3,
        /// 7}, id 7 picks index 1 and id 0 picks index 0. With no items the list is cleared and
        /// disabled, which TestValues reads as no selection needed.
        /// </summary>
        void SelectFunctionalBlock(int id)
        {
            if ((cbFunctionalBlock != null) &&
                (cbFunctionalBlock.Items != null) &&
                (cbFunctionalBlock.Items.Count > 0))
            {
                cbFunctionalBlock.Enabled = true;
                for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
                    if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
                    {
                        cbFunctionalBlock.SelectedIndex = i;
                        return;
                    }
                cbFunctionalBlock.SelectedIndex = 0;
                return;
            }
            cbFunctionalBlock.SelectedIndex = -1;
            cbFunctionalBlock.Enabled = false;
        }

        /// <summary>
        /// Discards any value set and always returns null.
        /// </summary>
        public object CustomData
        {
            set { }
            get { return null; }
        }
    }

    /// <summary>
    /// Tech data for power components: both constructors pass through to the base and set EveType
    /// to "switch", the same value the control's TechData setter writes.
    /// </summary>
    public class Melveto_TechData_power : Melveto_TechData
    {
        public Melveto_TechData_power(VXMLObjectDescriptor data)
            : base(data) 
        {
            this.EveType = "switch";
        }
        public Melveto_TechData_power(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "switch";
        }
    }
}
