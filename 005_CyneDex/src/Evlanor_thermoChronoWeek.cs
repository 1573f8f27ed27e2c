/*
 * Edits the settings of one chrthermo element: a mode from a bound list and a numeric address,
 * plus a default comma-separated list of numbers kept in Extra. CustomData binds the mode list
 * from the "thermoChronoWeek" entry, the TechData setter parses Param into the controls, and
 * TestValues validates them, rewrites Param and seeds Extra only while it is still null.
 * GetXmlUIDescription builds a chrthermo element with a name tag and a parameters block giving the
 * unit as Celsius. Evlanor_TechData_thermoChronoWeek fills the same default list into the base
 * extra field at construction, without the enclosing element that TestValues writes.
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
    public class Evlanor_thermoChronoWeek : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name written by GetXmlUIDescription; unlike the other components, CustomData
        /// looks up its list under "thermoChronoWeek" instead.
        /// </summary>
        private const string UI_NAME = "chrthermo";
        private IComponentTechData techData;
        private Hashtable fids;

        private IContainer components;
        private Label lblMode;
        private ComboBox cbMode;
        private TextBox tbAddress;
        private Label lblAddress;

        public Evlanor_thermoChronoWeek()
        {
            InitializeComponent();
            // Captions take the translation for their Tag key when one exists; otherwise the
            // designer text stays.
            if (LANGUAGES.GetTranslation(this.lblMode.Tag as string) != null)
                this.lblMode.Text = LANGUAGES.GetTranslation(this.lblMode.Tag as string);
            if (LANGUAGES.GetTranslation(this.lblAddress.Tag as string) != null)
                this.lblAddress.Text = LANGUAGES.GetTranslation(this.lblAddress.Tag as string);
        }

        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // No tech data means no sid, so no node is produced.
            if (tech == null)
                return null;
            string[] tg = { "iid", "pid", "sid" };
            string[] vl = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor vd = new VXMLObjectDescriptor(UI_NAME, tg, vl);
            // Unlike the slider and switch, descr goes into a child name tag, and a parameters tag
            // is created empty so unit and suffix can be added beneath it.
            vd.AddTag("name", descr, true);
            vd.SetTagValue("parameters", "");
            vd.AddTagTo("unit", "celsius", "parameters", true);
            vd.AddTagTo("suffix", "°C", "parameters", true);
            return vd.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // IDs are consecutive: 20 gives 21.
            return val + 1;
        }

        private bool ParseParameter(string param)
        {
            // Returns false only for a null param; otherwise it returns true, with the address and
            // mode cleared wherever the evlanor tag, the obj node or its loading is missing.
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
                    XmlNodeList l = vd.GetXmlNodes("obj");
                    if (l != null && l.Count > 0)
                    {
                        VXMLObjectDescriptor ct = new VXMLObjectDescriptor();
                        if (ct.LoadDataFromXML(l[0]))
                        {
                            try
                            {
                                // A non-numeric fid or an unbound combo makes this throw, and the
                                // catch leaves no mode selected.
                                if (ct.GetNodeAttributes("obj")["fid"] != null)
                                    this.cbMode.SelectedValue = Convert.ToInt32(ct.GetNodeAttributes("obj")["fid"].Value);
                                else
                                    this.cbMode.SelectedIndex = -1;
                            }
                            catch
                            {
                                this.cbMode.SelectedIndex = -1;
                            }
                            // The address text is taken unchecked; TestValues applies the 0..249
                            // range.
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
                // Reads Param through the property getter, which returns the field just assigned;
                // a null value fails here.
                this.ParseParameter(this.TechData.Param);
            }
            get
            {
                return this.techData;
            }
        }

        /// <summary>
        /// Returns the control to correct, or null after Param (and, if needed, Extra) has been
        /// written.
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
                // " 15 " passes as 15, while "250", "" and "2,5" (turned into "2.5") are rejected.
                val = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
                if (val < 0 || val > 249)
                    throw new Exception();
            }
            catch
            {
                string action = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                // %s in the fallback text is filled with the allowed range.
                Message.Show(action, Message.MessageButtons.OK, "0..249");
                return this.tbAddress;
            }

            VXMLObjectDescriptor vd = new VXMLObjectDescriptor("evlanor", "pid", "0");
            string[] tg = { "adr", "fid" };
            string[] vl = { this.tbAddress.Text, this.cbMode.SelectedValue + "" };
            VXMLObjectDescriptor ct = new VXMLObjectDescriptor("obj", tg, vl);
            vd.AddNode(ct.GetXmlData());
            this.techData.Param = vd.ToString();
            // An existing list is left untouched, so saving the settings again never resets it.
            if (this.techData.Extra == null)
            {
                // Default list: a 0 followed by 168 entries of 15, giving 169 comma-separated
                // values inside a ThermoChronoWeek element, for example
                // "<ThermoChronoWeek>0,15,15,…,15</ThermoChronoWeek>".
                this.techData.Extra = "<ThermoChronoWeek>";
                this.techData.Extra += "0,";
                for (int i = 0; i < 167; i++)
                {
                    this.techData.Extra += "15,";
                }
                this.techData.Extra += "15";
                this.techData.Extra += "</ThermoChronoWeek>";
            }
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
                // Expects a Hashtable; a missing "thermoChronoWeek" entry leaves the combo
                // unbound, so no mode can be selected and TestValues stops at the mode check.
                this.fids = (Hashtable)value;
                if (fids.ContainsKey("thermoChronoWeek"))
                {
                    this.cbMode.DataSource = fids["thermoChronoWeek"];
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
            this.lblMode.TabIndex = 93;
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
            this.cbMode.TabIndex = 90;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = Color.FromArgb(229, 230, 232);
            this.tbAddress.Location = new Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new Size(97, 20);
            this.tbAddress.TabIndex = 91;
            this.tbAddress.TextAlign = HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(82, 13);
            this.lblAddress.TabIndex = 92;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_thermoChronoWeek
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_thermoChronoWeek";
            this.Size = new Size(330, 126);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Tech data for this component; both constructors finish with AddDefaultValues, so every
    /// instance has memo set and extra filled when the base left it null.
    /// </summary>
    public class Evlanor_TechData_thermoChronoWeek : Evlanor_TechData
    {
        #region Constructors
        public Evlanor_TechData_thermoChronoWeek(VXMLObjectDescriptor data)
            : base(data)
        {
            AddDefaultValues();
        }

        public Evlanor_TechData_thermoChronoWeek(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            AddDefaultValues();
        }

        private void AddDefaultValues()
        {
            // memo is set whether or not extra already had a value.
            memo = true;
            if (base.extra == null)
            {
                // Appending to a null string in C# starts from empty, so extra becomes "0," and
                // then gains 167 "15," parts and a final "15": 169 values, the same list
                // TestValues writes, but here with no enclosing element.
                base.extra += "0,";
                for (int i = 0; i < 167; i++)
                {
                    base.extra += "15,";
                }
                base.extra += "15";
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds nothing to Evlanor_TechData; its constructors forward to the base.
    /// </summary>
    public class Evlanor_TechData_thermo : Evlanor_TechData
    {
        #region Constructors
        public Evlanor_TechData_thermo(VXMLObjectDescriptor data)
            : base(data)
        {

        }

        public Evlanor_TechData_thermo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
        #endregion
    }
}
