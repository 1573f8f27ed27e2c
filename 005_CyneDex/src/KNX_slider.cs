/*
 * Provides an editor control for one slider's group addresses (a write address and a feedback
 * address, each as three "a/b/c" parts) plus a range choice, and stores them as an XML parameter
 * string. Assigning TechData parses that string into the text boxes through ParseParameter and
 * rebuilds the address list. Calling TestValues validates the boxes, writes a new "knx" parameter
 * back into the same TechData and rebuilds the list again. The combo boxes list components from
 * DelegateContainer.KNX_DATA, and picking one fills the matching boxes. The static members read
 * the same XML formats without a control instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using vXML;

using CyneDex.Dialog;
using CyneDex.Konnex;

using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// Read and write parsing and building must stay in step: TestValues writes the "knx" format
    /// with mid equal to MID, and both ParseParameter and the static BuildAddressInfo read that
    /// format as well as the "eib" tag format.
    /// </summary>
    public class KNX_slider : UserControl, IJalrovexComponent
    {
        #region Basic

        /// <summary>
        /// Element name used by GetXmlUIDescription both for the element and for its text value.
        /// </summary>
        private const string UI_NAME = "slider";
        /// <summary>
        /// Written into the "mid" attribute by TestValues; a "knx" parameter whose mid differs is
        /// not read by either parser.
        /// </summary>
        private const string MID = "0";
        /// <summary>
        /// Shared by every instance; its DPT string is stamped on each address entry and its Bits
        /// value filters the component lists in FillCombo.
        /// </summary>
        private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Value_1_Ucount);

        private IComponentTechData techData;
        /// <summary>
        /// Passed to KNX_DATA.GetComponents; recomputed from cbUsed (2 when checked, 0 when not)
        /// before each refill.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;
        /// <summary>
        /// Set while FillCombo rebinds the combos, so the selection events raised by binding do not
        /// overwrite the address boxes.
        /// </summary>
        private bool skipSelectedIndexChanged = false;

        private System.ComponentModel.IContainer components = null;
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
        private Label label1;
        private ComboBox cbSliderRange;

        /// <summary>
        /// Each label's Tag holds a translation key; the designer text stays when no translation
        /// exists. Range index 1 ("0-255") is the default until a parameter says otherwise.
        /// </summary>
        public KNX_slider()
        {
            this.InitializeComponent();

            if (LANGUAGES.GetTranslation(lblRead.Tag as string) != null)
                this.lblRead.Text = LANGUAGES.GetTranslation(lblRead.Tag as string);

            if (LANGUAGES.GetTranslation(lblWrite.Tag as string) != null)
                this.lblWrite.Text = LANGUAGES.GetTranslation(lblWrite.Tag as string);

            if (LANGUAGES.GetTranslation(cbUsed.Tag as string) != null)
                this.cbUsed.Text = LANGUAGES.GetTranslation(cbUsed.Tag as string);

            this.cbSliderRange.SelectedIndex = 1;
        }

        #endregion

        #region Static function

        /// <summary>
        /// Returns null when tech is null. Otherwise it builds one "slider" element with iid, pid
        /// and the tech SID as attributes and descr as its value.
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            string[] attNames = new string[] { "iid", "pid", "sid" };
            string[] attData = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor(UI_NAME, attNames, attData);
            xml.SetTagValue(UI_NAME, descr, true);

            return xml.GetXmlData();
        }

        /// <summary>
        /// Advances the server id by one, e.g. 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Static twin of the private BuildAddressInfo, working from raw XML instead of the current
        /// TechData. It returns the list, or null when no address was found. Example: fbk "1/0/5"
        /// and wrt "1/0/5" give one "rw" entry, while fbk "1/0/5" and wrt "1/0/6" give an "r" entry
        /// followed by a "w" entry.
        /// </summary>
        public static System.Collections.ArrayList BuildAddressInfo(string data)
        {
            string feedback = null;
            string write = null;

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();

            if (xml.LoadDataFromString(data))
            {
                if (xml.GetTagValue("eib") != null)
                {
                    feedback = xml.GetTagValue("r");
                    write = xml.GetTagValue("w");
                }
                else if (xml.GetTagValue("knx") != null)
                {
                    // Only the module id written by TestValues is accepted; other "knx" parameters
                    // yield no addresses.
                    if (xml.GetNodeAttributes("knx")["mid"].Value == MID)
                    {
                        feedback = xml.GetNodeAttributes("val")["fbk"].Value;
                        write = xml.GetNodeAttributes("val")["wrt"].Value;
                    }
                }
            }

            System.Collections.ArrayList data1 = new System.Collections.ArrayList();
            KNX_TechData.ADDRESS_INFO info = new KNX_TechData.ADDRESS_INFO();

            // An identical feedback and write address collapses to a single read-write entry
            // instead of two.
            if (feedback != null && feedback.Equals(write))
            {
                info = new KNX_TechData.ADDRESS_INFO(feedback, "rw", KNX_slider.dpt.GetData.DPT);
                data1.Add(info);
                feedback = null;
                write = null;
                return data1;
            }

            if (feedback != null)
            {
                info = new KNX_TechData.ADDRESS_INFO(feedback, "r", KNX_slider.dpt.GetData.DPT);
                data1.Add(info);
            }

            if (write != null)
            {
                info = new KNX_TechData.ADDRESS_INFO(write, "w", KNX_slider.dpt.GetData.DPT);
                data1.Add(info);
            }

            feedback = null;
            write = null;

            if (data1.Count <= 0)
                return null;

            return data1;
        }

        #endregion

        /// <summary>
        /// Loads a stored parameter into the boxes and registers its addresses. It returns false
        /// only for a null parameter; unparsable or unknown XML still returns true with all boxes
        /// cleared.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // The combos are refilled on every parse, so each TechData assignment refreshes their
            // lists and clears their selection.
            this.filter = (ImportedData.USED)((this.cbUsed.Checked ? 2 : 0));
            this.FillCombo();

            if (param == null)
            {
                this.tbR1.Text = "";
                this.tbR2.Text = "";
                this.tbR3.Text = "";
                this.tbW1.Text = "";
                this.tbW2.Text = "";
                this.tbW3.Text = "";
                return false;
            }

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();

            if (xml.LoadDataFromString(param))
            {
                string feedback = null;
                string write = null;

                string[] addr;

                // Legacy format with separate "w" and "r" tag values. Write is handled before
                // feedback on purpose: tbWrite_TextChanged copies every write box into its read
                // box, so feedback must be filled afterwards to keep its own value.
                if (xml.GetTagValue("eib") != null)
                {
                    feedback = null;
                    write = null;

                    try
                    {
                        write = xml.GetTagValue("w");

                        if (write != null)
                        {
                            // A value with fewer than three parts throws on indexing. The catch
                            // clears the boxes and nulls the variable, so no address is registered
                            // for that side.
                            addr = write.Split('/');

                            this.tbW1.Text = addr[0];
                            this.tbW2.Text = addr[1];
                            this.tbW3.Text = addr[2];

                            addr = null;
                        }
                    }
                    catch
                    {
                        this.tbW1.Text = "";
                        this.tbW2.Text = "";
                        this.tbW3.Text = "";

                        write = null;
                    }

                    try
                    {
                        feedback = xml.GetTagValue("r");

                        if (feedback != null)
                        {
                            addr = feedback.Split('/');

                            this.tbR1.Text = addr[0];
                            this.tbR2.Text = addr[1];
                            this.tbR3.Text = addr[2];

                            addr = null;
                        }
                    }
                    catch
                    {
                        this.tbR1.Text = "";
                        this.tbR2.Text = "";
                        this.tbR3.Text = "";

                        feedback = null;
                    }

                    this.BuildAddressInfo(feedback, write);

                    feedback = null;
                    write = null;
                }
                else if (xml.GetTagValue("knx") != null && xml.GetNodeAttributes("knx")["mid"].Value == MID)
                {
                    write = xml.GetNodeAttributes("val")["wrt"].Value;

                    if (write != null)
                    {
                        try
                        {
                            addr = write.Split('/');

                            this.tbW1.Text = addr[0];
                            this.tbW2.Text = addr[1];
                            this.tbW3.Text = addr[2];

                            addr = null;
                        }
                        catch
                        {
                            this.tbW1.Text = "";
                            this.tbW2.Text = "";
                            this.tbW3.Text = "";
                        }
                    }

                    feedback = xml.GetNodeAttributes("val")["fbk"].Value;

                    if (feedback != null)
                    {
                        try
                        {
                            addr = feedback.Split('/');

                            this.tbR1.Text = addr[0];
                            this.tbR2.Text = addr[1];
                            this.tbR3.Text = addr[2];

                            addr = null;
                        }
                        catch
                        {
                            this.tbR1.Text = "";
                            this.tbR2.Text = "";
                            this.tbR3.Text = "";
                        }
                    }

                    this.BuildAddressInfo(feedback, write);

                    feedback = null;
                    write = null;

                    // A stored rng of 0 or 1 selects that range entry, and other numbers keep the
                    // current selection. Only a missing attribute resets the selection to index 1.
                    System.Xml.XmlAttribute rngAtt = xml.GetNodeAttributes("val")["rng"];

                    if (rngAtt != null)
                    {
                        string t = rngAtt.Value;

                        if (t != null)
                        {
                            int i = System.Convert.ToInt32(t);

                            if (i > -1 && i < 2)
                                this.cbSliderRange.SelectedIndex = i;
                        }
                    }
                    else
                        this.cbSliderRange.SelectedIndex = 1;
                }
                else
                {
                    this.tbR1.Text = "";
                    this.tbR2.Text = "";
                    this.tbR3.Text = "";
                    this.tbW1.Text = "";
                    this.tbW2.Text = "";
                    this.tbW3.Text = "";
                }
            }
            else
            {
                this.tbR1.Text = "";
                this.tbR2.Text = "";
                this.tbR3.Text = "";
                this.tbW1.Text = "";
                this.tbW2.Text = "";
                this.tbW3.Text = "";
            }

            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// Setting this parses value.Param immediately, so the UI always mirrors the most recently
        /// assigned data.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return this.techData; }
            set
            {
                this.techData = value;
                this.ParseParameter(this.techData.Param);
            }
        }

        /// <summary>
        /// Returns the first offending text box after showing a message, or null on success. Fields
        /// are checked in order feedback 1, 2, 3, then write 1, 2, 3. The limits are
        /// (1&lt;&lt;4)-1=15, (1&lt;&lt;3)-1=7 and (1&lt;&lt;8)-1=255. Empty or non-numeric text,
        /// and numbers outside the Int16 range, throw inside Convert and land in the same catch as
        /// a range failure.
        /// </summary>
        public Control TestValues()
        {
            int value;

            try
            {
                value = System.Convert.ToInt16(this.tbR1.Text.Trim());

                // Example: "16" parses but exceeds 15, so the thrown exception routes it to the
                // message and focus target.
                if (value < 0 || value > ((1 << 4) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1185") != null) ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15"),
                                Message.MessageButtons.OK);

                return this.tbR1;
            }

            try
            {
                value = Convert.ToInt16(this.tbR2.Text.Trim());

                if (value < 0 || value > ((1 << 3) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1186") != null) ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7"),
                                Message.MessageButtons.OK);

                return this.tbR2;
            }

            try
            {
                value = System.Convert.ToInt16(this.tbR3.Text.Trim());

                if (value < 0 || value > ((1 << 8) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1187") != null) ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255"),
                                Message.MessageButtons.OK);

                return this.tbR3;
            }

            try
            {
                value = Convert.ToInt16(this.tbW1.Text.Trim());

                if (value < 0 || value > ((1 << 4) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1190") != null) ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15"),
                                Message.MessageButtons.OK);

                return this.tbW1;
            }

            try
            {
                value = System.Convert.ToInt16(this.tbW2.Text.Trim());

                if (value < 0 || value > ((1 << 3) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1191") != null) ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7"),
                                Message.MessageButtons.OK);

                return this.tbW2;
            }

            try
            {
                value = System.Convert.ToInt16(this.tbW3.Text.Trim());

                if (value < 0 || value > ((1 << 8) - 1))
                    throw new Exception();
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1192") != null) ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255"),
                                Message.MessageButtons.OK);

                return this.tbW3;
            }

            // Only reached when all six parts are valid. The result has the shape of a "knx"
            // element with mid=MID that contains a "grp" node whose "val" tag carries the rng,
            // dpt, wrt and fbk attributes.
            VXMLObjectDescriptor mainObject = new VXMLObjectDescriptor("knx");

            mainObject.SetTagAttribute("knx", "mid", MID);

            VXMLObjectDescriptor switchObject = new VXMLObjectDescriptor("grp");
            switchObject.AddTag("val", "");

            // Parts are joined with "/", e.g. boxes 3, 2 and 17 give "3/2/17", the same form
            // ParseParameter splits.
            string feedback = this.tbR1.Text.Trim() + "/" + this.tbR2.Text.Trim() + "/" + this.tbR3.Text.Trim();
            string write = this.tbW1.Text.Trim() + "/" + this.tbW2.Text.Trim() + "/" + this.tbW3.Text.Trim();

            switchObject.SetTagAttribute("val", "rng", this.cbSliderRange.SelectedIndex.ToString());
            switchObject.SetTagAttribute("val", "dpt", KNX_slider.dpt.GetData.DPT);
            switchObject.SetTagAttribute("val", "wrt", write);
            switchObject.SetTagAttribute("val", "fbk", feedback);
            mainObject.AddNode(switchObject.GetXmlData());

            // Overwrites the stored parameter, then rebuilds the address list from the same
            // strings so both agree.
            this.techData.Param = mainObject.ToString();
            this.BuildAddressInfo(feedback, write);

            switchObject = null;
            mainObject = null;

            feedback = null;
            write = null;

            return null;
        }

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

        /// <summary>
        /// Replaces, rather than appends to, the Addresses list on the current TechData, which must
        /// be a KNX_TechData. A null r or w adds no entry for that side. It does nothing before
        /// TechData has been assigned.
        /// </summary>
        private void BuildAddressInfo(string r, string w)
        {
            if (this.techData == null)
                return;

            ((KNX_TechData)this.techData).Addresses = new System.Collections.ArrayList();
            KNX_TechData.ADDRESS_INFO info = new KNX_TechData.ADDRESS_INFO();

            if (r != null && r.Equals(w))
            {
                info = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)this.techData).Addresses.Add(info);
            }
            else
            {
                if (r != null)
                {
                    info = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(info);
                }

                if (w != null)
                {
                    info = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                    ((KNX_TechData)this.techData).Addresses.Add(info);
                }
            }
        }

        #endregion

        /// <summary>
        /// Uses the last character of the sender's name ("tbW2" gives "2") to find "tbR2" and
        /// mirror the text. The feedback address therefore defaults to the write address while
        /// typing and can be edited afterwards. This depends on the control names ending in
        /// matching digits.
        /// </summary>
        private void tbWrite_TextChanged(object sender, EventArgs e)
        {
            string s = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
            this.Controls["tbR" + s].Text = ((Control)sender).Text;
        }

        /// <summary>
        /// '.', ',' and '/' are swallowed and move focus forward, with wrap-around, so typing
        /// "1/2/3" across the boxes steps from part to part.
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
        /// Both combos get the same filtered query, one component list per combo. The flag around
        /// the binding blocks the selection handlers, because changing DataSource and SelectedIndex
        /// raises SelectedIndexChanged. Index -1 leaves both unselected.
        /// </summary>
        private void FillCombo()
        {
            if (DelegateContainer.KNX_DATA != null)
            {
                this.cbFeedback.DisplayMember = "Display";
                this.cbFeedback.ValueMember = "Value";
                this.cbWrite.DisplayMember = "Display";
                this.cbWrite.ValueMember = "Value";

                this.skipSelectedIndexChanged = true;

                this.cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(this.filter, new int[] { dpt.GetData.Bits });
                // The width is measured once from the feedback list and reused for the write
                // combo, since both lists come from the same query.
                int width = this.CalculateComboWidth(this.cbFeedback);
                this.cbFeedback.DropDownWidth = width;
                this.cbFeedback.SelectedIndex = -1;

                this.cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(this.filter, new int[] { dpt.GetData.Bits });
                this.cbWrite.DropDownWidth = width;
                this.cbWrite.SelectedIndex = -1;

                this.skipSelectedIndexChanged = false;
            }
            else
            {
                this.cbWrite.DataSource = null;
                this.cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the widest item's Display text in pixels, never less than 100. Any exception,
        /// such as an item that is not a DisplayValuePair, ends measuring and keeps the widest
        /// value found so far.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int maxWidth = 100;
            Graphics graphics = c.CreateGraphics();
            int width = 0;

            try
            {
                foreach (object o in c.Items)
                {
                    if (o != null)
                    {
                        width = (int)graphics.MeasureString(((ImportedData.DisplayValuePair)o).Display,
                                                c.Font).ToSize().Width;

                        if (width > maxWidth)
                            maxWidth = width;
                    }
                }
            }
            catch { }

            // The Graphics object from CreateGraphics holds a native handle and is released here
            // once measuring finishes.
            graphics.Dispose();
            graphics = null;


            return maxWidth;
        }

        /// <summary>
        /// Fills the feedback boxes from the chosen item's "a/b/c" value. Values that do not split
        /// into exactly three parts are ignored.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbFeedback.SelectedIndex != -1 && !this.skipSelectedIndexChanged)
            {
                string v = ((ImportedData.DisplayValuePair)this.cbFeedback.SelectedItem).Value;

                if (v != null)
                {
                    string[] addr = v.Split('/');

                    if (addr.Length == 3)
                    {
                        this.tbR1.Text = addr[0];
                        this.tbR2.Text = addr[1];
                        this.tbR3.Text = addr[2];
                    }
                }
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Besides filling the write boxes, which also copies into the feedback boxes through
        /// TextChanged, this takes the control's Text from the item's display.
        /// </summary>
        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbWrite.SelectedIndex != -1 && !this.skipSelectedIndexChanged)
            {
                string v = ((ImportedData.DisplayValuePair)this.cbWrite.SelectedItem).Value;

                if (v != null)
                {
                    string[] addr = v.Split('/');

                    if (addr.Length == 3)
                    {
                        this.tbW1.Text = addr[0];
                        this.tbW2.Text = addr[1];
                        this.tbW3.Text = addr[2];
                    }

                    // Keeps the text after the first "-" and the character following it. For
                    // example, "A - B" has its dash at index 2, so Substring(4) gives "B". Without
                    // a dash, or with nothing left after it, the full display is used.
                    string obj = (((ImportedData.DisplayValuePair)this.cbWrite.SelectedItem).Display);
                    int index = obj.IndexOf("-");

                    if (index != -1 && index + 2 < obj.Length)
                        obj = obj.Substring(obj.IndexOf("-") + 2);

                    this.Text = obj;
                    obj = null;

                    this.TabIndex = (this.TabIndex <= 10) ? (this.TabIndex += 1) : 1;
                }
            }
        }

        /// <summary>
        /// Switching the filter refills both lists and clears their selection; the address boxes
        /// keep their text.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.filter = (ImportedData.USED)((this.cbUsed.Checked ? 2 : 0));
            this.FillCombo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tags "97", "98" and "178" are the translation keys read by the
        /// constructor. MaxLength 2, 2 and 3 matches the digit counts of the 15, 7 and 255 limits
        /// in TestValues. Only the write boxes are wired to TextChanged, and all six use
        /// tb_KeyPress. cbUsed starts checked, so ParseParameter first uses filter 2.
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbSliderRange = new System.Windows.Forms.ComboBox();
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
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbW3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbW2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbW1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.cbWrite.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Range";
            // 
            // cbSliderRange
            // 
            this.cbSliderRange.FormattingEnabled = true;
            this.cbSliderRange.Items.AddRange(new object[] {
            "0-127",
            "0-255"});
            this.cbSliderRange.Location = new System.Drawing.Point(176, 121);
            this.cbSliderRange.Name = "cbSliderRange";
            this.cbSliderRange.Size = new System.Drawing.Size(151, 21);
            this.cbSliderRange.TabIndex = 18;
            // 
            // KNX_slider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.cbSliderRange);
            this.Controls.Add(this.label1);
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
            this.Name = "KNX_slider";
            this.Size = new System.Drawing.Size(330, 160);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Plain value holder whose constructor assigns its six fields in parameter order: code, name,
    /// DPT string, the two integer parts and the bit count.
    /// </summary>
    public struct EIB_DATA
    {
        public EEibDataPoint Code;
        public string Name;
        public string DPT;
        public int HiDPT;
        public int LowDPT;
        public int Bits;

        public EIB_DATA(EEibDataPoint c, string n, string d, int hd, int ld, int b)
        {
            this.Code = c;
            this.Name = n;
            this.DPT = d;
            this.HiDPT = hd;
            this.LowDPT = ld;
            this.Bits = b;
        }
    }
}
