/*
 * A Windows Forms editor for a thermostat week-schedule component that edits one write address and
 * one feedback group address, each split over three text boxes shown as x/y/z. Setting TechData
 * calls ParseParameter, which reads either the "eib" form with r and w tags or the "knx" form
 * whose mid equals MID and whose "val" tag holds wrt and fbk. ParseParameter then fills the boxes
 * and rebuilds the address list. The two combo boxes are loaded from DelegateContainer.KNX_DATA
 * under the used/not-used filter and copy a chosen address into the boxes. TestValues checks the
 * ranges, writes the "knx" parameter back into techData and seeds a default schedule in Extra.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Konnex;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class KNX_thermoChronoWeek : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Shared by every instance; its DPT string tags each address entry and its bit count
        /// filters the combo lists.
        /// </summary>
        private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Value_Temp);

        private const string UI_NAME = "chrthermo";

        /// <summary>
        /// Only a "knx" parameter whose mid attribute equals this value is read, and TestValues
        /// writes it back with the same value.
        /// </summary>
        const string MID = "0";

        private IComponentTechData techData;
        /// <summary>
        /// Set while FillCombo rebinds the combos, so the SelectedIndexChanged events raised by the
        /// rebinding don't copy an address into the text boxes.
        /// </summary>
        private bool skipSelectedIndexChanged;
        private IContainer components;
        private Label lblRead;
        private Label lblWrite;
        private TextBox tbR1;
        private TextBox tbR2;
        private TextBox tbR3;
        private Label lblRSlash1;
        private Label lblRSlash2;
        private Label lblWSlash2;
        private Label lblWSlash1;
        private TextBox tbW3;
        private TextBox tbW2;
        private TextBox tbW1;
        private ComboBox cbWrite;
        private ComboBox cbFeedback;
        private CheckBox cbUsed;

        /// <summary>
        /// Starts as NOT_USED to match cbUsed, which the designer creates checked; checked maps to
        /// NOT_USED and unchecked to USED.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;

        public KNX_thermoChronoWeek()
        {
            InitializeComponent();

            // Each label keeps its designer text unless a translation exists for the key stored in
            // its Tag.
            if (LANGUAGES.GetTranslation((string)lblRead.Tag) != null)
                lblRead.Text = LANGUAGES.GetTranslation((string)lblRead.Tag);
            if (LANGUAGES.GetTranslation((string)lblWrite.Tag) != null)
                lblWrite.Text = LANGUAGES.GetTranslation((string)lblWrite.Tag);
            if (LANGUAGES.GetTranslation((string)cbUsed.Tag) != null)
                cbUsed.Text = LANGUAGES.GetTranslation((string)cbUsed.Tag);
        }

        /// <summary>
        /// Returns null when tech is null. Otherwise builds a "chrthermo" element with iid, pid and
        /// sid attributes, a name tag, and a parameters tag holding a Celsius unit and suffix.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            string[] key = { "iid", "pid", "sid" };
            string[] val = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor des = new VXMLObjectDescriptor(UI_NAME, key, val);

            des.AddTag("name", descr, true);
            des.SetTagValue("parameters", "");
            des.AddTagTo("unit", "celsius", "parameters", true);
            des.AddTagTo("suffix", "°C", "parameters", true);

            return des.GetXmlData();
        }

//---------------------------------------------------IJalrovexComponent-----------------------------------------------------

        public static int GetNextServerID(int val)
        {
            // The increment changes only the local copy, so the caller gets val + 1 and its own
            // variable is unchanged.
            return val += 1;
        }

        /// <summary>
        /// Parse the parameter to collect addresses info and return an arraylist with all the foud infos
        /// </summary>
        /// <param name="data">The parameter as string</param>
        /// <returns>An ArrayList with all the found addresses info</returns>
        public static ArrayList BuildAddressInfo(string data)
        {
            // Reads the addresses the same way ParseParameter does but touches no control; r is
            // the feedback address and w the write address.
            string r = null;
            string w = null;

            VXMLObjectDescriptor param = new VXMLObjectDescriptor();
            if (param.LoadDataFromString(data))
            {
                if (param.GetTagValue("eib") != null)
                {
                    r = param.GetTagValue("r");
                    w = param.GetTagValue("w");
                }
                else if (param.GetTagValue("knx") != null)
                {
                    // Only a knx parameter with mid equal to MID is read, and its val tag carries
                    // fbk and wrt.
                    if (param.GetNodeAttributes("knx")["mid"].Value == MID)
                    {
                        r = param.GetNodeAttributes("val")["fbk"].Value;
                        w = param.GetNodeAttributes("val")["wrt"].Value;
                    }
                }
            }

            ArrayList addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO addr_info = new KNX_TechData.ADDRESS_INFO();
            // Equal read and write addresses collapse into one "rw" entry; for example, r = w =
            // "1/2/3" gives a single entry instead of two.
            if (r != null && r.Equals(w))
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                addresses.Add(addr_info);
                r = null;
                w = null;
                return addresses;
            }
            if (r != null)
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                addresses.Add(addr_info);
            }
            if (w != null)
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                addresses.Add(addr_info);
            }
            r = null;
            w = null;
            // Unlike the instance overload, which leaves an empty list, this one returns null when
            // neither address was found.
            if (addresses.Count <= 0) return null;
            return addresses;
        }

        /// <summary>
        /// Innesca il parsing dei parametri del modulo
        /// </summary>
        /// <param name="param"></param>
        private bool ParseParameter(String param)
        {
            // The filter is refreshed from the checkbox and the combos are rebound before parsing,
            // so the lists match the checkbox state for the new data.
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();

            // A null parameter clears all six boxes and is the only case that returns false; every
            // other path returns true, even when nothing could be parsed.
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

            VXMLObjectDescriptor parameters = new VXMLObjectDescriptor();
            if (parameters.LoadDataFromString(param))
            {
                if (parameters.GetTagValue("eib") != null)
                {
                    string r = null;
                    string w = null;
                    try
                    {
                        // The write address is filled before the feedback address because each
                        // write box's TextChanged copies its text into the matching feedback box.
                        // Reversing the order would overwrite the feedback boxes with the write
                        // parts.
                        w = parameters.GetTagValue("w");
                        if (w != null)
                        {
                            string[] sw = w.Split('/');
                            tbW1.Text = sw[0];
                            tbW2.Text = sw[1];
                            tbW3.Text = sw[2];
                            sw = null;
                        }
                    }
                    catch
                    {
                        // An address with fewer than three parts throws on the index and lands
                        // here, and w is dropped so it is left out of the address list.
                        tbW1.Text = "";
                        tbW2.Text = "";
                        tbW3.Text = "";
                        w = null;
                    }
                    try
                    {
                        r = parameters.GetTagValue("r");
                        if (r != null)
                        {
                            string[] sr = r.Split('/');
                            tbR1.Text = sr[0];
                            tbR2.Text = sr[1];
                            tbR3.Text = sr[2];
                            sr = null;
                        }
                    }
                    catch
                    {
                        tbR1.Text = "";
                        tbR2.Text = "";
                        tbR3.Text = "";
                        r = null;
                    }
                    // Rebuilds techData's address list from whatever survived parsing.
                    BuildAddressInfo(r, w);
                    r = null;
                    w = null;
                }
                else if (parameters.GetTagValue("knx") != null)
                {
                    // A knx parameter with any other mid is treated as unknown and clears the
                    // boxes.
                    if (parameters.GetNodeAttributes("knx")["mid"].Value == MID)
                    {
                        string w = parameters.GetNodeAttributes("val")["wrt"].Value;
                        if (w != null)
                        {
                            try
                            {
                                string[] sw = w.Split('/');
                                tbW1.Text = sw[0];
                                tbW2.Text = sw[1];
                                tbW3.Text = sw[2];
                                sw = null;
                            }
                            catch
                            {
                                // Unlike the eib branch, w keeps its value after a failed split
                                // here, so the unsplit string still reaches the address list.
                                tbW1.Text = "";
                                tbW2.Text = "";
                                tbW3.Text = "";
                            }
                        }
                        string r = parameters.GetNodeAttributes("val")["fbk"].Value;
                        if (r != null)
                        {
                            try
                            {
                                string[] sr = r.Split('/');
                                tbR1.Text = sr[0];
                                tbR2.Text = sr[1];
                                tbR3.Text = sr[2];
                                sr = null;
                            }
                            catch
                            {
                                tbR1.Text = "";
                                tbR2.Text = "";
                                tbR3.Text = "";
                            }
                        }
                        BuildAddressInfo(r, w);
                        r = null;
                        w = null;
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
            get { return this.techData; }
            // The value must not be null, since its Param is parsed right away; that parse fills
            // the boxes and replaces the address list.
            set
            {
                this.techData = value;
                ParseParameter(this.TechData.Param);
            }
        }

        /// <summary>
        /// Returns the first box that fails its check, after showing a translated or default
        /// message, or returns null once every check passes and techData has been updated.
        /// </summary>
        public Control TestValues()
        {
            int i = 0;
            try
            {
                // Empty text, non-digits or a value outside the short range make ToInt16 throw,
                // and the catch handles that like an out-of-range value. The first part accepts
                // 0..15, the second 0..7 and the third 0..255.
                i = Convert.ToInt16(tbR1.Text.Trim());
                if ((i < 0) || (i > 15)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", Message.MessageButtons.OK);
                return tbR1;
            }
            try
            {
                i = Convert.ToInt16(tbR2.Text.Trim());
                if ((i < 0) || (i > 7)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", Message.MessageButtons.OK);
                return tbR2;
            }
            try
            {
                i = Convert.ToInt16(tbR3.Text.Trim());
                if ((i < 0) || (i > 255)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", Message.MessageButtons.OK);
                return tbR3;
            }
            try
            {
                i = Convert.ToInt16(tbW1.Text.Trim());
                if ((i < 0) || (i > 15)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Message.MessageButtons.OK);
                return tbW1;
            }
            try
            {
                i = Convert.ToInt16(tbW2.Text.Trim());
                if ((i < 0) || (i > 7)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Message.MessageButtons.OK);
                return tbW2;
            }
            try
            {
                i = Convert.ToInt16(tbW3.Text.Trim());
                if ((i < 0) || (i > 255)) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Message.MessageButtons.OK);
                return tbW3;
            }
            VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
            knx.SetTagAttribute("knx", "mid", MID);

            VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
            grp.AddTag("val", "");

            // Parts are rejoined with slashes, so boxes holding 1, 2 and 3 give "1/2/3".
            string r = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
            string w = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();
            grp.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
            grp.SetTagAttribute("val", "wrt", w);
            grp.SetTagAttribute("val", "fbk", r);
            knx.AddNode(grp.GetXmlData());

            // The stored parameter always uses the knx form, even when it was loaded from the eib
            // form.
            techData.Param = knx.ToString();
            // A default schedule is written only when Extra is null, so an existing schedule
            // survives. The default holds 169 comma-separated values: a 0 followed by 168 values
            // of 15.
            if (techData.Extra == null)
            {
                techData.Extra = "<ThermoChronoWeek>";
                techData.Extra += "0,";
                for (i = 0; i < 167; i++)
                    techData.Extra += "15,";
                techData.Extra += "15";
                techData.Extra += "</ThermoChronoWeek>";
            }
            // Rebuilt from the validated strings so the address list matches the saved parameter.
            BuildAddressInfo(r, w);
            grp = null;
            knx = null;
            r = null;
            w = null;
            return null;
        }

        /// <summary>
        /// Not used
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            set { ; }
            get { return null; }
        }

        /// <summary>
        /// not used
        /// </summary>
        public Object CustomData
        {
            set { ; }
            get { return null; }
        }

//---------------------------------------------------IJalrovexComponent-----------------------------------------------------

        private void BuildAddressInfo(string r, string w)
        {
            // The cast assumes techData is a KNX_TechData. The list is replaced rather than
            // appended to, so an empty list remains when both addresses are null.
            if (techData == null) return;
            ((KNX_TechData)techData).Addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO addr_info;
            if (r != null && r.Equals(w))
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(addr_info);
                return;
            }
            if (r != null)
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(addr_info);
            }
            if (w != null)
            {
                addr_info = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(addr_info);
            }
        }

        private void tbWrite_TextChanged(object sender, EventArgs e)
        {
            // The last character of the sender's name picks the feedback box; for example, tbW2
            // copies into tbR2, so the feedback address follows the write address as it is typed.
            string ix = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
            Controls["tbR" + ix].Text = ((Control)sender).Text;
        }

        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A separator typed as in 1.2.3 or 1/2/3 is swallowed and moves focus to the next
            // control in tab order, so an address can be typed across the three boxes in one go.
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Calculate Values &Display fields and Calculate ComboWidth values
        /// </summary>
        private void FillCombo()
        {
            // Without KNX data, both combos are unbound and left empty.
            if (DelegateContainer.KNX_DATA != null)
            {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";
                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";
                skipSelectedIndexChanged = true;
                // Each combo gets its own list from GetComponents, so their selections stay
                // independent. The width is measured once on the feedback combo and reused for the
                // write combo.
                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                int w = CalculateComboWidth(cbFeedback);
                cbFeedback.DropDownWidth = w;
                // Clearing the selection leaves both combos showing nothing until the user picks
                // an address.
                cbFeedback.SelectedIndex = -1;
                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                cbWrite.DropDownWidth = w;
                cbWrite.SelectedIndex = -1;
                skipSelectedIndexChanged = false;
            }
            else
            {
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
            }
        }

        private int CalculateComboWidth(ComboBox c)
        {
            // The drop-down is at least 100 pixels wide and grows to the widest measured Display
            // text. An item that isn't a DisplayValuePair ends the loop through the empty catch,
            // keeping the widest width found so far.
            int w = 100;
            Graphics g = c.CreateGraphics();
            int cw = 0;
            try
            {
                foreach (Object o in c.Items)
                {
                    if (o == null) continue;
                    cw = (int)g.MeasureString(((ImportedData.DisplayValuePair)o).Display, c.Font).ToSize().Width;
                    if (cw > w) w = cw;
                }
            }
            catch { }
            g.Dispose();
            g = null;
            return w;
        }

        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                // Only a value with exactly three slash-separated parts is copied into the boxes;
                // other values are ignored.
                string val = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (val == null) return;
                string[] value_splitted = val.Split('/');
                if (value_splitted.Length == 3)
                {
                    tbR1.Text = value_splitted[0];
                    tbR2.Text = value_splitted[1];
                    tbR3.Text = value_splitted[2];
                }
            }
        }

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
            if (cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string val = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;
                if (val == null) return;
                string[] value_splitted = val.Split('/');
                if (value_splitted.Length == 3)
                {
                    // Setting the write boxes also copies each part into the feedback boxes
                    // through tbWrite_TextChanged.
                    tbW1.Text = value_splitted[0];
                    tbW2.Text = value_splitted[1];
                    tbW3.Text = value_splitted[2];
                }
                // The control's Text becomes the part after the first dash, skipping two
                // characters; for example, "1/2/3 - Hall" gives "Hall". Without a dash, or with
                // nothing after it, the whole display is used.
                string display = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;
                int i = display.IndexOf("-");
                if (i != -1 && i + 2 < display.Length)
                    display = display.Substring(display.IndexOf("-") + 2);
                Text = display;
                display = null;
                // TabIndex rises by one up to 11 and then wraps back to 1 on the next selection.
                TabIndex = (TabIndex <= 10 ? TabIndex += 1 : 1);
            }
        }

        private void cbUsed_CheckedChanged(object sender, System.EventArgs e)
        {
            // Rebinds both combos with the new filter and leaves the address boxes as they are.
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRead = new System.Windows.Forms.Label();
            this.lblWrite = new System.Windows.Forms.Label();
            this.tbR1 = new System.Windows.Forms.TextBox();
            this.tbR2 = new System.Windows.Forms.TextBox();
            this.tbR3 = new System.Windows.Forms.TextBox();
            this.lblRSlash1 = new System.Windows.Forms.Label();
            this.lblRSlash2 = new System.Windows.Forms.Label();
            this.lblWSlash2 = new System.Windows.Forms.Label();
            this.lblWSlash1 = new System.Windows.Forms.Label();
            this.tbW3 = new System.Windows.Forms.TextBox();
            this.tbW2 = new System.Windows.Forms.TextBox();
            this.tbW1 = new System.Windows.Forms.TextBox();
            this.cbWrite = new System.Windows.Forms.ComboBox();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(10, 61);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(95, 13);
            this.lblRead.TabIndex = 2;
            this.lblRead.Tag = "97";
            this.lblRead.Text = "Feedback address";
            // 
            // lblWrite
            // 
            this.lblWrite.AutoSize = true;
            this.lblWrite.Location = new System.Drawing.Point(10, 5);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(72, 13);
            this.lblWrite.TabIndex = 8;
            this.lblWrite.Tag = "98";
            this.lblWrite.Text = "Write address";
            // 
            // tbR1
            // 
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR1.Location = new System.Drawing.Point(10, 81);
            this.tbR1.MaxLength = 2;
            this.tbR1.Name = "tbR1";
            this.tbR1.Size = new System.Drawing.Size(40, 20);
            this.tbR1.TabIndex = 4;
            this.tbR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR1.WordWrap = false;
            this.tbR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR2
            // 
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR2.Location = new System.Drawing.Point(70, 81);
            this.tbR2.MaxLength = 2;
            this.tbR2.Name = "tbR2";
            this.tbR2.Size = new System.Drawing.Size(40, 20);
            this.tbR2.TabIndex = 5;
            this.tbR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR2.WordWrap = false;
            this.tbR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR3
            // 
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR3.Location = new System.Drawing.Point(130, 81);
            this.tbR3.MaxLength = 3;
            this.tbR3.Name = "tbR3";
            this.tbR3.Size = new System.Drawing.Size(40, 20);
            this.tbR3.TabIndex = 6;
            this.tbR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR3.WordWrap = false;
            this.tbR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRSlash1
            // 
            this.lblRSlash1.AutoSize = true;
            this.lblRSlash1.Location = new System.Drawing.Point(54, 84);
            this.lblRSlash1.Name = "lblRSlash1";
            this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash1.TabIndex = 4;
            this.lblRSlash1.Text = "/";
            // 
            // lblRSlash2
            // 
            this.lblRSlash2.AutoSize = true;
            this.lblRSlash2.Location = new System.Drawing.Point(114, 84);
            this.lblRSlash2.Name = "lblRSlash2";
            this.lblRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash2.TabIndex = 6;
            this.lblRSlash2.Text = "/";
            // 
            // lblWSlash2
            // 
            this.lblWSlash2.AutoSize = true;
            this.lblWSlash2.Location = new System.Drawing.Point(114, 28);
            this.lblWSlash2.Name = "lblWSlash2";
            this.lblWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblWSlash2.TabIndex = 12;
            this.lblWSlash2.Text = "/";
            // 
            // lblWSlash1
            // 
            this.lblWSlash1.AutoSize = true;
            this.lblWSlash1.Location = new System.Drawing.Point(54, 28);
            this.lblWSlash1.Name = "lblWSlash1";
            this.lblWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblWSlash1.TabIndex = 10;
            this.lblWSlash1.Text = "/";
            // 
            // tbW3
            // 
            this.tbW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW3.Location = new System.Drawing.Point(130, 25);
            this.tbW3.MaxLength = 3;
            this.tbW3.Name = "tbW3";
            this.tbW3.Size = new System.Drawing.Size(40, 20);
            this.tbW3.TabIndex = 3;
            this.tbW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW3.WordWrap = false;
            this.tbW3.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbW2
            // 
            this.tbW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW2.Location = new System.Drawing.Point(70, 25);
            this.tbW2.MaxLength = 2;
            this.tbW2.Name = "tbW2";
            this.tbW2.Size = new System.Drawing.Size(40, 20);
            this.tbW2.TabIndex = 2;
            this.tbW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW2.WordWrap = false;
            this.tbW2.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbW1
            // 
            this.tbW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW1.Location = new System.Drawing.Point(10, 25);
            this.tbW1.MaxLength = 2;
            this.tbW1.Name = "tbW1";
            this.tbW1.Size = new System.Drawing.Size(40, 20);
            this.tbW1.TabIndex = 1;
            this.tbW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW1.WordWrap = false;
            this.tbW1.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // cbWrite
            // 
            this.cbWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbWrite.FormattingEnabled = true;
            this.cbWrite.Location = new System.Drawing.Point(176, 25);
            this.cbWrite.Name = "cbWrite";
            this.cbWrite.Size = new System.Drawing.Size(151, 21);
            this.cbWrite.TabIndex = 7;
            this.cbWrite.SelectedIndexChanged += new System.EventHandler(this.cbWrite_SelectedIndexChanged);
            // 
            // cbFeedback
            // 
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(176, 81);
            this.cbFeedback.Name = "cbFeedback";
            this.cbFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbFeedback.TabIndex = 8;
            this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(176, 4);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 16;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_thermoChronoWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbUsed);
            this.Controls.Add(this.cbWrite);
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.lblWSlash2);
            this.Controls.Add(this.lblWSlash1);
            this.Controls.Add(this.tbW3);
            this.Controls.Add(this.tbW2);
            this.Controls.Add(this.tbW1);
            this.Controls.Add(this.lblRSlash2);
            this.Controls.Add(this.lblRSlash1);
            this.Controls.Add(this.tbR3);
            this.Controls.Add(this.tbR2);
            this.Controls.Add(this.tbR1);
            this.Controls.Add(this.lblWrite);
            this.Controls.Add(this.lblRead);
            this.DoubleBuffered = true;
            this.Name = "KNX_thermoChronoWeek";
            this.Size = new System.Drawing.Size(330, 126);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code
    }
}
