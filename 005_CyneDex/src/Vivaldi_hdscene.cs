/*
 * Edits and serializes the parameters of a Vivaldi scene (a Giove ID, an RC20 address, a
 * functional block and a value), which are stored as XML in the Param of the tech data. Setting
 * TechData parses Param into the combo boxes, turning the 1-based numbers in the XML into 0-based
 * indices. FunctionalBlocks binds the block list and reselects the parsed block, and each block
 * change rebuilds the value list. TestValues checks the selections and, if all pass, writes them
 * back into Param with 1 added to each index. The PID of the tech data chooses between two
 * layouts, and parsing, the value list and serialization all read it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// Component:      Vivaldi_hdscene
    /// Version:        HD 7.0.0
    /// Dsecription:    Component for Vivaldi scene control.
    /// 
    /// History:
    /// Vers 1.2:    Compatibility interface changed
    /// Vers 1.1.73: Uniformed component appearance. All HD3 components redesigned, fixed some bug
    /// </summary>
    /// 

    public partial class Vivaldi_hdscene : UserControl, IJalrovexComponent
    {
        #region Constant
        /// <summary>
        /// Stored in fid when the parameter is missing or unreadable; SelectFunctionalBlock then
        /// falls back to the first block unless some block has ID 0.
        /// </summary>
        private const Int32 UNKNOWN_FID = 0x00000000;
        private const Int32 SWITCH_GFID = -2;
        /// <summary>
        /// Written as the "cid" attribute in house-designer mode, where the selected block ID goes
        /// into "fid" instead.
        /// </summary>
        private const Int32 CID_RC20 = 0x00000001;

        private const String UI_NAME = "icon";              // Name in the object tree for the XML file for COMPACT.UI
        private const String UI_NAME_BIS = "scene";         // Name in the object tree for the XML file for HOUSE_DESIGNER.UI
        #endregion Constant

        #region Variable
        /// <summary>
        /// Data source of cbFunctionalBlock; null leaves that combo disabled with nothing selected.
        /// </summary>
        private FunctionalBlock[] fblocks;
        /// <summary>
        /// Supplies PID and Param; the block-change handler and TestValues read techData.PID
        /// without a null check, so TechData is expected to be set first.
        /// </summary>
        private IComponentTechData techData;

        /// <summary>
        /// id and gid hold 0-based combo indices (XML value minus 1), fid holds a block ID, and val
        /// keeps the 1-based value exactly as read from the XML; -1 means unset.
        /// </summary>
        private int id = -1;
        private int gid = -1;
        private int fid;
        private int val = -1;
        #endregion Variable
        public Vivaldi_hdscene()
        {
            // Each label's Tag holds a translation key, and the designer text stays when no
            // translation exists; lblGioveID has an empty Tag and is not translated here.
            InitializeComponent();

            // Set translations
            if (LANGUAGES.GetTranslation((String)lblFuctionalBlock.Tag) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((String)lblFuctionalBlock.Tag);
            if (LANGUAGES.GetTranslation((String)lblRCRange.Tag) != null)
                lblRCRange.Text = LANGUAGES.GetTranslation((String)lblRCRange.Tag);
            if (LANGUAGES.GetTranslation((String)lblValue.Tag) != null)
                lblValue.Text = LANGUAGES.GetTranslation((String)lblValue.Tag);
        }

        /// <summary>
        /// Builds the UI XML node for a scene: an "icon" node with index, mode and a
        /// parameters/value child when scenarios are not added as components, otherwise a "scene"
        /// node carrying only ids, color and the description.
        /// </summary>
        public static XmlNode GetXmlUIDescription(Int32 iid, Int32 pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            String[] attributes;
            Color tempColor;
            String color;
            String[] values;
            VXMLObjectDescriptor uivxml;

            if (uiData.isScenariosAddedAsComponent == false)
            {
                if (tech == null)
                    return null;

                attributes = new String[6] { "iid", "pid", "sid", "index", "color", "mode" };
                tempColor = Color.FromArgb((Int32)uiData.icon.color);
                // Alpha is dropped: for example R=255, G=128, B=0 gives "0xFF8000".
                color = "0x" + tempColor.R.ToString("X2") + tempColor.G.ToString("X2") + tempColor.B.ToString("X2"); 
                values = new String[6] { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), color, "1" };
                uivxml = new VXMLObjectDescriptor(Vivaldi_hdscene.UI_NAME, attributes, values);

                uivxml.AddTag("name", descr, true);
                uivxml.AddTag("parameters", "");
                // The icon starts with a scene value of "0".
                uivxml.AddTagTo("value", "0", "parameters");

                color = null;
                attributes = null;
                values = null;

                // Return the XMl description
                return uivxml.GetXmlData();
            }
            else
            {
                attributes = new String[4] { "iid", "pid", "sid", "color" };
                tempColor = Color.FromArgb((Int32)uiData.icon.color);
                color = "0x" + tempColor.R.ToString("X2") + tempColor.G.ToString("X2") + tempColor.B.ToString("X2");
                values = new String[4] { iid.ToString(), pid.ToString(), tech.SID.ToString(), color };
                uivxml = new VXMLObjectDescriptor(Vivaldi_hdscene.UI_NAME_BIS, attributes, values);

                // In this layout the description is the text of the scene node itself rather than
                // a name child.
                uivxml.SetTagValue(Vivaldi_hdscene.UI_NAME_BIS, descr, true);

                color = null;
                attributes = null;
                values = null;

                // Return the XMl description
                return uivxml.GetXmlData();
            }
        }

        /// <summary>
        /// Return the Next Serial ID for the Client ID value
        /// </summary>
        /// <param name="val">Serial ID of the last item created</param>
        /// <returns>New Serial ID</returns>
        public static Int32 GetNextServerID(Int32 val)
        {
            // Called as GetNextServerID(0) throughout this class, giving 1, the offset between the
            // 1-based numbers in the XML and the 0-based combo indices.
            return val + 1;
        }

        private bool ParseParameter(String param)
        {
            // The RC20 address applies only to PID "2"; compact mode disables it again below after
            // the stored pid is read.
            cbRCRange.Enabled = (techData.PID == "2");
            // A null parameter clears every selection and returns false; every other path returns
            // true, even when the XML cannot be loaded.
            if (param == null)
            {
                gid = -1;
                cbGioveID.SelectedIndex = gid;
                id = -1;
                cbRCRange.SelectedIndex = id;
                fid = UNKNOWN_FID;
                cbFunctionalBlock.SelectedIndex = -1;
                val = -1;
                cbValue.SelectedIndex = val;
                return false;
            }
            else
            {
                VXMLObjectDescriptor xtd = new VXMLObjectDescriptor();

                // Load the XML descriptor of parameters
                if (xtd.LoadDataFromString("root", param) == true)
                {
                    // Check if the XML data is correct
                    if (xtd.GetTagValue("vivaldi") != null)
                    {
                        // Get the second mandatory parameter
                        if (xtd.GetNodeAttributes("vivaldi")["pid"] != null)
                            techData.PID = xtd.GetNodeAttributes("vivaldi")["pid"].Value;

                        if (techData.PID == "1")     // Mode COMPACT.UI
                        {
                            cbRCRange.Enabled = false;
                            cbRCRange.SelectedIndex = -1;

                            // Get the Giove ID parameter
                            gid = (xtd.GetNodeAttributes("vivaldi")["id"] != null) ? Convert.ToInt32(xtd.GetNodeAttributes("vivaldi")["id"].Value) - GetNextServerID(0) : -1;
                            // An index at or beyond the 8 items clears the selection.
                            if (gid < cbGioveID.Items.Count)
                                cbGioveID.SelectedIndex = gid;
                            else
                                cbGioveID.SelectedIndex = -1;

                            // Get the Functional ID parameter
                            fid = (xtd.GetNodeAttributes("vivaldi")["cid"] != null) ? Convert.ToInt32(xtd.GetNodeAttributes("vivaldi")["cid"].Value) : -1;
                            // Changing the selection fires cbFunctionalBlock_SelectedIndexChanged,
                            // which rebuilds cbValue while val still holds its previous value.
                            SelectFunctionalBlock(fid);
                        }
                        else        // Mode HOUSE_DESIGNER.UI
                        {
                            // Get the Functional ID parameter
                            fid = (xtd.GetNodeAttributes("vivaldi")["fid"] != null) ? Convert.ToInt32(xtd.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
                            // Must come before val is read so that cbValue already holds the list
                            // for this block when the value is checked below.
                            SelectFunctionalBlock(fid);

                            // Get the Giove ID parameter
                            gid = (xtd.GetNodeAttributes("vivaldi")["gid"] != null) ? Convert.ToInt32(xtd.GetNodeAttributes("vivaldi")["gid"].Value) - GetNextServerID(0) : -1;
                            if (gid < cbGioveID.Items.Count)
                                cbGioveID.SelectedIndex = gid;
                            else
                                cbGioveID.SelectedIndex = -1;
                            
                            // Get the RC20 address 
                            id = (xtd.GetNodeAttributes("vivaldi")["id"] != null) ? Convert.ToInt32(xtd.GetNodeAttributes("vivaldi")["id"].Value) - GetNextServerID(0) : -1;
                            if (id < cbRCRange.Items.Count)
                                cbRCRange.SelectedIndex = id;
                            else
                                cbRCRange.SelectedIndex = -1;
                        }
                        
                        // Get the Value parameter
                        val = (xtd.GetTagValue("val") == null) || (xtd.GetTagValue("val") == "") ? -1 : Convert.ToInt32(xtd.GetTagValue("val"));
                        // For example val=16 with 16 items selects index 15, while val=30 with
                        // only 16 items clears the selection.
                        if (val != -1 && (cbValue.Items != null) && cbValue.Items.Count >= val)
                            cbValue.SelectedIndex = val - GetNextServerID(0);
                        else
                            cbValue.SelectedIndex = -1;
                    }
                    else
                    {
                        // Without a "vivaldi" tag the same reset as for a null parameter applies,
                        // but true is returned.
                        fid = UNKNOWN_FID;
                        cbFunctionalBlock.SelectedIndex = -1;
                        gid = -1;
                        cbGioveID.SelectedIndex = gid;
                        id = -1;
                        cbRCRange.SelectedIndex = id;
                        val = -1;
                        cbValue.SelectedIndex = val;
                    }
                }
                else
                {
                    fid = UNKNOWN_FID;
                    cbFunctionalBlock.SelectedIndex = -1;
                    gid = -1;
                    cbGioveID.SelectedIndex = gid;
                    id = -1;
                    cbRCRange.SelectedIndex = id;
                    val = -1;
                    cbValue.SelectedIndex = val;
                }
            }

            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// Assigning parses value.Param at once, so the combos reflect the new data; a null value
        /// cannot be parsed.
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Checks Giove ID, then RC20 address, then block, then value, skipping disabled combos; on
        /// the first failure it shows a message and returns that control to the caller; on success
        /// it rewrites Param and returns null.
        /// </summary>
        public Control TestValues()
        {
            if (cbGioveID.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", Message.MessageButtons.OK);
                return cbGioveID;
            }
            else if (cbRCRange.Enabled && cbRCRange.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", Message.MessageButtons.OK);
                return cbRCRange;
            }
            else if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }
            else if (cbValue.Enabled && cbValue.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbValue;
            }

            VXMLObjectDescriptor xtd = new VXMLObjectDescriptor("vivaldi");

            xtd.SetTagAttribute("vivaldi", "pid", techData.PID);
            if (techData.PID == "1")     // Mode COMPACT.UI
            {
                // When no block is selected, for instance because the combo is disabled, the fid
                // parsed earlier is written back.
                xtd.SetTagAttribute("vivaldi", "cid", (cbFunctionalBlock.SelectedItem != null ? ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID : fid).ToString());
                // Index 0 is saved as "1", matching the subtraction done in ParseParameter.
                xtd.SetTagAttribute("vivaldi", "id", (cbGioveID.SelectedIndex + GetNextServerID(0)).ToString());
            }
            else        // Mode HOUSE_DESIGNER.UI
            {
                xtd.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + GetNextServerID(0)).ToString());
                xtd.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + GetNextServerID(0)).ToString());
                xtd.SetTagAttribute("vivaldi", "cid", CID_RC20.ToString());
                xtd.SetTagAttribute("vivaldi", "fid", (cbFunctionalBlock.SelectedItem != null ? ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID : fid).ToString());
            }
            // If cbValue is disabled with nothing selected, index -1 is saved as "0".
            xtd.SetTagValue("val", (cbValue.SelectedIndex + GetNextServerID(0)).ToString());
            // Param is replaced only here, after every check has passed.
            techData.Param = xtd.ToString();

            xtd = null;
            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            set
            {
                // Binding the data source may select the first row and fire the change handler;
                // SelectFunctionalBlock(fid) afterwards restores the block parsed from Param.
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
        /// Searches the bound items linearly by block ID; the parameter id shadows the field of the
        /// same name.
        /// </summary>
        private void SelectFunctionalBlock(Int32 id)
        {
            if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items != null) && cbFunctionalBlock.Items.Count > 0)
            {
                cbFunctionalBlock.Enabled = true;
                for (int i1 = 0; i1 < cbFunctionalBlock.Items.Count; i1++)
                {
                    if ((((FunctionalBlock)cbFunctionalBlock.Items[i1]).ID == id))
                    {
                        cbFunctionalBlock.SelectedIndex = i1;
                        return;
                    }
                }

                // No block matched, so the first block is chosen instead of leaving the combo
                // empty.
                cbFunctionalBlock.SelectedIndex = 0;
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }

        /// <summary>
        /// This component keeps no custom data: the getter returns null and the setter discards the
        /// value.
        /// </summary>
        public Object CustomData
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion IJalrovexComponent

        /// <summary>
        /// Rebuilds the value list: PID "2" offers 1..40, otherwise 1..16, extended to 1..50 when
        /// the selected block has ID 5; the stored val is then reselected if it still fits.
        /// </summary>
        private void cbFunctionalBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbValue.Items.Clear();
            if (techData.PID == "2")
            {
                for (int i1 = 1; i1 <= 40; i1++)
                    cbValue.Items.Add(i1);
            }
            else
            {
                for (int i1 = 1; i1 <= 16; i1++)
                    cbValue.Items.Add(i1);

                if ((cbFunctionalBlock.SelectedItem != null) && ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID == 5)
                {
                    for (int i1 = 17; i1 <= 50; i1++)
                        cbValue.Items.Add(i1);
                }
            }

            // For example val=30 survives on block ID 5 (50 items) but is cleared after switching
            // to a block with 16 items.
            if ((val != -1) && (cbValue.Items.Count >= val))
                cbValue.SelectedIndex = val - GetNextServerID(0);
            else
                cbValue.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Tech data for this component; both constructors pass their arguments unchanged to
    /// Vivaldi_TechData.
    /// </summary>
    public class Vivaldi_TechData_hdscene : Vivaldi_TechData
    {
        public Vivaldi_TechData_hdscene(VXMLObjectDescriptor data) : base(data) { }
        public Vivaldi_TechData_hdscene(String tn, String t, Int32 tID, Int32 sID) : base( tn, t, tID, sID) { }
    }
}
