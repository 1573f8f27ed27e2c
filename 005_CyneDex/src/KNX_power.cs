/*
 * A user control that edits the write and feedback group addresses of a switch, each split over
 * three text boxes, and keeps them in the IComponentTechData it is given. Assigning TechData
 * parses its Param XML, in either the "eib" form or the "knx" form with mid equal to MID, into the
 * boxes and rebuilds the address list. TestValues checks the six boxes, writes Param back in the
 * "knx" form plus a "rev" flag, and rebuilds the list again. The two combos list entries from
 * DelegateContainer.KNX_DATA, filtered by the "not used" check box and the data point's bit size;
 * picking one copies its address into the boxes. The static members do the same XML and address
 * work from a string, without a control instance.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using vXML;

using CyneDex.Konnex;

namespace CyneDex
{
    public partial class KNX_power : UserControl, IJalrovexComponent
	{
        #region Constants

        /// <summary>
        /// Used by GetXmlUIDescription both as the descriptor's root name and as the tag that
        /// receives the description text.
        /// </summary>
        private const string UI_NAME = "power";
        /// <summary>
        /// The "mid" value a "knx" node must carry to be read here; TestValues writes the same
        /// value, so the control reads back what it saves.
        /// </summary>
        private const string MID = "0";

        #endregion

        #region Variables
        /// <summary>
        /// Set only through the TechData setter; BuildAddressInfo casts it to KNX_TechData, so any
        /// other implementation makes that cast throw.
        /// </summary>
        private IComponentTechData techData;
        /// <summary>
        /// Static, so every instance shares it; its DPT string is stamped on every address entry
        /// and its Bits value filters both combo lists.
        /// </summary>
        private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
        /// <summary>
        /// Raised while FillCombo rebinds the combos, so selection changes caused by binding and by
        /// resetting to -1 do not overwrite the text boxes.
        /// </summary>
        private bool skipSelectedIndexChanged = false;
		#endregion

		#region Constructors
        public KNX_power()
		{
			InitializeComponent();

            // Each caption is replaced by the translation looked up through its Tag only when one
            // exists; otherwise the designer text stays.
            if (LANGUAGES.GetTranslation((string)lblRead.Tag) != null)
                lblRead.Text = LANGUAGES.GetTranslation((string)lblRead.Tag);
            if (LANGUAGES.GetTranslation((string)lblWrite.Tag) != null)
                lblWrite.Text = LANGUAGES.GetTranslation((string)lblWrite.Tag);
            if (LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
                this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);
            if (LANGUAGES.GetTranslation((string)this.cbUsed.Tag) != null)
                this.cbUsed.Text = LANGUAGES.GetTranslation((string)this.cbUsed.Tag);
		}

		#endregion

        #region Static Members

        /// <summary>
        /// Return an XmlNode with the common IKON UI data.
        /// Incoming data must include ui tag information ( -> Component.UI_DATA )
        /// </summary>
        /// <param name="iid"></param>
        /// <param name="pid"></param>
        /// <param name="descr"></param>
        /// <param name="uiData"></param>
        /// <returns></returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // With no tech data there is nothing to describe, so the caller gets null.
            if (tech == null)
                return null;

            string[] fields = new string[4] { "iid", "pid", "sid", "rev" };
            VXMLObjectDescriptor O1 = new VXMLObjectDescriptor();

            // Defaults to "0" when Param does not load; GetTagValue may still return null, which
            // the values array turns back into "0".
            string rev = "0";
            if (O1.LoadDataFromString("root", tech.Param))
            {
                rev = O1.GetTagValue("rev");
            }
            O1 = null;

            // Matched to fields by position: iid, pid, sid, rev.
            string[] values = new string[4] { iid.ToString(), pid.ToString(), tech.SID.ToString(), (rev != null ? rev : "0") };
            VXMLObjectDescriptor V1 = new VXMLObjectDescriptor(UI_NAME, fields, values);
            V1.SetTagValue(UI_NAME, descr, true);

            return V1.GetXmlData();
        }

        /// <summary>
        /// Return an int with new server ID
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // Increments by one, e.g. 7 gives 8.
            return val + 1;
        }

        public static string GetEveType()
        {
            // The TechData setter assigns this same string to EveType, so the two must be kept in
            // step.
            return "switch";
        }

        /// <summary>
        /// Reads the write and feedback addresses from a Param string and returns them as
        /// ADDRESS_INFO entries, or null when neither is found.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            string r = null;
            string w = null;

            // check if konnex
            VXMLObjectDescriptor V1 = new VXMLObjectDescriptor();
            if (V1.LoadDataFromString(data))
            {
                // Legacy "eib" data holds the addresses as "r" and "w" tags; "knx" data holds them
                // as "fbk" and "wrt" attributes of the "val" node, and is read only when its mid
                // equals MID.
                if (V1.GetTagValue("eib") != null)
                {
                    r = V1.GetTagValue("r");
                    w = V1.GetTagValue("w");
                }
                else if ((V1.GetTagValue("knx") != null) && (V1.GetNodeAttributes("knx")["mid"].Value == MID))
                {
                    r = V1.GetNodeAttributes("val")["fbk"].Value;
                    w = V1.GetNodeAttributes("val")["wrt"].Value;
                }
            }

            ArrayList res = new ArrayList();
            KNX_TechData.ADDRESS_INFO ad_inf = new KNX_TechData.ADDRESS_INFO();
            // Equal addresses collapse into one "rw" entry: r = w = "1/2/3" returns a single
            // ("1/2/3", "rw", DPT) entry instead of two.
            if ((r != null) && r.Equals(w))
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                res.Add(ad_inf);

                r = null;
                w = null;
                return res;
            }
            // Otherwise each present address gets its own entry, so the list holds one or two
            // items.
            if (r != null)
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                res.Add(ad_inf);
            }
            if (w != null)
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                res.Add(ad_inf);
            }

            r = null;
            w = null;

            // An empty result is reported as null rather than an empty list.
            if (res.Count > 0)
                return res;
            else
                return null;
        }

        #endregion

        #region Other Functions
        /// <summary>
        /// Refreshes the combos first, then fills the boxes from param; returns false only for a
        /// null param, and true even when the data could not be read and the boxes were cleared.
        /// </summary>
        private bool ParseParameter(string param)
        {
            this.filter = (cbUsed.Checked) ? CyneDex.Konnex.ImportedData.USED.NOT_USED : CyneDex.Konnex.ImportedData.USED.ALL;
            this.FillCombo();

            if (param == null)
            {
                tbR1.Text = "";
                tbR2.Text = "";
                tbR3.Text = "";

                tbW1.Text = "";
                tbW2.Text = "";
                tbW3.Text = "";

                return false;
            }

            VXMLObjectDescriptor V1 = new VXMLObjectDescriptor();
            // Loaded with the "root" name, the same way GetXmlUIDescription reads Param.
            if (V1.LoadDataFromString("root", param))
            {
                string val = V1.GetTagValue("rev");
                // Only the exact value "1" checks the box; a missing or any other value clears it.
                if (val != null && val.Equals("1"))
                    cbReversed.Checked = true;
                else
                    cbReversed.Checked = false;
                val = null;

                if (V1.GetTagValue("eib") != null)
                {
                    #region EIB
                    string str = V1.GetTagValue("w");
                    if (str != null)
                    {
                        try
                        {
                            // "1/2/3" fills the three boxes; fewer than three parts throws on
                            // indexing and the catch clears all three, while extra parts are
                            // ignored.
                            string[] spl = str.Split('/');
                            tbW1.Text = spl[0];
                            tbW2.Text = spl[1];
                            tbW3.Text = spl[2];
                            spl = null;
                        }
                        catch
                        {
                            tbW1.Text = "";
                            tbW2.Text = "";
                            tbW3.Text = "";
                        }
                    }


                    // Parsed after the write address because each write box mirrors its text into
                    // the matching feedback box; this step then overwrites those copies, and when
                    // "r" is missing the feedback boxes keep the mirrored write values.
                    string re = V1.GetTagValue("r");
                    if (re != null)
                    {
                        try
                        {
                            string[] spl = re.Split('/');
                            tbR1.Text = spl[0];
                            tbR2.Text = spl[1];
                            tbR3.Text = spl[2];
                            spl = null;
                        }
                        catch
                        {
                            tbR1.Text = "";
                            tbR2.Text = "";
                            tbR3.Text = "";
                        }
                    }

                    // Built from the raw strings, so the address list is rebuilt even when
                    // splitting failed and the boxes were cleared.
                    this.BuildAddressInfo(re, str);
                    re = null;
                    str = null;
                    #endregion

                }
                else if ((V1.GetTagValue("knx") != null) && (V1.GetNodeAttributes("knx")["mid"].Value == MID))
                {
                    #region KNX
					// The "knx" form keeps the write address in the "wrt" attribute; the same
					// split and clear rules as the "eib" branch apply.
					String str = V1.GetNodeAttributes("val")["wrt"].Value;
					if (str != null)
					{
						try
						{
							String[] spl = str.Split('/');
                            tbW1.Text = spl[0];
                            tbW2.Text = spl[1];
                            tbW3.Text = spl[2];
							spl = null;
						}
						catch
						{
                            tbW1.Text = "";
                            tbW2.Text = "";
                            tbW3.Text = "";
						}
					}
					
					
					// Read after the write address for the same mirroring reason as in the "eib"
					// branch.
					String re = V1.GetNodeAttributes("val")["fbk"].Value;
					if (re != null)
					{
						try
						{
							String[] spl = re.Split('/');
                            tbR1.Text = spl[0];
                            tbR2.Text = spl[1];
                            tbR3.Text = spl[2];
							spl = null;
						}
						catch
						{
                            tbR1.Text = "";
                            tbR2.Text = "";
                            tbR3.Text = "";
						}
					}
					
                    this.BuildAddressInfo(re, str);
					re = null;
					str = null;
                    #endregion
                }
                else
                {
                    // Unknown formats and a non-matching mid leave all six boxes empty.
                    tbR1.Text = "";
                    tbR2.Text = "";
                    tbR3.Text = "";

                    tbW1.Text = "";
                    tbW2.Text = "";
                    tbW3.Text = "";
                }
            }
            else
            {
                tbR1.Text = "";
                tbR2.Text = "";
                tbR3.Text = "";

                tbW1.Text = "";
                tbW2.Text = "";
                tbW3.Text = "";
            }
            

            return true;
        }

        public IComponentTechData TechData
        {
            set
            {
                // The value is stored before parsing, because ParseParameter's BuildAddressInfo
                // writes into this.techData.
                this.techData = value;
                this.ParseParameter(techData.Param);

                techData.EveType = "switch";
            }
            get
            {
                return this.techData;
            }
        }

        /// <summary>
        /// Checks the six parts in order, feedback first, then write; on the first failure it shows
        /// a message and returns that box so the caller can focus it, and returns null after
        /// saving. Convert.ToInt16 throws on empty, non-numeric or out-of-Int16 text, which is
        /// reported like an out-of-range value: "300" in tbR3 fails the 0..255 check and tbR3 is
        /// returned.
        /// </summary>
        public Control TestValues()
        {
            // testeaza daca adresa de grup e corecta (0-15/0-7/0-255)
            int val;


            try
            {
                val = Convert.ToInt16(tbR1.Text.Trim());
                if (val < 0 || val > 15)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
                return tbR1;
            }

            try
            {
                val = Convert.ToInt16(tbR2.Text.Trim());
                if (val < 0 || val > 7)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
                return tbR2;
            }

            try
            {
                val = Convert.ToInt16(tbR3.Text.Trim());
                if (val < 0 || val > 255)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbR3;
            }



            try
            {
                val = Convert.ToInt16(tbW1.Text.Trim());
                if (val < 0 || val > 15)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
                return tbW1;
            }

            try
            {
                val = Convert.ToInt16(tbW2.Text.Trim());
                if (val < 0 || val > 7)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
                return tbW2;
            }

            try
            {
                val = Convert.ToInt16(tbW3.Text.Trim());
                if (val < 0 || val > 255)
                    throw new System.Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
                return tbW3;
            }

            #region Konnex

            // Builds a "knx" node with mid = MID holding a "grp" node whose "val" tag carries dpt,
            // wrt and fbk attributes; a separate "wh" fragment holds "rev".
            VXMLObjectDescriptor V1 = new VXMLObjectDescriptor("knx");
            V1.SetTagAttribute("knx", "mid", MID);

            VXMLObjectDescriptor V2 = new VXMLObjectDescriptor("grp");
            V2.AddTag("val", "");

            // Trimmed parts joined by "/", e.g. "1", "2", "3" gives "1/2/3", the format the
            // parsers split.
            string r = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
            string w = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();

            V2.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
            V2.SetTagAttribute("val", "wrt", w);
            V2.SetTagAttribute("val", "fbk", r);

            V1.AddNode(V2.GetXmlData());

            VXMLObjectDescriptor V3 = new VXMLObjectDescriptor("wh");
            V3.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // Param becomes the two fragments concatenated, replacing whatever was there.
            this.techData.Param = V1.ToString() + V3.ToString();

            this.BuildAddressInfo(r, w);

            V2 = null;
            V1 = null;
            V3 = null;
            r = null;
            w = null;
            #endregion
            return null;
        }

        /// <summary>
        /// Both properties return null and discard any value assigned.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return null; }
            set { }
        }

        public object CustomData
        {
            get { return null; }
            set { }
        }

        #endregion

        /// <summary>
        /// Replaces the Addresses list of techData with a new one on every call, using the same
        /// rw/r/w rules as the static overload; does nothing when techData is null, and leaves an
        /// empty list when both addresses are null.
        /// </summary>
        private void BuildAddressInfo(string r, string w)
        {
            if (this.techData == null)
                return;
            ((KNX_TechData)this.techData).Addresses = new ArrayList();

            KNX_TechData.ADDRESS_INFO ad_inf = new KNX_TechData.ADDRESS_INFO();
            if ((r != null) && r.Equals(w))
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ad_inf);
                return;
            }
            if (r != null)
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ad_inf);
            }
            if (w != null)
            {
                ad_inf = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(ad_inf);
            }
        }

        private void tbWrite_TextChanged(object sender, EventArgs e)
        {
            // The last character of the sender's name picks the matching feedback box, e.g. tbW2
            // updates tbR2, so the two box sets must keep parallel names.
            string suff = ((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 1);
            this.Controls["tbR" + suff].Text = ((TextBox)sender).Text;
        }

        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A '.', ',' or '/' is not typed but moves focus on in tab order, so typing "1/2/3"
            // steps through the three boxes.
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        #region KNX
        /// <summary>
        /// diplay the current associations
        /// </summary>
        private void FillCombo()
        {
            // With no imported data both combos are unbound and left empty.
            if (DelegateContainer.KNX_DATA != null)
            {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";

                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";
                

                this.skipSelectedIndexChanged = true;
                // Each combo gets its own list from the same query; the width measured from
                // cbFeedback is reused for cbWrite.
                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(this.filter, new int[] { dpt.GetData.Bits });
                int w = this.CalculateComboWidth(this.cbFeedback);
                this.cbFeedback.DropDownWidth = w;

                // Binding may select the first item, so the selection is cleared and no address is
                // picked until the user chooses one.
                this.cbFeedback.SelectedIndex = -1;

                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(this.filter, new int[] { dpt.GetData.Bits });
                this.cbWrite.DropDownWidth = w;
                
                this.cbWrite.SelectedIndex = -1;
                this.skipSelectedIndexChanged = false;
            }
            else
            {
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// calulate the width of dropdown list
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private int CalculateComboWidth(ComboBox c)
        {
            // The drop-down is at least 100 pixels wide, otherwise as wide as the longest Display
            // text; any exception, such as an item that is not a DisplayValuePair, stops measuring
            // and keeps the width found so far.
            int maxWidth = 100;
            Graphics g = c.CreateGraphics();
            int Width = 0;
            try
            {
                foreach (object element in c.Items)
                {
                    if (element == null)
                        continue;

                    Width = (int)g.MeasureString(((CyneDex.Konnex.ImportedData.DisplayValuePair)element).Display, c.Font).ToSize().Width;

                    if (Width > maxWidth)
                        maxWidth = Width;
                }
            }
            catch
            {
            }
            g.Dispose();
            g = null;

            return maxWidth;
        }

        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a Value of exactly three "/"-separated parts updates the feedback boxes;
            // anything else is ignored.
            if (this.cbFeedback.SelectedIndex != -1 && !this.skipSelectedIndexChanged)
            {
                string address = ((CyneDex.Konnex.ImportedData.DisplayValuePair)this.cbFeedback.SelectedItem).Value;
                if (address != null)
                {
                    string[] parts = address.Split('/');
                    if (parts.Length == 3)
                    {
                        this.tbR1.Text = parts[0];
                        this.tbR2.Text = parts[1];
                        this.tbR3.Text = parts[2];
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base; cbWrite_SelectedIndexChanged sets it to the chosen
        /// entry's name.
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
        
        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbWrite.SelectedIndex != -1 && !this.skipSelectedIndexChanged)
            {
                // Filling the write boxes also mirrors the parts into the feedback boxes through
                // tbWrite_TextChanged.
                string address = ((CyneDex.Konnex.ImportedData.DisplayValuePair)this.cbWrite.SelectedItem).Value;
                if (address != null)
                {
                    string[] parts = address.Split('/');
                    if (parts.Length == 3)
                    {
                        this.tbW1.Text = parts[0];
                        this.tbW2.Text = parts[1];
                        this.tbW3.Text = parts[2];
                    }

                    string name = ((CyneDex.Konnex.ImportedData.DisplayValuePair)this.cbWrite.SelectedItem).Display;
                    // Keeps the text after the dash and the following character: "0/0/1 - Lamp"
                    // has the dash at 6 and becomes "Lamp"; without a dash, or with nothing after
                    // those two characters, the whole name is kept.
                    int dashPos = name.IndexOf("-");
                    if (dashPos != -1 && (dashPos + 2) < name.Length)
                        name = name.Substring(name.IndexOf("-") + 2);
                    this.Text = name;
                    name = null;
                    
                    // Steps TabIndex up by one while it is 10 or less and wraps it to 1 above
                    // that: 10 becomes 11, 11 becomes 1.
                    this.TabIndex = (this.TabIndex <= 10) ? (++this.TabIndex) : 1;
                }
            }
        }

        // used filter                    
        private CyneDex.Konnex.ImportedData.USED filter = CyneDex.Konnex.ImportedData.USED.NOT_USED;

        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            // Checked lists only entries with NOT_USED, unchecked lists ALL; the combos are
            // refilled and their selection cleared.
            this.filter = (cbUsed.Checked) ? CyneDex.Konnex.ImportedData.USED.NOT_USED : CyneDex.Konnex.ImportedData.USED.ALL;
            this.FillCombo();
        }
        #endregion
    }
}
