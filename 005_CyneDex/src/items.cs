/*
 * Two WinForms property panels and their tech-data classes. Each panel edits a mode, chosen from a
 * bound list, and an address between 0 and 249, and the gfxinfo panel also edits two colours.
 * Setting CustomData binds the mode combo to the list stored under the panel's UI_NAME key.
 * Setting TechData loads its Param XML into the controls, and TestValues checks the controls and
 * writes Param back. Selecting a mode by fid needs the FID ValueMember that CustomData sets, so
 * CustomData is expected to be set before TechData.
 */
#region Using directives

using System;
using vXML;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using Message = CyneDex.Dialog.Message;

#endregion

namespace CyneDex
{
    /// <summary>
    /// Panel for a two-state item: a mode, an address, and one colour for value 0 and one for value
    /// 1. Each colour is a swatch that is double-clicked to change it.
    /// </summary>
    public class Evlanor_gfxinfo : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Key of this panel's list in the CustomData hashtable, and the element name used by
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "gfxinfo";

        /// <summary>
        /// Stays null until TechData is set. TestValues writes Param into this object, so TechData
        /// must be set before TestValues is called.
        /// </summary>
        private IComponentTechData techData = null;
        /// <summary>
        /// Hashtable taken from CustomData. Its entry under UI_NAME is the mode list, whose items
        /// expose Description and FID.
        /// </summary>
        private Hashtable fids;

        private IContainer components;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.PictureBox pbColor1;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox pbColor0;
        private System.Windows.Forms.ColorDialog color;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;

