/*
 * Provides an editor panel for one component's bus parameters: who, interface, address, function
 * and value, each chosen in a combo box. Setting TechData parses the component's param XML into
 * combo selections. Choosing a who rebuilds the address, function and value lists. TestValues
 * checks that every box has a selection and writes an openwn element back into the tech data's
 * Param. The index mappings in ParseParameter and TestValues are inverses of each other and depend
 * on the item order the who handler creates. The static GetXmlUIDescription builds the UI XML node
 * for a component in one of two layouts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// The address, function and value lists exist only after a who selection, so cbWho must be set
    /// before the other boxes.
    /// </summary>
    public class OpenWebNet_hdscene : UserControl, IJalrovexComponent
    {
        #region Private and Protected
        /// <summary>
        /// Set through TechData; TestValues writes to its Param, so it has to be assigned before
        /// TestValues runs.
        /// </summary>
        private IComponentTechData techData;
        //Add component like Level2_hdmanrel or Level2_hdlightrel
        //Component that use UI must implement the function GetXmlUIDescription(int iid, int pid, string descr) to accomplish UI serialization
        //only this kind of component use UI_NAME for UI serialization
        private const string UI_NAME = "icon";
        //Add component like Level2_hdscene
        //Component that use UI must implement the function GetXmlUIDescription(int iid, int pid, string descr) to accomplish UI serialization
        //only this kind of component use UI_NAME_BIS for UI serialization with XmlTag "scene" instead of "icon"
        private const string UI_NAME_BIS = "scene";

        private IContainer components;
        private ComboBox cbFunction;
        private Label lblFunction;
        private ComboBox cbAddress;
        private Label lblAddress;
        private ComboBox cbInterface;
        private Label lblInterface;
        private ComboBox cbWho;
        private Label lblWho;
        private ComboBox cbValue;
        private Label lblValue;

     
        /// <summary>
        /// Used for compatibity with manager based on old UI_NAME string "icon"
        /// </summary>
        /// <param name="iid">Intefrace ID</param>
        /// <param name="pid">Paramenter ID</param>
        /// <param name="descr">description</param>
        /// <param name="tech">Technical data of this object</param>
        /// <param name="uiData">UI data contains info about key icon</param>
        /// <returns></returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no sid to write, so no node is built.
            if (tech == null)
            {
                return null;
            }

            // Scene layout: a scene element with iid, pid, sid and color attributes and the
            // description as its text.
            if (uiData.isScenariosAddedAsComponent)
            {
                string[] attr1 = { "iid", "pid", "sid", "color" };
                Color c = Color.FromArgb((int)uiData.icon.color);
                // Formats the ARGB value as 0xRRGGBB and drops alpha. Example: 0xFF336699 gives R
                // 0x33, G 0x66 and B 0x99, so "0x336699".
                string color_str = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

                string[] val1 = { iid.ToString(), pid.ToString(), tech.SID.ToString(), color_str };

                VXMLObjectDescriptor o = new VXMLObjectDescriptor(UI_NAME_BIS, attr1, val1);
                o.SetTagValue(UI_NAME_BIS, descr, true);

                color_str = null;
                attr1 = null;
                val1 = null;

                return o.GetXmlData();
            }
            else
            {
                // Icon layout: it adds the icon index and a fixed mode of "1", plus a name tag and
                // a parameters tag that holds a value of 0.
                string[] attr = { "iid", "pid", "sid", "index", "color", "mode" };
                Color c = Color.FromArgb((int)uiData.icon.color);
                string color_str = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

                string[] val = { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), color_str, "1" };

                VXMLObjectDescriptor o = new VXMLObjectDescriptor(UI_NAME, attr, val);
                o.AddTag("name", descr, true);
                o.AddTag("parameters", "");
                o.AddTagTo("value", "0", "parameters");

                color_str = null;
                attr = null;
                val = null;

                return o.GetXmlData();
            }
        }

        /// <summary>
        /// Compute next available server id
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // Returns val plus one, for example 7 gives 8; the increment only changes the local
            // copy.
            return ++val;
        }

        /// <summary>
        /// Parse parameters
        /// </summary>
        /// <param name="param">The internal parameters</param>
        /// <returns>If the parameters are valid</returns>
        private bool ParseParameter(string param)
        {
            // For a null param the boxes are cleared and interface goes to 0 (master), and false
            // is returned. Every other path returns true, even when parsing failed and the boxes
            // were reset.
            if (param == null)
            {
                this.cbWho.SelectedIndex = -1;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = -1;
                this.cbInterface.SelectedIndex = 0;
                this.cbValue.SelectedIndex = -1;

                return false;
            }

            VXMLObjectDescriptor v = new VXMLObjectDescriptor();
            if (v.LoadDataFromString("root", param))
            {
                // Fields are read only when the openwn tag gives a non-null value; otherwise all
                // boxes are reset.
                string str = (string)v.GetTagValue("openwn");
                if (str != null)
                {
                    try
                    {
                        //who
                        str = v.GetNodeAttributes("openwn")["who"] != null ? v.GetNodeAttributes("openwn")["who"].Value : "0";
                        // The who text is used directly as the cbWho index. Setting it fires the
                        // who handler, which fills the other lists before they are selected below.
                        this.cbWho.SelectedIndex = Convert.ToInt32(str);
                        //bus
                        str = v.GetNodeAttributes("val")["bus"] != null ? v.GetNodeAttributes("val")["bus"].Value : "";
                        if (str == "")
                        {
                            this.cbInterface.SelectedIndex = 0;
                        }
                        else
                        {
                            // The interface number follows the last '#', so "#4#07" gives index 7;
                            // an empty bus means index 0, master.
                            this.cbInterface.SelectedIndex = Convert.ToInt32(str.Substring(str.LastIndexOf("#") + 1));
                        }
                        //address
                        int iAddress = -1;

                        XmlAttributeCollection attr = v.GetNodeAttributes("val");
                        if (attr != null)
                        {
                            // A val element without a where attribute throws here, and the catch
                            // below resets the boxes.
                            if (attr["where"].Value != null)
                            {
                                if (this.cbWho.SelectedIndex == 0)
                                {
                                    str = attr["where"].Value;
                                    // Scenario addresses are stored one-based: where "05" gives
                                    // index 4.
                                    iAddress = Convert.ToInt32(str) - 1;
                                }
                                else
                                {
                                    if (attr["where"].Value.IndexOf("#") != -1)
                                    {
                                        str = attr["where"].Value.Substring(1);
                                        // A group is stored as "#n", so "#3" gives index 3, right
                                        // after overall at 0.
                                        iAddress = Convert.ToInt32(str);
                                    }
                                    else
                                    {
                                        str = attr["where"].Value;
                                        iAddress = Convert.ToInt32(str);
                                        if (iAddress != 0)
                                        {
                                            // An environment number follows the nine groups in the
                                            // list, so "4" gives index 13; "0" stays at overall.
                                            iAddress += 9;
                                        }
                                    }
                                }
                            }
                        }
                        this.cbAddress.SelectedIndex = iAddress;
                        //Function
                        str = v.GetNodeAttributes("val")["fid"] != null ? v.GetNodeAttributes("val")["fid"].Value : "0";
                        // fid is the function index itself.
                        this.cbFunction.SelectedIndex = Convert.ToInt32(str);
                        //Value
                        iAddress = -1;

                        str = v.GetTagValue("val");
                        if (str != null)
                        {
                            // Value text for a scenario is one-based, so "12" gives index 11. For
                            // light and automatism it is the index itself, and any other who
                            // leaves -1.
                            switch (this.cbWho.SelectedIndex)
                            {
                                case 0:
                                    iAddress = Convert.ToInt32(str) - 1;
                                    break;
                                case 1:
                                case 2:
                                    iAddress = Convert.ToInt32(str);
                                    break;
                            }
                        }
                        this.cbValue.SelectedIndex = iAddress;
                    }
                    catch
                    {
                        // Conversion errors, missing attributes and out-of-range indexes, which
                        // make ComboBox throw, all land here and reset the boxes as for a null
                        // param.
                        this.cbWho.SelectedIndex = -1;
                        this.cbAddress.SelectedIndex = -1;
                        this.cbFunction.SelectedIndex = -1;
                        this.cbInterface.SelectedIndex = 0;
                        this.cbValue.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cbWho.SelectedIndex = -1;
                    this.cbAddress.SelectedIndex = -1;
                    this.cbFunction.SelectedIndex = -1;
                    this.cbInterface.SelectedIndex = 0;
                    this.cbValue.SelectedIndex = -1;
                }
            }
            else
            {
                this.cbWho.SelectedIndex = -1;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = -1;
                this.cbInterface.SelectedIndex = 0;
                this.cbValue.SelectedIndex = -1;
            }
            
            return true;
        }

        #endregion

        #region Public
        
        /// <summary>
        /// Constructor
        /// </summary>
        public OpenWebNet_hdscene()
        {
            // Must run first: it creates the labels whose Tag holds the translation key looked up
            // below.
            this.InitializeComponent();

            //i18n
            if (LANGUAGES.GetTranslation((string)this.lblWho.Tag) != null)
            {
                // Each label keeps its designer text when no translation exists.
                this.lblWho.Text = LANGUAGES.GetTranslation((string)this.lblWho.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null)
            {
                this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.lblFunction.Tag) != null)
            {
                this.lblFunction.Text = LANGUAGES.GetTranslation((string)this.lblFunction.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.lblInterface.Tag) != null)
            {
                this.lblInterface.Text = LANGUAGES.GetTranslation((string)this.lblInterface.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.lblValue.Tag) != null)
            {
                this.lblValue.Text = LANGUAGES.GetTranslation((string)this.lblValue.Tag);
            }

            string who_var;
            //Populate cbWho
            who_var = LANGUAGES.GetTranslation("bt016") != null ? LANGUAGES.GetTranslation("bt016") : "Scenarios";
            this.cbWho.Items.Add(who_var);
            who_var = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";
            this.cbWho.Items.Add(who_var);
            who_var = LANGUAGES.GetTranslation("bt006") != null ? LANGUAGES.GetTranslation("bt006") : "Automatism";
            this.cbWho.Items.Add(who_var);

            //Populate cbInterface
            who_var = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            // Index 0 is master, stored as an empty bus; "Interface 1" to "Interface 99" follow at
            // indexes 1 to 99.
            this.cbInterface.Items.Add(who_var);
            who_var = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            for (int i = 1; i < 100; i++)
            {
                this.cbInterface.Items.Add(who_var + " " + i);
            }
        }

        /// <summary>
        /// JalrefenComponent implementation
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                this.techData = value;
                // Every assignment reads Param again into the boxes, which replaces any unsaved
                // selections.
                this.ParseParameter(this.TechData.Param);
            }
        }

        /// <summary>
        /// JalrefenComponent implementation
        /// </summary>
        public Control TestValues()
        {
            // Checks run in on-screen order: who, interface, address, function, value. The first
            // box with no selection gets a message and is returned; null is returned after the
            // parameters are written.
            if (this.cbWho.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!"), Message.MessageButtons.OK);
                return this.cbWho;
            }
            if (this.cbInterface.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!"), Message.MessageButtons.OK);
                return this.cbInterface;
            }
            if (this.cbAddress.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!"), Message.MessageButtons.OK);
                return this.cbAddress;
            }
            if (this.cbFunction.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!"), Message.MessageButtons.OK);
                return this.cbFunction;
            }
            if (this.cbValue.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!"), Message.MessageButtons.OK);
                return this.cbValue;
            }

            // Builds openwn with a who attribute and a val child that carries bus, fid and where
            // attributes and the value as text, the layout ParseParameter reads back.
            VXMLObjectDescriptor v = new VXMLObjectDescriptor("openwn");

            v.SetTagAttribute("openwn", "who", this.cbWho.SelectedIndex.ToString());
            // Scenario values are written one-based, so index 11 writes "12"; other values write
            // the index.
            v.AddTag("val", (this.cbWho.SelectedIndex == 0 ? this.cbValue.SelectedIndex + 1 : this.cbValue.SelectedIndex).ToString());
            // Interface 7 writes "#4#07"; master writes an empty bus.
            v.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0 ? "" : "#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2, '0'));
            v.SetTagAttribute("val", "fid", this.cbFunction.SelectedIndex.ToString());
            if (this.cbWho.SelectedIndex == 0)
            {
                // Scenario address index 4 writes "05".
                v.SetTagAttribute("val", "where", (this.cbAddress.SelectedIndex + 1).ToString().PadLeft(2, '0'));
            }
            else
            {
                // For other whos, indexes 1 to 9 are groups and write "#1" to "#9"; overall writes
                // "0"; indexes 10 to 18 are environments and write "1" to "9".
                if (this.cbAddress.SelectedIndex >= 1 && this.cbAddress.SelectedIndex <= 9)
                {
                    v.SetTagAttribute("val", "where", "#" + this.cbAddress.SelectedIndex);
                }
                else if (this.cbAddress.SelectedIndex == 0)
                {
                    v.SetTagAttribute("val", "where", this.cbAddress.SelectedIndex.ToString());
                }
                else
                {
                    v.SetTagAttribute("val", "where", (this.cbAddress.SelectedIndex - 9).ToString());
                }
            }

            // Replaces the whole param string with this element, so anything else param held, such
            // as a pid attribute, is not kept.
            this.techData.Param = v.ToString();

            v = null;

            return null;
        }
        public FunctionalBlock[] FunctionalBlocks
        {
            // This panel has no functional blocks; the setter discards its value.
            get { return null; }
            set {  }
        }

        public object CustomData
        {
            // No custom data is kept; the setter discards its value.
            get { return null; }
            set {  }
        }
        #endregion

        #region Event Handler
        private void cbWho_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections are cleared before the items, so no old index points into the new lists.
            this.cbAddress.SelectedIndex = -1;
            this.cbFunction.SelectedIndex = -1;
            this.cbValue.SelectedIndex = -1;

            this.cbAddress.Items.Clear();
            this.cbFunction.Items.Clear();
            this.cbValue.Items.Clear();

            string str;

            //Populate cbAddress
            if (this.cbWho.SelectedIndex == 0)
            {
                // Scenario addresses run from 1 to 99, and index i-1 stands for address i.
                str = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
                for (int i = 1; i < 100; ++i)
                {
                    this.cbAddress.Items.Add(str + " " + i);
                }
            }
            else
            {
                // Other whos get Overall, then Group 1 to 9, then Environment 1 to 9 at indexes 10
                // to 18. This branch also runs when cbWho is cleared to -1 and the event fires,
                // which leaves overall selected while function and value stay empty.
                str = LANGUAGES.GetTranslation("bt017") != null ? LANGUAGES.GetTranslation("bt017") : "Overall";
                this.cbAddress.Items.Add(str);
                str = LANGUAGES.GetTranslation("bt018") != null ? LANGUAGES.GetTranslation("bt018") : "Group";
                for (int i = 1; i < 10; ++i)
                {
                    this.cbAddress.Items.Add(str + " " + i);
                }
                str = LANGUAGES.GetTranslation("bt019") != null ? LANGUAGES.GetTranslation("bt019") : "Environment";
                for (int i = 1; i < 10; ++i)
                {
                    this.cbAddress.Items.Add(str + " " + i);
                }
                this.cbAddress.SelectedIndex = 0; //pre-select overall

            }

            // Each who gets its own function list with the first entry preselected; scenario has
            // only one function.
            switch (this.cbWho.SelectedIndex)
            {
                case 0: //Scenario
                    str = LANGUAGES.GetTranslation("bt020") != null ? LANGUAGES.GetTranslation("bt020") : "Call";
                    this.cbFunction.Items.Add(str);
                    this.cbFunction.SelectedIndex = 0;
                    break;
                case 1: //Light
                    str = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
                    this.cbFunction.Items.Add(str);
                    str = LANGUAGES.GetTranslation("bt010") != null ? LANGUAGES.GetTranslation("bt010") : "Intensity";
                    this.cbFunction.Items.Add(str);
                    this.cbFunction.SelectedIndex = 0;
                    break;
                case 2: //Automatism
                    str = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
                    this.cbFunction.Items.Add(str);
                    this.cbFunction.SelectedIndex = 0;
                    break;
            }

            // Value lists: scenario has Scenario 1 to 32; light has off, on and intensity 20% to
            // 100% in steps of 20 at indexes 2 to 6; automatism has stop, open and close.
            switch (this.cbWho.SelectedIndex)
            {
                case 0: //Scenario
                    str = LANGUAGES.GetTranslation("bt021") != null ? LANGUAGES.GetTranslation("bt021") : "Scenario";
                    for (int i = 1; i < 33; ++i)
                    {
                        this.cbValue.Items.Add(str + " " + i);
                    }
                    break;
                case 1: //Light
                    str = LANGUAGES.GetTranslation("bt022") != null ? LANGUAGES.GetTranslation("bt022") : "Turn off";
                    this.cbValue.Items.Add(str);
                    str = LANGUAGES.GetTranslation("bt023") != null ? LANGUAGES.GetTranslation("bt023") : "Turn on";
                    this.cbValue.Items.Add(str);
                    str = LANGUAGES.GetTranslation("bt010") != null ? LANGUAGES.GetTranslation("bt010") : "Intensity";
                    for (int i = 20; i <= 100; i += 20)
                    {
                        this.cbValue.Items.Add(str + " " + i + "%");
                    }
                    break;
                case 2: //Automatism
                    str = LANGUAGES.GetTranslation("bt026") != null ? LANGUAGES.GetTranslation("bt026") : "Stop";
                    this.cbValue.Items.Add(str);
                    str = LANGUAGES.GetTranslation("bt024") != null ? LANGUAGES.GetTranslation("bt024") : "Open";
                    this.cbValue.Items.Add(str);
                    str = LANGUAGES.GetTranslation("bt025") != null ? LANGUAGES.GetTranslation("bt025") : "Close";
                    this.cbValue.Items.Add(str);
                    break;
            }
        }
        #endregion

        #region InitializeComponents
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when present, then lets the base class dispose the
            // control and its children.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the five label and combo pairs. Each label's Tag is the translation
        /// key the constructor looks up, and only cbWho has a change handler.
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
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 93);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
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
            this.cbAddress.Location = new System.Drawing.Point(94, 66);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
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
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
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
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 11;
            this.cbWho.SelectedIndexChanged += new System.EventHandler(this.cbWho_SelectedIndexChanged);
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
            // cbValue
            // 
            this.cbValue.FormattingEnabled = true;
            this.cbValue.Location = new System.Drawing.Point(94, 120);
            this.cbValue.Name = "cbValue";
            this.cbValue.Size = new System.Drawing.Size(219, 21);
            this.cbValue.TabIndex = 19;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 123);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(78, 13);
            this.lblValue.TabIndex = 18;
            this.lblValue.Tag = "146";
            this.lblValue.Text = "Value";
            // 
            // OpenWebNet_hdscene
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_hdscene";
            this.Size = new System.Drawing.Size(336, 164);
            this.ResumeLayout(false);

        }
        #endregion        
    }
}
