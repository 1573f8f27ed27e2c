/*
 * Editor control for a device with a hexadecimal address and a reversed flag. Assigning TechData
 * parses its Param XML into the address box and the checkbox, and may copy the stored pid into
 * TechData.PID. TestValues checks that the address lies in 1..EF and then writes a fresh Param: an
 * ave element with pid and adr, followed by a wh element holding rev. The static
 * GetXmlUIDescription builds the UI node from the ids, the description and the rev read back from
 * Param.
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
    public class AVE_power : UserControl, IJalrovexComponent
    {
        private const string UI_NAME = "power";
        /// <summary>
        /// Set only through TechData; TestValues reads and writes it, so TechData must be assigned
        /// before TestValues is called.
        /// </summary>
        private IComponentTechData techData;

        private System.ComponentModel.IContainer components;
        private TextBox tbAddress;
        private CheckBox cbReversed;
        private Label lblAddress;

        /// <summary>
        /// Each control's Tag is its translation key; when no translation is found the designer
        /// text stays.
        /// </summary>
        public AVE_power()
        {
            InitializeComponent();

            //set texts in the current language:
            if (LANGUAGES.GetTranslation(lblAddress.Tag as string) != null)
            {
                lblAddress.Text = LANGUAGES.GetTranslation(lblAddress.Tag as string);
            }
            if (LANGUAGES.GetTranslation(cbReversed.Tag as string) != null)
            {
                cbReversed.Text = LANGUAGES.GetTranslation(cbReversed.Tag as string);
            }
        }

        /// <summary>
        /// Returns null for a null tech; otherwise a power element with iid, pid, sid and rev
        /// attributes and descr as its value. uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            //a.k.a. data revision
            string[] limited_keys = new string[] { "iid", "pid", "sid", "rev" };
            string rev_val;

            VXMLObjectDescriptor data_tag = new VXMLObjectDescriptor();
            // rev starts as "0" so an unparsable Param leaves it there; a missing rev tag gives
            // null, which is turned back into "0" when the values are built.
            rev_val = "0";
            if (data_tag.LoadDataFromString("root", tech.Param))
            {
                rev_val = data_tag.GetTagValue("rev");
            }
            data_tag = null;
            string[] limited_vals = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), rev_val != null ? rev_val : "0" };


            VXMLObjectDescriptor tag = new VXMLObjectDescriptor(UI_NAME, limited_keys, limited_vals);
            tag.SetTagValue(UI_NAME, descr, true);

            return tag.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Returns false only for null input; unparsable XML or a missing ave tag also clear the
        /// controls but return true. The TechData setter ignores the result.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbAddress.Text = "";
                cbReversed.Checked = false;
                return false;
            }
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("ave") != null)
                {//this is an object not another item (digital montage interpreted as 'item')
                    tbAddress.Text = data.GetNodeAttributes("ave")["adr"] != null ? data.GetNodeAttributes("ave")["adr"].Value.ToString() : "";
                    string val = data.GetTagValue("rev");
                    // Only the exact string "1" checks the box; "0", any other text or a missing
                    // rev leave it unchecked.
                    cbReversed.Checked = val != null && "1".Equals(val);
                    val = null;
                    //get the PID, if missing:
                    if (data.GetNodeAttributes("ave")["pid"] != null)
                    {
                        // PID is overwritten only when the stored ave element carries a pid
                        // attribute.
                        techData.PID = data.GetNodeAttributes("ave")["pid"].Value;
                    }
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
                // value must not be null, since its Param is read at once to refresh the controls.
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Returns the control to focus when input is rejected, or null after the new Param has
        /// been written.
        /// </summary>
        public Control TestValues()
        {
            int val_int;
            try
            {
                // Read as hexadecimal: "1A" is 26 and passes, "F0" is 240 and fails the EF limit,
                // and empty or non-hex text makes Convert throw; both failures end in the catch.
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

            VXMLObjectDescriptor ave = new VXMLObjectDescriptor("ave");
            ave.SetTagAttribute("ave", "pid", techData.PID);
            ave.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());

            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // Param is replaced as a whole, so anything the old Param held besides these two
            // elements is dropped.
            techData.Param = ave.ToString() + wh.ToString();

            ave = null;
            wh = null;

            return null;
        }

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                // No functional blocks: the getter always gives null and the setter discards its
                // value.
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
            this.cbReversed = new System.Windows.Forms.CheckBox();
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
            // cbReversed
            //
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(15, 46);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 15;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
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
            // AVE_power
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "AVE_switch";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code	

    }
}
