/*
 * Edits a hex device address and a function choice and stores them as an "ave" element in the tech
 * data parameter string. Assigning TechData runs ParseParameter to fill the text box and list from
 * the stored parameter; TestValues checks both and writes a new parameter back.
 * AVE_TechData_pwrcons sets its event type to "info" and rewrites any stored parameter so its
 * "obj" element carries a poll value of 30000.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// The host must assign TechData before TestValues, since both read techData.PID and TestValues
    /// writes techData.Param.
    /// </summary>
    public class AVE_pwrcons : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        private const string UI_NAME = "info";

        private IComponentTechData techData;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFuction;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;

        public AVE_pwrcons()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Tag values hold translation keys; the designer text stays when no translation is
            // found.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblFuction.Tag) != null)
            {
                lblFuction.Text = LANGUAGES.GetTranslation((string)lblFuction.Tag);
            }
            // The chosen item is saved by index in the fid attribute, so the order of these five
            // items must stay fixed.
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave001") != null ? LANGUAGES.GetTranslation("ave001") : "Potenza attiva istantanea impegnata");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave002") != null ? LANGUAGES.GetTranslation("ave002") : "Potenza reattiva istantanea impegnata");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave003") != null ? LANGUAGES.GetTranslation("ave003") : "Energia attiva");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave004") != null ? LANGUAGES.GetTranslation("ave004") : "Energia reattiva");
            cbFunction.Items.Add(LANGUAGES.GetTranslation("ave005") != null ? LANGUAGES.GetTranslation("ave005") : "Energia apparente");

            // Widens the drop-down list to its widest item text, never below the control's own
            // width.
            Graphics g = this.CreateGraphics();
            int newWidth = cbFunction.Width;
            for (int i = 0; i < cbFunction.Items.Count; i++)
            {
                if (newWidth < (int)g.MeasureString((string)cbFunction.Items[i], cbFunction.Font).Width)
                {
                    newWidth = (int)g.MeasureString((string)cbFunction.Items[i], cbFunction.Font).Width;
                }
            }
            cbFunction.DropDownWidth = newWidth;
            if (g != null)
            {
                g.Dispose();
                g = null;
            }
        }

        /// <summary>
        /// Returns null without tech data; otherwise builds an "info" node with iid, pid and the
        /// tech SID as attributes and descr as its value. The uiData argument is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            string[] attrNames = new string[3] { "iid", "pid", "sid" };
            string[] attrValues = new string[3] { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor(UI_NAME, attrNames, attrValues);
            vxd.SetTagValue(UI_NAME, descr, true);
            return vxd.GetXmlData();
        }

        /// <summary>
        /// The next server id is one above the given value.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills the controls from the stored parameter; clears both and returns false when the
        /// parameter is null, cannot be loaded or has no "ave" value.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbAddress.Text = "";
                cbFunction.SelectedIndex = -1;
                return false;
            }
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor();
            if (vxd.LoadDataFromString("root", param))
            {
                if (vxd.GetTagValue("ave") != null)
                {

                    // adr is shown as stored text, and a pid attribute, when present, replaces
                    // techData.PID.
                    tbAddress.Text = vxd.GetNodeAttributes("ave")["adr"] != null ? vxd.GetNodeAttributes("ave")["adr"].Value : "";
                    if (vxd.GetNodeAttributes("ave")["pid"] != null) techData.PID = vxd.GetNodeAttributes("ave")["pid"].Value;

                    // fid is a decimal index into cbFunction; a missing or unparsable value leaves
                    // -1, which clears the selection.
                    int n = -1;
                    if (vxd.GetNodeAttributes("ave")["fid"] != null)
                    {
                        try
                        {
                            n = Convert.ToInt16(vxd.GetNodeAttributes("ave")["fid"].Value);
                        }
                        catch
                        {
                            n = -1;
                        }
                    }
                    // An index of 5 or more, beyond the five items, clears the selection rather
                    // than selecting.
                    if (n < cbFunction.Items.Count)
                    {
                        cbFunction.SelectedIndex = n;
                    }
                    else
                    {
                        cbFunction.SelectedIndex = -1;
                    }
                }
                else
                {
                    tbAddress.Text = "";
                    cbFunction.SelectedIndex = -1;

                    return false;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbFunction.SelectedIndex = -1;

                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets or sets the new tech data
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
        /// Used to test the data entered in the user interface
        /// </summary>
        /// <returns>NULL if all user data is valid or a control that indicates
        //           what is wrong on the user interface</returns>
        public System.Windows.Forms.Control TestValues()
        {
            // The address must parse as hex and lie from 1 to EF; "0" and "f0" both fail with the
            // same message, and the text box is returned.
            int addr;
            try
            {
                addr = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                if (addr < 1 || addr > 0xEF) throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF",
                    Dialog.Message.MessageButtons.OK);
                return tbAddress;
            }
            // Checked only after the address passes, so at most one message is shown per call.
            if (cbFunction.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                    Dialog.Message.MessageButtons.OK);
                return cbFunction;
            }
            // On success writes a new "ave" element with the PID, the trimmed address text and the
            // function index, then returns null.
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor("ave");
            vxd.SetTagAttribute("ave", "pid", techData.PID);
            vxd.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());
            vxd.SetTagAttribute("ave", "fid", "" + cbFunction.SelectedIndex);
            techData.Param = vxd.ToString();
            vxd = null;
            return null;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// No functional blocks: the getter returns null and the setter discards the value.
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
        /// Custom data is not kept: reads give null and writes are ignored.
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

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuction = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFuction
            // 
            this.lblFuction.AutoSize = true;
            this.lblFuction.Location = new System.Drawing.Point(12, 49);
            this.lblFuction.Name = "lblFuction";
            this.lblFuction.Size = new System.Drawing.Size(48, 13);
            this.lblFuction.TabIndex = 31;
            this.lblFuction.Tag = "144";
            this.lblFuction.Text = "Function";
            // 
            // cbFunction
            // 
            this.cbFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(116, 46);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(182, 21);
            this.cbFunction.TabIndex = 2;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(116, 20);
            this.tbAddress.MaxLength = 2;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(53, 20);
            this.tbAddress.TabIndex = 1;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 23);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 32;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // AVE_pwrcons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblFuction);
            this.Controls.Add(this.cbFunction);
            this.DoubleBuffered = true;
            this.Name = "AVE_pwrcons";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Tech data for this control, tagged with the event type "info".
    /// </summary>
    public class AVE_TechData_pwrcons : AVE_TechData
    {
        /// <summary>
        /// Poll value written into the stored parameter by SetDefaultTime.
        /// </summary>
        private const string DEFAULT_TIME = "30000";

        public AVE_TechData_pwrcons(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "info";
            // Only a parameter already held in the inherited param field is rewritten.
            if (param != null) SetDefaultTime(param);
        }

        public AVE_TechData_pwrcons(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "info";
            if (param != null) SetDefaultTime(param);
        }

        /// <summary>
        /// Loads the parameter, sets the poll attribute of its "obj" element to DEFAULT_TIME,
        /// replacing any earlier value, and stores the result back in param; if loading fails,
        /// param is left unchanged.
        /// </summary>
        private void SetDefaultTime(string data)
        {
            if (data != null)
            {
                VXMLObjectDescriptor vxd = new VXMLObjectDescriptor("root");
                if (vxd.LoadDataFromString(data))
                {
                    vxd.SetTagAttribute("obj", "poll", DEFAULT_TIME.ToString());
                    param = vxd.ToString();
                }
                vxd = null;
            }
        }
    }
}
