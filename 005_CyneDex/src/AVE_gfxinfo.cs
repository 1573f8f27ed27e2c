/*
 * Editor panel holding a hexadecimal address and two colours, one for value 0 and one for value 1.
 * Assigning TechData parses its Param string into the address box and the two colour boxes.
 * TestValues checks the address and writes the edited values back into Param as an ave element
 * followed by a wh element. Param stores colours as signed decimal ARGB integers, while the static
 * GetXmlUIDescription turns the same Param into an XML node whose colours are 0xRRGGBB strings
 * without alpha.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public class AVE_gfxinfo : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Set through TechData; ParseParameter and TestValues read and write its PID and Param, so
        /// it must be assigned before TestValues runs.
        /// </summary>
        private IComponentTechData techData;

        /// <summary>
        /// Used both as the element name of the descriptor built in GetXmlUIDescription and as the
        /// tag that receives the description text.
        /// </summary>
        private const string UI_NAME = "gfxinfo";

        public AVE_gfxinfo()
        {
            InitializeComponent();
            // Each label's Tag holds a translation key; the label text is replaced only when
            // LANGUAGES returns a translation, otherwise the designer text stays.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblColor.Tag) != null)
                lblColor.Text = LANGUAGES.GetTranslation((string)lblColor.Tag);
            if (LANGUAGES.GetTranslation((string)lblWhen0.Tag) != null)
                lblWhen0.Text = LANGUAGES.GetTranslation((string)lblWhen0.Tag);
            if (LANGUAGES.GetTranslation((string)lblWhen1.Tag) != null)
                lblWhen1.Text = LANGUAGES.GetTranslation((string)lblWhen1.Tag);
        }

        #region IJalrovexComponent
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;
            // Tag names pair by index with the values in vv, so a new field needs an entry at the
            // same position in both arrays.
            string[] vs = { "iid", "pid", "sid", "color0", "color1" };
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            // Defaults kept when Param does not load, lacks a colour, holds an empty one or holds
            // one that fails to convert.
            string color0 = "0xFF0000";
            string color1 = "0x00FF00";
            if (data.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    if (data.GetTagValue("color0") != null && !"".Equals(data.GetTagValue("color0")))
                    {
                        // The stored value is a signed decimal ARGB integer as TestValues writes
                        // it; only R, G and B are kept, so -16744448 (0xFF008000) becomes
                        // "0x008000".
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0")));
                        color0 = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
                    }
                }
                catch
                {
                    color0 = "0xFF0000";
                }
                // Each colour has its own try, so a bad color0 does not stop color1 from being
                // read.
                try
                {
                    if (data.GetTagValue("color1") != null && !"".Equals(data.GetTagValue("color1")))
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1")));
                        color1 = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
                    }
                }
                catch
                {
                    color1 = "0x00FF00";
                }
            }
            // The server ID comes from tech.SID, not from Param.
            string[] vv = { Convert.ToString(iid), Convert.ToString(pid), Convert.ToString(tech.SID), color0, color1 };
            data = null;
            color0 = null; color1 = null;
            // Builds the UI_NAME element from the vs/vv pairs, then sets descr as its tag value
            // before returning the XML node.
            VXMLObjectDescriptor glob = new VXMLObjectDescriptor(UI_NAME, vs, vv);
            glob.SetTagValue(UI_NAME, descr, true);
            return glob.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            // Returns val plus one, so 5 yields 6; the caller's variable is untouched because val
            // is passed by value.
            return ++val;
        }

        private bool ParseParameter(string param)
        {
            // A null Param clears only the address; the colour boxes keep what they show.
            if (param == null)
            {
                tbAddress.Text = "";
                return false;
            }
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("ave") != null)
                {
                    // A missing adr attribute leaves the box empty, which TestValues later
                    // rejects.
                    tbAddress.Text = data.GetNodeAttributes("ave")["adr"] != null ? data.GetNodeAttributes("ave")["adr"].Value : "";
                    // Like adr, a missing pid attribute is tolerated: techData.PID then keeps its
                    // current value.
                    if (data.GetNodeAttributes("ave")["pid"] != null)
                        techData.PID = data.GetNodeAttributes("ave")["pid"].Value;
                }
                else
                {
                    tbAddress.Text = "";
                }
                // Colours are first read as the decimal ARGB integers TestValues writes; if either
                // fails, both are read again as hexadecimal, and if that fails too both reset to
                // red and green.
                try
                {
                    pbColor0.BackColor = data.GetTagValue("color0") != null ? System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0"))) : System.Drawing.Color.Red;
                    pbColor1.BackColor = data.GetTagValue("color1") != null ? System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1"))) : System.Drawing.Color.Green;
                }
                catch
                {
                    try
                    {
                        pbColor0.BackColor = data.GetTagValue("color0") != null ? System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0"), 16)) : System.Drawing.Color.Red;
                        pbColor1.BackColor = data.GetTagValue("color1") != null ? System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1"), 16)) : System.Drawing.Color.Green;
                    }
                    catch
                    {
                        pbColor0.BackColor = System.Drawing.Color.Red;
                        pbColor1.BackColor = System.Drawing.Color.Green;
                    }
                }
            }
            else
            {
                // When Param does not load, only the address is cleared; the colour boxes keep
                // their current colours.
                tbAddress.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The setter stores the tech data before parsing, which matters because ParseParameter may
        /// write techData.PID.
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
                this.ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Returns the control the user must correct, or null after writing the edited values into
        /// techData.Param.
        /// </summary>
        public Control TestValues()
        {
            int address;
            try
            {
                // The address is read as hex and must lie in 0x01..0xEF: "1A" (26) passes, "F0"
                // (240) fails, and empty or non-hex text throws; all failures land in the same
                // catch.
                address = Convert.ToInt32(tbAddress.Text.Trim(), 16);
                if (address < 0x01 || address > 0xEF)
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1252") != null ? LANGUAGES.GetTranslation("1252") : "Wrong address.\r\nAccepted values 1..EF", Dialog.Message.MessageButtons.OK);
                return tbAddress;
            }
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("ave");
            // PID is carried over from the tech data; only adr comes from the form.
            param.SetTagAttribute("ave", "pid", techData.PID);
            param.SetTagAttribute("ave", "adr", tbAddress.Text.Trim());
            VXMLObjectDescriptor lparam = new VXMLObjectDescriptor("wh");
            // ToArgb gives a signed integer, so Color.Red is stored as -65536, the decimal form
            // ParseParameter tries first.
            lparam.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
            lparam.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
            // Param becomes the ave element directly followed by the wh element, the string
            // ParseParameter later loads under the name root.
            techData.Param = param.ToString() + lparam.ToString();
            param = null;
            lparam = null;
            return null;
        }

        /// <summary>
        /// No functional blocks: reads return null and the setter discards its value.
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
        /// No custom data is kept: reads return null and writes are dropped.
        /// </summary>
        public Object CustomData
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

        /// <summary>
        /// Shared by both colour boxes; sender decides which box gets the chosen colour, and a
        /// cancelled dialog leaves it unchanged.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (color.ShowDialog() == DialogResult.OK)
            {
                ((PictureBox)sender).BackColor = color.Color;
            }
        }

        #region Generated by Visual Studio
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.color = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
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
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(213, 53);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 76;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(69, 53);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 75;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 92);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 74;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(200, 77);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 73;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(59, 77);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 72;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // AVE_gfxinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.pbColor0);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "AVE_gfxinfo";
            this.Size = new System.Drawing.Size(330, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The designer caps it at two characters, enough for the whole 01..EF range.
        /// </summary>
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pbColor1;
        private System.Windows.Forms.PictureBox pbColor0;
        /// <summary>
        /// One dialog serves both colour boxes.
        /// </summary>
        private System.Windows.Forms.ColorDialog color;
        #endregion
    }
}
