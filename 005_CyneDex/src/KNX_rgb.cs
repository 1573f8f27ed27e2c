/*
 * Edits the KNX group addresses of an RGB component: each of the red, green and blue channels has
 * a write address and a feedback address, and each address is split over three text boxes that are
 * joined with "/" on save. Assigning TechData clears the boxes and reads Param in one of two
 * layouts. The first is an "eib" root with red/green/blue nodes holding "w" and "r" tags. The
 * second is a "knx" root whose "mid" equals MID, with r/g/b elements carrying "wrt" and "fbk"
 * attributes. After parsing, Addresses on the KNX_TechData is rebuilt. TestValues checks all
 * eighteen boxes, stops at the first bad one and returns it; if all pass, it writes Param back in
 * the knx layout and rebuilds the addresses. The combo boxes list imported addresses, and picking
 * one copies its parts into the boxes; skipSelectedIndexChanged keeps refills from doing the same.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex;
using CyneDex.Dialog;
using System.Collections;
using CyneDex.Konnex;
using Message = CyneDex.Dialog.Message;


namespace CyneDex
{
    public partial class KNX_rgb : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// dptSwitch is not used by this panel. dptPick types
        /// every address entry, the "dpt" attributes written on save, and the bit size used
        /// to filter the combo lists.
        /// </summary>
        private static EibDataPoint dptSwitch = new EibDataPoint(EEibDataPoint.DPT_Switch);
        private static EibDataPoint dptPick = new EibDataPoint(EEibDataPoint.DPT_Value_1_Ucount);

        /// <summary>
        /// Root element name of the XML built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "rgb";
        /// <summary>
        /// ParseParameter and the static BuildAddressInfo accept a knx root only when its "mid"
        /// attribute equals this value, and TestValues writes it on save, so changing it makes
        /// earlier saved data fall into the unrecognized branch.
        /// </summary>
        private const string MID = "0";

        #region VARIABLE DECLARATION

        /// <summary>
        /// Set only through TechData. TestValues and the instance BuildAddressInfo cast it to
        /// KNX_TechData, so any other implementation makes those casts throw InvalidCastException.
        /// </summary>
        private IComponentTechData techData;
        /// <summary>
        /// True only while FillCombo replaces data sources and resets selections. Every
        /// SelectedIndexChanged handler checks it, so a refill never copies a list entry over the
        /// addresses that were just parsed into the text boxes.
        /// </summary>
        private bool skipSelectedIndexChanged = false;
        /// <summary>
        /// Passed to GetComponents to choose which imported addresses the combos list. It is
        /// NOT_USED while cbUsed is checked and EMPTY otherwise, and it is recomputed in
        /// ParseParameter and cbUsed_CheckedChanged before each refill.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;

        #endregion// VARIABLE DECLARATION

        #region CONSTRUCTORS
        /// <summary>
        /// Builds the controls, then replaces the caption of each label and of the checkbox with
        /// the translation stored under its Tag key. The slash labels have no Tag and are left as
        /// they are.
        /// </summary>
        public KNX_rgb()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            // GetTranslation is called twice per caption: once to test for null and once to read
            // the value. A null result keeps the English text set by the designer.
            if (LANGUAGES.GetTranslation((string)lblRed.Tag) != null)
                lblRed.Text = LANGUAGES.GetTranslation((string)lblRed.Tag);
            if (LANGUAGES.GetTranslation((string)lblGreen.Tag) != null)
                lblGreen.Text = LANGUAGES.GetTranslation((string)lblGreen.Tag);
            if (LANGUAGES.GetTranslation((string)lblBlue.Tag) != null)
                lblBlue.Text = LANGUAGES.GetTranslation((string)lblBlue.Tag);
            if (LANGUAGES.GetTranslation((string)lblRedRead.Tag) != null)
                lblRedRead.Text = LANGUAGES.GetTranslation((string)lblRedRead.Tag);
            if (LANGUAGES.GetTranslation((string)lblRedWrite.Tag) != null)
                lblRedWrite.Text = LANGUAGES.GetTranslation((string)lblRedWrite.Tag);
            if (LANGUAGES.GetTranslation((string)lblGreenRead.Tag) != null)
                lblGreenRead.Text = LANGUAGES.GetTranslation((string)lblGreenRead.Tag);
            if (LANGUAGES.GetTranslation((string)lblGreenWrite.Tag) != null)
                lblGreenWrite.Text = LANGUAGES.GetTranslation((string)lblGreenWrite.Tag);
            if (LANGUAGES.GetTranslation((string)lblBlueRead.Tag) != null)
                lblBlueRead.Text = LANGUAGES.GetTranslation((string)lblBlueRead.Tag);
            if (LANGUAGES.GetTranslation((string)lblBlueWrite.Tag) != null)
                lblBlueWrite.Text = LANGUAGES.GetTranslation((string)lblBlueWrite.Tag);
            // The checkbox caption is translated the same way as the labels.
            if (LANGUAGES.GetTranslation((string)cbUsed.Tag) != null)
                cbUsed.Text = LANGUAGES.GetTranslation((string)cbUsed.Tag);
        }
        #endregion// CONSTRUCTORS

        #region METHODS

        #region XML ROUTINES

        /// <summary>
        /// Returns null when tech is null. Otherwise it builds an "rgb" element with iid, pid and
        /// the SID of tech as attributes, plus a "name" tag holding descr. An "onoff" tag with the
        /// SID of the first sub-component is added only when tech has sub-components.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor(KNX_rgb.UI_NAME, new string[] { "iid", "pid", "sid" }, new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() });
            xml.AddTag("name", descr, true);
            // TestValues sets SubComponent to null on save, so a component saved through this
            // panel yields no "onoff" tag here.
            if (tech.SubComponent != null)
                xml.AddTag("onoff", "", "sid", tech.SubComponent[0].SID.ToString(), false);
            return xml.GetXmlData();
        }

        /// <summary>
        /// The component takes one server id, so the next free one is the next integer: 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Static counterpart of the instance BuildAddressInfo: it turns a saved Param string into
        /// ADDRESS_INFO entries without needing a panel. For each channel, equal feedback and write
        /// strings give one "rw" entry. Otherwise there is an "r" entry for the feedback string and
        /// a "w" entry for the write string, each only when non-null. Example: r "1/2/3" and w
        /// "1/2/3" give one rw entry, while r "1/2/3" and w "1/2/4" give r then w. Every entry is
        /// typed with dptPick.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor();
            if (xml.LoadDataFromString(data))
            {
                // Older layout: child nodes "red", "green" and "blue", each with "r" (feedback)
                // and "w" (write) tags.
                if (xml.GetTagValue("eib") != null)
                {
                    ArrayList al = new ArrayList();
                    // This default value is never added to the list; each Add below first assigns
                    // a new entry.
                    KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();
                    string fb_address = null;
                    string wr_address = null;
                    vXML.VXMLObjectDescriptor x = new vXML.VXMLObjectDescriptor();

                    // Only the first "red" node is read. If it fails to load, red adds nothing and
                    // green is still tried. The descriptor x is reused for every channel.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("red")[0]))
                    {
                        fb_address = x.GetTagValue("r");
                        wr_address = x.GetTagValue("w");
                        // The string comparison is ordinal and exact, so "1/2/3" and "1/2/03"
                        // count as two different addresses and give separate r and w entries.
                        if (fb_address != null && fb_address.Equals(wr_address))
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(fb_address, "rw", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        else
                        {
                            if (fb_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO( fb_address,"r", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                            if (wr_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO( wr_address,"w", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                        }
                        fb_address = null;
                        wr_address = null;
                    }
                    // Same rule as red, applied to the first "green" node.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("green")[0]))
                    {
                        fb_address = x.GetTagValue("r");
                        wr_address = x.GetTagValue("w");
                        if (fb_address != null && fb_address.Equals(wr_address))
                        {
                            ai = new KNX_TechData.ADDRESS_INFO( fb_address, "rw", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        else
                        {
                            if (fb_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO( fb_address,"r", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                            if (wr_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO( wr_address,"w", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                        }
                        fb_address = null;
                        wr_address = null;
                    }
                    // Same rule as red, applied to the first "blue" node. Entries therefore stay
                    // in red, green, blue order.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("blue")[0]))
                    {
                        fb_address = x.GetTagValue("r");
                        wr_address = x.GetTagValue("w");
                        if (fb_address != null && fb_address.Equals(wr_address))
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(fb_address, "rw", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        else
                        {
                            if (fb_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO(fb_address, "r", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                            if (wr_address != null)
                            {
                                ai = new KNX_TechData.ADDRESS_INFO(wr_address, "w", dptPick.GetData.DPT);
                                al.Add(ai);
                            }
                        }
                        fb_address = null;
                        wr_address = null;
                    }
                    // A list with no entries is reported as null, the same value returned when
                    // nothing could be parsed.
                    if (al.Count <= 0)
                        return null;

                    return al;
                }
                else if (xml.GetTagValue("knx") != null && xml.GetNodeAttributes("knx")["mid"].Value == KNX_rgb.MID)
                {
                    // Layout written by TestValues: elements "r", "g" and "b" whose "fbk"
                    // attribute holds the feedback address and whose "wrt" attribute holds the
                    // write address.
                    ArrayList al = new ArrayList();
                    KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();
                    string fb_address = null;
                    string wr_address = null;
                    // The attribute values are taken as they stand, with no split or range check,
                    // so whatever TestValues joined is passed on unchanged.
                    fb_address = xml.GetNodeAttributes("r")["fbk"].Value;
                    wr_address = xml.GetNodeAttributes("r")["wrt"].Value;
                    if (fb_address != null && fb_address.Equals(wr_address))
                    {
                        ai = new KNX_TechData.ADDRESS_INFO(fb_address, "rw", dptPick.GetData.DPT);
                        al.Add(ai);
                    }
                    else
                    {
                        if (fb_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(fb_address, "r", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        if (wr_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(wr_address, "w", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                    }
                    fb_address = null;
                    wr_address = null;

                    // Green follows the same rw/r/w rule as red.
                    fb_address = xml.GetNodeAttributes("g")["fbk"].Value;
                    wr_address = xml.GetNodeAttributes("g")["wrt"].Value;
                    if (fb_address != null && fb_address.Equals(wr_address))
                    {
                        ai = new KNX_TechData.ADDRESS_INFO(fb_address, "rw", dptPick.GetData.DPT);
                        al.Add(ai);
                    }
                    else
                    {
                        if (fb_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(fb_address, "r", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        if (wr_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(wr_address, "w", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                    }
                    fb_address = null;
                    wr_address = null;

                    // Blue follows the same rule.
                    fb_address = xml.GetNodeAttributes("b")["fbk"].Value;
                    wr_address = xml.GetNodeAttributes("b")["wrt"].Value;
                    if (fb_address != null && fb_address.Equals(wr_address))
                    {
                        ai = new KNX_TechData.ADDRESS_INFO(fb_address, "rw", dptPick.GetData.DPT);
                        al.Add(ai);
                    }
                    else
                    {
                        if (fb_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(fb_address, "r", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                        if (wr_address != null)
                        {
                            ai = new KNX_TechData.ADDRESS_INFO(wr_address, "w", dptPick.GetData.DPT);
                            al.Add(ai);
                        }
                    }
                    fb_address = null;
                    wr_address = null;

                    if (al.Count <= 0)
                        return null;

                    return al;
                }
            }
            // Reached when the string does not load as XML or its root is neither eib nor a knx
            // root with a matching mid.
            return null;
        }

        /// <summary>
        /// Empties all eighteen address boxes. The TechData setter calls it first, so a new
        /// component never shows the previous one's values. Emptying a write box also empties its
        /// feedback partner through the TextChanged mirror.
        /// </summary>
        private void ClearAllFields()
        {
            tbRedR1.Text = "";
            tbRedR2.Text = "";
            tbRedR3.Text = "";

            tbRedW1.Text = "";
            tbRedW2.Text = "";
            tbRedW3.Text = "";

            tbGreenR1.Text = "";
            tbGreenR2.Text = "";
            tbGreenR3.Text = "";

            tbGreenW1.Text = "";
            tbGreenW2.Text = "";
            tbGreenW3.Text = "";

            tbBlueR1.Text = "";
            tbBlueR2.Text = "";
            tbBlueR3.Text = "";

            tbBlueW1.Text = "";
            tbBlueW2.Text = "";
            tbBlueW3.Text = "";
        }

        /// <summary>
        /// Empties the same eighteen boxes as ClearAllFields. ParseParameter calls it on each
        /// failure path.
        /// </summary>
        private void ClearRGBFields()
        {
            tbRedR1.Text = "";
            tbRedR2.Text = "";
            tbRedR3.Text = "";

            tbRedW1.Text = "";
            tbRedW2.Text = "";
            tbRedW3.Text = "";

            tbGreenR1.Text = "";
            tbGreenR2.Text = "";
            tbGreenR3.Text = "";

            tbGreenW1.Text = "";
            tbGreenW2.Text = "";
            tbGreenW3.Text = "";

            tbBlueR1.Text = "";
            tbBlueR2.Text = "";
            tbBlueR3.Text = "";

            tbBlueW1.Text = "";
            tbBlueW2.Text = "";
            tbBlueW3.Text = "";
        }

        /// <summary>
        /// Refreshes the filter and combo lists, then loads the address strings from param into the
        /// boxes and rebuilds Addresses from the strings it read. It returns false, with all boxes
        /// cleared and Addresses untouched, when param is null, does not load, or has an unknown
        /// root. It returns true otherwise, even when single channels fail to parse.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // The combos are refilled before parsing. FillCombo sets every selection to -1 with
            // the skip flag raised, so the refill cannot overwrite boxes filled below.
            this.filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.EMPTY);
            FillCombo();
            
            // A component without parameters just shows empty boxes; Addresses keeps whatever it
            // held.
            if (param == null)
            {
                ClearRGBFields();
                return false;
            }
            vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor();
            if (xml.LoadDataFromString(param))
            {
                string r_read = null;
                string r_write = null;
                string g_read = null;
                string g_write = null;
                string b_read = null;
                string b_write = null;

                // Holds the parts of the address being split; it is reused for every value.
                string[] s;
                vXML.VXMLObjectDescriptor x = new vXML.VXMLObjectDescriptor();
                if (xml.GetTagValue("eib") != null)
                {
                    // If the red node fails to load, all six red boxes are emptied and red adds no
                    // address.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("red")[0]))
                    {
                        // The write value is parsed before the read value on purpose. Setting a
                        // write box fires its TextChanged mirror and copies the part into the
                        // matching feedback box, and parsing the read value afterwards overwrites
                        // that copy. If there is no "r" tag, the feedback boxes keep the mirrored
                        // write parts, while r_read stays null and only a "w" address is built.
                        try
                        {
                            r_write = x.GetTagValue("w");
                            if (r_write != null)
                            {
                                // "1/2/3" splits into "1", "2", "3". "1/2" fills two boxes and
                                // then throws on s[2], so the catch clears the boxes and drops the
                                // value. "1/2/3/4" fills the boxes with 1, 2, 3 but keeps the full
                                // string for the address list.
                                s = r_write.Split('/');
                                tbRedW1.Text = s[0];
                                tbRedW2.Text = s[1];
                                tbRedW3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            // Clearing the write boxes also empties the feedback boxes through the
                            // mirror, before the read value is parsed.
                            tbRedW1.Text = "";
                            tbRedW2.Text = "";
                            tbRedW3.Text = "";
                            r_write = null;
                        }
                        try
                        {
                            // Overwrites the feedback boxes that the write parsing filled through
                            // the mirror.
                            r_read = x.GetTagValue("r");
                            if (r_read != null)
                            {
                                s = r_read.Split('/');
                                tbRedR1.Text = s[0];
                                tbRedR2.Text = s[1];
                                tbRedR3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            tbRedR1.Text = "";
                            tbRedR2.Text = "";
                            tbRedR3.Text = "";
                            r_read = null;
                        }
                    }
                    else
                    {
                        tbRedR1.Text = "";
                        tbRedR2.Text = "";
                        tbRedR3.Text = "";
                        tbRedW1.Text = "";
                        tbRedW2.Text = "";
                        tbRedW3.Text = "";
                    }
                    // Green is handled like red: write first, then read, and each failure clears
                    // only its own three boxes.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("green")[0]))
                    {
                        try
                        {
                            g_write = x.GetTagValue("w");
                            if (g_write != null)
                            {
                                s = g_write.Split('/');
                                tbGreenW1.Text = s[0];
                                tbGreenW2.Text = s[1];
                                tbGreenW3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            tbGreenW1.Text = "";
                            tbGreenW2.Text = "";
                            tbGreenW3.Text = "";
                            g_write = null;
                        }
                        try
                        {
                            g_read = x.GetTagValue("r");
                            if (g_read != null)
                            {
                                s = g_read.Split('/');
                                tbGreenR1.Text = s[0];
                                tbGreenR2.Text = s[1];
                                tbGreenR3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            tbGreenR1.Text = "";
                            tbGreenR2.Text = "";
                            tbGreenR3.Text = "";
                            g_read = null;
                        }
                    }
                    else
                    {
                        tbGreenR1.Text = "";
                        tbGreenR2.Text = "";
                        tbGreenR3.Text = "";
                        tbGreenW1.Text = "";
                        tbGreenW2.Text = "";
                        tbGreenW3.Text = "";
                    }
                    // Blue is handled like red.
                    if (x.LoadDataFromXML(xml.GetXmlNodes("blue")[0]))
                    {
                        try
                        {
                            b_write = x.GetTagValue("w");
                            if (b_write != null)
                            {
                                s = b_write.Split('/');
                                tbBlueW1.Text = s[0];
                                tbBlueW2.Text = s[1];
                                tbBlueW3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            tbBlueW1.Text = "";
                            tbBlueW2.Text = "";
                            tbBlueW3.Text = "";
                            b_write = null;
                        }
                        try
                        {
                            b_read = x.GetTagValue("r");
                            if (b_read != null)
                            {
                                s = b_read.Split('/');
                                tbBlueR1.Text = s[0];
                                tbBlueR2.Text = s[1];
                                tbBlueR3.Text = s[2];
                                s = null;
                            }
                        }
                        catch
                        {
                            tbBlueR1.Text = "";
                            tbBlueR2.Text = "";
                            tbBlueR3.Text = "";
                            b_read = null;
                        }
                    }
                    else
                    {
                        tbBlueR1.Text = "";
                        tbBlueR2.Text = "";
                        tbBlueR3.Text = "";
                        tbBlueW1.Text = "";
                        tbBlueW2.Text = "";
                        tbBlueW3.Text = "";
                    }
                }
                else if (xml.GetTagValue("knx") != null && xml.GetNodeAttributes("knx")["mid"].Value == KNX_rgb.MID)
                {
                    // Knx layout: each of the six values has its own try, so one bad attribute
                    // clears only its three boxes and is passed on as null. As in the eib branch,
                    // write is set before read so that the mirror does not overwrite feedback
                    // values.
                    try
                    {
                        r_write = xml.GetNodeAttributes("r")["wrt"].Value;
                        if (r_write != null)
                        {
                            s = r_write.Split('/');
                            tbRedW1.Text = s[0];
                            tbRedW2.Text = s[1];
                            tbRedW3.Text = s[2];
                            s = null;
                        }
                    }
                    catch
                    {
                        tbRedW1.Text = "";
                        tbRedW2.Text = "";
                        tbRedW3.Text = "";
                        r_write = null;
                    }
                    try
                    {
                        // Overwrites the parts mirrored from the red write value.
                        r_read = xml.GetNodeAttributes("r")["fbk"].Value;
                        if (r_read != null)
                        {
                            s = r_read.Split('/');
                            tbRedR1.Text = s[0];
                            tbRedR2.Text = s[1];
                            tbRedR3.Text = s[2];
                            s = null;
                        }
                    }
                    catch
                    {
                        tbRedR1.Text = "";
                        tbRedR2.Text = "";
                        tbRedR3.Text = "";
                        r_read = null;
                    }
                    try
                    {
                        // Green write value, parsed before its feedback value for the same mirror
                        // reason.
                        g_write = xml.GetNodeAttributes("g")["wrt"].Value;
                        if (g_write != null)
                        {
                            s = g_write.Split('/');
                            tbGreenW1.Text = s[0];
                            tbGreenW2.Text = s[1];
                            tbGreenW3.Text = s[2];
                            s = null;
                        }
                    }
                    catch
                    {
                        tbGreenW1.Text = "";
                        tbGreenW2.Text = "";
                        tbGreenW3.Text = "";
                        g_write = null;
                    }
                    try
                    {
                        g_read = xml.GetNodeAttributes("g")["fbk"].Value;
                        if (g_read != null)
                        {
                            s = g_read.Split('/');
                            tbGreenR1.Text = s[0];
                            tbGreenR2.Text = s[1];
                            tbGreenR3.Text = s[2];
                            s = null;
                        }                        
                    }
                    catch
                    {
                        tbGreenR1.Text = "";
                        tbGreenR2.Text = "";
                        tbGreenR3.Text = "";
                        g_read = null;
                    }
                    try
                    {
                        // Blue write value, parsed before its feedback value.
                        b_write = xml.GetNodeAttributes("b")["wrt"].Value;
                        if (b_write != null)
                        {
                            s = b_write.Split('/');
                            tbBlueW1.Text = s[0];
                            tbBlueW2.Text = s[1];
                            tbBlueW3.Text = s[2];
                            s = null;
                        }                        
                    }
                    catch
                    {
                        tbBlueW1.Text = "";
                        tbBlueW2.Text = "";
                        tbBlueW3.Text = "";
                        b_write = null;
                    }
                    try
                    {
                        b_read = xml.GetNodeAttributes("b")["fbk"].Value;
                        if (b_read != null)
                        {
                            s = b_read.Split('/');
                            tbBlueR1.Text = s[0];
                            tbBlueR2.Text = s[1];
                            tbBlueR3.Text = s[2];
                            s = null;
                        }                                                
                    }
                    catch
                    {
                        tbBlueR1.Text = "";
                        tbBlueR2.Text = "";
                        tbBlueR3.Text = "";
                        b_read = null;
                    }
                }
                else
                {
                    // A knx root whose mid differs from MID also ends up here.
                    ClearRGBFields();
                    return false;
                }
                // The addresses are built from the strings as read, not from the box contents;
                // values that were missing or failed to parse are null and add no entry.
                this.BuildAddressInfo(r_read,r_write,g_read,g_write,b_read,b_write);
                r_read = null;
                r_write = null;
                g_read = null;
                g_write = null;
                b_read = null;
                b_write = null;
            }
            else
            {
                ClearRGBFields();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only tests param for null; nothing from the sub-component is shown in this panel, and
        /// the setter ignores the result.
        /// </summary>
        private bool ParseSubComponentParameter(string param)
        {
            if (param == null)
                return false;
            return true;
        }
        /// <summary>
        /// Accepts any descriptor without reading it.
        /// </summary>
        private bool ParseExtra(vXML.VXMLObjectDescriptor p)
        {
            return true;
        }

        #endregion// XML ROUTINES

        #region IJalrovexComponent

        /// <summary>
        /// Assigning a value loads it into the panel; value must not be null, because its Param is
        /// read at once.
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                // Clearing first means that a parse that fails or returns early still leaves empty
                // boxes, not the previous component's addresses.
                ClearAllFields();
                // Must be assigned before parsing, because ParseParameter calls BuildAddressInfo,
                // which writes into this.techData and returns early while it is null.
                this.techData = value;
                ParseParameter(this.TechData.Param);
                if (this.TechData.SubComponent != null)
                    ParseSubComponentParameter(this.TechData.SubComponent[0].Param);
            }
        }
        
        /// <summary>
        /// Checks the boxes in a fixed order: red feedback, red write, green feedback, green write,
        /// blue feedback, blue write. Within each address the ranges are 0..15 for the first part,
        /// 0..7 for the second and 0..255 for the third. At the first bad box it shows a translated
        /// message, with an English fallback, and returns that box so the caller can focus it,
        /// leaving techData unchanged. If all pass, it saves Param, clears SubComponent and Extra,
        /// rebuilds Addresses and returns null.
        /// </summary>
        public Control TestValues()
        {
            // Parsing as an unsigned 16-bit value makes "-1" throw OverflowException and "" or "x"
            // throw FormatException; the catch reports both like an out-of-range value.
            System.UInt16 usTester;
            Control c = null;

            try
            {
                // Example: "16" parses, exceeds 15 and is thrown, so message 1193 appears and
                // tbRedR1 is returned. " 7 " is trimmed to 7 and passes.
                usTester = Convert.ToUInt16(tbRedR1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1193") != null ? LANGUAGES.GetTranslation("1193") : "Wrong 'RED feedback address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbRedR1;
                return c;
            }

            try
            {
                // Second part: "8" fails here with message 1194.
                usTester = Convert.ToUInt16(tbRedR2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1194") != null ? LANGUAGES.GetTranslation("1194") : "Wrong 'RED feedback address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbRedR2;
                return c;
            }

            try
            {
                // MaxLength 3 lets "999" be typed; this check rejects it.
                usTester = Convert.ToUInt16(tbRedR3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1195") != null ? LANGUAGES.GetTranslation("1195") : "Wrong 'RED feedback address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbRedR3;
                return c;
            }
            try
            {
                // Write address checks start only after all three red feedback parts have passed.
                usTester = Convert.ToUInt16(tbRedW1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1196") != null ? LANGUAGES.GetTranslation("1196") : "Wrong 'RED write address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbRedW1;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbRedW2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1197") != null ? LANGUAGES.GetTranslation("1197") : "Wrong 'RED write address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbRedW2;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbRedW3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1198") != null ? LANGUAGES.GetTranslation("1198") : "Wrong 'RED write address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbRedW3;
                return c;
            }

            try
            {
                // Green feedback, same three ranges, messages 1199 to 1201.
                usTester = Convert.ToUInt16(tbGreenR1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1199") != null ? LANGUAGES.GetTranslation("1199") : "Wrong 'GREEN feedback address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbGreenR1;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbGreenR2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1200") != null ? LANGUAGES.GetTranslation("1200") : "Wrong 'GREEN feedback address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbGreenR2;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbGreenR3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1201") != null ? LANGUAGES.GetTranslation("1201") : "Wrong 'GREEN feedback address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbGreenR3; 
                return c;
            }

            try
            {
                // Green write, messages 1202 to 1204.
                usTester = Convert.ToUInt16(tbGreenW1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1202") != null ? LANGUAGES.GetTranslation("1202") : "Wrong 'GREEN write address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbGreenW1;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbGreenW2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1203") != null ? LANGUAGES.GetTranslation("1203") : "Wrong 'GREEN write address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbGreenW2;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbGreenW3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1204") != null ? LANGUAGES.GetTranslation("1204") : "Wrong 'GREEN write address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbGreenW3;
                return c;
            }

            try
            {
                // Blue feedback, messages 1205 to 1207.
                usTester = Convert.ToUInt16(tbBlueR1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1205") != null ? LANGUAGES.GetTranslation("1205") : "Wrong 'BLUE feedback address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbBlueR1;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbBlueR2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1206") != null ? LANGUAGES.GetTranslation("1206") : "Wrong 'BLUE feedback address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbBlueR2;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbBlueR3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1207") != null ? LANGUAGES.GetTranslation("1207") : "Wrong 'BLUE feedback address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbBlueR3;
                return c;
            }

            try
            {
                // Blue write, messages 1208 to 1210.
                usTester = Convert.ToUInt16(tbBlueW1.Text.Trim());
                if (usTester < 0 || usTester > 15)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1208") != null ? LANGUAGES.GetTranslation("1208") : "Wrong 'BLUE write address'.\r\nAccepted values 0..15"), Message.MessageButtons.OK);
                c = tbBlueW1;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbBlueW2.Text.Trim());
                if (usTester < 0 || usTester > 7)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1209") != null ? LANGUAGES.GetTranslation("1209") : "Wrong 'BLUE write address'.\r\nAccepted values 0..7"), Message.MessageButtons.OK);
                c = tbBlueW2;
                return c;
            }

            try
            {
                usTester = Convert.ToUInt16(tbBlueW3.Text.Trim());
                if (usTester < 0 || usTester > 255)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1210") != null ? LANGUAGES.GetTranslation("1210") : "Wrong 'BLUE write address'.\r\nAccepted values 0..255"), Message.MessageButtons.OK);
                c = tbBlueW3;
                return c;
            }

            // Saves in the knx layout, with mid set so that ParseParameter and the static
            // BuildAddressInfo accept it again.
            vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor("knx");
            xml.SetTagAttribute("knx", "mid", KNX_rgb.MID);
            // A "grp" node holds one child per channel. Each child gets "dpt", "wrt" and "fbk"
            // attributes, the names read back by the knx branches.
            vXML.VXMLObjectDescriptor grouping = new vXML.VXMLObjectDescriptor("grp");

            grouping.AddTag("r","");
            grouping.AddTag("g","");
            grouping.AddTag("b","");
            
            // Parts are trimmed and joined with "/", for example "1", " 2", "3 " give "1/2/3".
            // Leading zeros are kept, so "01/2/3" is stored as it is typed.
            string r_read = tbRedR1.Text.Trim() + "/" + tbRedR2.Text.Trim() + "/" + tbRedR3.Text.Trim();
            string r_write = tbRedW1.Text.Trim() + "/" + tbRedW2.Text.Trim() + "/" + tbRedW3.Text.Trim();
            grouping.SetTagAttribute("r","dpt", dptPick.GetData.DPT);
            grouping.SetTagAttribute("r", "wrt", r_write);
            grouping.SetTagAttribute("r", "fbk", r_read);

            string g_read = tbGreenR1.Text.Trim() + "/" + tbGreenR2.Text.Trim() + "/" + tbGreenR3.Text.Trim();
            string g_write = tbGreenW1.Text.Trim() + "/" + tbGreenW2.Text.Trim() + "/" + tbGreenW3.Text.Trim();
            grouping.SetTagAttribute("g", "dpt", dptPick.GetData.DPT);
            grouping.SetTagAttribute("g", "wrt", g_write);
            grouping.SetTagAttribute("g", "fbk", g_read);
            
            string b_read = tbBlueR1.Text.Trim() + "/" + tbBlueR2.Text.Trim() + "/" + tbBlueR3.Text.Trim();
            string b_write = tbBlueW1.Text.Trim() + "/" + tbBlueW2.Text.Trim() + "/" + tbBlueW3.Text.Trim();
            grouping.SetTagAttribute("b", "dpt", dptPick.GetData.DPT);
            grouping.SetTagAttribute("b", "wrt", b_write);
            grouping.SetTagAttribute("b", "fbk", b_read);

            // The new string replaces the previous Param entirely.
            xml.AddNode(grouping.GetXmlData());
            this.techData.Param = xml.ToString();
            
            grouping = null;
            xml = null;


            // With SubComponent null, a later GetXmlUIDescription for this techData emits no
            // "onoff" tag.
            this.techData.SubComponent = null;
            // All six strings are non-null here, so each channel gives one rw entry when its two
            // addresses match, or an r and a w entry otherwise: three to six entries in total.
            this.BuildAddressInfo(r_read, r_write,g_read, g_write, b_read, b_write);
            
            r_read = null;
            r_write = null;
            g_read = null;
            g_write = null;
            b_read = null;
            b_write = null;

            grouping = null;
            xml = null;

            this.techData.Extra = null;

            // c is still null at this point, which tells the caller that validation passed.
            return c;
        }

        /// <summary>
        /// The panel has no functional blocks: the getter returns null and the setter drops the
        /// value.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// No custom data is kept: the getter returns null and the setter drops the value.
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

        #endregion// IJalrovexComponent       
        
        #region COMBOBOXES

        /// <summary>
        /// Replaces Addresses on techData with a new list built by the same rw/r/w rule as the
        /// static version, in red, green, blue order. ParseParameter and TestValues both call it,
        /// so Addresses always reflects the last parse or save.
        /// </summary>
        private void BuildAddressInfo(string Rr, string Rw, string Gr, string Gw, string Br, string Bw)
        {
            // Protects the calls made before any tech data has been assigned.
            if (this.techData == null)
                return;
            ((KNX_TechData)this.techData).Addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO ai;

            // Equal strings collapse into one rw entry; for example Rr "1/2/3" with Rw null gives
            // a single r entry.
            if (Rr != null && Rr.Equals(Rw))
            {
                ai = new KNX_TechData.ADDRESS_INFO(Rr, "rw", dptPick.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ai);
            }
            else
            {
                if (Rr != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(Rr, "r", dptPick.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(ai);
                }
                if (Rw != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(Rw, "w", dptPick.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(ai);
                }
            }

            if (Gr != null && Gr.Equals(Gw))
            {
                ai = new KNX_TechData.ADDRESS_INFO(Gr, "rw", dptPick.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ai);
            }
            else
            {
                if (Gr != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(Gr, "r", dptPick.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(ai);
                }
                if (Gw != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(Gw, "w", dptPick.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(ai);
                }
            }

            // Blue is the last channel, so the early return below skips nothing that would
            // otherwise run.
            if (Br != null && Br.Equals(Bw))
            {
                ai = new KNX_TechData.ADDRESS_INFO(Br, "rw", dptPick.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ai);
                return;
            }
            if (Br != null)
            {
                ai = new KNX_TechData.ADDRESS_INFO(Br, "r", dptPick.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ai);
            }
            if (Bw != null)
            {
                ai = new KNX_TechData.ADDRESS_INFO(Bw, "w", dptPick.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ai);
            }
            
            
        }

        /// <summary>
        /// Copies each edit of a red write box into the red feedback box with the same last digit:
        /// typing "4" in tbRedW2 sets tbRedR2 to "4". This only works while the box names end in 1,
        /// 2 or 3. Feedback boxes have no TextChanged handler, so the copy does not loop back.
        /// </summary>
        private void tbRedWrite_TextChanged(object sender, EventArgs e)
        {
            string lastChar = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
            this.Controls["tbRedR" + lastChar].Text = ((Control)sender).Text;
        }

        /// <summary>
        /// Green version of the write-to-feedback mirror, chosen by the last character of the
        /// sender's name.
        /// </summary>
        private void tbGreenWrite_TextChanged(object sender, EventArgs e)
        {
            string lastChar = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
            this.Controls["tbGreenR" + lastChar].Text = ((Control)sender).Text;
        }

        /// <summary>
        /// Blue version of the write-to-feedback mirror.
        /// </summary>
        private void tbBlueWrite_TextChanged(object sender, EventArgs e)
        {
            string lastChar = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
            this.Controls["tbBlueR" + lastChar].Text = ((Control)sender).Text;
        }



        /// <summary>
        /// Shared by all eighteen boxes. A '.', ',' or '/' is swallowed and focus moves to the next
        /// tab stop, wrapping at the end, so typing "1/2/3" moves through the three boxes of an
        /// address.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// When imported KNX data exists, binds each of the six combos to its own GetComponents
        /// result, filtered by the current filter and by the bit size of dptPick, and shows Display
        /// while keeping Value. Without data, the six lists are removed.
        /// </summary>
        void FillCombo()
        {                        
            if (DelegateContainer.KNX_DATA != null)
            {
                cbRedFeedback.DisplayMember = "Display";
                cbRedFeedback.ValueMember = "Value";
                cbRedWrite.DisplayMember = "Display";
                cbRedWrite.ValueMember = "Value";
                cbGreenFeedback.DisplayMember = "Display";
                cbGreenFeedback.ValueMember = "Value";
                cbGreenWrite.DisplayMember = "Display";
                cbGreenWrite.ValueMember = "Value";
                cbBlueFeedback.DisplayMember = "Display";
                cbBlueFeedback.ValueMember = "Value";
                cbBlueWrite.DisplayMember = "Display";
                cbBlueWrite.ValueMember = "Value";


                // Setting DataSource and SelectedIndex raises SelectedIndexChanged. With the flag
                // raised, the handlers ignore those events and do not copy an entry into the
                // boxes.
                skipSelectedIndexChanged = true;
                cbRedFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                // The width is measured once on the red feedback list and reused for all six,
                // which are filled by the same query.
                int width = CalculateComboWidth(cbRedFeedback);
                cbRedFeedback.DropDownWidth = width;
                // -1 leaves the combo blank until the user picks an entry.
                cbRedFeedback.SelectedIndex = -1;
                cbRedWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                cbRedWrite.DropDownWidth = width;
                cbRedWrite.SelectedIndex = -1;

                cbGreenFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                cbGreenFeedback.DropDownWidth = width;
                cbGreenFeedback.SelectedIndex = -1;
                cbGreenWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                cbGreenWrite.DropDownWidth = width;
                cbGreenWrite.SelectedIndex = -1;

                cbBlueFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                cbBlueFeedback.DropDownWidth = width;
                cbBlueFeedback.SelectedIndex = -1;
                cbBlueWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptPick.GetData.Bits });
                cbBlueWrite.DropDownWidth = width;
                cbBlueWrite.SelectedIndex = -1;
                // Selections made by the user after this point are handled again.
                skipSelectedIndexChanged = false;
            }
            else
            {
                // Unbinds all six combos, so they show empty lists.
                cbRedWrite.DataSource = null;
                cbRedFeedback.DataSource = null;
                cbBlueWrite.DataSource = null;
                cbBlueFeedback.DataSource = null;
                cbGreenWrite.DataSource = null;
                cbGreenFeedback.DataSource = null;
                
            }
        }

        /// <summary>
        /// Returns the width in pixels of the widest Display text in the combo's own font, but
        /// never less than 100. Example: widths 80 and 140.7 give 140, because ToSize truncates. If
        /// an item is not a DisplayValuePair, the cast throws and the widest width found so far is
        /// returned.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int width = 100;
            System.Drawing.Graphics g = c.CreateGraphics();
            int newWidth = 0;
            try
            {
                foreach (object o in c.Items)
                {
                    if (o != null)
                    {
                        newWidth = (int)g.MeasureString(((ImportedData.DisplayValuePair)o).Display, c.Font).ToSize().Width;
                        if (newWidth > width)
                            width = newWidth;
                    }
                }
            }
            catch
            { }
            // The Graphics object comes from CreateGraphics and is released here on both the
            // normal and the exception path.
            g.Dispose();
            g = null;
            return width;
        }

        /// <summary>
        /// Picking an entry copies its Value into the three red feedback boxes, only when it splits
        /// into exactly three parts: "1/2/3" sets 1, 2, 3, while "1/2" changes nothing. The write
        /// boxes are not affected, because feedback boxes have no mirror.
        /// </summary>
        private void cbRedFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRedFeedback.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbRedFeedback.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbRedR1.Text = six[0];
                        tbRedR2.Text = six[1];
                        tbRedR3.Text = six[2];
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base control; cbRedWrite_SelectedIndexChanged sets it
        /// from the picked entry.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Copies the picked Value into the red write boxes, and the mirror also copies it into the
        /// feedback boxes. It then sets the control's Text from the entry's Display and moves
        /// TabIndex one step around the range 1 to 11. Unlike the green and blue write combos, only
        /// this one touches Text and TabIndex.
        /// </summary>
        private void cbRedWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbRedWrite.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbRedWrite.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbRedW1.Text = six[0];
                        tbRedW2.Text = six[1];
                        tbRedW3.Text = six[2];
                    }
                    // Display is read only when Value is non-null.
                    text = ((ImportedData.DisplayValuePair)cbRedWrite.SelectedItem).Display;
                    int index = text.IndexOf("-");
                    // Keeps the text starting two characters after the first "-". For example,
                    // "1/2/3 - Hall" has "-" at 6, so the text from index 8, "Hall", is kept. With
                    // no "-", or with fewer than two characters after it, the whole Display is
                    // used.
                    if (index != -1 && index + 2 < text.Length)
                    {
                        text = text.Substring(text.IndexOf("-") + 2);                        
                    }
                    this.Text = text;
                    text = null;
                    // The prefix increment changes TabIndex before the assignment: 3 becomes 4, 10
                    // becomes 11, and 11 goes back to 1.
                    this.TabIndex = ((this.TabIndex <= 10) ? ++this.TabIndex : 1);
                }
            }

        }
        /// <summary>
        /// Green counterpart of the feedback pick: copies exactly three parts into the green
        /// feedback boxes.
        /// </summary>
        private void cbGreenFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbGreenFeedback.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbGreenFeedback.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbGreenR1.Text = six[0];
                        tbGreenR2.Text = six[1];
                        tbGreenR3.Text = six[2];
                    }
                }
            }
        }

        /// <summary>
        /// Green write pick: filling the write boxes mirrors the parts into the green feedback
        /// boxes too; Text and TabIndex are not changed.
        /// </summary>
        private void cbGreenWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbGreenWrite.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbGreenWrite.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbGreenW1.Text = six[0];
                        tbGreenW2.Text = six[1];
                        tbGreenW3.Text = six[2];
                    }
                }
            }

        }

        /// <summary>
        /// Blue counterpart of the feedback pick.
        /// </summary>
        private void cbBlueFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBlueFeedback.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbBlueFeedback.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbBlueR1.Text = six[0];
                        tbBlueR2.Text = six[1];
                        tbBlueR3.Text = six[2];
                    }
                }
            }
        }

        /// <summary>
        /// Blue write pick: the mirror also fills the blue feedback boxes.
        /// </summary>
        private void cbBlueWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBlueWrite.SelectedIndex != -1 && this.skipSelectedIndexChanged == false)
            {
                string text = ((ImportedData.DisplayValuePair)cbBlueWrite.SelectedItem).Value;
                if (text != null)
                {
                    string[] six;
                    six = text.Split('/');
                    if (six.Length == 3)
                    {
                        tbBlueW1.Text = six[0];
                        tbBlueW2.Text = six[1];
                        tbBlueW3.Text = six[2];
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// Checked lists only unused addresses (NOT_USED); unchecked uses EMPTY. The refill resets
        /// every combo to no selection but leaves the text boxes as they are, because the handlers
        /// are skipped during it.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.EMPTY);
            FillCombo();
        }

        #endregion// METHODS
    }
}
