/*
 * A user control that edits the settings of a weekly chrono-thermostat element: a hexadecimal
 * physical address, a hexadecimal group address and a functional block picked from a combo box.
 * Assigning TechData parses its Param XML into the fields. TestValues checks the fields and writes
 * them back into Param, and fills Extra with a default table when it is empty. The stored fid ties
 * the two entry points together: whichever of TechData or FunctionalBlocks is assigned second
 * selects the matching block in the combo box.
 */
using System;
using System.Windows.Forms;
using CyneDex.Dialog;
using System.Xml;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public partial class Melveto_thermoChronoWeek : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Index into the first block's group FID list; that entry supplies the fid attribute of
        /// the grp tag.
        /// </summary>
        private const byte DEFAULT_GROUP_FID_INDEX = 0;
        /// <summary>
        /// The fid that is written when no functional block can be determined.
        /// </summary>
        private const int UNKNOWN_FID = 0x00;

        /// <summary>
        /// Root tag name of the XML that GetXmlUIDescription produces.
        /// </summary>
        private const string UI_NAME = "chrthermo";

        private FunctionalBlock[] fblocks = null;
        private IComponentTechData techData = null;
        private int fid;
        /// <summary>
        /// Param is parsed only when its knx mid attribute equals this value. A successful parse
        /// writes back the same number.
        /// </summary>
        private int mid = 1; // mid :  value for u-codes

        #region WinForm
        /// <summary>
        /// Each label's Tag holds a translation key. The designer's English text stays in place
        /// when no translation is found.
        /// </summary>
        public Melveto_thermoChronoWeek()
        {
            InitializeComponent();

            // if exists, translate control texts
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
                lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
                lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns null when tech is null. Otherwise builds a chrthermo node with iid, pid and sid
        /// attributes, a name tag, and a parameters tag holding unit celsius and suffix °C.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            string[] attrNameArray = new string[] { "iid", "pid", "sid" };
            string[] attrValueArray = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            var nodeDescriptor = new VXMLObjectDescriptor(UI_NAME, attrNameArray, attrValueArray);

            // Add description tag
            nodeDescriptor.AddTag("name", descr, true);

            nodeDescriptor.SetTagValue("parameters", "");
            nodeDescriptor.AddTagTo("unit", "celsius", "parameters", true);
            nodeDescriptor.AddTagTo("suffix", "°C", "parameters", true);

            return nodeDescriptor.GetXmlData();
        }

        /// <summary>
        /// Returns the next id by adding one, so 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns false only for null input, which also clears both boxes. It returns true even
        /// when the XML cannot be loaded or mid does not match, and in those cases it clears the
        /// boxes too. It writes techData.PID, so techData must already be assigned, as the TechData
        /// setter does.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbPA.Text = "";
                tbGA.Text = "";
                return false;
            }

            VXMLObjectDescriptor node = new VXMLObjectDescriptor();

            if (node.LoadDataFromString("root", param))
            {
                // A Param whose knx tag has mid="2", while mid is 1, takes the else branch and
                // clears the fields.
                if (node.GetTagValue("knx") != null && node.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
                {
                    tbPA.Text = node.GetNodeAttributes("obj")["adr"].Value;
                    tbGA.Text = node.GetNodeAttributes("val")["wrt"].Value;
                    
                    techData.PID = node.GetNodeAttributes("knx")["pid"].Value;
                    fid = Convert.ToInt32(node.GetNodeAttributes("obj")["fid"].Value);
                    // This selects the block at once if blocks are already bound. Otherwise the
                    // FunctionalBlocks setter uses the stored fid later.
                    SelectFunctionalBlock(fid);
                    mid = Convert.ToInt32(node.GetNodeAttributes("knx")["mid"].Value);
                }
                else
                {
                    tbPA.Text = "";
                    tbGA.Text = "";
                }
            }
            else
            {
                tbPA.Text = "";
                tbGA.Text = "";
            }

            return true;
        }
        #endregion

        #region JalrovexComponent implementation

        public IComponentTechData TechData
        {
            get { return techData; }
            // Stores the value first, because ParseParameter writes into techData.
            set
            {
                // Save input parameter
                techData = value;

                // Update labels on the form from input XML
                ParseParameter(techData.Param);
            }
        }
        /// <summary>
        /// Checks the physical address, then the group address, then the block selection. On the
        /// first failure it shows a message and returns that control. On success it rebuilds Param
        /// and returns null.
        /// </summary>
        public Control TestValues()
        {
            // In test area : Check parameters before returning

            #region testing physical address boundaries
            int t;
            try
            {
                // The text is parsed as hex, so "1A" gives 26 and passes, while "0" fails the
                // range check. Text that is not hex throws and is caught below. The designer
                // limits the box to four characters, which allows up to FFFF.
                t = Convert.ToInt32(tbPA.Text.Trim(), 16);
                if (t < 1 || t > 65535)
                    throw new System.ArgumentOutOfRangeException();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbPA;
            }
            #endregion

            #region testing group address boundaries
            try
            {
                t = Convert.ToInt32(tbGA.Text.Trim(), 16);
                if (t < 1 || t > 65535)
                    throw new System.ArgumentOutOfRangeException();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbGA;
            }
            #endregion

            #region testing if functional block was selected
            // A disabled combo box skips this check.
            if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }
            #endregion

            #region building output XML

            // building output parameters
            VXMLObjectDescriptor node = new VXMLObjectDescriptor("knx");
            // Output shape: a knx element with mid and pid attributes, holding an obj child (adr,
            // fid) and a grp child with a val wrt attribute and an optional fid.
            node.SetTagAttribute("knx", "mid", mid.ToString());
            node.SetTagAttribute("knx", "pid", techData.PID);

            VXMLObjectDescriptor objTag = new VXMLObjectDescriptor("obj");
            objTag.SetTagAttribute("obj", "adr", tbPA.Text.Trim());

            // If the combo box is enabled, fid is the selected block's ID, or 0 with nothing
            // selected. If it is disabled and holds exactly one item, fid is that item's ID. In
            // every other case fid is 0.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else
                    fid = UNKNOWN_FID;
            }
            else if (cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
            {
                fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
            }
            else
            {
                fid = UNKNOWN_FID;
            }              
            objTag.SetTagAttribute("obj", "fid", fid.ToString());

            VXMLObjectDescriptor grpTag = new VXMLObjectDescriptor("grp");
            grpTag.AddTag("val", "");
            grpTag.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

            // The group fid always comes from the first item's group FIDs, not from the selected
            // block.
            if (cbFunctionalBlock.Items.Count > 0 && ((FunctionalBlock)cbFunctionalBlock.Items[0]).GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX] != null)
                grpTag.SetTagAttribute("grp", "fid", ((FunctionalBlock)cbFunctionalBlock.Items[0]).GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX].ID.ToString());

            node.AddNode((XmlNode)objTag.GetXmlData());
            node.AddNode((XmlNode)grpTag.GetXmlData());

            techData.Param = node.ToString();
            techData.Memo = true;

            #endregion

            // build default heating scenario table
            if (techData.Extra == null)
            {
                // Appending to a null string starts from empty, so Extra begins as "0,". The loop
                // adds 167 entries of "15," and the last line adds "15". The result is a leading 0
                // followed by 168 (7×24) hourly values of 15. An existing Extra is left as it is.
                techData.Extra += "0,";
                for (int i = 0; i < 7 * 24 - 1; i++)
                {
                    techData.Extra += "15,";
                }
                techData.Extra += "15";
            }

            // clean 
            grpTag = null;
            objTag = null;
            node = null;

            return null;
        }

        /// <summary>
        /// Binds the blocks as the data source, shows each block's Description, then reselects the
        /// stored fid. Assigning null disables the combo box.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            set
            {
                fblocks = value;

                if (fblocks != null)
                {
                    cbFunctionalBlock.DataSource = fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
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
        /// Enables the combo box when it has items and selects the item whose ID matches. With IDs
        /// 5 and 9, id 9 selects index 1, and id 3 falls back to index 0. With no items it clears
        /// the selection and disables the box.
        /// </summary>
        private void SelectFunctionalBlock(int id)
        {
            if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
            {
                cbFunctionalBlock.Enabled = true;

                // select fid
                for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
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

        // Used to push/get data from the parent control if the Child control has "private data"
        public object CustomData
        {
            // Always returns null, and the setter discards the value.
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion
    }
}
