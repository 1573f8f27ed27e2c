/*
 * Provides an OpenWebNet thermoregulation editing panel whose stored Param, unlike the thermo
 * panel's, carries no step value. The constructor fills the combo boxes. Assigning TechData parses
 * its Param into combo selections, and TestValues validates them and replaces techData.Param with
 * a single openwn fragment. GetXmlUIDescription builds the chrthermo UI node from identifiers
 * alone, adding unit and suffix parameters, without reading Param.
 */
using System;
using System.Xml;
using vCommonTools;
using vXML;

namespace CyneDex
{
    public class OpenWebNet_thermoChronoWeek : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name of the node built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "chrthermo";

        /// <summary>
        /// Set only through TechData, and TestValues writes into it, so TechData must be assigned
        /// before TestValues runs.
        /// </summary>
        private IComponentTechData techData = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cbWho;
        private System.Windows.Forms.Label lblWho;

        #region Costruttori e Distruttori ---------------------------------------------------

        /// <summary>
        /// InitializeComponent must run first because it sets the label Tags used here as
        /// translation keys; a missing translation keeps the designer text.
        /// </summary>
        public OpenWebNet_thermoChronoWeek()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)this.lblWho.Tag) != null) this.lblWho.Text = LANGUAGES.GetTranslation((string)this.lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null) this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblFunction.Tag) != null) this.lblFunction.Text = LANGUAGES.GetTranslation((string)this.lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblInterface.Tag) != null) this.lblInterface.Text = LANGUAGES.GetTranslation((string)this.lblInterface.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblType.Tag) != null) this.lblType.Text = LANGUAGES.GetTranslation((string)this.lblType.Tag);

            string tmp = LANGUAGES.GetTranslation("bt007") != null ? LANGUAGES.GetTranslation("bt007") : "Thermoregulation";
            this.cbWho.Items.Add(tmp);

            tmp = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            this.cbInterface.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            // Index 0 is Master and index n (1 to 99) is Interface n, so the index is the bus
            // number written by TestValues.
            for (int i = 1; i < 100; i++) this.cbInterface.Items.Add(tmp + " " + i.ToString());

            tmp = LANGUAGES.GetTranslation("bt027") != null ? LANGUAGES.GetTranslation("bt027") : "Central (4 zones)";
            this.cbType.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt028") != null ? LANGUAGES.GetTranslation("bt028") : "Central (99 zones)";
            this.cbType.Items.Add(tmp);

            tmp = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // Index i stands for address i+1, covering addresses 1 to 99.
            for (int i = 1; i < 100; i++) this.cbAddress.Items.Add(tmp + " " + i.ToString());

            tmp = LANGUAGES.GetTranslation("bt029") != null ? LANGUAGES.GetTranslation("bt029") : "Set temperature";
            this.cbFunction.Items.Add(tmp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Metodi Statici di Inizializzazione ------------------------------------------
        /// <summary>
        /// Returns null only when tech is null. Unlike the thermo panel it neither loads Param nor
        /// emits a step attribute, and uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            
            string[] name = new string[] { "iid", "pid", "sid" };
            string[] value = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor vUI = new VXMLObjectDescriptor(UI_NAME, name, value);
            vUI.AddTag("name", descr, true);

            string emptyTemp = "";
            vUI.SetTagValue("parameters", emptyTemp);

            string temp = "celsius";
            // The parameters tag receives a celsius unit first and then a °C suffix.
            vUI.AddTagTo("unit", temp, "parameters", true);

            temp = "°C";
            vUI.AddTagTo("suffix", temp, "parameters", true);
            return vUI.GetXmlData();
        }

        /// <summary>
        /// Returns one more than the given value, e.g. 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion

        #region Private Methods -------------------------------------------------------------

        /// <summary>
        /// Metodo di utility per popolare i dati dell'interfaccia
        /// </summary>
        private bool ParseParameter(string param)
        {
            // A null Param resets the controls and returns false. Every other path returns true,
            // including the reset fallbacks below.
            if (param == null)
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.cbType.SelectedIndex = -1;
                return false;
            }
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();

            if (obj.LoadDataFromString("root", param))
            {
                //Who;Where;Interface;Fid
                if (obj.GetTagValue("openwn") != null)
                {
                    try
                    {
                        // who 4 maps to index 0. Any other value is out of range, so the setter
                        // throws and the catch resets all fields.
                        string tmp = obj.GetNodeAttributes("openwn")["who"] != null ? obj.GetNodeAttributes("openwn")["who"].Value : "4";
                        this.cbWho.SelectedIndex = Convert.ToInt32(tmp) - 4;

                        // An empty bus means Master. Otherwise the digits after the last '#' give
                        // the index, e.g. "#4#12" selects index 12, Interface 12.
                        tmp = obj.GetNodeAttributes("val")["bus"] != null ? obj.GetNodeAttributes("val")["bus"].Value : "";
                        if (tmp == "") this.cbInterface.SelectedIndex = 0;
                        else this.cbInterface.SelectedIndex = Convert.ToInt32(tmp.Substring(tmp.LastIndexOf("#") + 1));

                        // "#0#5" gives type 0 with index 4, and "#25" gives type 1 with index 24;
                        // a missing where counts as "#0#1".
                        tmp = obj.GetNodeAttributes("val")["where"] != null ? obj.GetNodeAttributes("val")["where"].Value : "#0#1";
                        if (tmp.IndexOf("#0#") != -1)
                        {
                            this.cbType.SelectedIndex = 0;
                            this.cbAddress.SelectedIndex = Convert.ToInt32(tmp.Substring(3)) - 1;
                        }
                        else
                        {
                            this.cbType.SelectedIndex = 1;
                            this.cbAddress.SelectedIndex = Convert.ToInt32(tmp.Substring(1)) - 1;
                        }

                        // fid 14 maps to index 0, the only function item; other values throw and
                        // fall into the reset.
                        tmp = obj.GetNodeAttributes("val")["fid"] != null ? obj.GetNodeAttributes("val")["fid"].Value : "14";
                        this.cbFunction.SelectedIndex = Convert.ToInt32(tmp) - 14;

                    }
                    catch
                    {
                        // Any parse or range failure resets every field, including those already
                        // set above.
                        this.cbWho.SelectedIndex = 0;
                        this.cbAddress.SelectedIndex = -1;
                        this.cbFunction.SelectedIndex = 0;
                        this.cbInterface.SelectedIndex = 0;
                        this.cbType.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cbWho.SelectedIndex = 0;
                    this.cbAddress.SelectedIndex = -1;
                    this.cbFunction.SelectedIndex = 0;
                    this.cbInterface.SelectedIndex = 0;
                    this.cbType.SelectedIndex = -1;
                }
            }
            else
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.cbType.SelectedIndex = -1;
            }

            return true;
        }
        #endregion

        #region Implementazione IJalrovexComponent --------------------------------------------
        /// <summary>
        /// Assigning loads Param into the controls at once, so the value must not be null.
        /// </summary>
        public IComponentTechData TechData 
        { 
            get { return this.techData; }
            set
            {
                this.techData = value;
                this.ParseParameter(this.TechData.Param);
            }
        }


        /// <summary>
        /// Returns the first control with no selection after showing a message, or null after
        /// rewriting techData.Param. No step is validated or stored here.
        /// </summary>
        public System.Windows.Forms.Control TestValues()
        {
            if (this.cbWho.SelectedIndex == -1)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null?LANGUAGES.GetTranslation("1050"):"Invalid data value!", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.cbWho;
            }
            if (this.cbInterface.SelectedIndex == -1)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.cbInterface;
            }
            if (this.cbType.SelectedIndex == -1)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.cbType;
            }
            if (this.cbAddress.SelectedIndex == -1)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.cbAddress;
            }
            if (this.cbFunction.SelectedIndex == -1)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.cbFunction;
            }          
            
            // Uses the same openwn layout as the thermo panel but writes no pid attribute;
            // ParseParameter derives the type from where instead.
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("openwn");
            param.SetTagAttribute("openwn", "who", "4");
            param.AddTag("val", "");
            // Master writes an empty bus; interface n writes "#4#" followed by n padded to two
            // digits, e.g. 3 gives "#4#03".
            param.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0?"":"#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2,'0'));
            param.SetTagAttribute("val", "fid", "14");
            // Address index 4 gives "#0#5" for type 0 or "#5" for type 1.
            if (this.cbType.SelectedIndex == 0) param.SetTagAttribute("val", "where", "#0#" + (this.cbAddress.SelectedIndex + 1));
            else param.SetTagAttribute("val", "where", "#" + (this.cbAddress.SelectedIndex + 1));

            // Param is replaced by the openwn fragment alone, so any earlier content, such as a
            // step tag, is dropped.
            this.techData.Param = param.ToString();
            param = null;
            return null;
        }
        #endregion

        /// <summary>
        /// Not used by this panel: it always returns null and ignores assignments.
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
        /// Not used by this panel: it always returns null and ignores assignments.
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

        #region Component Designer generated code

        /// <summary>
        /// Each label's Tag is the translation key the constructor looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(94, 66);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(219, 21);
            this.cbType.TabIndex = 49;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(10, 69);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(78, 13);
            this.lblType.TabIndex = 48;
            this.lblType.Tag = "156";
            this.lblType.Text = "Type";
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 120);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 47;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 123);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 46;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(94, 93);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 45;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 96);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 44;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 43;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 42;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 41;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 40;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // OpenWebNet_thermoChronoWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_thermoChronoWeek";
            this.Size = new System.Drawing.Size(330, 150);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
