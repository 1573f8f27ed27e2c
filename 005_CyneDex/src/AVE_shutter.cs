/*
 * Editor control for a shutter with a hexadecimal address and a working time in milliseconds.
 * Assigning TechData fills both boxes from Param, using DEFAULT_TIME when no time is stored, and
 * may copy the stored pid into TechData.PID. TestValues checks the address against 1..EF and the
 * time against 1000..86400000, then writes Param as an ave element with pid and adr plus a wh
 * element holding ms_time, the same tag name AVE_TechData_shutter reads. GetXmlUIDescription
 * builds the shutter node from the ids and description only.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using vCommonTools;
using vXML;

namespace CyneDex
{
    public class AVE_shutter : UserControl, IJalrovexComponent
    {
        private const string UI_NAME = "shutter";
        /// <summary>
        /// Shown when Param has no time; 20000 ms is 20 seconds and lies inside the range
        /// TestValues accepts.
        /// </summary>
        private const string DEFAULT_TIME = "20000";

        /// <summary>
        /// Assigned only through TechData; TestValues reads PID and writes Param on it, so TechData
        /// must be set first.
        /// </summary>
        private IComponentTechData techData;

        private System.ComponentModel.IContainer components;
        private TextBox tbAddress;
        private Label lblAddress;
        private TextBox tbTime;
        private Label lblTime;

        /// <summary>
        /// The Tag of each label is the translation key; missing translations leave the designer
        /// text.
        /// </summary>
        public AVE_shutter()
        {
            InitializeComponent();

            //set texts in the current language:
            if (LANGUAGES.GetTranslation(lblAddress.Tag as string) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation(lblAddress.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblTime.Tag as string) != null)
            {
                lblTime.Text = LANGUAGES.GetTranslation(lblTime.Tag as string);
            }
        }

        /// <summary>
        /// Returns null for a null tech; otherwise a shutter element with iid, pid and sid
        /// attributes and descr as its value. Neither Param nor uiData is read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            string[] limited_keys = new string[] { "iid", "pid", "sid" };
            string[] limited_vals = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            VXMLObjectDescriptor tag = new VXMLObjectDescriptor(UI_NAME, limited_keys, limited_vals);
            tag.SetTagValue(UI_NAME, descr, true);

            return tag.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // One above val, e.g. 3 gives 4.
            return val + 1;
        }

        /// <summary>
        /// Null input resets the boxes and returns false; bad XML or no ave tag also reset them but
        /// return true, a result the TechData setter ignores.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbAddress.Text = "";
                tbTime.Text = DEFAULT_TIME;
                return false;
            }
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("ave") != null)
                {//this is an object not another item (digital montage interpreted as 'item')
                    //get the timing:
                    string tim = data.GetTagValue("ms_time");
                    // Only a missing ms_time is replaced by the default; an empty value is shown
                    // as empty and will then fail TestValues.
                    tbTime.Text = tim == null ? DEFAULT_TIME : tim;
                    tim = null;
                    tbAddress.Text = data.GetNodeAttributes("ave")["adr"] != null ? data.GetNodeAttributes("ave")["adr"].Value.ToString() : "";
                    //get the PID, if missing:
                    if (data.GetNodeAttributes("ave")["pid"] != null)
                    {
                        // PID changes only when the ave element holds a pid attribute.
                        techData.PID = data.GetNodeAttributes("ave")["pid"].Value;
                    }
                }
                else
                {
                    tbAddress.Text = "";
                    tbTime.Text = DEFAULT_TIME;
                }
            }
            else
            {
                tbAddress.Text = "";
                tbTime.Text = DEFAULT_TIME;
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
                // The assigned value must not be null because Param is read straight away.
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Checks address first, then time; the first failure shows a message and returns that box,
        /// success writes Param and returns null.
        /// </summary>
        public Control TestValues()
        {
            int val_int;
            try
            {
                // Hexadecimal: "0A" is 10 and passes, "F5" is 245 and is above EF, and blank or
                // non-hex text throws into the catch.
                val_int = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                if (val_int < 1 || val_int > 0xef)
                {
                    throw new Exception();
                }

            }
            catch
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF"), Dialog.Message.MessageButtons.OK);
                return tbAddress;
            }

            try
            {
                val_int = Convert.ToInt32(tbTime.Text.Trim());
                // Decimal milliseconds: "999" is too short, "20000" passes, "86400001" is over 24
                // hours; eight digits allow up to 99999999, so the upper check is still needed.
                if (val_int < 1000 || val_int > 86400000)
                {
                    throw new Exception();
                }

            }
            catch
            {
                // Message 1223 in the current language, or the English fallback.
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1223") != null ? LANGUAGES.GetTranslation("1223") : "Wrong 'TIMING' value.\r\nAccepted values 1000..86400000"), Dialog.Message.MessageButtons.OK);
                return tbTime;
            }

            VXMLObjectDescriptor ave = new VXMLObjectDescriptor("ave");
            ave.SetTagAttribute("ave", "pid", techData.PID);
            ave.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());

            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("ms_time", tbTime.Text.Trim());

            // Replaces Param as a whole; the time is stored trimmed, so ParseParameter reads back
            // exactly what was checked.
            techData.Param = ave.ToString() + wh.ToString();

            ave = null;
            wh = null;

            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                // The shutter has no functional blocks; the setter discards its value.
                return null;
            }
            set
            {
                // no device functional blocks
            }
        }	

        #region NOT USED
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
        #endregion NOT USED


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.tbTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // tbAddress
            //
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(130, 20);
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
            // tbTime
            //
            this.tbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbTime.Location = new System.Drawing.Point(130, 46);
            this.tbTime.MaxLength = 8;
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(53, 20);
            this.tbTime.TabIndex = 31;
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTime.WordWrap = false;
            //
            // lblTime
            //
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 49);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(91, 13);
            this.lblTime.TabIndex = 32;
            this.lblTime.Tag = "109";
            this.lblTime.Text = "Working time (ms)";
            //
            // AVE_shutter
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblTime);
            this.DoubleBuffered = true;
            this.Name = "AVE_shutter";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code	

    }
}