        /// <summary>
        /// Each label's Tag holds a translation key. The label text is replaced only when a
        /// translation exists, so the designer text stays as the fallback.
        /// </summary>
        public Evlanor_gfxinfo()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string) lblMode.Tag) != null) lblMode.Text = LANGUAGES.GetTranslation((string) lblMode.Tag);
            if (LANGUAGES.GetTranslation((string) lblAddress.Tag) != null) lblAddress.Text = LANGUAGES.GetTranslation((string) lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string) lblColor.Tag) != null) lblColor.Text = LANGUAGES.GetTranslation((string) lblColor.Tag);
            if (LANGUAGES.GetTranslation((string) lblWhen0.Tag) != null) lblWhen0.Text = LANGUAGES.GetTranslation((string) lblWhen0.Tag);
            if (LANGUAGES.GetTranslation((string) lblWhen1.Tag) != null) lblWhen1.Text = LANGUAGES.GetTranslation((string) lblWhen1.Tag);
        }

        /// <summary>
        /// Returns null when there is no tech data. Otherwise it builds a gfxinfo element with iid,
        /// pid, sid and both colours as hex RGB strings, and writes descr to that tag.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            string[] names = { "iid", "pid", "sid", "color0", "color1" };
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
            // These defaults are kept when Param does not load, when a colour tag is missing or
            // empty, or when its value does not parse.
            String color0 = "0xFF0000";
            String color1 = "0x00FF00";

            if (xml.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    if (xml.GetTagValue("color0") != null && !"".Equals(xml.GetTagValue("color0")))
                    {
                        // Reads the decimal ARGB form that TestValues writes and drops the alpha
                        // byte. For example, -65536 is 0xFFFF0000, which gives R=255, G=0, B=0 and
                        // the string "0xFF0000". A hex value such as "FF0000" makes Convert throw,
                        // and the catch restores red.
                        Color myColor = Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0")));
                        color0 = "0x" + myColor.R.ToString("X2") + myColor.G.ToString("X2") + myColor.B.ToString("X2");
                    }
                }
                catch
                {
                    color0 = "0xFF0000";
                }

                try
                {
                    if (xml.GetTagValue("color1") != null && !"".Equals(xml.GetTagValue("color1")))
                    {
                        Color myColor = Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1")));
                        color1 = "0x" + myColor.R.ToString("X2") + myColor.G.ToString("X2") + myColor.B.ToString("X2");
                    }
                }
                catch
                {
                    color1 = "0x00FF00";
                }
            }
            string[] values = {iid.ToString(), pid.ToString(), tech.SID.ToString(), color0, color1 };

            xml = null;
            color0 = null;
            color1 = null;

            // The variable is reused for the output element, and the values array keeps the colour
            // strings built above.
            xml = new VXMLObjectDescriptor(UI_NAME, names, values);
            xml.SetTagValue(UI_NAME, descr, true);
            return xml.GetXmlData();
        }

        /// <summary>
        /// Returns the value after val. Each panel of this kind uses one server id.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Returns false only when param is null, after setting the defaults: no mode, an empty
        /// address, red and green. If the XML does not load, it sets the same defaults and still
        /// returns true.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                cbMode.SelectedIndex = -1;
                tbAddress.Text = "";
                pbColor0.BackColor = Color.Red;
                pbColor1.BackColor = Color.Green;
                return false;
            }

            VXMLObjectDescriptor paramNode = new VXMLObjectDescriptor();

            if (paramNode.LoadDataFromString("root", param))
            {
                try
                {
                    // First tries decimal ARGB, the form TestValues writes. A missing tag gives
                    // the default colour. Both lines share one try, so if color1 fails, the catch
                    // parses both colours again.
                    pbColor0.BackColor=paramNode.GetTagValue("color0")!=null?Color.FromArgb(Convert.ToInt32(paramNode.GetTagValue("color0"))):Color.Red;
                    pbColor1.BackColor=paramNode.GetTagValue("color1")!=null?Color.FromArgb(Convert.ToInt32(paramNode.GetTagValue("color1"))):Color.Green;
                }
                catch
                {
                    try {
                        // Falls back to base-16 text, which may have a 0x prefix. For example,
                        // "0xFF0000" gives 16711680, and FromArgb makes that A=0, R=255, G=0, B=0.
                        pbColor0.BackColor = paramNode.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(paramNode.GetTagValue("color0"), 16)) : Color.Red;
                        pbColor1.BackColor = paramNode.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(paramNode.GetTagValue("color1"), 16)) : Color.Green;
                    }
                    catch {
                        // When neither form parses, both swatches return to their defaults, even
                        // if one of them was valid.
                        pbColor0.BackColor = Color.Red;
                        pbColor1.BackColor = Color.Green;
                    }
                    
               }

                // Colours are read before this check, so they are restored even when the evlanor
                // part is absent.
                if (paramNode.GetTagValue("evlanor") != null)       
                {
                    // Only the first obj node that is returned is read.
                    XmlNodeList objNodes = paramNode.GetXmlNodes("obj");

                    if (objNodes != null && objNodes.Count > 0)
                    {
                        VXMLObjectDescriptor objParams = new VXMLObjectDescriptor();
                        
                        if (objParams.LoadDataFromXML(objNodes[0]))
                        {
                            try
                            {
                                // Selects the list item whose FID equals the fid attribute. If fid
                                // is not numeric, or the combo has no ValueMember yet, the call
                                // throws and the catch clears the selection.
                                if (objParams.GetNodeAttributes("obj")["fid"] != null) cbMode.SelectedValue = Convert.ToInt32(objParams.GetNodeAttributes("obj")["fid"].Value);
                                else cbMode.SelectedIndex = -1;                             
                            }
                            catch
                            {
                                cbMode.SelectedIndex = -1;
                            }

                            // The address is copied as text without checking. TestValues checks
                            // its range later.
                            if (objParams.GetNodeAttributes("obj")["adr"] != null) tbAddress.Text = objParams.GetNodeAttributes("obj")["adr"].Value;
                            else tbAddress.Text = "";                          
                        }
                        else
                        {   
                            tbAddress.Text = "";
                            cbMode.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        tbAddress.Text = "";
                        cbMode.SelectedIndex = -1;
                    }
                }
                else
                {
                    tbAddress.Text = "";                
                    cbMode.SelectedIndex = -1;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbMode.SelectedIndex = -1;
                pbColor0.BackColor = Color.Red;
                pbColor1.BackColor = Color.Green;
            }

            return true;
        }

        /// <summary>
        /// The getter returns the same object that TestValues changes. The setter parses Param into
        /// the controls at once, so a null value throws when Param is read.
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
        /// Returns the control to focus when the first check fails, or null after Param has been
        /// written. The mode is checked before the address, so only one message is shown.
        /// </summary>
        public Control TestValues()
        {
            if (cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226")!=null?LANGUAGES.GetTranslation("1226"):"An element must be selected!", Message.MessageButtons.OK);

                return cbMode;
            }

            int iValue;


            try
            {
                // Commas are turned into dots, so a decimal input such as "1,5" becomes "1.5" and
                // fails the integer parse. Input like " 12 " is accepted after Trim.
                iValue = Convert.ToInt32(tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);

                // An out-of-range value is thrown into the same catch, so parse errors and range
                // errors get one message. For example, 250 is rejected and 249 is accepted.
                if ((iValue < 0) || (iValue > 249)) throw new Exception();
            }
            catch
            {
                String msg = LANGUAGES.GetTranslation("1051");
                if (msg == null) msg = "Invalid data value!\r\nAccepted values:\r\n%s";
                // The accepted range is passed as the third argument, next to the %s placeholder
                // in the fallback text.
                Message.Show(msg, Message.MessageButtons.OK, "0..249");
                msg = null;
                return tbAddress;
            }
        
            VXMLObjectDescriptor objDescriptor;
            VXMLObjectDescriptor apperance;

            // The evlanor element always gets pid "0".
            objDescriptor = new VXMLObjectDescriptor("evlanor", "pid", "0");

            // adr is the text box text as typed, not the parsed number. fid is the selected FID
            // turned into a string.
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { tbAddress.Text, cbMode.SelectedValue+"" });
            objDescriptor.AddNode(obj.GetXmlData());
            
            apperance = new VXMLObjectDescriptor("wh");
            // Colours are stored as decimal ARGB, with alpha, in a wh element. GetXmlUIDescription
            // later turns these into hex RGB.
            apperance.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
            apperance.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
            
            // Param becomes the evlanor element holding one obj, followed by a wh element with
            // color0 and color1 as decimal ARGB. This is the form ParseParameter tries first.
            techData.Param = objDescriptor.ToString() + apperance.ToString();

            objDescriptor = null;
            obj = null;
            apperance = null;

            return null;
        }

        /// <summary>
        /// This panel has no functional blocks. The getter returns null and the setter ignores its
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

        /// <summary>
        /// The value is cast to Hashtable, so any other type throws. If the UI_NAME key is missing,
        /// the combo stays unbound and no mode can be selected.
        /// </summary>
        public object CustomData
        {
            get
            {
                return fids;
            }
            set
            {
                fids = (Hashtable)value;
                if (fids.ContainsKey(UI_NAME))
                {
                    // DisplayMember and ValueMember are set after DataSource, and from then on
                    // SelectedValue works with FID values.
                    cbMode.DataSource = fids[UI_NAME];
                    cbMode.DisplayMember = "Description";
                    cbMode.ValueMember = "FID";
                }
            }
        }

        /// <summary>
        /// Both swatches use this handler, and sender identifies which swatch to recolour. Cancel
        /// leaves the colour as it was. The one dialog keeps its last colour between uses.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (color.ShowDialog() == DialogResult.OK)
            {       
                ((PictureBox)sender).BackColor = color.Color;
            }  
        }   

        /// <summary>
        /// Disposes the designer container when it exists, then the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Layout from the designer. The label Tags are the translation keys used by the
        /// constructor, the swatches start red and green, and the three-character limit on
        /// tbAddress fits the 0..249 range.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.color = new System.Windows.Forms.ColorDialog();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWhen1
            // 
            this.lblWhen1.Location = new System.Drawing.Point(224, 74);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(74, 26);
            this.lblWhen1.TabIndex = 91;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            this.lblWhen1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblWhen0
            // 
            this.lblWhen0.Location = new System.Drawing.Point(109, 74);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(74, 26);
            this.lblWhen0.TabIndex = 90;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            this.lblWhen0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(224, 103);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(80, 50);
            this.pbColor1.TabIndex = 88;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(22, 120);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 87;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(109, 103);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(79, 50);
            this.pbColor0.TabIndex = 86;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 95;
            this.lblMode.Tag = "174";
            this.lblMode.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.DropDownWidth = 300;
            this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(109, 20);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(195, 21);
            this.cbMode.TabIndex = 92;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 93;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 94;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_gfxinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor0);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_gfxinfo";
            this.Size = new System.Drawing.Size(330, 280);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

    /// <summary>
    /// Tech data for the gfxinfo panel. Both constructors call the base constructor first and then
    /// set EveType to "switch".
    /// </summary>
    public class Evlanor_TechData_gfxinfo : Evlanor_TechData
    {
        public Evlanor_TechData_gfxinfo(VXMLObjectDescriptor data) : base(data)
        {
            EveType = "switch";
            
        }

        public Evlanor_TechData_gfxinfo(String tn, String t, int tID, int sID) : base(tn,t,tID,sID)
        {
            EveType = "switch";
        }
    }

    /// <summary>
    /// Same panel as Evlanor_gfxinfo without colours. It holds mode and address only, and Param is
    /// the evlanor element alone.
    /// </summary>
    public class Evlanor_info : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Key of this panel's list in CustomData, and the element name for GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "info";

        /// <summary>
        /// Stays null until TechData is set, and TestValues needs it to be set.
        /// </summary>
        private IComponentTechData techData = null;
        private Hashtable fids;

        private IContainer components;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;

        /// <summary>
        /// Replaces a label's text only when a translation for its Tag key exists.
        /// </summary>
        public Evlanor_info()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string) lblMode.Tag) != null) lblMode.Text = LANGUAGES.GetTranslation((string) lblMode.Tag);
            if (LANGUAGES.GetTranslation((string) lblAddress.Tag) != null) lblAddress.Text = LANGUAGES.GetTranslation((string) lblAddress.Tag);
        }

        /// <summary>
        /// Returns null when there is no tech data. Otherwise it builds an info element with iid,
        /// pid and sid only, and does not read Param.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            string[] names = { "iid", "pid", "sid" };
            string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            VXMLObjectDescriptor xml = new VXMLObjectDescriptor(UI_NAME, names, values);
            xml.SetTagValue(UI_NAME, descr, true);
            return xml.GetXmlData();
        }

        /// <summary>
        /// Returns the value after val, the same step that the gfxinfo panel uses.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Works like the gfxinfo parser without colours. It returns false only for a null param,
        /// and every failed step leaves no mode and an empty address.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                cbMode.SelectedIndex = -1;
                tbAddress.Text = "";
                return false;
            }

            VXMLObjectDescriptor paramNode = new VXMLObjectDescriptor();

            if (paramNode.LoadDataFromString("root", param))
            {
                if (paramNode.GetTagValue("evlanor") != null)       
                {
                    XmlNodeList objNodes = paramNode.GetXmlNodes("obj");

                    if (objNodes != null && objNodes.Count > 0)
                    {
                        VXMLObjectDescriptor objParams = new VXMLObjectDescriptor();
                        
                        if (objParams.LoadDataFromXML(objNodes[0]))
                        {
                            try
                            {
                                // A fid that is not numeric or not matched makes the call throw,
                                // and the catch clears the selection.
                                if (objParams.GetNodeAttributes("obj")["fid"] != null) cbMode.SelectedValue = Convert.ToInt32(objParams.GetNodeAttributes("obj")["fid"].Value);
                                else cbMode.SelectedIndex = -1;                             
                            }
                            catch
                            {
                                cbMode.SelectedIndex = -1;
                            }

                            if (objParams.GetNodeAttributes("obj")["adr"] != null) tbAddress.Text = objParams.GetNodeAttributes("obj")["adr"].Value;
                            else tbAddress.Text = "";                          
                        }
                        else
                        {   
                            tbAddress.Text = "";
                            cbMode.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        tbAddress.Text = "";
                        cbMode.SelectedIndex = -1;
                    }
                }
                else
                {
                    tbAddress.Text = "";                
                    cbMode.SelectedIndex = -1;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbMode.SelectedIndex = -1;
            }

            return true;
        }

        /// <summary>
        /// The setter loads Param into the controls at once, so value must not be null.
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
        /// Uses the same checks and messages as the gfxinfo panel: a mode must be selected, then
        /// the address must be an integer from 0 to 249.
        /// </summary>
        public Control TestValues()
        {
            if (cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226")!=null?LANGUAGES.GetTranslation("1226"):"An element must be selected!", Message.MessageButtons.OK);

                return cbMode;
            }

            int iValue;


            try
            {
                iValue = Convert.ToInt32(tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);

                if ((iValue < 0) || (iValue > 249)) throw new Exception();
            }
            catch
            {
                String msg = LANGUAGES.GetTranslation("1051");
                if (msg == null) msg = "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "0..249");
                msg = null;
                return tbAddress;
            }
        
            VXMLObjectDescriptor objDescriptor;
          
            objDescriptor = new VXMLObjectDescriptor("evlanor", "pid", "0");

            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { tbAddress.Text, cbMode.SelectedValue+"" });
            objDescriptor.AddNode(obj.GetXmlData());
            
            // Param is only the evlanor element. If the gfxinfo panel later loads it, the colour
            // tags are missing and the default red and green are used.
            techData.Param = objDescriptor.ToString();

            objDescriptor = null;
            obj = null;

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

        /// <summary>
        /// Binds the combo to the entry stored under "info". The value must be a Hashtable.
        /// </summary>
        public object CustomData
        {
            get
            {
                return fids;
            }
            set
            {
                fids = (Hashtable)value;
                if (fids.ContainsKey(UI_NAME))
                {
                    cbMode.DataSource = fids[UI_NAME];
                    cbMode.DisplayMember = "Description";
                    cbMode.ValueMember = "FID";
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Layout from the designer. The Tags on lblMode and lblAddress are the translation keys
        /// that the constructor looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 23;
            this.lblMode.Tag = "174";
            this.lblMode.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.DropDownWidth = 300;
            this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(109, 20);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(195, 21);
            this.cbMode.TabIndex = 1;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 2;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 19;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_info";
            this.Size = new System.Drawing.Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    
    /// <summary>
    /// Tech data for the info panel. Unlike the gfxinfo class, it leaves EveType to the base class.
    /// </summary>
    public class Evlanor_TechData_info : Evlanor_TechData
    {  
        public Evlanor_TechData_info(VXMLObjectDescriptor data) : base(data)
        {
                   
        }

        public Evlanor_TechData_info(String tn, String t, int tID, int sID) : base(tn,t,tID,sID)
        {
            
        }
    }

}
