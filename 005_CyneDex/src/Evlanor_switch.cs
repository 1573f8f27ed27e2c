/*
 * Edits the settings of one switch element: a mode from a bound list, a numeric address and a
 * reversed flag. CustomData binds the mode list, the TechData setter parses Param into the three
 * controls, and TestValues validates them and writes Param back as an evlanor fragment followed by
 * a wh fragment holding rev. GetXmlUIDescription reads rev from that same Param, so the UI
 * description carries it as an attribute. The mode list has to be bound before TechData is set,
 * since parsing tries to reselect the saved fid at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using vXML;
using CyneDex.Dialog;
using System.Collections;
using System.Xml;
using System.Globalization;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class Evlanor_switch : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name written by GetXmlUIDescription and the CustomData key of the mode list.
        /// </summary>
        private const string UI_NAME = "switch";
        private IComponentTechData techData;
        private Hashtable fids;

        private IContainer components;
        private CheckBox cbReversed;
        private Label lblMode;
        private ComboBox cbMode;
        private TextBox tbAddress;
        private Label lblAddress;

        public Evlanor_switch()
        {
            InitializeComponent();
            if (LANGUAGES.GetTranslation(this.lblMode.Tag as string) != null)
                this.lblMode.Text = LANGUAGES.GetTranslation(this.lblMode.Tag as string);
            if (LANGUAGES.GetTranslation(this.lblAddress.Tag as string) != null)
                this.lblAddress.Text = LANGUAGES.GetTranslation(this.lblAddress.Tag as string);
            // Each of the three captions is swapped for its translation when the Tag key has one;
            // otherwise the designer text stays.
            if (LANGUAGES.GetTranslation(this.cbReversed.Tag as string) != null)
                this.cbReversed.Text = LANGUAGES.GetTranslation(this.cbReversed.Tag as string);
        }

        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;
            string[] tg = { "iid", "pid", "sid", "rev" };
            VXMLObjectDescriptor vTemp = new VXMLObjectDescriptor();
            // rev falls back to "0" when Param can't be loaded, and the null check below also
            // covers a Param that loads but has no rev tag.
            string rev = "0";
            if (vTemp.LoadDataFromString("root", tech.Param))
                rev = vTemp.GetTagValue("rev");
            vTemp = null;
            // For iid 3, pid 1, SID 12 and a saved rev of "1" this gives iid="3" pid="1" sid="12"
            // rev="1".
            string[] vl = { iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0" };
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor(UI_NAME, tg, vl);
            vd.SetTagValue(UI_NAME, descr, true);
            return vd.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // Consecutive IDs: 12 gives 13.
            return val + 1;
        }

        private bool ParseParameter(string param)
        {
            // A null param clears the mode and reversed flag and returns false; all other input
            // returns true.
            if (param == null)
            {
                this.cbMode.SelectedIndex = -1;
                this.cbReversed.Checked = false;
                return false;
            }
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor();
            if (vd.LoadDataFromString("root", param))
            {
                if (vd.GetTagValue("evlanor") != null)
                {
                    string s;
                    // rev is read from the whole parameter, not from inside obj, which matches
                    // where TestValues places the wh fragment. Only the exact text "1" checks the
                    // box; "0", "true" or a missing tag leave it unchecked.
                    s = vd.GetTagValue("rev");
                    if (s != null && "1".Equals(s))
                        this.cbReversed.Checked = true;
                    else
                        this.cbReversed.Checked = false;
                    s = null;
                    // The reversed flag is already set here, so a missing or unreadable obj clears
                    // only the address and mode.
                    XmlNodeList l = vd.GetXmlNodes("obj");
                    if (l != null && l.Count > 0)
                    {
                        VXMLObjectDescriptor ct = new VXMLObjectDescriptor();
                        if (ct.LoadDataFromXML(l[0]))
                        {
                            // A bad fid, or setting SelectedValue before CustomData has bound the
                            // list and ValueMember, throws; the catch turns that into no
                            // selection.
                            try
                            {
                                if (ct.GetNodeAttributes("obj")["fid"] != null)
                                    this.cbMode.SelectedValue = Convert.ToInt32(ct.GetNodeAttributes("obj")["fid"].Value);
                                else
                                    this.cbMode.SelectedIndex = -1;
                            }
                            catch
                            {
                                this.cbMode.SelectedIndex = -1;
                            }
                            if (ct.GetNodeAttributes("obj")["adr"] != null)
                                this.tbAddress.Text = ct.GetNodeAttributes("obj")["adr"].Value;
                            else
                                this.tbAddress.Text = "";
                        }
                        else
                        {
                            this.tbAddress.Text = "";
                            this.cbMode.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        this.tbAddress.Text = "";
                        this.cbMode.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Without an evlanor tag, or when the text can't be loaded, all three controls
                    // are reset.
                    this.tbAddress.Text = "";
                    this.cbMode.SelectedIndex = -1;
                    this.cbReversed.Checked = false;
                }
            }
            else
            {
                this.tbAddress.Text = "";
                this.cbMode.SelectedIndex = -1;
                this.cbReversed.Checked = false;
            }
            return true;
        }

        #region IJalrovexComponent Members

        public IComponentTechData TechData
        {
            set
            {
                this.techData = value;
                // Runs the parse on every assignment; a null value fails at .Param.
                this.ParseParameter(this.techData.Param);
            }
            get
            {
                return this.techData;
            }
        }

        /// <summary>
        /// Returns the control to focus when a check fails, or null after Param has been rewritten;
        /// nothing is saved on failure.
        /// </summary>
        public Control TestValues()
        {
            if (this.cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbMode;
            }

            int val;
            try
            {
                // Accepts only whole numbers from 0 to 249 after trimming: "7" passes, "250" and
                // "abc" fail, and "1,5" becomes "1.5", which ToInt32 rejects.
                val = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
                if (val < 0 || val > 249)
                    throw new Exception();
            }
            catch
            {
                string action = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                // The fallback message has a %s slot filled with "0..249".
                Message.Show(action, Message.MessageButtons.OK, "0..249");
                return this.tbAddress;
            }

            VXMLObjectDescriptor vd = new VXMLObjectDescriptor("evlanor", "pid", "0");
            string[] tg = { "adr", "fid" };
            // adr stores the text as typed, and fid is the selected item's FID value turned into a
            // string.
            string[] vl = { this.tbAddress.Text, this.cbMode.SelectedValue + "" };
            VXMLObjectDescriptor ct = new VXMLObjectDescriptor("obj", tg, vl);
            vd.AddNode(ct.GetXmlData());
            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            // The checkbox is stored as "1" or "0", the only two values the parse tells apart.
            wh.AddTag("rev", this.cbReversed.Checked ? "1" : "0");
            // Param is two sibling fragments: the evlanor element, then a wh element holding rev.
            // ParseParameter and GetXmlUIDescription both read rev from this same string.
            this.techData.Param = vd.ToString() + wh.ToString();
            vd = null;
            ct = null;
            wh = null;
            return null;
        }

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

        public object CustomData
        {
            get { return fids; }
            set
            {
                // Expects a Hashtable; the "switch" entry, if present, becomes the mode list,
                // shown by Description and keyed by FID.
                this.fids = (Hashtable)value;
                if (fids.ContainsKey(UI_NAME))
                {
                    this.cbMode.DataSource = fids[UI_NAME];
                    this.cbMode.DisplayMember = "Description";
                    this.cbMode.ValueMember = "FID";
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbReversed = new CheckBox();
            this.lblMode = new Label();
            this.cbMode = new ComboBox();
            this.tbAddress = new TextBox();
            this.lblAddress = new Label();
            this.SuspendLayout();
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new Point(24, 73);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new Size(188, 17);
            this.cbReversed.TabIndex = 84;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // lblMode
            // 
            this.lblMode.Location = new Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(82, 13);
            this.lblMode.TabIndex = 88;
            this.lblMode.Tag = "174";
            this.lblMode.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.BackColor = Color.FromArgb(229, 230, 232);
            this.cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMode.DropDownWidth = 300;
            this.cbMode.FlatStyle = FlatStyle.Flat;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new Point(109, 20);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new Size(195, 21);
            this.cbMode.TabIndex = 85;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = Color.FromArgb(229, 230, 232);
            this.tbAddress.Location = new Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new Size(97, 20);
            this.tbAddress.TabIndex = 86;
            this.tbAddress.TextAlign = HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(82, 13);
            this.lblAddress.TabIndex = 87;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_switch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbReversed);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_switch";
            this.Size = new Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Adds nothing to Evlanor_TechData; both constructors only forward to the base.
    /// </summary>
    public class Evlanor_TechData_switch : Evlanor_TechData
    {
        #region Constructors
        public Evlanor_TechData_switch(VXMLObjectDescriptor data)
            : base(data)
        {

        }

        public Evlanor_TechData_switch(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
        #endregion
    }   
}
