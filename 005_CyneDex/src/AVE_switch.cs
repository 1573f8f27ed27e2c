/*
 * Provides an editor panel for a switch-type AVE unit, with a hexadecimal address and a reversed
 * flag. Setting TechData stores the object and loads its Param into the two controls through
 * ParseParameter. TestValues checks the address and writes a new Param back into the same object,
 * so TechData must be set first. It follows the pulse editor's pattern, but its wh part holds only
 * a rev tag and no ms_time. GetXmlUIDescription builds the unit's UI description from a tech
 * object, taking only the rev flag from its Param.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class AVE_switch : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Used both as the descriptor name and as the tag that receives the description in
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "switch";

        /// <summary>
        /// Set only through TechData; ParseParameter may overwrite its PID and TestValues replaces
        /// its Param.
        /// </summary>
        private IComponentTechData techData;

        private System.ComponentModel.IContainer components;
        private TextBox tbAddress;
        private CheckBox cbReversed;
        private Label lblAddress;


        public AVE_switch()
        {
            InitializeComponent();

            // A control's designer text is replaced only when its Tag key has a translation.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);

            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
        }


        #region static
        /// <summary>
        /// This function serialize parameters.
        /// These parameters configure this specific command control unit.
        /// This specific command control unit is total responsible for it.
        /// </summary>
        /// <returns>XML component UI description (or null in case of error).</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            // REV used as 'reversed' for data processed after pressing the button.
            // REV param is not submitted by UI component.
            // The value of REV is taken from the AVE parameter and added back 
            // to serialized param before sending to UI.
            // Key words (iid/pid/sid) * (REV) - they MUST be defined
            string[] compositeKey = new string[] { "iid", "pid", "sid", "rev" };

            VXMLObjectDescriptor paramData = new VXMLObjectDescriptor();
            string rev = "0";   // default pass through value
            // rev stays "0" if Param fails to load; a loaded Param with no rev tag yields null,
            // which the data array below also maps to "0".
            if (paramData.LoadDataFromString("root", tech.Param))
                rev = paramData.GetTagValue("rev");
            paramData = null;

            // Serialized data
            string[] data = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0" };

            VXMLObjectDescriptor v = new VXMLObjectDescriptor(UI_NAME, compositeKey, data);
            // User defined description
            v.SetTagValue(UI_NAME, descr, true);

            return v.GetXmlData();
        }

        /// <summary>
        /// Adds one to the given id, e.g. 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return ++val;
        }
        #endregion static

        #region IJalrovexComponent Members

        /// <summary>
        /// Returns false only for a null Param. Any other Param returns true, even one that fails
        /// to load or has no ave tag; in those cases the controls are reset.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // Defualt control state
            if (param == null)
            {
                tbAddress.Text = "";
                cbReversed.Checked = false;
                return false;
            }

            VXMLObjectDescriptor po = new VXMLObjectDescriptor();
            if (po.LoadDataFromString("root", param))
            {
                // Native AVE type
                if (po.GetTagValue("ave") != null)
                {
                    tbAddress.Text = (po.GetNodeAttributes("ave")["adr"] != null) ? po.GetNodeAttributes("ave")["adr"].Value : "";

                    string rev = po.GetTagValue("rev");
                    // Only the exact string "1" ticks the box.
                    cbReversed.Checked = (rev != null && "1".Equals(rev));
                    rev = null;

                    // pid is copied into techData, which the TechData setter assigns before
                    // calling this method.
                    if (po.GetNodeAttributes("ave")["pid"] != null)
                        techData.PID = po.GetNodeAttributes("ave")["pid"].Value;
                }
                else
                {
                    tbAddress.Text = "";
                    cbReversed.Checked = false;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbReversed.Checked = false;
            }
            return true;
        }

        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                techData = value;
                // value must not be null, since its Param is read at once.
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Returns the control with the bad value after showing a message, or null once
        /// techData.Param has been rewritten.
        /// </summary>
        public Control TestValues()
        {
            // Address
            int testInt;
            try
            {
                // The address is parsed as hexadecimal; 1..239 is 0x01..0xEF, so "EF" passes and
                // "F0" fails. Unparsable text lands in the same catch.
                testInt = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                if (testInt < 1 || testInt > 239)
                    throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF", Message.MessageButtons.OK);
                return tbAddress;
            }

            VXMLObjectDescriptor ave = new VXMLObjectDescriptor("ave");
            ave.SetTagAttribute("ave", "pid", techData.PID);
            ave.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());

            VXMLObjectDescriptor av = new VXMLObjectDescriptor("wh");
            av.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // Param is the ave part with pid and adr attributes, followed by a wh part holding
            // only rev.
            techData.Param = ave.ToString() + av.ToString();

            ave = null;
            av = null;

            return null;
        }

        /// <summary>
        /// There are no functional blocks: the getter returns null and the setter ignores its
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

        public object CustomData
        {
            get
            {
                return null;
            }
            set
            {
                return;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength 2 on tbAddress fits a two-digit hex address; the Tag values are the
        /// translation keys the constructor looks up.
        /// </summary>
        private void InitializeComponent()
        {
            tbAddress = new TextBox();
            cbReversed = new CheckBox();
            lblAddress = new Label();
            SuspendLayout();
            // 
            // tbAddress
            // 
            tbAddress.BackColor = Color.FromArgb(229, 230, 232);
            tbAddress.Location = new Point(82, 20);
            tbAddress.MaxLength = 2;
            tbAddress.Name = "tbAddress";
            tbAddress.Size = new Size(53, 20);
            tbAddress.TabIndex = 2;
            tbAddress.TextAlign = HorizontalAlignment.Center;
            tbAddress.WordWrap = false;
            // 
            // cbReversed
            // 
            cbReversed.AutoSize = true;
            cbReversed.Location = new Point(15, 46);
            cbReversed.Name = "cbReversed";
            cbReversed.Size = new Size(188, 17);
            cbReversed.TabIndex = 15;
            cbReversed.Tag = "85";
            cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            cbReversed.UseVisualStyleBackColor = true;
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(12, 23);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(45, 13);
            lblAddress.TabIndex = 1;
            lblAddress.Tag = "153";
            lblAddress.Text = "Address";
            // 
            // AVE_switch
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(203, 204, 208);
            Controls.Add(cbReversed);
            Controls.Add(tbAddress);
            Controls.Add(lblAddress);
            DoubleBuffered = true;
            Name = "AVE_switch";
            Size = new Size(330, 300);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
