/*
 * Edits the settings of a command that becomes a pair of components, going between an XML
 * parameter string and four combo boxes. Setting TechData parses the stored parameter into the
 * combos, and the FunctionalBlocks setter lists only blocks that carry group function 101 or 102.
 * Choosing a block loads its group functions into the hidden function combo. TestValues checks the
 * choices, then writes the main parameter with val 101. It also builds one SID + 1 subcomponent
 * with the same attributes and val 102.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
    public partial class Vivaldi_cmdprevnext : UserControl, IJalrovexComponent
    {
        const int UNKNOWN_FID = 0;
        const int CID = 1;
        /// <summary>
        /// Fixed values written into the "val" tag: PREV_GFID goes to the main component and
        /// NEXT_GFID to its subcomponent. They also decide which functional blocks are listed.
        /// </summary>
        const int PREV_GFID = 101;
        const int NEXT_GFID = 102;
        const string UI_NAME = "seeker";

        private FunctionalBlock[] fblocks;
        private IComponentTechData techData;
        /// <summary>
        /// id and gid hold zero-based combo indices, while the XML stores them one-based; gid="3"
        /// is kept as 2 and written back as "3".
        /// </summary>
        private int id = -1;
        private int gid = -1;
        private int fid = 0;
        private int gfid = 0;

        public Vivaldi_cmdprevnext()
        {
            InitializeComponent();

            // Each label's Tag holds a translation key, and the text changes only when a
            // translation exists. lblGioveID has an empty Tag and is not looked up.
            if (LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string);
            if (LANGUAGES.GetTranslation(lblRCRange.Tag as string) != null)
                lblRCRange.Text = LANGUAGES.GetTranslation(lblRCRange.Tag as string);
            if (LANGUAGES.GetTranslation(lblGFID.Tag as string) != null)
                lblGFID.Text = LANGUAGES.GetTranslation(lblGFID.Tag as string);
        }

        /// <summary>
        /// Builds the "seeker" UI node with attributes iid, pid, sid1 (this component's SID) and
        /// sid2, and returns null without tech data.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            string[] a = { "iid", "pid", "sid1", "sid2" };
            // sid2 is the first subcomponent's SID, or "-1" when there is none.
            string[] b = { iid.ToString(), pid.ToString(), tech.SID.ToString(), tech.SubComponent != null && tech.SubComponent[0] != null ? tech.SubComponent[0].SID.ToString() : "-1" };
            VXMLObjectDescriptor d = new VXMLObjectDescriptor(UI_NAME, a, b);
            d.SetTagValue(UI_NAME, descr, true);
            a = null;
            b = null;

            return d.GetXmlData();
        }

        /// <summary>
        /// Returns a step of two, for example 10 gives 12, which leaves room for the SID + 1
        /// subcomponent that TestValues creates.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 2;
        }

        /// <summary>
        /// A null parameter clears every combo and returns false. Any other string returns true,
        /// even when it cannot be loaded. The null path sets gfid to NEXT_GFID, while the other
        /// clearing paths set -1.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                gid = -1;
                cbGioveID.SelectedIndex = gid;
                id = -1;
                cbRCRange.SelectedIndex = id;
                fid = UNKNOWN_FID;
                cbFunctionalBlock.SelectedIndex = -1;
                gfid = NEXT_GFID;
                cbGFID.Enabled = false;
                cbGFID.SelectedIndex = -1;
                return false;
            }

            VXMLObjectDescriptor x = new VXMLObjectDescriptor();
            if (x.LoadDataFromString("root", param))
            {
                if (x.GetTagValue("vivaldi") != null)
                {
                    if (x.GetNodeAttributes("vivaldi")["pid"] != null)
                        techData.PID = x.GetNodeAttributes("vivaldi")["pid"].Value;

                    // A missing fid becomes -1, which matches no block, so SelectFunctionalBlock
                    // falls back to the first listed block if there is one.
                    fid = x.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(x.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
                    // The block must be selected before SelectGFID runs, because the
                    // selection-changed handler is what fills cbGFID with that block's group
                    // functions.
                    SelectFunctionalBlock(fid);

                    // Turns the one-based value into an index: gid="8" selects index 7. gid="9"
                    // gives 8, which is not below the 8 items, so the combo is cleared.
                    gid = x.GetNodeAttributes("vivaldi")["gid"] != null ? Convert.ToInt32(x.GetNodeAttributes("vivaldi")["gid"].Value) - 1 : -1;
                    if (gid < cbGioveID.Items.Count)
                        cbGioveID.SelectedIndex = gid;
                    else
                        cbGioveID.SelectedIndex = -1;

                    // Same conversion against the 60 RC20 entries: id="60" selects the last entry
                    // and id="61" clears it.
                    id = x.GetNodeAttributes("vivaldi")["id"] != null ? Convert.ToInt32(x.GetNodeAttributes("vivaldi")["id"].Value) - 1 : -1;
                    if (id < cbRCRange.Items.Count)
                        cbRCRange.SelectedIndex = id;
                    else
                        cbRCRange.SelectedIndex = -1;

                    // A missing or empty val gives -1, which matches no group function, so
                    // SelectGFID falls back to the first one when any are listed.
                    gfid = x.GetTagValue("val") != null && x.GetTagValue("val") != "" ? Convert.ToInt32(x.GetTagValue("val")) : -1;
                    SelectGFID(gfid);
                }
                else
                {
                    // The string loaded but has no "vivaldi" tag, so all selections and fields are
                    // reset.
                    fid = UNKNOWN_FID;
                    cbFunctionalBlock.SelectedIndex = -1;
                    gid = -1;
                    cbGioveID.SelectedIndex = gid;
                    id = -1;
                    cbRCRange.SelectedIndex = id;
                    gfid = -1;
                    cbGFID.SelectedIndex = gfid;
                }
            }
            else
            {
                // The string could not be loaded, so the same reset applies.
                fid = UNKNOWN_FID;
                cbFunctionalBlock.SelectedIndex = -1;
                gid = -1;
                cbGioveID.SelectedIndex = gid;
                id = -1;
                cbRCRange.SelectedIndex = id;
                gfid = -1;
                cbGFID.SelectedIndex = gfid;
            }

            return true;
        }

        #region IJalrovexComponent Members

        public IComponentTechData TechData
        {
            get { return techData; }
            // Assigning tech data immediately refreshes the combos from its Param.
            set
            {
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Shows a message and returns the first control with a bad choice, or returns null after
        /// writing the parameters. Checks run in the order Giove ID, RC20 address, functional
        /// block.
        /// </summary>
        public Control TestValues()
        {
            if (cbGioveID.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", Dialog.Message.MessageButtons.OK);
                return cbGioveID;
            }

            if (cbRCRange.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", Dialog.Message.MessageButtons.OK);
                return cbRCRange;
            }

            // The block is required only when the combo is enabled; it is disabled when no block
            // qualifies.
            if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }


            // The combo indices are written back one-based, so index 0 becomes "1".
            VXMLObjectDescriptor x = new VXMLObjectDescriptor("vivaldi");
            x.SetTagAttribute("vivaldi", "cid", CID.ToString());
            x.SetTagAttribute("vivaldi", "pid", techData.PID);
            // A disabled combo with no block keeps the parsed fid.
            if (cbFunctionalBlock.SelectedItem != null)
                fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
            x.SetTagAttribute("vivaldi", "fid", fid.ToString());
            x.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + 1).ToString());
            x.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());

            // The main parameter always carries val 101 whatever cbGFID shows; the function
            // combo's choice is not written.
            x.SetTagValue("val", PREV_GFID.ToString());
            techData.Param = x.ToString();

            // The subcomponent takes SID + 1, type "hdscene" and the number 50000, and copies bus,
            // dirty flag, gateway, history and PID from the main data.
            Vivaldi_TechData_hdscene s = new Vivaldi_TechData_hdscene(techData.TechName, "hdscene", 50000, techData.SID + 1);
            s.BusType = techData.BusType;
            s.Dirty = techData.Dirty;
            s.GatewayID = techData.GatewayID;
            s.History = techData.History;
            s.PID = techData.PID;

            // The same descriptor is reused, so the subcomponent's parameter differs from the main
            // one only in val.
            x.SetTagValue("val", NEXT_GFID.ToString());
            s.Param = x.ToString();
            // Replaces any earlier subcomponents, so repeated validation still leaves exactly one.
            techData.SubComponent = new Vivaldi_TechData_hdscene[] { s };

            x = null;

            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            // Keeps the blocks that report group function 101 or 102, growing the array by one per
            // match. With no match the combo is cleared and disabled; otherwise it is bound and
            // the stored fid is selected again, so the order of setting TechData and
            // FunctionalBlocks does not matter.
            set
            {
                fblocks = null;
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (value[i].IsInsertedGroupFID(NEXT_GFID) || value[i].IsInsertedGroupFID(PREV_GFID))
                        {
                            if (fblocks == null)
                            {
                                fblocks = new FunctionalBlock[1];
                                fblocks[0] = value[i];
                            }
                            else
                            {
                                Array.Resize(ref fblocks, fblocks.Length + 1);
                                fblocks[fblocks.Length - 1] = value[i];
                            }
                        }
                    }
                }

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
        /// Selects the item whose ID matches, otherwise the first item; an empty combo is cleared
        /// and disabled. Each change of selection fires the handler that refills cbGFID.
        /// </summary>
        private void SelectFunctionalBlock(int id)
        {
            if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
            {
                cbFunctionalBlock.Enabled = true;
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

        /// <summary>
        /// Same matching for group functions, read from the items as GenericInfo.
        /// </summary>
        private void SelectGFID(int id)
        {
            if (cbGFID != null && cbGFID.Items != null && cbGFID.Items.Count > 0)
            {
                cbGFID.Enabled = true;
                for (int i = 0; i < cbGFID.Items.Count; i++)
                {
                    if (((GenericInfo)cbGFID.Items[i]).ID == id)
                    {
                        cbGFID.SelectedIndex = i;
                        return;
                    }
                }
                cbGFID.SelectedIndex = 0;
            }
            else
            {
                cbGFID.SelectedIndex = -1;
                cbGFID.Enabled = false;
            }
        }

        /// <summary>
        /// The getter returns null and the setter ignores its value.
        /// </summary>
        public object CustomData
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion

        #region Handli

        /// <summary>
        /// When a block is selected, its group functions become the data source of cbGFID. A null
        /// list leaves the previous binding in place.
        /// </summary>
        private void cbFunctionalBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFunctionalBlock.SelectedIndex != -1)
            {
                cbGFID.Enabled = true;
                GenericInfo[] gi = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).GetGroupFIDs();
                if (gi != null)
                {
                    cbGFID.DataSource = gi;
                    cbGFID.DisplayMember = "Description";
                }
                gi = null;
            }
            else
                cbGFID.Enabled = false;
        }

        #endregion
    }

    /// <summary>
    /// Both constructors fix EveType to "hdscene", matching the type given to the subcomponent in
    /// TestValues.
    /// </summary>
    public class Vivaldi_TechData_cmdprevnext : Vivaldi_TechData
    {
        public Vivaldi_TechData_cmdprevnext(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "hdscene";
        }

        public Vivaldi_TechData_cmdprevnext(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "hdscene";
        }
    }
}
