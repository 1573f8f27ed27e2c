/*
 * Edits the settings of one slider element: a mode picked from a bound list and a numeric address.
 * The host supplies the mode list through CustomData and the stored settings through TechData,
 * whose setter parses Param into the two controls. TestValues later checks the controls and, on
 * success, writes Param back in the same XML shape that the parse reads. GetXmlUIDescription and
 * GetNextServerID are static and work only from their arguments. Because TechData parses at once,
 * the mode list has to be bound before TechData is set, or the saved fid is not reselected.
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
    public class Evlanor_slider : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Name of the element that GetXmlUIDescription builds, and the key under which CustomData
        /// looks up the mode list.
        /// </summary>
        private const string UI_NAME = "slider";
        private IComponentTechData techData;
        /// <summary>
        /// Table handed in through CustomData; only the entry under UI_NAME is used, as the combo's
        /// data source.
        /// </summary>
        private Hashtable fids;

        private IContainer components;
        private Label lblMode;
        private ComboBox cbMode;
        private TextBox tbAddress;
        private Label lblAddress;

        public Evlanor_slider()
        {
            InitializeComponent();
            // Each label's Tag holds a translation key; when LANGUAGES has no text for it, the
            // designer's English text stays.
            if (LANGUAGES.GetTranslation(this.lblMode.Tag as string) != null)
                this.lblMode.Text = LANGUAGES.GetTranslation(this.lblMode.Tag as string);
            if (LANGUAGES.GetTranslation(this.lblAddress.Tag as string) != null)
                this.lblAddress.Text = LANGUAGES.GetTranslation(this.lblAddress.Tag as string);
        }

        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no server ID to write, so no description node is built.
            if (tech == null)
                return null;
            string[] tg = { "iid", "pid", "sid" };
            // Produces an element named "slider" carrying iid, pid and sid attributes, with descr
            // as its text; for example iid 3, pid 1 and SID 12 give iid="3" pid="1" sid="12".
            string[] vl = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor(UI_NAME, tg, vl);
            vd.SetTagValue(UI_NAME, descr, true);
            return vd.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // Server IDs are handed out one after another, so 7 yields 8.
            return val + 1;
        }

        /// <summary>
        /// Returns false only for a null param, after clearing both controls; every other input
        /// returns true, even when nothing could be read. Any missing level (unloadable text, no
        /// evlanor tag, no obj node, obj not loadable) leaves the address empty and no mode
        /// selected.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                this.cbMode.SelectedIndex = -1;
                this.tbAddress.Text = "";
                return false;
            }
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor();
            if (vd.LoadDataFromString("root", param))
            {
                if (vd.GetTagValue("evlanor") != null)
                {
                    // Only the first obj node is read; any further ones are ignored.
                    XmlNodeList l = vd.GetXmlNodes("obj");
                    if (l != null && l.Count > 0)
                    {
                        VXMLObjectDescriptor ct = new VXMLObjectDescriptor();
                        if (ct.LoadDataFromXML(l[0]))
                        {
                            // A non-numeric fid makes Convert.ToInt32 throw, and so does assigning
                            // SelectedValue before CustomData has set ValueMember; either way the
                            // combo ends with no selection instead of failing.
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
                            // adr is copied as text without checking; TestValues checks its range
                            // on save.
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
                    this.tbAddress.Text = "";
                    this.cbMode.SelectedIndex = -1;
                }
            }
            else
            {
                this.tbAddress.Text = "";
                this.cbMode.SelectedIndex = -1;
            }
            return true;
        }

        #region IJalrovexComponent Members

        public IComponentTechData TechData
        {
            set
            {
                this.techData = value;
                // Parsing happens on every assignment, so value must not be null and the mode list
                // should already be bound.
                this.ParseParameter(this.techData.Param);
            }
            get
            {
                return this.techData;
            }
        }

        /// <summary>
        /// Returns the control the user must correct, or null once Param has been rewritten; Param
        /// changes only when both checks pass.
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
                // The address must be a whole number from 0 to 249: " 42 " trims to 42 and passes,
                // while "250", "-1", "" or "4,5" (turned into "4.5", which ToInt32 rejects) all
                // land in the catch.
                val = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
                if (val < 0 || val > 249)
                    throw new Exception();
            }
            catch
            {
                string action = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                // The fallback text has a %s slot that Message.Show fills with the accepted range.
                Message.Show(action, Message.MessageButtons.OK, "0..249");
                return this.tbAddress;
            }

            // Saved shape: an evlanor element with pid="0" holding one obj with adr and fid
            // attributes. This is the shape ParseParameter reads back.
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor("evlanor", "pid", "0");
            string[] tg = { "adr", "fid" };
            // adr keeps the text as typed, since val serves only the range check; fid comes from
            // the combo's ValueMember, the FID column of the bound list.
            string[] vl = { this.tbAddress.Text, this.cbMode.SelectedValue + "" };
            VXMLObjectDescriptor ct = new VXMLObjectDescriptor("obj", tg, vl);
            vd.AddNode(ct.GetXmlData());
            this.techData.Param = vd.ToString();
            vd = null;
            ct = null;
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
                // value must be a Hashtable: anything else fails the cast, and null fails at
                // ContainsKey. Without a "slider" entry the combo stays unbound.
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
            this.lblMode = new Label();
            this.cbMode = new ComboBox();
            this.tbAddress = new TextBox();
            this.lblAddress = new Label();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.Location = new Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new Size(82, 13);
            this.lblMode.TabIndex = 27;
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
            this.cbMode.TabIndex = 24;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = Color.FromArgb(229, 230, 232);
            this.tbAddress.Location = new Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new Size(97, 20);
            this.tbAddress.TabIndex = 25;
            this.tbAddress.TextAlign = HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(82, 13);
            this.lblAddress.TabIndex = 26;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_slider
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_slider";
            this.Size = new Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Adds nothing to Evlanor_TechData; both constructors pass their arguments straight to the
    /// base.
    /// </summary>
    public class Evlanor_TechData_slider : Evlanor_TechData
    {
        #region Constructors
        public Evlanor_TechData_slider(VXMLObjectDescriptor data)
            : base(data)
        {

        }

        public Evlanor_TechData_slider(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
        #endregion
    }    
}
