/*
 * Provides the thermoregulation editing panel for OpenWebNet components, along with a tech-data
 * subclass that passes its constructors straight to OpenWebNet_TechData. The constructor fills the
 * combo boxes. Assigning TechData then parses the stored Param string into the combo selections
 * and the step text box. TestValues checks those values and, on success, rewrites techData.Param
 * as an openwn fragment followed by a wh fragment holding the step. GetXmlUIDescription reads that
 * same Param back to build the thermo UI node, taking the step from it or from the resource
 * default.
 */
using System;
using System.Xml;
using vCommonTools;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Adds no members of its own; both constructors pass their arguments unchanged to the base
    /// class.
    /// </summary>
    public class OpenWebNet_TechData_thermo : OpenWebNet_TechData
    {
        #region Costruttori ------------------------------------------------

        public OpenWebNet_TechData_thermo(VXMLObjectDescriptor data) : base(data)
        {

        }

        public OpenWebNet_TechData_thermo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {

        }

        #endregion
    }

    public class OpenWebNet_thermo : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name of the node built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "thermo";

        /// <summary>
        /// Set only through TechData, and TestValues writes the rebuilt Param into it, so TechData
        /// must be assigned before TestValues runs.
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
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox tbStep;

        #region Costruttori e Distruttori ---------------------------------------------------

        /// <summary>
        /// InitializeComponent must run first because it sets the label Tags used here as
        /// translation keys, and a missing translation keeps the designer text. Combo items are
        /// added in a fixed order because ParseParameter and TestValues treat item indexes as
        /// protocol numbers.
        /// </summary>
        public OpenWebNet_thermo()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)this.lblWho.Tag) != null) this.lblWho.Text = LANGUAGES.GetTranslation((string)this.lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null) this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblFunction.Tag) != null) this.lblFunction.Text = LANGUAGES.GetTranslation((string)this.lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblInterface.Tag) != null) this.lblInterface.Text = LANGUAGES.GetTranslation((string)this.lblInterface.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblType.Tag) != null) this.lblType.Text = LANGUAGES.GetTranslation((string)this.lblType.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblStep.Tag) != null) this.lblStep.Text = LANGUAGES.GetTranslation((string)this.lblStep.Tag);
            

            string tmp = LANGUAGES.GetTranslation("bt007") != null ? LANGUAGES.GetTranslation("bt007") : "Thermoregulation";
            this.cbWho.Items.Add(tmp);

            tmp = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            this.cbInterface.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            // Index 0 is Master and index n (1 to 99) is Interface n, so the selected index is
            // itself the bus number written by TestValues.
            for (int i = 1; i < 100; i++) this.cbInterface.Items.Add(tmp + " " + i.ToString());

            tmp = LANGUAGES.GetTranslation("bt027") != null ? LANGUAGES.GetTranslation("bt027") : "Central (4 zones)";
            // Index 0 pairs with the "#0#n" where form and index 1 with the "#n" form, in both
            // ParseParameter and TestValues.
            this.cbType.Items.Add(tmp);
            tmp = LANGUAGES.GetTranslation("bt028") != null ? LANGUAGES.GetTranslation("bt028") : "Central (99 zones)";
            this.cbType.Items.Add(tmp);

            tmp = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // Index i stands for address i+1, so the list covers addresses 1 to 99.
            for (int i = 1; i < 100; i++) this.cbAddress.Items.Add(tmp + " " + i.ToString());

            tmp = LANGUAGES.GetTranslation("bt029") != null ? LANGUAGES.GetTranslation("bt029") : "Set temperature";
            // The single entry, at index 0, corresponds to fid 14.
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
        /// Returns null when tech is null or its Param cannot be loaded. Otherwise builds a thermo
        /// node with iid, pid, tech.SID and step attributes, a name tag holding descr, and a
        /// parameters tag holding a °C suffix; uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            

            VXMLObjectDescriptor vobj = new VXMLObjectDescriptor();
            if (!vobj.LoadDataFromString("root", tech.Param)) return null;
            string step;
            // A missing or whitespace-only step tag falls back to the resource default, or to an
            // empty string if that is null, so the step attribute is never null.
            if (vobj.GetTagValue("step") != null && vobj.GetTagValue("step").Trim() != "") step = vobj.GetTagValue("step");
            else step = RES.THERMO_BTICINO_DEFAULT_STEP ?? "";

            string[] name = new string[] { "iid", "pid", "sid", "step" };
            string[] value = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(),step };
            VXMLObjectDescriptor vUI = new VXMLObjectDescriptor(UI_NAME, name, value);
            vUI.AddTag("name", descr, true);

            vUI.SetTagValue("parameters", "");

            string temp = "°C";
            vUI.AddTagTo("suffix", temp, "parameters");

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
            // A null Param resets the controls to their defaults and returns false. Every other
            // path returns true, including the fallbacks below, which repeat the same reset for a
            // failed load, a missing openwn tag or an exception.
            if (param == null)
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.cbType.SelectedIndex = -1;
                this.tbStep.Text = RES.THERMO_BTICINO_DEFAULT_STEP;
                return false;
            }
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();

            if (obj.LoadDataFromString("root", param))
            {
                //Who;Where;Interface;Fid
                if (obj.GetTagValue("openwn") != null)
                {
                    // The step is applied before the try block, but the catch below overwrites it
                    // with the default as well.
                    string tmpStep = obj.GetTagValue("step");
                    if (tmpStep != null && tmpStep != "") this.tbStep.Text = tmpStep;
                    else this.tbStep.Text = RES.THERMO_BTICINO_DEFAULT_STEP;
                    try
                    {
                        // who is stored as a protocol number and turned into an index by
                        // subtracting 4, so who 4 selects index 0. Any other value has no matching
                        // item, so the SelectedIndex setter throws and the catch resets
                        // everything.
                        string tmp = obj.GetNodeAttributes("openwn")["who"] != null ? obj.GetNodeAttributes("openwn")["who"].Value : "4";
                        this.cbWho.SelectedIndex = Convert.ToInt32(tmp) - 4;

                        // An empty bus selects Master. Otherwise the digits after the last '#'
                        // give the interface index, e.g. "#4#07" gives 7, Interface 7.
                        tmp = obj.GetNodeAttributes("val")["bus"] != null ? obj.GetNodeAttributes("val")["bus"].Value : "";
                        if (tmp == "") this.cbInterface.SelectedIndex = 0;
                        else this.cbInterface.SelectedIndex = Convert.ToInt32(tmp.Substring(tmp.LastIndexOf("#") + 1));

                        // Type is inferred from the shape of where, not from the pid attribute
                        // that TestValues writes. "#0#3" selects type 0 and index 2 (Address 3),
                        // while "#12" selects type 1 and index 11; a missing where counts as
                        // "#0#1".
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

                        // fid 14 maps to index 0, the only function item.
                        tmp = obj.GetNodeAttributes("val")["fid"] != null ? obj.GetNodeAttributes("val")["fid"].Value : "14";
                        this.cbFunction.SelectedIndex = Convert.ToInt32(tmp) - 14;

                    }
                    catch
                    {
                        // Any conversion failure or out-of-range index lands here and resets every
                        // field, including ones already set above.
                        this.cbWho.SelectedIndex = 0;
                        this.cbAddress.SelectedIndex = -1;
                        this.cbFunction.SelectedIndex = 0;
                        this.cbInterface.SelectedIndex = 0;
                        this.cbType.SelectedIndex = -1;
                        this.tbStep.Text = RES.THERMO_BTICINO_DEFAULT_STEP;
                    }
                }
                else
                {
                    this.cbWho.SelectedIndex = 0;
                    this.cbAddress.SelectedIndex = -1;
                    this.cbFunction.SelectedIndex = 0;
                    this.cbInterface.SelectedIndex = 0;
                    this.cbType.SelectedIndex = -1;
                    this.tbStep.Text = RES.THERMO_BTICINO_DEFAULT_STEP;
                }
            }
            else
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                this.cbType.SelectedIndex = -1;
                this.tbStep.Text = RES.THERMO_BTICINO_DEFAULT_STEP;
            }

            return true;
        }
        #endregion

        #region Implementazione IJalrovexComponent --------------------------------------------
        /// <summary>
        /// Assigning stores the data and immediately loads its Param into the controls, so the
        /// value must not be null.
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
        /// Returns the first control holding an invalid value after showing a message, or null once
        /// techData.Param has been rewritten. Checks run in a fixed order, so only the first
        /// invalid field is reported.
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
            
            float temp;
            try
            {
                // The normalized text is written back to the box even if parsing then fails.
                // Commas become dots, so "2,5" parses as 2.5 under the invariant culture.
                this.tbStep.Text = this.tbStep.Text.Trim().Replace(',', '.');
                temp = Convert.ToSingle(this.tbStep.Text,System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                // Accepted steps run from 0.1 to 100 inclusive; an out-of-range value reaches the
                // same catch as a parse error.
                if (temp < 0.1 || temp > 100) throw new Exception();
            }
            catch
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1245") != null ? LANGUAGES.GetTranslation("1245") : "Wrong step value.\r\nAccepted values") + " 0.1-99.9", CyneDex.Dialog.Message.MessageButtons.OK);
                return this.tbStep;
            }


            // who is fixed at 4 and pid holds the type index; ParseParameter reverses the bus,
            // where and fid mappings built below.
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("openwn");
            param.SetTagAttribute("openwn", "who", "4");
            param.SetTagAttribute("openwn", "pid", "" + this.cbType.SelectedIndex);
            param.AddTag("val", "");
            // Master writes an empty bus; interface n writes "#4#" followed by n padded to two
            // digits, e.g. index 7 gives "#4#07".
            param.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0?"":"#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2,'0'));
            param.SetTagAttribute("val", "fid", "14");
            // Type 0 writes "#0#" plus the address and type 1 writes only "#" plus it, so address
            // index 2 gives "#0#3" or "#3".
            if (this.cbType.SelectedIndex == 0) param.SetTagAttribute("val", "where", "#0#" + (this.cbAddress.SelectedIndex + 1));
            else param.SetTagAttribute("val", "where", "#" + (this.cbAddress.SelectedIndex + 1));

            VXMLObjectDescriptor dati = new VXMLObjectDescriptor("wh");
            dati.AddTag("step", this.tbStep.Text);

             

            // Param becomes the openwn fragment followed directly by the wh fragment.
            // ParseParameter and GetXmlUIDescription both read the step tag back from this string.
            this.techData.Param = param.ToString() + dati.ToString();
            param = null;
            dati = null;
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
        /// Each label's Tag holds the translation key the constructor looks up, and tbStep accepts
        /// at most four characters.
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
            this.lblStep = new System.Windows.Forms.Label();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(94, 66);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(219, 21);
            this.cbType.TabIndex = 39;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(10, 69);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(78, 13);
            this.lblType.TabIndex = 38;
            this.lblType.Tag = "156";
            this.lblType.Text = "Type";
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 120);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 37;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 123);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 36;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(94, 93);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 35;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 96);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 34;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 33;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 32;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 31;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 30;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(10, 150);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(233, 13);
            this.lblStep.TabIndex = 40;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // tbStep
            // 
            this.tbStep.Location = new System.Drawing.Point(249, 147);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(64, 20);
            this.tbStep.TabIndex = 41;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OpenWebNet_thermo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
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
            this.Name = "OpenWebNet_thermo";
            this.Size = new System.Drawing.Size(330, 201);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
