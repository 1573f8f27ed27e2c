/*
 * Edits one dropdown component: a mode chosen by FID, a numeric address, a read-only flag and up
 * to three option rows, each a text box with a checkbox. CustomData must come first, since it
 * supplies the FID list for cbMode and each FID's default options, which FillWithDefaultValues
 * copies into the rows. Setting TechData then parses its Param string through ParseParameter: it
 * picks the mode, fills the address, loads the defaults and lays the saved texts and checks over
 * them. TestValues validates the controls and writes them back into techData.Param.
 * GetXmlUIDescription reads such a Param and builds a UI description listing the texts of the
 * checked rows.
 */
using System;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public partial class Evlanor_dropdown : UserControl, IJalrovexComponent
    {
        #region Const
        /// <summary>
        /// Serves as the element name of the UI description and as the key of the FID array in the
        /// CustomData hashtable.
        /// </summary>
        private const string UI_NAME = "dropdown";
        /// <summary>
        /// Matches the three designer rows tb1_0..tb1_2 and cb1_0..cb1_2; FillWithDefaultValues
        /// looks rows up without null checks, so a row must exist for every index below this value.
        /// </summary>
        private const int DROPDOWN_VALUES_NUM = 3;
        #endregion

        #region Private vars

        /// <summary>
        /// Set through TechData; TestValues writes the edited Param back into this object, so
        /// TechData must be set before TestValues runs.
        /// </summary>
        private IComponentTechData techData = null;
        /// <summary>
        /// The hashtable passed in through CustomData and returned unchanged by its getter.
        /// </summary>
        private Hashtable fids = null;
        /// <summary>
        /// Maps a FID to its EVLANOR_DROPDOWN_INFO array, holding only the modes that have default
        /// options; built in the CustomData setter.
        /// </summary>
        private Hashtable dropdownValues = null;

        #endregion

        #region Public args

        /// <summary>
        /// Each label's Tag holds a translation key; the designer text stays whenever
        /// GetTranslation returns null for that key.
        /// </summary>
        public Evlanor_dropdown()
        {
            InitializeComponent();
            if (LANGUAGES.GetTranslation((string)lblMode.Tag) != null)
            {
                lblMode.Text = LANGUAGES.GetTranslation((string)lblMode.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)cbReadonly.Tag) != null)
            {
                cbReadonly.Text = LANGUAGES.GetTranslation((string)cbReadonly.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblVisible.Tag) != null)
            {
                lblVisible.Text = LANGUAGES.GetTranslation((string)lblVisible.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblName.Tag) != null)
            {
                lblName.Text = LANGUAGES.GetTranslation((string)lblName.Tag);
            }
        }
        #endregion

        #region Public static methods

        /// <summary>
        /// Returns null when tech is null or its Param does not load under a "root" wrapper;
        /// otherwise builds a UI_NAME element with iid, pid, sid and ronly attributes, a name tag
        /// holding descr and a parameters tag with one item per index in the obj list.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }
            string[] attrNames = new string[] {
                "iid",
                "pid",
                "sid",
                "ronly"
            };
            VXMLObjectDescriptor param = new VXMLObjectDescriptor();
            if (!param.LoadDataFromString("root", tech.Param))
            {
                return null;
            }
            // A missing or blank ronly tag is written as "0".
            string ronly = (param.GetTagValue("ronly") == null || param.GetTagValue("ronly").Trim() == "") ? "0" : param.GetTagValue("ronly");
            string[] attrVals = new string[] {
                iid.ToString(),
                pid.ToString(),
                tech.SID.ToString(),
                ronly
            };
            VXMLObjectDescriptor uitemp = new VXMLObjectDescriptor(UI_NAME, attrNames, attrVals);
            uitemp.SetTagValue("name", descr, true);
            uitemp.AddTag("parameters", "");

            // The obj text is the comma-separated list of checked row indexes that TestValues
            // stores, so only checked rows become items.
            string obj = param.GetTagValue("obj");
            if (obj != null)
            {
                string[] indexes = obj.Split(',');
                if (indexes != null && indexes.Length > 0)
                {
                    // Indexes are walked from last to first, and each item takes its text from the
                    // matching str tag; for obj "0,2" the str2 text is added first, then str0.
                    for (int i = indexes.Length - 1; i >= 0; i--)
                    {
                        uitemp.AddTagTo("item", param.GetTagValue("str" + indexes[i]), "parameters", true);
                    }
                }
            }
            return uitemp.GetXmlData();
        }

        /// <summary>
        /// Gives the ID after val, for example 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// En todos los casos regresa true. Flase sólo cuando falla algo muy grave
        /// </summary>
        private bool ParseParameter(string param)
        {
            // With no Param, the control resets to not read-only and the first mode with its
            // defaults, and this is the only path that returns false.
            if (param == null)
            {
                cbReadonly.Checked = false;
                cbMode.SelectedIndex = 0;
                FillWithDefaultValues((int)cbMode.SelectedValue);
                return false;
            }
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();

            // The stored Param is two sibling fragments, so it is wrapped in a "root" element to
            // load as one document; if it fails to load, the last else resets to defaults.
            if (obj.LoadDataFromString("root", param))
            {
                if (obj.GetTagValue("evlanor") != null)
                {
                    // Any value other than "0" checks the box, including a missing ronly tag.
                    cbReadonly.Checked = obj.GetTagValue("ronly") != "0";

                    XmlNodeList nl = obj.GetXmlNodes("obj");
                    if (nl != null && nl.Count > 0)
                    {
                        VXMLObjectDescriptor node = new VXMLObjectDescriptor();

                        if (node.LoadDataFromXML(nl[0]))
                        {
                            try
                            {
                                // A missing fid attribute or one that is not an integer (Convert
                                // throws) leaves no mode selected, which TestValues later rejects.
                                if (node.GetNodeAttributes("obj")["fid"] != null)
                                {
                                    cbMode.SelectedValue = Convert.ToInt32(node.GetNodeAttributes("obj")["fid"].Value);
                                }
                                else
                                {
                                    cbMode.SelectedIndex = -1;
                                }
                            }
                            catch
                            {
                                cbMode.SelectedIndex = -1;
                            }
                            // The address is copied as text; it is only checked as a number in
                            // TestValues.
                            if (node.GetNodeAttributes("obj")["adr"] != null)
                            {
                                tbAddress.Text = node.GetNodeAttributes("obj")["adr"].Value;
                            }
                            else
                            {
                                tbAddress.Text = "";
                            }
                            // Defaults for the chosen FID are loaded first, so the saved texts and
                            // checks below replace them row by row.
                            FillWithDefaultValues(SelectedFid());
                            string s = obj.GetTagValue("obj");
                            if (s != null)
                            {
                                string[] indexes = s.Split(',');
                                // Only show the needed ones
                                for (int i = 0; i < DROPDOWN_VALUES_NUM; i++)
                                {
                                    // A row listed in obj is shown and takes its saved text; its
                                    // checkbox is checked when chk is "1", missing or empty, and
                                    // the text box is enabled to match.
                                    if (Array.IndexOf(indexes, "" + i) != -1)
                                    {
                                        if (Controls["pnl1"].Controls["tb1_" + i] != null)
                                        {
                                            Controls["pnl1"].Controls["tb1_" + i].Visible = true;
                                            if (obj.GetTagValue("str" + i) != null)
                                            {
                                                Controls["pnl1"].Controls["tb1_" + i].Text = obj.GetTagValue("str" + i);
                                            }

                                            if (Controls["pnl1"].Controls["cb1_" + i] != null)
                                            {
                                                Controls["pnl1"].Controls["cb1_" + i].Visible = true;

                                                bool bchk = obj.GetTagValue("chk" + i) == "1" || obj.GetTagValue("chk" + i) == null || obj.GetTagValue("chk" + i) == "";
                                                ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = bchk;
                                                Controls["pnl1"].Controls["tb1_" + i].Enabled = bchk;
                                            }
                                        }
                                    }
                                    else if (dropdownValues != null && dropdownValues[SelectedFid()] != null && i < ((EVLANOR_DROPDOWN_INFO[])dropdownValues[SelectedFid()]).Length)
                                    {
                                        // A row not in obj but within the mode's default count is
                                        // shown unchecked with its text box disabled; for a mode
                                        // with three defaults and obj "0,2", row 1 lands here.
                                        if (Controls["pnl1"].Controls["tb1_" + i] != null)
                                        {
                                            Controls["pnl1"].Controls["tb1_" + i].Visible = true;
                                            Controls["pnl1"].Controls["tb1_" + i].Enabled = false;
                                            if (obj.GetTagValue("str" + i) != null)
                                            {
                                                Controls["pnl1"].Controls["tb1_" + i].Text = obj.GetTagValue("str" + i);
                                            }

                                            if (Controls["pnl1"].Controls["cb1_" + i] != null)
                                            {
                                                Controls["pnl1"].Controls["cb1_" + i].Visible = true;
                                                ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Rows neither listed nor covered by the mode's defaults
                                        // are hidden.
                                        if (Controls["pnl1"].Controls["tb1_" + i] != null)
                                        {
                                            Controls["pnl1"].Controls["tb1_" + i].Visible = false;

                                            if (Controls["pnl1"].Controls["cb1_" + i] != null)
                                            {
                                                Controls["pnl1"].Controls["cb1_" + i].Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                FillWithDefaultValues(SelectedFid());
                            }
                        }
                        else
                        {
                            // Each fallback clears the address and selects the first mode with its
                            // defaults.
                            tbAddress.Text = "";
                            cbMode.SelectedIndex = 0;
                            FillWithDefaultValues((int)cbMode.SelectedValue);
                        }
                    }
                    else
                    {
                        tbAddress.Text = "";
                        cbMode.SelectedIndex = 0;
                        FillWithDefaultValues((int)cbMode.SelectedValue);
                    }
                }
                else
                {
                    tbAddress.Text = "";
                    cbMode.SelectedIndex = 0;
                    FillWithDefaultValues((int)cbMode.SelectedValue);
                }
            }
            else
            {
                tbAddress.Text = "";
                cbMode.SelectedIndex = 0;
                FillWithDefaultValues((int)cbMode.SelectedValue);
            }
            return true;
        }
        #endregion

        #region IJalrovexComponent Members
        /// <summary>
        /// Setting the value parses its Param at once into the controls.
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
        /// Returns the control holding invalid input after showing a message, or null once the data
        /// has been saved into techData.Param.
        /// </summary>
        public Control TestValues()
        {
            if (cbMode.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbMode;
            }
            try
            {
                // Commas become dots and parsing uses the invariant culture, so "12" passes while
                // "1,5" and "1.5" fail as non-integers; values outside 0..249 throw into the same
                // message.
                int val = Convert.ToInt32(tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
                if (val < 0 || val > 249)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, new object[] { "0..249" });
                return tbAddress;
            }

            // Collects the checked row indexes, for example "0,2," when rows 0 and 2 are checked.
            string data = "";

            VXMLObjectDescriptor tech_data = new VXMLObjectDescriptor("wh");
            VXMLObjectDescriptor mode_data = new VXMLObjectDescriptor("evlanor", "pid", "0");
            VXMLObjectDescriptor obj_data = new VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { tbAddress.Text, "" + cbMode.SelectedValue});

            for (int i = 0; i < DROPDOWN_VALUES_NUM; i++)
            {
                // Only visible rows are saved: for each one, str stores its text and chk its check
                // state; hidden rows write neither tag.
                if (Controls["pnl1"].Controls["cb1_" + i] != null && Controls["pnl1"].Controls["cb1_" + i].Visible)
                {
                    data += ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked ? i + "," : "";
                    tech_data.AddTag("str" + i, Controls["pnl1"].Controls["tb1_" + i].Text);
                    tech_data.AddTag("chk" + i, ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked ? "1" : "0");
                }
            }

            // Drops the trailing comma, so "0,2," becomes "0,2"; with nothing checked the list
            // stays empty.
            if (data != null && data.Length > 0)
            {
                data = data.Substring(0, data.Length - 1);
            }

            // The index list goes in as the obj element's text, beside its adr and fid attributes,
            // and is what ParseParameter and GetXmlUIDescription read as obj.
            obj_data.SetTagValue("obj", data, true);
            mode_data.AddNode(obj_data.GetXmlData());

            // Stored as "1" or "0", which ParseParameter and GetXmlUIDescription read back.
            tech_data.AddTag("ronly", cbReadonly.Checked ? "1" : "0");

            // Param holds two sibling fragments, the evlanor element and then the wh element.
            // ParseParameter and GetXmlUIDescription read both back by loading them under "root".
            techData.Param = mode_data.ToString() + tech_data.ToString();

            mode_data = null;
            obj_data = null;
            tech_data = null;
            return null;
        }

        /// <summary>
        /// This component has no functional blocks: the getter returns null and the setter ignores
        /// its value.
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
        /// Must be set before TechData, since ParseParameter needs cbMode's data source and
        /// dropdownValues to select a mode and load its defaults.
        /// </summary>
        public object CustomData
        {
            get
            {
                return fids;
            }
            set
            {
                // The value must be a Hashtable whose UI_NAME entry is a EVLANOR_FID_INFO array.
                // Only entries with a dropdown are indexed by FID. A duplicate FID makes
                // Hashtable.Add throw.
                fids = (Hashtable)value;

                if (fids.ContainsKey(UI_NAME))
                {
                    cbMode.DisplayMember = "Description";
                    cbMode.ValueMember = "FID";
                    // Binding lists the modes by Description with FID as the value; dropdownValues
                    // is built only after the binding, so any refill that the binding triggers
                    // finds no defaults yet.
                    cbMode.DataSource = fids[UI_NAME];

                    dropdownValues = new Hashtable();
                    foreach (EVLANOR_FID_INFO info in (EVLANOR_FID_INFO[])fids[UI_NAME])
                    {
                        if(info.dropdown!=null)
                        {
                            dropdownValues.Add(info.FID,info.dropdown);
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// CheckBox toggles before raising Click, so the text box is enabled to match the new
        /// state; for cb1_2, the part from the last underscore gives "_2" and so tb1_2.
        /// </summary>
        private void cb1_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;

            if (name != null)
            {
                name = "tb1" + name.Substring(name.LastIndexOf("_"));

                if (pnl1.Controls[name] != null)
                {
                    pnl1.Controls[name].Enabled = ((CheckBox)sender).Checked;
                }
            }
        }
        /// <summary>
        /// Choosing another mode replaces all three rows with that mode's defaults, discarding
        /// edited texts.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillWithDefaultValues(SelectedFid());
        }

        /// <summary>
        /// Returns -1 when nothing is selected, which FillWithDefaultValues ignores; otherwise
        /// SelectedValue is unboxed as the int FID.
        /// </summary>
        private int SelectedFid()
        {
            return cbMode.SelectedValue != null ? (int)cbMode.SelectedValue : -1;
        }

        /// <summary>
        /// Leaves the rows untouched for -1, for an unknown FID or before CustomData has run;
        /// otherwise rows within the default count are shown, checked and enabled with their descr,
        /// and the rest are hidden, unchecked and cleared.
        /// </summary>
        private void FillWithDefaultValues(int fid)
        {
            if (dropdownValues != null && fid != -1 && dropdownValues[fid] != null)
            {
                bool chk = true;
                string val = "";
                for (int i = 0; i < DROPDOWN_VALUES_NUM; i++)
                {
                    // With two defaults, rows 0 and 1 take their descr and row 2 is hidden and
                    // emptied; defaults past the third are never shown.
                    if (i < ((EVLANOR_DROPDOWN_INFO[])dropdownValues[fid]).Length)
                    {
                        chk = true;
                        val = ((EVLANOR_DROPDOWN_INFO[])dropdownValues[fid])[i].descr;
                    }
                    else
                    {
                        chk = false;
                        val = "";
                    }
                    ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = chk;
                    ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Visible = chk;
                    Controls["pnl1"].Controls["tb1_" + i].Enabled = chk;
                    Controls["pnl1"].Controls["tb1_" + i].Visible = chk;
                    Controls["pnl1"].Controls["tb1_" + i].Text = val;
                }
            }
        }
    }
}
