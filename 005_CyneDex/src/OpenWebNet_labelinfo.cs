/*
 * Provides a settings panel that edits a two-state display: a text and a color for value 0 and for
 * value 1, plus an OpenWebNet who, bus interface, address and function choice. Assigning TechData
 * fills the controls from the stored Param string. TestValues then checks the selections and
 * writes them back into that same techData.Param as two XML fragments. The combo lists are filled
 * in the constructor with a fixed index layout, and both the parse and the write steps depend on
 * it. The static GetXmlUIDescription reads a stored Param without any control and builds the
 * runtime UI descriptor, with colors as 0xRRGGBB.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using vXML;
using System.Xml;
using System.Reflection;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class OpenWebNet_labelinfo : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Fallback texts that ParseParameter puts in the text boxes when the text0 or text1 tag is
        /// missing or empty.
        /// </summary>
        private const string DEFAULT_TEXT_VALUE_0 = "";
        private const string DEFAULT_TEXT_VALUE_1 = "";

        /// <summary>
        /// The Module internal name. Not language traductable!
        /// </summary>
        private const string UI_NAME = "labelinfo";

        /// <summary>
        /// Current tech data
        /// </summary>
        private IComponentTechData techData = null;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbColor0;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pbColor1;
        /// <summary>
        /// Both swatches share this one ColorDialog, which keeps its Color between calls, so it
        /// opens on the last color picked.
        /// </summary>
        private System.Windows.Forms.ColorDialog color;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on an explicit Dispose, not from the
            // finalizer path.
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColor = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.color = new System.Windows.Forms.ColorDialog();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.tbText0 = new System.Windows.Forms.TextBox();
            this.tbText1 = new System.Windows.Forms.TextBox();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(11, 190);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 51;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(11, 147);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 53;
            this.lblText.Tag = "84";
            this.lblText.Text = "Text";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(68, 121);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 54;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(212, 121);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 55;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // tbText0
            // 
            this.tbText0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbText0.Location = new System.Drawing.Point(42, 144);
            this.tbText0.MaxLength = 20;
            this.tbText0.Name = "tbText0";
            this.tbText0.Size = new System.Drawing.Size(134, 20);
            this.tbText0.TabIndex = 56;
            this.tbText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText0.WordWrap = false;
            // 
            // tbText1
            // 
            this.tbText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbText1.Location = new System.Drawing.Point(184, 144);
            this.tbText1.MaxLength = 20;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new System.Drawing.Size(134, 20);
            this.tbText1.TabIndex = 57;
            this.tbText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText1.WordWrap = false;
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(199, 174);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 52;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(58, 174);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 50;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(99, 86);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 87;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(11, 89);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 86;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(99, 59);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 85;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(11, 62);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 84;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(99, 32);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 83;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(11, 35);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 82;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(99, 5);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 81;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(11, 8);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 80;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // OpenWebNet_labelinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.tbText0);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor0);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_labelinfo";
            this.Size = new System.Drawing.Size(330, 249);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// Fills the combo lists in a fixed order, because stored values are saved and restored as
        /// list indexes.
        /// </summary>
        public OpenWebNet_labelinfo()
        {
            // Must run first, since the labels whose Tag holds a translation key are created here;
            // each label keeps its designer text when no translation exists.
            InitializeComponent();
            //set Tags for languages support
            if (LANGUAGES.GetTranslation((string)lblText.Tag) != null)
                lblText.Text = LANGUAGES.GetTranslation((string)lblText.Tag);
            if (LANGUAGES.GetTranslation((string)lblColor.Tag) != null)
                lblColor.Text = LANGUAGES.GetTranslation((string)lblColor.Tag);
            if (LANGUAGES.GetTranslation((string)lblWhen0.Tag) != null)
                lblWhen0.Text = LANGUAGES.GetTranslation((string)lblWhen0.Tag);
            if (LANGUAGES.GetTranslation((string)lblWhen1.Tag) != null)
                lblWhen1.Text = LANGUAGES.GetTranslation((string)lblWhen1.Tag);

            if (LANGUAGES.GetTranslation((string)lblWho.Tag) != null)
                lblWho.Text = LANGUAGES.GetTranslation((string)lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null)
                lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)lblFunction.Tag) != null)
                lblFunction.Text = LANGUAGES.GetTranslation((string)lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)lblInterface.Tag) != null)
                lblInterface.Text = LANGUAGES.GetTranslation((string)lblInterface.Tag);

            // Every list entry uses the translated word when one exists, otherwise the English
            // fallback.
            string word = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";

            cbWho.Items.Add(word);
            word = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            cbInterface.Items.Add(word);
            // Index 0 of cbInterface is the master entry, and entries 1 to 99 are "Interface n",
            // so the selected index equals the interface number written into the bus attribute.
            word = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            for (int i = 1; i < 100; i++)
                cbInterface.Items.Add(word + " " + i);

            word = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // 11 × 16 address pairs minus 0.0 gives 175 items, and item i.j lands at index
            // i*16+j-1. For example, 1.2 is at 17 and 10.15 is at 174.
            for (int i = 0; i < 11; i++)
                for (int j = 0; j < 16; j++)
                {
                    // Skipping 0.0 is what makes the index shift by one, which ParseParameter must
                    // mirror.
                    if (i == 0 && j == 0)
                        continue;
                    cbAddress.Items.Add(word + " " + i + "." + j);
                }

            word = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
            // Only one function entry exists, so fid 0 is the only valid index.
            cbFunction.Items.Add(word);
        }

        /// <summary>
        /// Return the xml UI descriptor
        /// </summary>
        /// <param name="iid">System UI internal identifier</param>
        /// <param name="pid">Page identifier UI belongs to</param>
        /// <param name="descr">UI description (name to be displayed)</param>
        /// <param name="tech">Component tech data</param>
        /// <returns>UI xml descriptor</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // A missing tech data gives no descriptor rather than an exception.
            if (tech == null)
                return null;

            //get handled parameters
            string[] args = new string[] { "iid", "pid", "sid", "color0", "color1", "text0", "text1" };
            VXMLObjectDescriptor xTech = new VXMLObjectDescriptor();
            // Defaults are pure red and pure green, kept unless a stored color converts cleanly.
            string color0 = "0xFF0000";
            string color1 = "0x00FF00";
            string text0 = null;
            string text1 = null;

            // If Param cannot be loaded, the colors stay at their defaults and both texts go out
            // as null.
            if (xTech.LoadDataFromString("root", tech.Param))
            {
                // Stored colors are decimal ARGB integers as TestValues writes them. Any value
                // that fails decimal conversion falls back to the default.
                try
                {
                    if (xTech.GetTagValue("color0") != null
                        && !"".Equals(xTech.GetTagValue("color0")))
                    {
                        // Drops alpha and formats RGB as hex. For example, -16776961 (opaque blue)
                        // becomes 0x0000FF.
                        Color colorTmp = Color.FromArgb(Convert.ToInt32(xTech.GetTagValue("color0")));
                        color0 = "0x" + colorTmp.R.ToString("X2")
                                  + colorTmp.G.ToString("X2")
                                  + colorTmp.B.ToString("X2");
                    }
                }
                catch { color0 = "0xFF0000"; }

                try
                {
                    if (xTech.GetTagValue("color1") != null
                        && !"".Equals(xTech.GetTagValue("color1")))
                    {
                        Color colorTmp = Color.FromArgb(Convert.ToInt32(xTech.GetTagValue("color1")));
                        color1 = "0x" + colorTmp.R.ToString("X2")
                                  + colorTmp.G.ToString("X2")
                                  + colorTmp.B.ToString("X2");
                    }
                }
                catch { color1 = "0x00FF00"; }

                // Missing text tags pass through as null values.
                text0 = xTech.GetTagValue("text0");
                text1 = xTech.GetTagValue("text1");
            }

            //get real values of handled parameters
            string[] values = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), color0, color1, text0, text1 };
            // The values array must stay in the same order as args, one value per name.
            xTech = null;
            color0 = null;
            color1 = null;
            text0 = null;
            text1 = null;

            //build descriptor
            VXMLObjectDescriptor xUI = new VXMLObjectDescriptor(UI_NAME, args, values);
            xUI.SetTagValue(UI_NAME, descr, true);

            //return xml description
            return xUI.GetXmlData();
        }

        /// <summary>
        /// Return current module event type name
        /// </summary>
        /// <returns>See for "UI_DATA" "EVE_TYPE"</returns>
        public static string GetEveType()
        {
            // Has to match the EveType that the TechData setter and OpenWebNet_TechData_labelinfo
            // assign.
            return "switch";
        }

        /// <summary>
        /// Compute next server id
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // The next server identifier is simply one above the given value.
            return val+1;
        }

        #region TechData setting parameters from GUI

        /// <summary>
        /// Parse and fill form data from parameter
        /// </summary>
        /// <param name="param">parameter</param>
        /// <returns>false in case of parse error</returns>
        private bool ParseParameter(string param)
        {
            // With no parameter the interface is left unselected, so TestValues rejects the data
            // until the user picks one. This is the only path that returns false.
            if (param == null)
            {
                cbWho.SelectedIndex = 0;
                cbAddress.SelectedIndex = 0;
                cbFunction.SelectedIndex = 0;
                cbInterface.SelectedIndex = -1;
                return (false);
            }

            VXMLObjectDescriptor xDesc = new VXMLObjectDescriptor();
            if (xDesc.LoadDataFromString("root", param) == true)
            {
                try
                {
                    // The first attempt reads colors as decimal ARGB integers, the format
                    // TestValues stores.
                    pbColor0.BackColor = xDesc.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xDesc.GetTagValue("color0"))) : Color.Red;
                    pbColor1.BackColor = xDesc.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xDesc.GetTagValue("color1"))) : Color.Green;
                }
                catch
                {
                    // Cover the case when the value is in hex format
                    try
                    {
                        // Retries both colors in base 16; Convert.ToInt32 with base 16 accepts an
                        // optional 0x prefix, so "0xFF0000" and "FF0000" both convert.
                        pbColor0.BackColor = xDesc.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xDesc.GetTagValue("color0"), 16)) : Color.Red;
                        pbColor1.BackColor = xDesc.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xDesc.GetTagValue("color1"), 16)) : Color.Green;
                    }
                    catch
                    {
                        // If neither format works, both swatches reset to red and green.
                        pbColor0.BackColor = Color.Red;
                        pbColor1.BackColor = Color.Green;
                    }
                }

                tbText0.Text = xDesc.GetTagValue("text0") != null && !"".Equals(xDesc.GetTagValue("text0"))
                                ? xDesc.GetTagValue("text0")
                                : DEFAULT_TEXT_VALUE_0;
                tbText1.Text = xDesc.GetTagValue("text1") != null && !"".Equals(xDesc.GetTagValue("text1"))
                                ? xDesc.GetTagValue("text1")
                                : DEFAULT_TEXT_VALUE_1;

                // OpenWebNet part
                if (xDesc.GetTagValue("openwn") != null)
                {
                    try
                    {
                        // The who attribute is one-based, so who 1 selects item 0.
                        String who = xDesc.GetNodeAttributes("openwn")["who"] == null ? "1" : xDesc.GetNodeAttributes("openwn")["who"].Value;
                        cbWho.SelectedIndex = Convert.ToInt32(who) - 1;

                        // An empty bus means the master entry. Otherwise the number after the last
                        // '#' is the index, so "#4#05" selects 5.
                        who = xDesc.GetNodeAttributes("val")["bus"] == null ? "" : xDesc.GetNodeAttributes("val")["bus"].Value;
                        if (who == "")
                            cbInterface.SelectedIndex = 0;
                        else
                        {
                            cbInterface.SelectedIndex = Convert.ToInt32(who.Substring(who.LastIndexOf("#") + 1));
                        }
                        // A two-character where holds one digit per part, otherwise two digits
                        // each. For example, "12" gives 1 and 2, and "1012" gives 10 and 12.
                        who = xDesc.GetNodeAttributes("val")["where"] == null ? "11" : xDesc.GetNodeAttributes("val")["where"].Value;
                        int inc = 0;
                        int dec = 0;
                        if (who != null && who.Length == 2)
                        {
                            inc = Convert.ToInt32(who[0] + "");
                            dec = Convert.ToInt32(who[1] + "");
                        }
                        else
                        {
                            inc = Convert.ToInt32(who[0] + "" + who[1]);
                            dec = Convert.ToInt32(who[2] + "" + who[3]);
                        }
                        // Equals inc*16+dec-1, the constructor's address layout. For example, "12"
                        // gives 15+2+0 = 17 (Address 1.2), and "1012" gives 150+12+9 = 171.
                        cbAddress.SelectedIndex = inc * 15 + dec + (inc - 1);

                        // The stored fid is used directly as the function list index.
                        who = xDesc.GetNodeAttributes("val")["fid"] == null ? "0" : xDesc.GetNodeAttributes("val")["fid"].Value;
                        cbFunction.SelectedIndex = Convert.ToInt32(who);

                    }
                    catch
                    {
                        // On any failure only the combos reset; colors and texts already set from
                        // Param stay.
                        cbWho.SelectedIndex = 0;
                        cbAddress.SelectedIndex = 0;
                        cbFunction.SelectedIndex = 0;
                        cbInterface.SelectedIndex = -1;
                    }
                }
                else //by default        
                {
                    cbWho.SelectedIndex = 0;
                    cbAddress.SelectedIndex = 0;
                    cbFunction.SelectedIndex = 0;
                    cbInterface.SelectedIndex = -1;
                }
            }
            else
            {
                cbWho.SelectedIndex = 0;
                cbAddress.SelectedIndex = 0;
                cbFunction.SelectedIndex = 0;
                cbInterface.SelectedIndex = -1;
            }
            // Returns true even when defaults replaced unreadable OpenWebNet data.
            return (true);
        }

        #endregion


        #region IItemControls Members

        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                // Stores the value before parsing, because ParseParameter reads Param back through
                // the getter.
                techData = value;
                ParseParameter(TechData.Param);

                // The event type is forced after parsing, whatever the incoming data held.
                techData.EveType = "switch";
            }
        }

        /// <summary>
        /// Checks who, interface, address, function and then the texts, showing a message and
        /// returning the first invalid control so the caller can focus it. Returning null means
        /// success, with techData.Param rewritten, so TechData must already be assigned.
        /// </summary>
        public Control TestValues()
        {
            if (cbWho.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return cbWho;
            }

            if (cbInterface.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return cbInterface;
            }

            if (cbAddress.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return cbAddress;
            }

            if (cbFunction.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return cbFunction;
            }

            if (tbText0.Text == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1175") != null ? LANGUAGES.GetTranslation("1175") : "You must specify a text for value 0!", Message.MessageButtons.OK);
                return tbText0;
            }

            if (tbText1.Text == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1176") != null ? LANGUAGES.GetTranslation("1176") : "You must specify a text for value 1!", Message.MessageButtons.OK);
                return tbText1;
            }

            // Build OpenWebNet XV frame part
            VXMLObjectDescriptor xDesc = new VXMLObjectDescriptor("openwn");
            // Inverse of the parse step: index 0 is written as who 1.
            xDesc.SetTagAttribute("openwn", "who", (cbWho.SelectedIndex + 1) + "");
            xDesc.AddTag("val", "");
            // The master entry gives an empty bus; otherwise the index is zero-padded to two
            // digits, so 5 gives "#4#05" and 42 gives "#4#42".
            xDesc.SetTagAttribute("val", "bus", cbInterface.SelectedIndex == 0 ? "" : ("#4#" + (cbInterface.SelectedIndex<10 ? "0"+cbInterface.SelectedIndex : cbInterface.SelectedIndex+"")));
            xDesc.SetTagAttribute("val", "fid", cbFunction.SelectedIndex + "");
            string pl = (string)cbAddress.SelectedItem;
            // Takes the numeric part from the item text. "Address 1.2" yields " 1.2", which splits
            // into " 1" and "2"; Int16 parsing accepts the leading space.
            string addr = pl.Substring(pl.IndexOf(" "));
            string[] parsed = addr.Split('.');
            try
            {
                int a = Convert.ToInt16(parsed[0]);
                int p = Convert.ToInt16(parsed[1]);
                // Any part above 9 pads both parts to two digits, so 10.3 gives "1003" and 1.12
                // gives "0112". Otherwise the parts are joined as "12". ParseParameter tells the
                // two forms apart by length.
                if (a > 9 || p > 9)
                {
                    xDesc.SetTagAttribute("val", "where", parsed[0].ToString().Trim().PadLeft(2, '0') + parsed[1].ToString().Trim().PadLeft(2, '0'));
                }
                else
                {
                    xDesc.SetTagAttribute("val", "where", (parsed[0]??"").Trim() + (parsed[1]??"").Trim());
                }
            }
            catch
            {
                // On a parse error Param is left unchanged.
                Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Message.MessageButtons.OK);
                return cbAddress;
            }            

            // Build module XML frame part
            VXMLObjectDescriptor wgDesc = new VXMLObjectDescriptor("wh");
            // Colors are saved as decimal ARGB integers, the first format ParseParameter and
            // GetXmlUIDescription try.
            wgDesc.AddTag("color0", pbColor0.BackColor.ToArgb() + "");
            wgDesc.AddTag("color1", pbColor1.BackColor.ToArgb() + "");
            wgDesc.AddTag("text0", tbText0.Text);
            wgDesc.AddTag("text1", tbText1.Text);

            // Param becomes the openwn fragment followed by the wh fragment. Both readers load
            // this combined string through LoadDataFromString with "root".
            techData.Param = xDesc.ToString() + wgDesc.ToString();

            xDesc = null;
            wgDesc = null;

            return null;
        }

        #endregion
        #region IDomoticComponent Members

        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                // This panel has no functional blocks, and assigned values are discarded.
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
                // No custom data is kept; the setter ignores its value.
                return null;
            }
            set
            {
            }
        }

        #endregion

        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.TextBox tbText0;
        private System.Windows.Forms.TextBox tbText1;

        /// <summary>
        /// Serves both swatches, and the sender decides which one changes. Cancelling the dialog
        /// leaves the color as it was.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (color.ShowDialog() == DialogResult.OK)
                ((PictureBox)sender).BackColor = color.Color;
        }

        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cbWho;
        private System.Windows.Forms.Label lblWho;

    }
}
