/*
 * Settings panel for a shutter point: it shows who, interface, address, function and working-time
 * fields, fills them from the tech data's Param when TechData is set, and writes them back to
 * Param only after TestValues accepts every field. Param holds an openwn element, with who on it
 * and bus, fid and where on a val child, followed by a wh element with ms_time. Combo box indexes
 * map straight onto those attribute values, so the item lists built in the constructor and the
 * arithmetic in ParseParameter and TestValues must stay in step.
 */
using vXML;
using vCommonTools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyneDex
{
    public class OpenWebNet_shutter : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        // OpenWebNet UI V10
        private const string UI_NAME = "shutter";

        /// <summary>
        /// Working time in milliseconds used whenever Param gives none; it lies inside the
        /// 1000..86400000 range TestValues accepts.
        /// </summary>
        private const string DEFAULT_TIME = "20000";

        private IComponentTechData techData;

        private System.ComponentModel.IContainer components; // required designer variable

        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cbWho;
        private System.Windows.Forms.Label lblWho;
        private System.Windows.Forms.TextBox
            tbTime;
        private System.Windows.Forms.Label lblTime;

        /// <summary>
        /// Each label's Tag is a translation key, and the designer text stays when no translation
        /// exists. The combo lists are then filled in a fixed order whose indexes the parse and
        /// save code relies on.
        /// </summary>
        public OpenWebNet_shutter()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)this.lblWho.Tag) != null) this.lblWho.Text = LANGUAGES.GetTranslation((string)this.lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null) this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblFunction.Tag) != null) this.lblFunction.Text = LANGUAGES.GetTranslation((string)this.lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblInterface.Tag) != null) this.lblInterface.Text = LANGUAGES.GetTranslation((string)this.lblInterface.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblTime.Tag) != null) this.lblTime.Text = LANGUAGES.GetTranslation((string)this.lblTime.Tag);


            // Only one who entry exists, so a valid selection is index 0, stored as who 2.
            string strTranslation = LANGUAGES.GetTranslation("bt006") != null ? LANGUAGES.GetTranslation("bt006") : "Automatism";
            this.cbWho.Items.Add(strTranslation);

            strTranslation = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            // Index 0 is the master bus, saved as an empty bus attribute; indexes 1..99 are the
            // numbered interfaces, 100 items in all.
            this.cbInterface.Items.Add(strTranslation);
            strTranslation = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            for (int k = 1; k < 100; k++)
            {
                this.cbInterface.Items.Add(strTranslation + " " + k);
            }

            // Areas 0..10 and points 0..15, skipping 0.0, give 175 items, so the item for k.j sits
            // at index k*16 + j - 1; for example 1.5 is at 16 + 5 - 1 = 20.
            strTranslation = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            for (int k = 0; k < 11; k++)
            {
                for (int j = 0; j < 16; j++)
                {
                    if (k == 0 && j == 0) continue;
                    this.cbAddress.Items.Add(strTranslation + " " + k + "." + j);
                }
            }

            
            // Single function entry, so fid is written and read as 0.
            strTranslation = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
            this.cbFunction.Items.Add(strTranslation);

        }

        /// <summary>
        /// Returns null when tech is null; otherwise a shutter element carrying iid, pid and the
        /// tech's SID as attributes, with descr as its value.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            VXMLObjectDescriptor vXML = new VXMLObjectDescriptor(UI_NAME, new string[3] { "iid", "pid", "sid" }, new string[3] { iid.ToString(), pid.ToString(), tech.SID.ToString() });
            vXML.SetTagValue(UI_NAME, descr, true);
            return vXML.GetXmlData();
        }

        public static Int32 GetNextServerID(Int32 val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills the controls from a Param string. It returns false only for a null param; every
        /// other path returns true, even when it falls back to the defaults (who 0, no address,
        /// function 0, master interface, 20000 ms), and any exception while reading attributes
        /// lands on those same defaults. Leaving the address at -1 makes TestValues stop at the
        /// address box until one is chosen.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.tbTime.Text = DEFAULT_TIME;
                return false;
            }

            VXMLObjectDescriptor vXML = new VXMLObjectDescriptor();
            if (vXML.LoadDataFromString("root", param))
            {
                if (vXML.GetTagValue("openwn") != null)
                {
                    try
                    {

                        string s = vXML.GetTagValue("ms_time");
                        // ms_time comes from the wh element; it is not range-checked here, only in
                        // TestValues.
                        this.tbTime.Text = s != null ? s : DEFAULT_TIME;

                        s = null;

                        // who is saved as index + 2, so a missing who, taken as 2, maps back to
                        // index 0.
                        string attrValue = vXML.GetNodeAttributes("openwn")["who"] != null ? vXML.GetNodeAttributes("openwn")["who"].Value : "2";

                        this.cbWho.SelectedIndex = Convert.ToInt32(attrValue) - 2;

                        attrValue = vXML.GetNodeAttributes("val")["bus"] != null ? vXML.GetNodeAttributes("val")["bus"].Value : "";

                        if ("".Equals(attrValue))
                        {
                            this.cbInterface.SelectedIndex = 0;
                        }
                        else
                        {
                            // A bus such as #4#07 keeps only the digits after the last #, giving
                            // index 7; an empty bus selects the master entry.
                            this.cbInterface.SelectedIndex = Convert.ToInt32(attrValue.Substring(attrValue.LastIndexOf("#") + 1));
                        }


                        // where is either two digits (area and point, each 0..9) or four (two
                        // zero-padded digits each); a missing where means 11, address 1.1. Either
                        // way the index is area*16 + point - 1, so 0312 gives 3*16 + 12 - 1 = 59,
                        // the item 3.12.
                        attrValue = vXML.GetNodeAttributes("val")["where"] != null ? vXML.GetNodeAttributes("val")["where"].Value : "11";
                        int val1 = 0, val2 = 0;
                        if (attrValue != null && attrValue.Length == 2)
                        {
                            val1 = Convert.ToInt32("" + attrValue[0]);
                            val2 = Convert.ToInt32("" + attrValue[1]);
                        }
                        else
                        {
                            val1 = Convert.ToInt32(attrValue[0] + "" + attrValue[1]);
                            val2 = Convert.ToInt32(attrValue[2] + "" + attrValue[3]);
                        }


                        this.cbAddress.SelectedIndex = (val1 * 16) + val2 - 1;

                        attrValue = vXML.GetNodeAttributes("val")["fid"] != null ? vXML.GetNodeAttributes("val")["fid"].Value : "0";
                        this.cbFunction.SelectedIndex = Convert.ToInt32(attrValue);

                    }
                    catch
                    {
                        this.cbWho.SelectedIndex = 0;
                        this.cbAddress.SelectedIndex = -1;
                        this.cbFunction.SelectedIndex = 0;
                        this.cbInterface.SelectedIndex = 0;
                        this.tbTime.Text = DEFAULT_TIME;
                    }
                }
                else
                {
                    this.cbWho.SelectedIndex = 0;
                    this.cbAddress.SelectedIndex = -1;
                    this.cbFunction.SelectedIndex = 0;
                    this.cbInterface.SelectedIndex = 0;
                    this.tbTime.Text = DEFAULT_TIME;
                }

            }
            else
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.tbTime.Text = DEFAULT_TIME;
            }

            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// Setting TechData reloads the controls from its Param right away.
        /// </summary>
        public IComponentTechData TechData
        {
            set
            {
                this.techData = value;
                ParseParameter(this.techData.Param);
            }

            get
            {
                return techData;
            }
        }

        /// <summary>
        /// Checks the fields in display order and returns the first control holding a bad value
        /// after showing a message; null means every check passed and techData.Param was
        /// overwritten with the new settings.
        /// </summary>
        public Control TestValues()
        {
            if (this.cbWho.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbWho;
            }
            if (this.cbInterface.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbInterface;
            }

            if (this.cbAddress.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress;
            }
            if (this.cbFunction.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbFunction;
            }


            try
            {
                int i = Convert.ToInt32(this.tbTime.Text.Trim());
                // The time box allows 8 characters; text that is not an integer or lies outside
                // 1000..86400000 ms is rejected through the same catch.
                if (i < 1000 || i > 86400000)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1223") != null ? LANGUAGES.GetTranslation("1223") : "Wrong 'TIMING' value.\r\nAccepted values 1000..86400000", Dialog.Message.MessageButtons.OK);
                return this.tbTime;
            }

            VXMLObjectDescriptor vXMLSys = new VXMLObjectDescriptor("openwn");
            vXMLSys.SetTagAttribute("openwn", "who", "" + (this.cbWho.SelectedIndex + 2));
            vXMLSys.AddTag("val", "");
            // Master at index 0 gives an empty bus; interface 7 gives #4#07.
            vXMLSys.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0 ? "" : "#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2, '0'));
            vXMLSys.SetTagAttribute("val", "fid", "" + this.cbFunction.SelectedIndex);

            // The item text after its first space, for example " 3.12", splits on the dot into
            // area and point; the integer conversion accepts the leading space.
            string selAddr = (string)this.cbAddress.SelectedItem;
            string[] tokens = selAddr.Substring(selAddr.IndexOf(" ")).Split('.');
            try
            {
                int area = Convert.ToInt16(tokens[0]);
                int point = Convert.ToInt16(tokens[1]);
                // Any part above 9 switches to four digits with both parts padded, so 3.12 becomes
                // 0312; otherwise the digits are joined, so 1.5 becomes 15, matching the two
                // lengths ParseParameter reads.
                if (area > 9 || point > 9)
                {
                    vXMLSys.SetTagAttribute("val", "where", tokens[0].Trim().PadLeft(2, '0') + tokens[1].Trim().PadLeft(2, '0'));
                }
                else
                {
                    vXMLSys.SetTagAttribute("val", "where", (tokens[0] ?? "").Trim() + (tokens[1] ?? "").Trim());
                }
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress;
            }

            VXMLObjectDescriptor vXMLHDL = new VXMLObjectDescriptor("wh");
            vXMLHDL.AddTag("ms_time", this.tbTime.Text.Trim());

            // Param becomes the openwn element followed by the wh element holding the trimmed
            // time, the layout ParseParameter reads back.
            techData.Param = vXMLSys.ToString() + vXMLHDL.ToString();

            vXMLHDL = null;
            vXMLSys = null;

            return null;
        }

        /// <summary>
        /// The panel supplies no functional blocks or custom data: both setters ignore the value
        /// and both getters return null.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            set
            {
                // NOTHING TO DO
            }
            get
            {
                return null;
            }
        }

        public object CustomData
        {
            set
            {
                // NOTHING TO DO
            }
            get
            {
                return null;
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(126, 93);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(196, 21);
            this.cbFunction.TabIndex = 17;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 96);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 16;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(126, 66);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(196, 21);
            this.cbAddress.TabIndex = 15;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 69);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 14;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(126, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(196, 21);
            this.cbInterface.TabIndex = 13;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 12;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(126, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(196, 21);
            this.cbWho.TabIndex = 11;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 10;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // tbTime
            // 
            this.tbTime.BackColor = System.Drawing.SystemColors.Window;
            this.tbTime.Location = new System.Drawing.Point(126, 120);
            this.tbTime.MaxLength = 8;
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(196, 20);
            this.tbTime.TabIndex = 41;
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTime.WordWrap = false;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(10, 123);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(96, 13);
            this.lblTime.TabIndex = 42;
            this.lblTime.Tag = "109";
            this.lblTime.Text = "Working time in ms";
            // 
            // OpenWebNet_shutter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_shutter";
            this.Size = new System.Drawing.Size(330, 185);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
