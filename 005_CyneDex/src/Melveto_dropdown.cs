/*
 * Edits the settings of a dropdown component in a WinForms editor. The control reads the
 * component's XML parameter string into several controls: the address fields, a functional block,
 * a group, and per-mode names with visibility checkboxes. It can also write those controls back
 * into the string. Setting TechData parses techData.Param into the controls, FunctionalBlocks
 * binds the block list and fills the group combo, and TestValues validates the input and then
 * rewrites techData.Param as a knx fragment followed by a wh fragment. Group IDs 1, 2, 3 and 7
 * each map to a panel named pnl plus the ID, and its rows cbN_i and tbN_i are found by name. The
 * static GetXmlUIDescription turns the same parameter string into a dropdown element that lists
 * the mode names named in grp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// Data moves in one direction per call: TechData and FunctionalBlocks push values into the
    /// controls, and TestValues pulls them back into techData.
    /// </summary>
    public class Melveto_dropdown : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Written as fid or gfid when no block or group is known; the loops that build "pnl" plus
        /// gfid find no panel for it.
        /// </summary>
        private const int UNKNOWN_FID = 0;
        /// <summary>
        /// Combo index chosen when a wanted ID is not in the list. It is used for both combos, and
        /// TestValues also uses it as an Items index.
        /// </summary>
        private const byte DEFAULT_GROUP_FID_INDEX = 0;
        /// <summary>
        /// Compared as text with the knx mid attribute, so a Param carrying another mid is treated
        /// as foreign and the form resets. TestValues writes it back.
        /// </summary>
        private int mid = 1;
        /// <summary>
        /// Polling time in seconds. It is the floor applied on load, the default when polling is
        /// switched on, and the minimum TestValues accepts; it is stored multiplied by 1000.
        /// </summary>
        private const int MINIMUM_POLLING_TIME = 15;
        /// <summary>
        /// Backing store of FunctionalBlocks, bound to cbFunctionalBlock as its DataSource.
        /// </summary>
        private FunctionalBlock[] fblocks;
        /// <summary>
        /// Element name of the description built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "dropdown";
        /// <summary>
        /// Shared with the caller. ParseParameter reads its PID and Param and overwrites PID;
        /// TestValues replaces Param.
        /// </summary>
        private IComponentTechData techData;
        /// <summary>
        /// Block ID read from obj@fid or from the combo. It is kept so that a later
        /// FunctionalBlocks assignment can restore the selection.
        /// </summary>
        private int fid;
        /// <summary>
        /// Group ID read from grp@fid. It chooses the cbGFID item and the panel pnl plus gfid whose
        /// rows are loaded.
        /// </summary>
        private int gfid;
        public Melveto_dropdown()
        {
            InitializeComponent();
            #region Set language text
            // Each translatable control keeps its LANGUAGES key in Tag. The text is replaced only
            // when a translation exists; otherwise the designer text stays.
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

            if (LANGUAGES.GetTranslation((string)lblGFID.Tag) != null)
            {
                lblGFID.Text = LANGUAGES.GetTranslation((string)lblGFID.Tag);
            }

            if (LANGUAGES.GetTranslation((string)cbReadonly.Tag) != null)
            {
                cbReadonly.Text = LANGUAGES.GetTranslation((string)cbReadonly.Tag);
            }

            if (LANGUAGES.GetTranslation((string)cbPolling.Tag) != null)
            {
                cbPolling.Text = LANGUAGES.GetTranslation((string)cbPolling.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblPolling.Tag) != null)
            {
                lblPolling.Text = LANGUAGES.GetTranslation((string)lblPolling.Tag);
            }


            if (LANGUAGES.GetTranslation((string)tb7_1.Tag) != null)
            {
                tb7_1.Text = LANGUAGES.GetTranslation((string)tb7_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb7_0.Tag) != null)
            {
                tb7_0.Text = LANGUAGES.GetTranslation((string)tb7_0.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb3_1.Tag) != null)
            {
                tb3_1.Text = LANGUAGES.GetTranslation((string)tb3_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb3_0.Tag) != null)
            {
                tb3_0.Text = LANGUAGES.GetTranslation((string)tb3_0.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_1.Tag) != null)
            {
                tb2_1.Text = LANGUAGES.GetTranslation((string)tb2_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_2.Tag) != null)
            {
                tb2_2.Text = LANGUAGES.GetTranslation((string)tb2_2.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_3.Tag) != null)
            {
                tb2_3.Text = LANGUAGES.GetTranslation((string)tb2_3.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_4.Tag) != null)
            {
                tb2_4.Text = LANGUAGES.GetTranslation((string)tb2_4.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_3.Tag) != null)
            {
                tb1_3.Text = LANGUAGES.GetTranslation((string)tb1_3.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_8.Tag) != null)
            {
                tb1_8.Text = LANGUAGES.GetTranslation((string)tb1_8.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_1.Tag) != null)
            {
                tb1_1.Text = LANGUAGES.GetTranslation((string)tb1_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_6.Tag) != null)
            {
                tb1_6.Text = LANGUAGES.GetTranslation((string)tb1_6.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_7.Tag) != null)
            {
                tb1_7.Text = LANGUAGES.GetTranslation((string)tb1_7.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_4.Tag) != null)
            {
                tb1_4.Text = LANGUAGES.GetTranslation((string)tb1_4.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_5.Tag) != null)
            {
                tb1_5.Text = LANGUAGES.GetTranslation((string)tb1_5.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_0.Tag) != null)
            {
                tb1_0.Text = LANGUAGES.GetTranslation((string)tb1_0.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_2.Tag) != null)
            {
                tb1_2.Text = LANGUAGES.GetTranslation((string)tb1_2.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblVisible.Tag) != null)
            {
                lblVisible.Text = LANGUAGES.GetTranslation((string)lblVisible.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblName.Tag) != null)
            {
                lblName.Text = LANGUAGES.GetTranslation((string)lblName.Tag);
            }
            #endregion
            // pnl2, pnl3 and pnl7 are placed exactly over pnl1 with its size, so the four mode
            // panels share one area and cbGFID_SelectedIndexChanged shows at most one of them.
            pnl2.Location = pnl1.Location;
            pnl3.Location = pnl1.Location;
            pnl7.Location = pnl1.Location;

            pnl2.Size = pnl1.Size;
            pnl3.Size = pnl1.Size;
            pnl7.Size = pnl1.Size;

        }
        #region Public methods
        /// <summary>
        /// Builds the dropdown element from tech.Param. It gets the attributes iid, pid, sid and
        /// ronly, a name tag holding descr, and under parameters one item per index in grp that
        /// carries the matching strN text. Returns null when tech is null or Param does not load.
        /// uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            string[] attrs = { "iid", "pid", "sid", "ronly" };

            VXMLObjectDescriptor param = new VXMLObjectDescriptor();

            if (!param.LoadDataFromString("root", tech.Param))
            {
                return null;
            }

            // A missing or whitespace-only ronly tag becomes "0"; any other text is copied as it
            // is.
            string readonly0 = param.GetTagValue("ronly") != null && param.GetTagValue("ronly").Trim() != "" ? param.GetTagValue("ronly") : "0";

            // The values line up with attrs by position, so both arrays must keep the same order.
            string[] attrvals = { iid.ToString(), pid.ToString(), tech.SID.ToString(), readonly0 };

            VXMLObjectDescriptor xml_uiDescription = new VXMLObjectDescriptor(UI_NAME, attrs, attrvals);

            xml_uiDescription.SetTagValue("name", descr, true);
            xml_uiDescription.AddTag("parameters", "");

            string grp = param.GetTagValue("grp");

            if (grp != null)
            {
                // For grp "0,2,5" the loop visits 5, then 2, then 0 and passes the texts of str5,
                // str2 and str0. Elements are not trimmed, so "0, 2" looks up "str 2".
                string[] elems = grp.Split(new char[] { ',' });

                if (elems != null && elems.Length > 0)
                {
                    for (int i = elems.Length - 1; i >= 0; i--)
                    {
                        xml_uiDescription.AddTagTo("item", param.GetTagValue("str" + elems[i]), "parameters", true);
                    }
                }
            }

            return xml_uiDescription.GetXmlData();
        }

        /// <summary>
        /// Returns the ID that follows val; for example, 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Loads a parameter string into the controls and into fid, gfid, mid and techData.PID.
        /// Returns false only for a null param. A string that fails to load or carries another mid
        /// also resets the form, but the method returns true.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // The polling row is shown only for PID "6c" in any letter case. The check uses the
            // PID held before this call, because the stored pid is copied into techData.PID
            // further down.
            pnlPolling.Visible = (techData != null && techData.PID != null && techData.PID.ToLower() == "6c");

            #region Set language text
            // Default names on panels 1 to 3 are translated again before stored names are applied.
            // Where a translation exists, a row with no strN tag then shows the translated default
            // rather than text left over from an earlier load.
            if (LANGUAGES.GetTranslation((string)tb3_1.Tag) != null)
            {
                tb3_1.Text = LANGUAGES.GetTranslation((string)tb3_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb3_0.Tag) != null)
            {
                tb3_0.Text = LANGUAGES.GetTranslation((string)tb3_0.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_1.Tag) != null)
            {
                tb2_1.Text = LANGUAGES.GetTranslation((string)tb2_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_2.Tag) != null)
            {
                tb2_2.Text = LANGUAGES.GetTranslation((string)tb2_2.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_3.Tag) != null)
            {
                tb2_3.Text = LANGUAGES.GetTranslation((string)tb2_3.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb2_4.Tag) != null)
            {
                tb2_4.Text = LANGUAGES.GetTranslation((string)tb2_4.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_3.Tag) != null)
            {
                tb1_3.Text = LANGUAGES.GetTranslation((string)tb1_3.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_8.Tag) != null)
            {
                tb1_8.Text = LANGUAGES.GetTranslation((string)tb1_8.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_1.Tag) != null)
            {
                tb1_1.Text = LANGUAGES.GetTranslation((string)tb1_1.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_6.Tag) != null)
            {
                tb1_6.Text = LANGUAGES.GetTranslation((string)tb1_6.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_7.Tag) != null)
            {
                tb1_7.Text = LANGUAGES.GetTranslation((string)tb1_7.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_4.Tag) != null)
            {
                tb1_4.Text = LANGUAGES.GetTranslation((string)tb1_4.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_5.Tag) != null)
            {
                tb1_5.Text = LANGUAGES.GetTranslation((string)tb1_5.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_0.Tag) != null)
            {
                tb1_0.Text = LANGUAGES.GetTranslation((string)tb1_0.Tag);
            }

            if (LANGUAGES.GetTranslation((string)tb1_2.Tag) != null)
            {
                tb1_2.Text = LANGUAGES.GetTranslation((string)tb1_2.Tag);
            }
            #endregion
            #region Clear all
            if (param == null)//Clear all
            {
                tbPA.Text = "";
                tbGA.Text = "";
                // Panels do not all have nine rows: pnl1 has 0 to 8, pnl2 has 1 to 4, and pnl3 and
                // pnl7 have 0 and 1. Each checkbox is therefore looked up by name and skipped when
                // absent.
                for (int i = 0; i < 9; i++)
                {
                    if (this.Controls["pnl1"].Controls["cb1_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                        this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl2"].Controls["cb2_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl2"].Controls["cb2_" + i]).Checked = true;
                        this.Controls["pnl2"].Controls["tb2_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl3"].Controls["cb3_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl3"].Controls["cb3_" + i]).Checked = true;
                        this.Controls["pnl3"].Controls["tb3_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl7"].Controls["cb7_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl7"].Controls["cb7_" + i]).Checked = true;
                        this.Controls["pnl7"].Controls["tb7_" + i].Enabled = true;
                    }
                }
                return false;
            }
            #endregion

            VXMLObjectDescriptor xml_param = new VXMLObjectDescriptor();

            if (xml_param.LoadDataFromString("root", param))
            {
                // Values are applied only when a knx tag exists and its mid attribute equals mid
                // as text, which starts as "1". Anything else falls to the reset in the else
                // branch.
                if (xml_param.GetTagValue("knx") != null && xml_param.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
                {
                    // The physical and group addresses are copied as the hex text TestValues
                    // wrote, without conversion.
                    tbPA.Text = xml_param.GetNodeAttributes("obj")["adr"].Value;
                    tbGA.Text = xml_param.GetNodeAttributes("val")["wrt"].Value;

                    try
                    {
                        // poll is stored in milliseconds and shown in whole seconds: "30000" gives
                        // 30, and "15500" gives 15 by integer division. A missing or non-numeric
                        // poll throws and lands in the catch, which switches polling off.
                        int polling = Convert.ToInt32(xml_param.GetNodeAttributes("obj")["poll"].Value) / 1000;
                        // Checked is set before the text because the CheckedChanged handler writes
                        // the minimum into tbPollingTime; the lines below then replace it with the
                        // loaded value.
                        cbPolling.Checked = true;

                        tbPollingTime.Enabled = true;
                        // Loaded values below the minimum are raised to it; for example, "5000"
                        // gives 5, which is shown as 15.
                        if (polling < MINIMUM_POLLING_TIME)
                        {
                            tbPollingTime.Text = MINIMUM_POLLING_TIME.ToString();
                        }
                        else
                        {
                            tbPollingTime.Text = polling.ToString();
                        }
                    }
                    catch
                    {
                        // Unchecking also runs cbPolling_CheckedChanged, which clears and disables
                        // the box; these lines leave that same state.
                        cbPolling.Checked = false;
                        tbPollingTime.Enabled = false;
                        tbPollingTime.Text = "";
                    }



                    // Only the exact text "0" leaves the box unchecked. A missing ronly tag
                    // returns null, which is not "0", so the box ends up checked.
                    cbReadonly.Checked = (xml_param.GetTagValue("ronly") != "0");

                    // The stored pid replaces techData.PID, and TestValues writes it back
                    // unchanged.
                    techData.PID = xml_param.GetNodeAttributes("knx")["pid"].Value;
                    fid = Convert.ToInt32(xml_param.GetNodeAttributes("obj")["fid"].Value);

                    // Selects the matching block, or the first item when none matches. With no
                    // items bound yet, it only disables the combo, and FunctionalBlocks repeats
                    // the selection later from fid.
                    SelectFunctionalBlock(fid);

                    // The attribute already equals mid as text at this point, so this assignment
                    // leaves the value unchanged.
                    mid = Convert.ToInt32(xml_param.GetNodeAttributes("knx")["mid"].Value);
                    // Without a grp fid attribute, gfid becomes UNKNOWN_FID.
                    // SelectGroupFunctionalBlock then picks a group with ID 0 if one exists, else
                    // the first group, while the name loops below find no panel.
                    if (xml_param.GetNodeAttributes("grp")["fid"] != null)
                    {
                        gfid = Convert.ToInt32(xml_param.GetNodeAttributes("grp")["fid"].Value);
                    }
                    else
                    {
                        gfid = UNKNOWN_FID;
                    }

                    // Changing cbGFID.SelectedIndex raises cbGFID_SelectedIndexChanged, which
                    // makes the panel of the selected group visible.
                    SelectGroupFunctionalBlock(gfid);

                    // Every mode is first unchecked and disabled, and the selected group's modes
                    // get their stored names. Only the indices listed in grp are re-checked below,
                    // so a mode left out of grp stays unchecked but keeps its stored name (or its
                    // default name when no str tag exists).
                    for (int i = 0; i < 9; i++)
                    {
                        if (this.Controls["pnl1"].Controls["tb1_" + i] != null)
                        {
                            this.Controls["pnl1"].Controls["tb1_" + i].Enabled = false;
                        }

                        if (this.Controls["pnl1"].Controls["cb1_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl1"].Controls["cb1_" + i]).Checked = false;
                        }

                        if (this.Controls["pnl2"].Controls["tb2_" + i] != null)
                        {
                            this.Controls["pnl2"].Controls["tb2_" + i].Enabled = false;
                        }

                        if (this.Controls["pnl2"].Controls["cb2_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl2"].Controls["cb2_" + i]).Checked = false;
                        }

                        if (this.Controls["pnl3"].Controls["tb3_" + i] != null)
                        {
                            this.Controls["pnl3"].Controls["tb3_" + i].Enabled = false;
                        }

                        if (this.Controls["pnl3"].Controls["cb3_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl3"].Controls["cb3_" + i]).Checked = false;
                        }

                        if (this.Controls["pnl7"].Controls["tb7_" + i] != null)
                        {
                            this.Controls["pnl7"].Controls["tb7_" + i].Enabled = false;
                        }

                        if (this.Controls["pnl7"].Controls["cb7_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl7"].Controls["cb7_" + i]).Checked = false;
                        }

                        // Names are applied only on the panel named pnl plus gfid. A gfid without
                        // such a panel, such as 0, skips every name.
                        if (this.Controls["pnl" + gfid] != null && this.Controls["pnl" + gfid].Controls["tb" + gfid + "_" + i] != null && xml_param.GetTagValue("str" + i) != null)
                        {
                            this.Controls["pnl" + gfid].Controls["tb" + gfid + "_" + i].Text = xml_param.GetTagValue("str" + i);
                        }
                    }

                    // grp lists the checked mode indices separated by commas, for example "0,3,8".
                    string grp = xml_param.GetTagValue("grp");

                    if (grp != null)
                    {
                        string[] elems = grp.Split(new char[] { ',' });

                        if (elems != null)
                        {
                            foreach (string elem in elems)
                            {
                                // Elements are used untrimmed, so "0, 3" looks for tbN_ 3 and that
                                // entry is skipped. Indices with no row on the selected panel are
                                // skipped as well.
                                if (this.Controls["pnl" + gfid] != null && this.Controls["pnl" + gfid].Controls["tb" + gfid + "_" + elem] != null)
                                {
                                    if (xml_param.GetTagValue("str" + elem) != null)
                                    {
                                        this.Controls["pnl" + gfid].Controls["tb" + gfid + "_" + elem].Text = xml_param.GetTagValue("str" + elem);
                                    }

                                    if (this.Controls["pnl" + gfid].Controls["cb" + gfid + "_" + elem] != null)
                                    {
                                        // A missing or empty chkN counts as checked, and any value
                                        // other than "1" unchecks the row. With grp "0,3", chk0
                                        // "1" and chk3 "0", mode 0 ends checked and editable, mode
                                        // 3 ends unchecked and disabled, and every other row stays
                                        // unchecked from the loop above.
                                        bool chk = (xml_param.GetTagValue("chk" + elem) == "1" || xml_param.GetTagValue("chk" + elem) == null || xml_param.GetTagValue("chk" + elem) == "");
                                        ((CheckBox)this.Controls["pnl" + gfid].Controls["cb" + gfid + "_" + elem]).Checked = chk;

                                        this.Controls["pnl" + gfid].Controls["tb" + gfid + "_" + elem].Enabled = chk;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The knx tag is missing or carries another mid. The addresses are cleared and
                    // every mode is checked and enabled, as for a null param; polling, read-only,
                    // fid and gfid keep their previous values.
                    tbPA.Text = "";
                    tbGA.Text = "";
                    for (int i = 0; i < 9; i++)
                    {
                        if (this.Controls["pnl1"].Controls["cb1_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                            this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                        }

                        if (this.Controls["pnl2"].Controls["cb2_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl2"].Controls["cb2_" + i]).Checked = true;
                            this.Controls["pnl2"].Controls["tb2_" + i].Enabled = true;
                        }

                        if (this.Controls["pnl3"].Controls["cb3_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl3"].Controls["cb3_" + i]).Checked = true;
                            this.Controls["pnl3"].Controls["tb3_" + i].Enabled = true;
                        }

                        if (this.Controls["pnl7"].Controls["cb7_" + i] != null)
                        {
                            ((CheckBox)this.Controls["pnl7"].Controls["cb7_" + i]).Checked = true;
                            this.Controls["pnl7"].Controls["tb7_" + i].Enabled = true;
                        }
                    }
                }
            }
            else
            {
                // The string did not load, so the form gets the same reset as above.
                tbPA.Text = "";
                tbGA.Text = "";
                for (int i = 0; i < 9; i++)
                {
                    if (this.Controls["pnl1"].Controls["cb1_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                        this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl2"].Controls["cb2_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl2"].Controls["cb2_" + i]).Checked = true;
                        this.Controls["pnl2"].Controls["tb2_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl3"].Controls["cb3_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl3"].Controls["cb3_" + i]).Checked = true;
                        this.Controls["pnl3"].Controls["tb3_" + i].Enabled = true;
                    }

                    if (this.Controls["pnl7"].Controls["cb7_" + i] != null)
                    {
                        ((CheckBox)this.Controls["pnl7"].Controls["cb7_" + i]).Checked = true;
                        this.Controls["pnl7"].Controls["tb7_" + i].Enabled = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the panel that matches the selected group ID and hides the other three. IDs other
        /// than 1, 2, 3 and 7, or an empty selection, hide all four. The same ID decides which
        /// panel TestValues reads.
        /// </summary>
        private void cbGFID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbGFID.Items != null && cbGFID.Items.Count > 0 && cbGFID.SelectedIndex != -1)
            {
                switch (((GenericInfo)cbGFID.SelectedItem).ID)
                {
                    case 1:
                        pnl7.Visible = false;
                        pnl3.Visible = false;
                        pnl2.Visible = false;
                        pnl1.Visible = true;
                        break;
                    case 2:
                        pnl7.Visible = false;
                        pnl3.Visible = false;
                        pnl2.Visible = true;
                        pnl1.Visible = false;
                        break;
                    case 3:
                        pnl7.Visible = false;
                        pnl3.Visible = true;
                        pnl2.Visible = false;
                        pnl1.Visible = false;
                        break;
                    case 7:
                        pnl7.Visible = true;
                        pnl3.Visible = false;
                        pnl2.Visible = false;
                        pnl1.Visible = false;
                        break;
                    default:
                        pnl7.Visible = false;
                        pnl3.Visible = false;
                        pnl2.Visible = false;
                        pnl1.Visible = false;
                        break;
                }
            }
            else
            {
                pnl7.Visible = false;
                pnl3.Visible = false;
                pnl2.Visible = false;
                pnl1.Visible = false;
            }
        }
        #endregion
        #region IJalrovexComponent Members

        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                // The value is stored before parsing because ParseParameter reads techData.PID and
                // writes it. A null Param resets the form as described in ParseParameter.
                techData = value;
                ParseParameter(techData.Param);
                techData.EveType = "byte";
            }
        }
        /// <summary>
        /// Checks the inputs in order; at the first invalid one it shows a message and returns that
        /// control. After all checks pass it writes the new parameter string to techData.Param and
        /// returns null. Messages come from LANGUAGES by key, with English fallbacks.
        /// </summary>
        public Control TestValues()
        {
            #region Param validation

            int val;

            try
            {
                // Addresses are parsed as hexadecimal and must lie in 1..FFFF. "1A2F" gives 6703
                // and passes, "0" is out of range, and "G1" throws; both failures reach the catch.
                val = Convert.ToInt32(tbPA.Text.Trim(), 16);

                if (val < 1 || val > 0xffff)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbPA;
            }

            try
            {
                val = Convert.ToInt32(tbGA.Text.Trim(), 16);

                if (val < 1 || val > 0xffff)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbGA;
            }

            // An element is required only while cbFunctionalBlock is enabled, which
            // SelectFunctionalBlock turns on whenever the list has items.
            if ((cbFunctionalBlock.Enabled) && (cbFunctionalBlock.SelectedItem == null))
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }

            if (cbGFID.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbGFID;
            }

            // polling stays 0 while polling is switched off, and 0 later means that no poll
            // attribute is written.
            int polling = 0;

            if (cbPolling.Checked)
            {
                try
                {
                    polling = Convert.ToInt32(tbPollingTime.Text.Trim());

                    // Seconds below the minimum are refused, matching the floor applied on load:
                    // "10" is rejected, and "a" throws into the catch.
                    if (polling < MINIMUM_POLLING_TIME)
                    {
                        Message.Show((LANGUAGES.GetTranslation("1229") != null ? LANGUAGES.GetTranslation("1229") : "Invalid polling time!\r\nMinimum value: ") + MINIMUM_POLLING_TIME, Message.MessageButtons.OK);
                        return tbPollingTime;
                    }
                }
                catch
                {
                    Message.Show(LANGUAGES.GetTranslation("1230") != null ? LANGUAGES.GetTranslation("1230") : "Invalid polling time!", Message.MessageButtons.OK);
                    return tbPollingTime;
                }
            }

            #endregion

            // The knx fragment gets mid and pid attributes, a grp tag with the group ID and list,
            // a val tag carrying the group address, and the obj node with adr, poll and fid. The
            // wh fragment holds strN, chkN and ronly. ParseParameter and GetXmlUIDescription read
            // these exact names.
            VXMLObjectDescriptor xml_param = new VXMLObjectDescriptor("knx");
            VXMLObjectDescriptor xml_wh = new VXMLObjectDescriptor("wh");

            xml_param.SetTagAttribute("knx", "mid", mid.ToString());
            xml_param.SetTagAttribute("knx", "pid", techData.PID);
            VXMLObjectDescriptor xml_obj = new VXMLObjectDescriptor("obj");
            xml_obj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());

            if (polling != 0)
            {
                // Seconds are stored as milliseconds, so 30 becomes poll "30000".
                xml_obj.SetTagAttribute("obj", "poll", (polling * 1000).ToString());
            }

            // With the combo enabled, fid comes from the selected block, or UNKNOWN_FID when
            // nothing is selected. With the combo disabled, a list of exactly one block supplies
            // that block's ID; otherwise fid is UNKNOWN_FID.
            if ((cbFunctionalBlock.Enabled))
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                {
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                }
                else
                {
                    fid = UNKNOWN_FID;
                }
            }
            else
                if (cbFunctionalBlock != null && (cbFunctionalBlock.Items.Count == 1))
                {
                    fid = ((FunctionalBlock)cbFunctionalBlock.Items[DEFAULT_GROUP_FID_INDEX]).ID;
                }
                else
                {
                    fid = UNKNOWN_FID;
                }

            xml_obj.SetTagAttribute("obj", "fid", fid.ToString());

            string grplist;

            // grp is created empty first because the val tag is added inside it further down, even
            // when no group is selected.
            xml_param.SetTagValue("grp", "");

            if (cbGFID.Items != null && cbGFID.Items.Count > 0 && cbGFID.SelectedIndex != -1)
            {
                xml_param.SetTagAttribute("grp", "fid", ((GenericInfo)cbGFID.SelectedItem).ID.ToString());

                grplist = "";

                int fidG = ((GenericInfo)cbGFID.SelectedItem).ID;

                // For every row present on the selected panel, its name and a chkN of "1" or "0"
                // go into wh whether or not the row is checked. Only checked indices are appended
                // to grplist.
                for (int i = 0; i < 9; i++)
                {
                    if (this.Controls["pnl" + fidG] != null && this.Controls["pnl" + fidG].Controls["cb" + fidG + "_" + i] != null)
                    {
                        grplist += ((CheckBox)this.Controls["pnl" + fidG].Controls["cb" + fidG + "_" + i]).Checked ? i + "," : "";
                        xml_wh.AddTag("str" + i, (this.Controls["pnl" + fidG].Controls["tb" + fidG + "_" + i]).Text);
                        xml_wh.AddTag("chk" + i, ((CheckBox)this.Controls["pnl" + fidG].Controls["cb" + fidG + "_" + i]).Checked ? "1" : "0");
                    }
                }

                if (grplist != null && grplist.Length > 0)
                {
                    // Drops the trailing comma, so "0,2,4," becomes "0,2,4". With nothing checked,
                    // grplist stays empty and is stored as an empty grp.
                    grplist = grplist.Substring(0, grplist.Length - 1);
                }
                xml_param.SetTagValue("grp", grplist, true);
            }

            xml_wh.AddTag("ronly", cbReadonly.Checked ? "1" : "0");
            xml_param.AddTagTo("val", "", "grp");
            xml_param.SetTagAttribute("val", "wrt", tbGA.Text.Trim());
            xml_param.AddNode(xml_obj.GetXmlData());

            // Param becomes the knx fragment text directly followed by the wh fragment text, the
            // form that both readers receive.
            techData.Param = xml_param.ToString() + xml_wh.ToString();

            xml_obj = xml_wh = null;
            xml_param = null;

            // null tells the caller that every check passed.
            return null;
        }
        /// <summary>
        /// Setting the list binds it to cbFunctionalBlock, reselects the block from fid, then fills
        /// cbGFID with that block's group IDs and reselects gfid. cbGFID is filled only here, so
        /// its list follows the block selected at this moment. Assigning null clears the selection
        /// and disables the combo.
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
                    // fid holds the value loaded by ParseParameter when TechData was set first,
                    // which restores the stored block and group. Otherwise fid is still 0, and a
                    // block with ID 0, or else the first item, is chosen.
                    SelectFunctionalBlock(fid);

                    if (cbFunctionalBlock.SelectedIndex != -1)
                    {
                        GenericInfo[] gfid_list = ((FunctionalBlock)cbFunctionalBlock.Items[cbFunctionalBlock.SelectedIndex]).GetGroupFIDs();

                        if (gfid_list != null)
                        {
                            cbGFID.DataSource = gfid_list;
                            cbGFID.DisplayMember = "Description";
                            cbGFID.Sorted = false;

                            SelectGroupFunctionalBlock(gfid);
                        }
                    }
                }
                else
                {
                    cbFunctionalBlock.SelectedIndex = -1;
                    cbFunctionalBlock.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Selects the item whose ID equals id, falling back to index 0. For example, id 12 among
        /// items with IDs 4 then 9 selects ID 4. A non-empty list enables the combo; an empty one
        /// deselects and disables it.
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

                cbFunctionalBlock.SelectedIndex = DEFAULT_GROUP_FID_INDEX;
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }

        /// <summary>
        /// Same search over cbGFID, without touching Enabled. A change of SelectedIndex raises
        /// cbGFID_SelectedIndexChanged, which switches the visible panel.
        /// </summary>
        private void SelectGroupFunctionalBlock(int id)
        {
            if (cbGFID != null && cbGFID.Items != null && cbGFID.Items.Count > 0)
            {
                for (int i = 0; i < cbGFID.Items.Count; i++)
                {
                    if (((GenericInfo)cbGFID.Items[i]).ID == id)
                    {
                        cbGFID.SelectedIndex = i;
                        return;
                    }
                }

                cbGFID.SelectedIndex = DEFAULT_GROUP_FID_INDEX;
            }
            else
            {
                cbGFID.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The getter returns null, and the setter discards its value.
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

        /// <summary>
        /// Switching polling on enables the box and fills in the 15-second minimum; switching it
        /// off clears and disables the box. Programmatic changes to Checked, such as those in
        /// ParseParameter, also raise this handler.
        /// </summary>
        private void cbPolling_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPolling.Checked)
            {
                tbPollingTime.Enabled = true;
                tbPollingTime.Text = MINIMUM_POLLING_TIME.ToString();
            }
            else
            {
                tbPollingTime.Text = "";
                tbPollingTime.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps a name box editable only while its visibility checkbox is ticked. The textbox name
        /// comes from the sender's suffix: "cb1_4" yields "_4" and so "tb1_4". A CheckBox raises
        /// Click after Checked has toggled, so Checked already holds the new state.
        /// </summary>
        private void cb1_Click(object sender, EventArgs e)
        {
            string ctrl = ((Control)sender).Name;
            if (ctrl != null)
            {

                ctrl = "tb1" + ctrl.Substring(ctrl.LastIndexOf("_"));
                if (pnl1.Controls[ctrl] != null)
                {
                    pnl1.Controls[ctrl].Enabled = ((CheckBox)sender).Checked;
                }
            }

        }

        /// <summary>
        /// Same pairing as cb1_Click for the rows of pnl2.
        /// </summary>
        private void cb2_Click(object sender, EventArgs e)
        {
            string ctrl = ((Control)sender).Name;
            if (ctrl != null)
            {

                ctrl = "tb2" + ctrl.Substring(ctrl.LastIndexOf("_"));
                if (pnl2.Controls[ctrl] != null)
                {
                    pnl2.Controls[ctrl].Enabled = ((CheckBox)sender).Checked;
                }
            }
        }

        /// <summary>
        /// Same pairing as cb1_Click for the rows of pnl3.
        /// </summary>
        private void cb3_Click(object sender, EventArgs e)
        {
            string ctrl = ((Control)sender).Name;
            if (ctrl != null)
            {

                ctrl = "tb3" + ctrl.Substring(ctrl.LastIndexOf("_"));
                if (pnl3.Controls[ctrl] != null)
                {
                    pnl3.Controls[ctrl].Enabled = ((CheckBox)sender).Checked;
                }
            }
        }

        /// <summary>
        /// Same pairing as cb1_Click for the rows of pnl7.
        /// </summary>
        private void cb7_Click(object sender, EventArgs e)
        {
            string ctrl = ((Control)sender).Name;
            if (ctrl != null)
            {

                ctrl = "tb7" + ctrl.Substring(ctrl.LastIndexOf("_"));
                if (pnl7.Controls[ctrl] != null)
                {
                    pnl7.Controls[ctrl].Enabled = ((CheckBox)sender).Checked;
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each mode checkbox is wired to its panel's Click handler. The row sets
        /// per panel (0 to 8 on pnl1, 1 to 4 on pnl2, 0 and 1 on pnl3 and pnl7) are what the 0 to 8
        /// loops elsewhere probe by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.tbGA = new System.Windows.Forms.TextBox();
            this.lblGroupAddress = new System.Windows.Forms.Label();
            this.tbPA = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddress = new System.Windows.Forms.Label();
            this.lblGFID = new System.Windows.Forms.Label();
            this.cbGFID = new System.Windows.Forms.ComboBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.cb1_8 = new System.Windows.Forms.CheckBox();
            this.cb1_7 = new System.Windows.Forms.CheckBox();
            this.tb1_8 = new System.Windows.Forms.TextBox();
            this.cb1_6 = new System.Windows.Forms.CheckBox();
            this.tb1_7 = new System.Windows.Forms.TextBox();
            this.cb1_5 = new System.Windows.Forms.CheckBox();
            this.tb1_6 = new System.Windows.Forms.TextBox();
            this.cb1_4 = new System.Windows.Forms.CheckBox();
            this.tb1_5 = new System.Windows.Forms.TextBox();
            this.cb1_3 = new System.Windows.Forms.CheckBox();
            this.tb1_4 = new System.Windows.Forms.TextBox();
            this.cb1_2 = new System.Windows.Forms.CheckBox();
            this.tb1_3 = new System.Windows.Forms.TextBox();
            this.cb1_1 = new System.Windows.Forms.CheckBox();
            this.tb1_2 = new System.Windows.Forms.TextBox();
            this.cb1_0 = new System.Windows.Forms.CheckBox();
            this.tb1_1 = new System.Windows.Forms.TextBox();
            this.tb1_0 = new System.Windows.Forms.TextBox();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.cb3_1 = new System.Windows.Forms.CheckBox();
            this.tb3_1 = new System.Windows.Forms.TextBox();
            this.cb3_0 = new System.Windows.Forms.CheckBox();
            this.tb3_0 = new System.Windows.Forms.TextBox();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.cb2_4 = new System.Windows.Forms.CheckBox();
            this.cb2_3 = new System.Windows.Forms.CheckBox();
            this.cb2_2 = new System.Windows.Forms.CheckBox();
            this.tb2_4 = new System.Windows.Forms.TextBox();
            this.cb2_1 = new System.Windows.Forms.CheckBox();
            this.tb2_3 = new System.Windows.Forms.TextBox();
            this.tb2_2 = new System.Windows.Forms.TextBox();
            this.tb2_1 = new System.Windows.Forms.TextBox();
            this.cbPolling = new System.Windows.Forms.CheckBox();
            this.tbPollingTime = new System.Windows.Forms.TextBox();
            this.lblPolling = new System.Windows.Forms.Label();
            this.pnlPolling = new System.Windows.Forms.Panel();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.cb7_1 = new System.Windows.Forms.CheckBox();
            this.tb7_1 = new System.Windows.Forms.TextBox();
            this.cb7_0 = new System.Windows.Forms.CheckBox();
            this.tb7_0 = new System.Windows.Forms.TextBox();
            this.cbReadonly = new System.Windows.Forms.CheckBox();
            this.lblVisible = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnl1.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.pnlPolling.SuspendLayout();
            this.pnl7.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 9);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
            this.lblFuctionalBlock.TabIndex = 23;
            this.lblFuctionalBlock.Tag = "110";
            this.lblFuctionalBlock.Text = "Element";
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 6);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 22;
            // 
            // tbGA
            // 
            this.tbGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGA.Location = new System.Drawing.Point(130, 55);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new System.Drawing.Size(54, 20);
            this.tbGA.TabIndex = 20;
            this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new System.Drawing.Point(12, 58);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddress.TabIndex = 21;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPA.Location = new System.Drawing.Point(130, 31);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new System.Drawing.Size(54, 20);
            this.tbPA.TabIndex = 18;
            this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 34);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 19;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // lblGFID
            // 
            this.lblGFID.AutoSize = true;
            this.lblGFID.Location = new System.Drawing.Point(12, 83);
            this.lblGFID.Name = "lblGFID";
            this.lblGFID.Size = new System.Drawing.Size(85, 13);
            this.lblGFID.TabIndex = 25;
            this.lblGFID.Tag = "124";
            this.lblGFID.Text = "Functional block";
            // 
            // cbGFID
            // 
            this.cbGFID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbGFID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGFID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGFID.FormattingEnabled = true;
            this.cbGFID.Location = new System.Drawing.Point(130, 80);
            this.cbGFID.Name = "cbGFID";
            this.cbGFID.Size = new System.Drawing.Size(182, 21);
            this.cbGFID.TabIndex = 24;
            this.cbGFID.SelectedIndexChanged += new System.EventHandler(this.cbGFID_SelectedIndexChanged);
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.cb1_8);
            this.pnl1.Controls.Add(this.cb1_7);
            this.pnl1.Controls.Add(this.tb1_8);
            this.pnl1.Controls.Add(this.cb1_6);
            this.pnl1.Controls.Add(this.tb1_7);
            this.pnl1.Controls.Add(this.cb1_5);
            this.pnl1.Controls.Add(this.tb1_6);
            this.pnl1.Controls.Add(this.cb1_4);
            this.pnl1.Controls.Add(this.tb1_5);
            this.pnl1.Controls.Add(this.cb1_3);
            this.pnl1.Controls.Add(this.tb1_4);
            this.pnl1.Controls.Add(this.cb1_2);
            this.pnl1.Controls.Add(this.tb1_3);
            this.pnl1.Controls.Add(this.cb1_1);
            this.pnl1.Controls.Add(this.tb1_2);
            this.pnl1.Controls.Add(this.cb1_0);
            this.pnl1.Controls.Add(this.tb1_1);
            this.pnl1.Controls.Add(this.tb1_0);
            this.pnl1.Location = new System.Drawing.Point(127, 120);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(189, 195);
            this.pnl1.TabIndex = 26;
            this.pnl1.Visible = false;
            // 
            // cb1_8
            // 
            this.cb1_8.AutoSize = true;
            this.cb1_8.Location = new System.Drawing.Point(158, 174);
            this.cb1_8.Name = "cb1_8";
            this.cb1_8.Size = new System.Drawing.Size(15, 14);
            this.cb1_8.TabIndex = 47;
            this.cb1_8.UseVisualStyleBackColor = true;
            this.cb1_8.Click += new System.EventHandler(this.cb1_Click);
            // 
            // cb1_7
            // 
            this.cb1_7.AutoSize = true;
            this.cb1_7.Location = new System.Drawing.Point(158, 152);
            this.cb1_7.Name = "cb1_7";
            this.cb1_7.Size = new System.Drawing.Size(15, 14);
            this.cb1_7.TabIndex = 46;
            this.cb1_7.UseVisualStyleBackColor = true;
            this.cb1_7.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_8
            // 
            this.tb1_8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_8.Location = new System.Drawing.Point(3, 171);
            this.tb1_8.MaxLength = 25;
            this.tb1_8.Name = "tb1_8";
            this.tb1_8.Size = new System.Drawing.Size(139, 20);
            this.tb1_8.TabIndex = 27;
            this.tb1_8.Tag = "133";
            this.tb1_8.Text = "Automatic";
            this.tb1_8.WordWrap = false;
            // 
            // cb1_6
            // 
            this.cb1_6.AutoSize = true;
            this.cb1_6.Location = new System.Drawing.Point(158, 131);
            this.cb1_6.Name = "cb1_6";
            this.cb1_6.Size = new System.Drawing.Size(15, 14);
            this.cb1_6.TabIndex = 45;
            this.cb1_6.UseVisualStyleBackColor = true;
            this.cb1_6.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_7
            // 
            this.tb1_7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_7.Location = new System.Drawing.Point(3, 150);
            this.tb1_7.MaxLength = 25;
            this.tb1_7.Name = "tb1_7";
            this.tb1_7.Size = new System.Drawing.Size(139, 20);
            this.tb1_7.TabIndex = 26;
            this.tb1_7.Tag = "132";
            this.tb1_7.Text = "Manual Period";
            this.tb1_7.WordWrap = false;
            // 
            // cb1_5
            // 
            this.cb1_5.AutoSize = true;
            this.cb1_5.Location = new System.Drawing.Point(158, 109);
            this.cb1_5.Name = "cb1_5";
            this.cb1_5.Size = new System.Drawing.Size(15, 14);
            this.cb1_5.TabIndex = 44;
            this.cb1_5.UseVisualStyleBackColor = true;
            this.cb1_5.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_6
            // 
            this.tb1_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_6.Location = new System.Drawing.Point(3, 129);
            this.tb1_6.MaxLength = 25;
            this.tb1_6.Name = "tb1_6";
            this.tb1_6.Size = new System.Drawing.Size(139, 20);
            this.tb1_6.TabIndex = 25;
            this.tb1_6.Tag = "131";
            this.tb1_6.Text = "Manual";
            this.tb1_6.WordWrap = false;
            // 
            // cb1_4
            // 
            this.cb1_4.AutoSize = true;
            this.cb1_4.Location = new System.Drawing.Point(158, 88);
            this.cb1_4.Name = "cb1_4";
            this.cb1_4.Size = new System.Drawing.Size(15, 14);
            this.cb1_4.TabIndex = 43;
            this.cb1_4.UseVisualStyleBackColor = true;
            this.cb1_4.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_5
            // 
            this.tb1_5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_5.Location = new System.Drawing.Point(3, 108);
            this.tb1_5.MaxLength = 25;
            this.tb1_5.Name = "tb1_5";
            this.tb1_5.Size = new System.Drawing.Size(139, 20);
            this.tb1_5.TabIndex = 24;
            this.tb1_5.Tag = "130";
            this.tb1_5.Text = "Night Period";
            this.tb1_5.WordWrap = false;
            // 
            // cb1_3
            // 
            this.cb1_3.AutoSize = true;
            this.cb1_3.Location = new System.Drawing.Point(158, 68);
            this.cb1_3.Name = "cb1_3";
            this.cb1_3.Size = new System.Drawing.Size(15, 14);
            this.cb1_3.TabIndex = 42;
            this.cb1_3.UseVisualStyleBackColor = true;
            this.cb1_3.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_4
            // 
            this.tb1_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_4.Location = new System.Drawing.Point(3, 87);
            this.tb1_4.MaxLength = 25;
            this.tb1_4.Name = "tb1_4";
            this.tb1_4.Size = new System.Drawing.Size(139, 20);
            this.tb1_4.TabIndex = 23;
            this.tb1_4.Tag = "129";
            this.tb1_4.Text = "Night";
            this.tb1_4.WordWrap = false;
            // 
            // cb1_2
            // 
            this.cb1_2.AutoSize = true;
            this.cb1_2.Location = new System.Drawing.Point(158, 47);
            this.cb1_2.Name = "cb1_2";
            this.cb1_2.Size = new System.Drawing.Size(15, 14);
            this.cb1_2.TabIndex = 41;
            this.cb1_2.UseVisualStyleBackColor = true;
            this.cb1_2.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_3
            // 
            this.tb1_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_3.Location = new System.Drawing.Point(3, 66);
            this.tb1_3.MaxLength = 25;
            this.tb1_3.Name = "tb1_3";
            this.tb1_3.Size = new System.Drawing.Size(139, 20);
            this.tb1_3.TabIndex = 22;
            this.tb1_3.Tag = "128";
            this.tb1_3.Text = "Antifreeze";
            this.tb1_3.WordWrap = false;
            // 
            // cb1_1
            // 
            this.cb1_1.AutoSize = true;
            this.cb1_1.Location = new System.Drawing.Point(158, 26);
            this.cb1_1.Name = "cb1_1";
            this.cb1_1.Size = new System.Drawing.Size(15, 14);
            this.cb1_1.TabIndex = 40;
            this.cb1_1.UseVisualStyleBackColor = true;
            this.cb1_1.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_2
            // 
            this.tb1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_2.Location = new System.Drawing.Point(3, 45);
            this.tb1_2.MaxLength = 25;
            this.tb1_2.Name = "tb1_2";
            this.tb1_2.Size = new System.Drawing.Size(139, 20);
            this.tb1_2.TabIndex = 21;
            this.tb1_2.Tag = "127";
            this.tb1_2.Text = "Off Period";
            this.tb1_2.WordWrap = false;
            // 
            // cb1_0
            // 
            this.cb1_0.AutoSize = true;
            this.cb1_0.Location = new System.Drawing.Point(158, 6);
            this.cb1_0.Name = "cb1_0";
            this.cb1_0.Size = new System.Drawing.Size(15, 14);
            this.cb1_0.TabIndex = 39;
            this.cb1_0.UseVisualStyleBackColor = true;
            this.cb1_0.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_1
            // 
            this.tb1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_1.Location = new System.Drawing.Point(3, 24);
            this.tb1_1.MaxLength = 25;
            this.tb1_1.Name = "tb1_1";
            this.tb1_1.Size = new System.Drawing.Size(139, 20);
            this.tb1_1.TabIndex = 20;
            this.tb1_1.Tag = "126";
            this.tb1_1.Text = "Forced Off";
            this.tb1_1.WordWrap = false;
            // 
            // tb1_0
            // 
            this.tb1_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_0.Location = new System.Drawing.Point(3, 3);
            this.tb1_0.MaxLength = 25;
            this.tb1_0.Name = "tb1_0";
            this.tb1_0.Size = new System.Drawing.Size(139, 20);
            this.tb1_0.TabIndex = 19;
            this.tb1_0.Tag = "125";
            this.tb1_0.Text = "Off";
            this.tb1_0.WordWrap = false;
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.cb3_1);
            this.pnl3.Controls.Add(this.tb3_1);
            this.pnl3.Controls.Add(this.cb3_0);
            this.pnl3.Controls.Add(this.tb3_0);
            this.pnl3.Location = new System.Drawing.Point(15, 101);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(76, 48);
            this.pnl3.TabIndex = 28;
            this.pnl3.Visible = false;
            // 
            // cb3_1
            // 
            this.cb3_1.AutoSize = true;
            this.cb3_1.Location = new System.Drawing.Point(158, 27);
            this.cb3_1.Name = "cb3_1";
            this.cb3_1.Size = new System.Drawing.Size(15, 14);
            this.cb3_1.TabIndex = 49;
            this.cb3_1.UseVisualStyleBackColor = true;
            this.cb3_1.Click += new System.EventHandler(this.cb3_Click);
            // 
            // tb3_1
            // 
            this.tb3_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb3_1.Location = new System.Drawing.Point(3, 24);
            this.tb3_1.MaxLength = 25;
            this.tb3_1.Name = "tb3_1";
            this.tb3_1.Size = new System.Drawing.Size(139, 20);
            this.tb3_1.TabIndex = 20;
            this.tb3_1.Tag = "135";
            this.tb3_1.Text = "Summer";
            this.tb3_1.WordWrap = false;
            // 
            // cb3_0
            // 
            this.cb3_0.AutoSize = true;
            this.cb3_0.Location = new System.Drawing.Point(158, 6);
            this.cb3_0.Name = "cb3_0";
            this.cb3_0.Size = new System.Drawing.Size(15, 14);
            this.cb3_0.TabIndex = 48;
            this.cb3_0.UseVisualStyleBackColor = true;
            this.cb3_0.Click += new System.EventHandler(this.cb3_Click);
            // 
            // tb3_0
            // 
            this.tb3_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb3_0.Location = new System.Drawing.Point(3, 3);
            this.tb3_0.MaxLength = 25;
            this.tb3_0.Name = "tb3_0";
            this.tb3_0.Size = new System.Drawing.Size(139, 20);
            this.tb3_0.TabIndex = 19;
            this.tb3_0.Tag = "134";
            this.tb3_0.Text = "Winter";
            this.tb3_0.WordWrap = false;
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.cb2_4);
            this.pnl2.Controls.Add(this.cb2_3);
            this.pnl2.Controls.Add(this.cb2_2);
            this.pnl2.Controls.Add(this.tb2_4);
            this.pnl2.Controls.Add(this.cb2_1);
            this.pnl2.Controls.Add(this.tb2_3);
            this.pnl2.Controls.Add(this.tb2_2);
            this.pnl2.Controls.Add(this.tb2_1);
            this.pnl2.Location = new System.Drawing.Point(15, 151);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(76, 89);
            this.pnl2.TabIndex = 28;
            this.pnl2.Visible = false;
            // 
            // cb2_4
            // 
            this.cb2_4.AutoSize = true;
            this.cb2_4.Location = new System.Drawing.Point(158, 69);
            this.cb2_4.Name = "cb2_4";
            this.cb2_4.Size = new System.Drawing.Size(15, 14);
            this.cb2_4.TabIndex = 55;
            this.cb2_4.UseVisualStyleBackColor = true;
            this.cb2_4.Click += new System.EventHandler(this.cb2_Click);
            // 
            // cb2_3
            // 
            this.cb2_3.AutoSize = true;
            this.cb2_3.Location = new System.Drawing.Point(158, 48);
            this.cb2_3.Name = "cb2_3";
            this.cb2_3.Size = new System.Drawing.Size(15, 14);
            this.cb2_3.TabIndex = 54;
            this.cb2_3.UseVisualStyleBackColor = true;
            this.cb2_3.Click += new System.EventHandler(this.cb2_Click);
            // 
            // cb2_2
            // 
            this.cb2_2.AutoSize = true;
            this.cb2_2.Location = new System.Drawing.Point(158, 27);
            this.cb2_2.Name = "cb2_2";
            this.cb2_2.Size = new System.Drawing.Size(15, 14);
            this.cb2_2.TabIndex = 53;
            this.cb2_2.UseVisualStyleBackColor = true;
            this.cb2_2.Click += new System.EventHandler(this.cb2_Click);
            // 
            // tb2_4
            // 
            this.tb2_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb2_4.Location = new System.Drawing.Point(3, 66);
            this.tb2_4.MaxLength = 25;
            this.tb2_4.Name = "tb2_4";
            this.tb2_4.Size = new System.Drawing.Size(139, 20);
            this.tb2_4.TabIndex = 22;
            this.tb2_4.Tag = "133";
            this.tb2_4.Text = "Automatic";
            this.tb2_4.WordWrap = false;
            // 
            // cb2_1
            // 
            this.cb2_1.AutoSize = true;
            this.cb2_1.Location = new System.Drawing.Point(158, 6);
            this.cb2_1.Name = "cb2_1";
            this.cb2_1.Size = new System.Drawing.Size(15, 14);
            this.cb2_1.TabIndex = 52;
            this.cb2_1.UseVisualStyleBackColor = true;
            this.cb2_1.Click += new System.EventHandler(this.cb2_Click);
            // 
            // tb2_3
            // 
            this.tb2_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb2_3.Location = new System.Drawing.Point(3, 45);
            this.tb2_3.MaxLength = 25;
            this.tb2_3.Name = "tb2_3";
            this.tb2_3.Size = new System.Drawing.Size(139, 20);
            this.tb2_3.TabIndex = 21;
            this.tb2_3.Tag = "138";
            this.tb2_3.Text = "Speed 3";
            this.tb2_3.WordWrap = false;
            // 
            // tb2_2
            // 
            this.tb2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb2_2.Location = new System.Drawing.Point(3, 24);
            this.tb2_2.MaxLength = 25;
            this.tb2_2.Name = "tb2_2";
            this.tb2_2.Size = new System.Drawing.Size(139, 20);
            this.tb2_2.TabIndex = 20;
            this.tb2_2.Tag = "137";
            this.tb2_2.Text = "Speed 2";
            this.tb2_2.WordWrap = false;
            // 
            // tb2_1
            // 
            this.tb2_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb2_1.Location = new System.Drawing.Point(3, 3);
            this.tb2_1.MaxLength = 25;
            this.tb2_1.Name = "tb2_1";
            this.tb2_1.Size = new System.Drawing.Size(139, 20);
            this.tb2_1.TabIndex = 19;
            this.tb2_1.Tag = "136";
            this.tb2_1.Text = "Speed 1";
            this.tb2_1.WordWrap = false;
            // 
            // cbPolling
            // 
            this.cbPolling.AutoSize = true;
            this.cbPolling.Location = new System.Drawing.Point(3, 3);
            this.cbPolling.Name = "cbPolling";
            this.cbPolling.Size = new System.Drawing.Size(139, 17);
            this.cbPolling.TabIndex = 33;
            this.cbPolling.Tag = "117";
            this.cbPolling.Text = "Activate polling function";
            this.cbPolling.UseVisualStyleBackColor = true;
            this.cbPolling.CheckedChanged += new System.EventHandler(this.cbPolling_CheckedChanged);
            // 
            // tbPollingTime
            // 
            this.tbPollingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPollingTime.Location = new System.Drawing.Point(247, 1);
            this.tbPollingTime.MaxLength = 4;
            this.tbPollingTime.Name = "tbPollingTime";
            this.tbPollingTime.Size = new System.Drawing.Size(53, 20);
            this.tbPollingTime.TabIndex = 31;
            this.tbPollingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPollingTime.WordWrap = false;
            // 
            // lblPolling
            // 
            this.lblPolling.AutoSize = true;
            this.lblPolling.Location = new System.Drawing.Point(170, 4);
            this.lblPolling.Name = "lblPolling";
            this.lblPolling.Size = new System.Drawing.Size(74, 13);
            this.lblPolling.TabIndex = 32;
            this.lblPolling.Tag = "115";
            this.lblPolling.Text = "Polling time (s)";
            // 
            // pnlPolling
            // 
            this.pnlPolling.Controls.Add(this.tbPollingTime);
            this.pnlPolling.Controls.Add(this.lblPolling);
            this.pnlPolling.Controls.Add(this.cbPolling);
            this.pnlPolling.Location = new System.Drawing.Point(12, 333);
            this.pnlPolling.Name = "pnlPolling";
            this.pnlPolling.Size = new System.Drawing.Size(312, 24);
            this.pnlPolling.TabIndex = 34;
            // 
            // pnl7
            // 
            this.pnl7.Controls.Add(this.cb7_1);
            this.pnl7.Controls.Add(this.tb7_1);
            this.pnl7.Controls.Add(this.cb7_0);
            this.pnl7.Controls.Add(this.tb7_0);
            this.pnl7.Location = new System.Drawing.Point(15, 243);
            this.pnl7.Name = "pnl7";
            this.pnl7.Size = new System.Drawing.Size(76, 48);
            this.pnl7.TabIndex = 29;
            this.pnl7.Visible = false;
            // 
            // cb7_1
            // 
            this.cb7_1.AutoSize = true;
            this.cb7_1.Location = new System.Drawing.Point(158, 27);
            this.cb7_1.Name = "cb7_1";
            this.cb7_1.Size = new System.Drawing.Size(15, 14);
            this.cb7_1.TabIndex = 51;
            this.cb7_1.UseVisualStyleBackColor = true;
            this.cb7_1.Click += new System.EventHandler(this.cb7_Click);
            // 
            // tb7_1
            // 
            this.tb7_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb7_1.Location = new System.Drawing.Point(3, 24);
            this.tb7_1.MaxLength = 25;
            this.tb7_1.Name = "tb7_1";
            this.tb7_1.Size = new System.Drawing.Size(139, 20);
            this.tb7_1.TabIndex = 20;
            this.tb7_1.Tag = "135";
            this.tb7_1.Text = "Summer";
            this.tb7_1.WordWrap = false;
            // 
            // cb7_0
            // 
            this.cb7_0.AutoSize = true;
            this.cb7_0.Location = new System.Drawing.Point(158, 6);
            this.cb7_0.Name = "cb7_0";
            this.cb7_0.Size = new System.Drawing.Size(15, 14);
            this.cb7_0.TabIndex = 50;
            this.cb7_0.UseVisualStyleBackColor = true;
            this.cb7_0.Click += new System.EventHandler(this.cb7_Click);
            // 
            // tb7_0
            // 
            this.tb7_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb7_0.Location = new System.Drawing.Point(3, 3);
            this.tb7_0.MaxLength = 25;
            this.tb7_0.Name = "tb7_0";
            this.tb7_0.Size = new System.Drawing.Size(139, 20);
            this.tb7_0.TabIndex = 19;
            this.tb7_0.Tag = "134";
            this.tb7_0.Text = "Winter";
            this.tb7_0.WordWrap = false;
            // 
            // cbReadonly
            // 
            this.cbReadonly.AutoSize = true;
            this.cbReadonly.Location = new System.Drawing.Point(15, 315);
            this.cbReadonly.Name = "cbReadonly";
            this.cbReadonly.Size = new System.Drawing.Size(76, 17);
            this.cbReadonly.TabIndex = 35;
            this.cbReadonly.Tag = "139";
            this.cbReadonly.Text = "Read Only";
            this.cbReadonly.UseVisualStyleBackColor = true;
            // 
            // lblVisible
            // 
            this.lblVisible.AutoSize = true;
            this.lblVisible.Location = new System.Drawing.Point(275, 106);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(37, 13);
            this.lblVisible.TabIndex = 38;
            this.lblVisible.Tag = "147";
            this.lblVisible.Text = "Visible";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(129, 106);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 37;
            this.lblName.Tag = "23";
            this.lblName.Text = "Name";
            // 
            // Melveto_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblVisible);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cbReadonly);
            this.Controls.Add(this.cbGFID);
            this.Controls.Add(this.pnlPolling);
            this.Controls.Add(this.lblGFID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.pnl3);
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl7);
            this.DoubleBuffered = true;
            this.Name = "Melveto_dropdown";
            this.Size = new System.Drawing.Size(330, 356);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.pnlPolling.ResumeLayout(false);
            this.pnlPolling.PerformLayout();
            this.pnl7.ResumeLayout(false);
            this.pnl7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.TextBox tbGA;
        private System.Windows.Forms.Label lblGroupAddress;
        private System.Windows.Forms.TextBox tbPA;
        private System.Windows.Forms.Label lblPhysicalAddress;
        private System.Windows.Forms.Label lblGFID;
        private System.Windows.Forms.ComboBox cbGFID;
        /// <summary>
        /// The mode panels are looked up by the string "pnl" plus a group ID, and their rows by
        /// "cb" or "tb" plus ID, underscore and index, so the designer names must keep that form.
        /// </summary>
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.TextBox tb1_8;
        private System.Windows.Forms.TextBox tb1_7;
        private System.Windows.Forms.TextBox tb1_6;
        private System.Windows.Forms.TextBox tb1_5;
        private System.Windows.Forms.TextBox tb1_4;
        private System.Windows.Forms.TextBox tb1_3;
        private System.Windows.Forms.TextBox tb1_2;
        private System.Windows.Forms.TextBox tb1_1;
        private System.Windows.Forms.TextBox tb1_0;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.TextBox tb3_1;
        private System.Windows.Forms.TextBox tb3_0;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.TextBox tb2_4;
        private System.Windows.Forms.TextBox tb2_3;
        private System.Windows.Forms.TextBox tb2_2;
        private System.Windows.Forms.TextBox tb2_1;
        private System.Windows.Forms.CheckBox cbPolling;
        private System.Windows.Forms.TextBox tbPollingTime;
        private System.Windows.Forms.Label lblPolling;
        private System.Windows.Forms.Panel pnlPolling;
        private System.Windows.Forms.Panel pnl7;
        private System.Windows.Forms.TextBox tb7_1;
        private System.Windows.Forms.TextBox tb7_0;
        private System.Windows.Forms.CheckBox cbReadonly;
        private System.Windows.Forms.Label lblVisible;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox cb1_8;
        private System.Windows.Forms.CheckBox cb1_7;
        private System.Windows.Forms.CheckBox cb1_6;
        private System.Windows.Forms.CheckBox cb1_5;
        private System.Windows.Forms.CheckBox cb1_4;
        private System.Windows.Forms.CheckBox cb1_3;
        private System.Windows.Forms.CheckBox cb1_2;
        private System.Windows.Forms.CheckBox cb1_1;
        private System.Windows.Forms.CheckBox cb1_0;
        private System.Windows.Forms.CheckBox cb3_1;
        private System.Windows.Forms.CheckBox cb3_0;
        private System.Windows.Forms.CheckBox cb2_4;
        private System.Windows.Forms.CheckBox cb2_3;
        private System.Windows.Forms.CheckBox cb2_2;
        private System.Windows.Forms.CheckBox cb2_1;
        private System.Windows.Forms.CheckBox cb7_1;
        private System.Windows.Forms.CheckBox cb7_0;

        #endregion
    }
}
