/*
 * Edits a single hex device address and stores it with the PID as an "ave" element in the tech
 * data parameter string. Assigning TechData runs ParseParameter to show the stored address, and
 * TestValues validates the box and writes a new parameter back to techData.Param.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// TechData must be set before TestValues, which reads techData.PID and writes techData.Param.
    /// </summary>
    public class AVE_slider : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name of the node built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "slider";

        private IComponentTechData techData;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;

        public AVE_slider()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The label Tag holds a translation key; the designer text stays when no translation
            // is found.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            }
        }

        /// <summary>
        /// Returns null without tech data; otherwise builds a "slider" node with iid, pid and the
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
        /// Only a null parameter returns false; a parameter that cannot be loaded or has no "ave"
        /// value clears the box but still returns true.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbAddress.Text = "";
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
                }
                else
                {
                    tbAddress.Text = "";
                }
            }
            else
            {
                tbAddress.Text = "";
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
            // The address must be hex from 1 to EF, so "1a" (26) passes and "f5" (245) fails;
            // after a message the text box is returned.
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
            // On success writes a new "ave" element with the PID and the trimmed address, then
            // returns null.
            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor("ave");
            vxd.SetTagAttribute("ave", "pid", techData.PID);
            vxd.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());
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
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(82, 20);
            this.tbAddress.MaxLength = 2;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(53, 20);
            this.tbAddress.TabIndex = 2;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(12, 23);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // AVE_slider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "AVE_slider";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Tech data type for this control; both constructors pass their arguments to AVE_TechData
    /// unchanged.
    /// </summary>
    public class AVE_TechData_slider : AVE_TechData
    {
        public AVE_TechData_slider(VXMLObjectDescriptor data)
            : base(data)
        {
        }

        public AVE_TechData_slider(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {

        }
    }
}
