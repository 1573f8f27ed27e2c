/*
 * Editor panel holding a hexadecimal address plus a text and a colour for value 0 and another pair
 * for value 1. Assigning TechData parses Param into the controls. TestValues checks the address
 * and writes address, colours and texts back into Param as an ave element followed by a wh
 * element. The static GetXmlUIDescription reads the same Param and emits an XML node with colours
 * as 0xRRGGBB strings and the two texts. Double-clicking a colour box edits its colour through one
 * shared colour dialog.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public class AVE_labelinfo : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Shown in tbText0 when Param has no text0 value or an empty one.
        /// </summary>
        private const string DEFAULT_TEXT_VALUE_0 = "";
        /// <summary>
        /// Shown in tbText1 when Param has no text1 value or an empty one.
        /// </summary>
        private const string DEFAULT_TEXT_VALUE_1 = "";

        /// <summary>
        /// Set through TechData; ParseParameter may write its PID and TestValues rewrites its
        /// Param, so it must be assigned before TestValues runs.
        /// </summary>
        private IComponentTechData techData;

        /// <summary>
        /// Used both as the element name of the descriptor built in GetXmlUIDescription and as the
        /// tag that receives the description text.
        /// </summary>
        private const string UI_NAME = "labelinfo";

        public AVE_labelinfo()
        {
            InitializeComponent();
            // Each label's Tag holds a translation key; the text changes only when LANGUAGES
            // returns a translation, otherwise the designer text stays.
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblText.Tag) != null)
                lblText.Text = LANGUAGES.GetTranslation((string)lblText.Tag);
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
            // Without tech data no node is produced and callers get null.
            if (tech == null)
                return null;
            // Tag names pair by index with the seven values in vv; a new field needs an entry at
            // the same position in both arrays.
            string[] vs = { "iid", "pid", "sid", "color0", "color1", "text0", "text1" };
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            // Default colours kept when Param does not load, lacks a colour, holds an empty one or
            // holds one that fails to convert.
            string color0 = "0xFF0000";
            string color1 = "0x00FF00";
            // These stay null when Param does not load; once it loads, a missing or empty text
            // becomes an empty string instead.
            string text0 = null;
            string text1 = null;
            if (data.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    if (data.GetTagValue("color0") != null && !"".Equals(data.GetTagValue("color0")))
                    {
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0")));
                        // The stored value is a signed decimal ARGB integer; only R, G and B are
                        // kept, so -65536 (0xFFFF0000) becomes "0xFF0000".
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
                text0 = data.GetTagValue("text0") != null && !"".Equals(data.GetTagValue("text0")) ? data.GetTagValue("text0") : "";
                text1 = data.GetTagValue("text1") != null && !"".Equals(data.GetTagValue("text1")) ? data.GetTagValue("text1") : "";
            }
            // The server ID comes from tech.SID, not from Param.
            string[] vv = { Convert.ToString(iid), Convert.ToString(pid), Convert.ToString(tech.SID), color0, color1, text0, text1 };
            data = null;
            color0 = null; color1 = null;
            text0 = null; text1 = null;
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

        /// <summary>
        /// Fills address, colour and text controls from a Param string; returns false when Param is
        /// null or does not load, true otherwise.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // A null Param clears the address and both texts but leaves the colour boxes as they
            // are.
            if (param == null)
            {
                tbAddress.Text = "";
                tbText0.Text = "";
                tbText1.Text = "";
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
                // red and green. A missing tag gives that box its default directly.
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
                // A missing or empty text falls back to the default constant for that value.
                tbText0.Text = data.GetTagValue("text0") != null && !"".Equals(data.GetTagValue("text0")) ? data.GetTagValue("text0") : DEFAULT_TEXT_VALUE_0;
                tbText1.Text = data.GetTagValue("text1") != null && !"".Equals(data.GetTagValue("text1")) ? data.GetTagValue("text1") : DEFAULT_TEXT_VALUE_1;
            }
            else
            {
                // A Param that does not load resets every control, colours included, to its empty
                // or default state.
                tbAddress.Text = "";
                pbColor0.BackColor = System.Drawing.Color.Red;
                pbColor1.BackColor = System.Drawing.Color.Green;
                tbText0.Text = "";
                tbText1.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The setter stores the tech data before parsing, because ParseParameter may write
        /// techData.PID.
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
            // ToArgb gives a signed integer, so Color.Green is stored as -16744448, the decimal
            // form ParseParameter tries first.
            lparam.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
            lparam.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
            // Texts are stored as typed, without trimming; the designer caps each at 20
            // characters.
            lparam.AddTag("text0", tbText0.Text);
            lparam.AddTag("text1", tbText1.Text);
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
            this.color = new System.Windows.Forms.ColorDialog();
            this.tbText1 = new System.Windows.Forms.TextBox();
            this.tbText0 = new System.Windows.Forms.TextBox();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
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
            // tbText1
            // 
            this.tbText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbText1.Location = new System.Drawing.Point(211, 75);
            this.tbText1.MaxLength = 20;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new System.Drawing.Size(84, 20);
            this.tbText1.TabIndex = 73;
            this.tbText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText1.WordWrap = false;
            // 
            // tbText0
            // 
            this.tbText0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbText0.Location = new System.Drawing.Point(113, 75);
            this.tbText0.MaxLength = 20;
            this.tbText0.Name = "tbText0";
            this.tbText0.Size = new System.Drawing.Size(84, 20);
            this.tbText0.TabIndex = 72;
            this.tbText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText0.WordWrap = false;
            // 
            // lblWhen1
            // 
            this.lblWhen1.Location = new System.Drawing.Point(211, 43);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 31);
            this.lblWhen1.TabIndex = 71;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            this.lblWhen1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblWhen0
            // 
            this.lblWhen0.Location = new System.Drawing.Point(113, 43);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 31);
            this.lblWhen0.TabIndex = 70;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            this.lblWhen0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 78);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 69;
            this.lblText.Tag = "84";
            this.lblText.Text = "Text";
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(211, 101);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(84, 50);
            this.pbColor1.TabIndex = 68;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 121);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 67;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(113, 101);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(84, 50);
            this.pbColor0.TabIndex = 66;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // AVE_labelinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.tbText0);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor0);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "AVE_labelinfo";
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

        /// <summary>
        /// One dialog serves both colour boxes through pbColor_DoubleClick.
        /// </summary>
        private System.Windows.Forms.ColorDialog color;
        /// <summary>
        /// Filled by ParseParameter from text1 and saved by TestValues under the same tag.
        /// </summary>
        private System.Windows.Forms.TextBox tbText1;
        /// <summary>
        /// Filled by ParseParameter from text0 and saved by TestValues under the same tag.
        /// </summary>
        private System.Windows.Forms.TextBox tbText0;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pbColor1;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pbColor0;
        #endregion
    }
}
