/*
 * Provides the editing panel for a thermo component: its physical and group address, step, polling
 * time and functional block. Assigning TechData parses the stored Param XML into the fields.
 * Assigning FunctionalBlocks fills the combo box and reselects the block id held in fid, so the
 * two can be set in either order. TestValues checks the fields in a fixed order, shows a message
 * and returns the first failing control, and on success writes the knx and wh XML back into
 * techData.Param. The static GetXmlUIDescription builds a separate UI descriptor from the stored
 * step.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using vXML;

using CyneDex;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class Melveto_thermo : UserControl, IJalrovexComponent
    {

        /// <summary>
        /// Polling times are seconds in the UI but milliseconds in the stored XML. The minimum is
        /// raised to on load and rejected below on validation.
        /// </summary>
        private const int MINIMUM_POLLING_TIME = 15;
        /// <summary>
        /// Shown when the control is created and whenever the polling checkbox is ticked.
        /// </summary>
        private const int DEFAULT_POLLING_TIME = 30;
        private const byte DEFAULT_GROUP_FID_INDEX = 0;
        /// <summary>
        /// Written as the fid attribute when no functional block can be chosen.
        /// </summary>
        private const int UNKNOWN_FID = 0;
        private const string UI_NAME = "thermo";

        /// <summary>
        /// ParseParameter reads a stored param only when its knx mid attribute equals this value,
        /// and TestValues writes it back.
        /// </summary>
        private int mid = 1;
        
        
        private FunctionalBlock[] fblocks = null;
        private IComponentTechData techData = null;
        /// <summary>
        /// Kept between calls so the FunctionalBlocks setter can reselect the block read by
        /// ParseParameter, even if the blocks arrive after the tech data.
        /// </summary>
        private int fid = UNKNOWN_FID; //functional block id
        


        public Melveto_thermo()
        {
            // The controls must exist before their texts are translated below.
            InitializeComponent();

            // Each control's Tag holds a translation key; the designer text stays when no
            // translation is found.
            if (LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag) != null) this.lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblPhysicalAddress.Tag) != null) this.lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)this.lblPhysicalAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblGroupAddress.Tag) != null) this.lblGroupAddress.Text = LANGUAGES.GetTranslation((string)this.lblGroupAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.cbPolling.Tag) != null) this.cbPolling.Text = LANGUAGES.GetTranslation((string)this.cbPolling.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblPolling.Tag) != null) this.lblPolling.Text = LANGUAGES.GetTranslation((string)this.lblPolling.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblStep.Tag) != null) this.lblStep.Text = LANGUAGES.GetTranslation((string)this.lblStep.Tag);

            this.tbPollingTime.Text = DEFAULT_POLLING_TIME.ToString();
        }



        /// <summary>
        /// Returns null when tech is null or its Param does not load. Example: with iid 3, pid 7
        /// and a Param whose step is "0.5", it yields a thermo descriptor with iid=3, pid=7,
        /// sid=tech.SID, step=0.5, a name tag holding descr, and a parameters tag whose suffix is
        /// °C.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            VXMLObjectDescriptor cd = new VXMLObjectDescriptor();

            if (!cd.LoadDataFromString("root", tech.Param)) return null;


            string step;
            // A missing or whitespace-only step falls back to RES.THERMO_DEFAULT_STEP, or to an
            // empty string when that is null.
            if ((cd.GetTagValue("step") != null) && (cd.GetTagValue("step").Trim() != "")) step= cd.GetTagValue("step");
            else
                step = RES.THERMO_DEFAULT_STEP ?? "";


            String[] keys = new String[] {
                "iid",
                "pid",
                "sid",
                "step"};

            String[] values = new String[] {
                iid.ToString(),
                pid.ToString(),
                tech.SID.ToString(),
                step};



            VXMLObjectDescriptor d = new VXMLObjectDescriptor(UI_NAME, keys, values);
            d.AddTag("name", descr, true);
            // Aggiungo il tag parameters in modo da definirne il formato
            d.SetTagValue("parameters", "");
            // The suffix is nested under parameters, so that tag has to be created first by the
            // line above.
            d.AddTagTo("suffix", "°C", "parameters");

            return d.GetXmlData();
        }




        /// <summary>
        /// The next server id is one more than the given one, e.g. 41 gives 42.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }




        /// <summary>
        /// Returns false only for a null param. For XML that does not load or has a different mid,
        /// it resets the address and step fields and still returns true, leaving the polling fields
        /// unchanged.
        /// </summary>
        private bool ParseParameter(string param) // TechData
        {
            //If the param is null clear all fields and return.
            if (param == null)
            {
                this.tbPA.Text = "";
                this.tbGA.Text = "";
                this.tbStep.Text = RES.THERMO_DEFAULT_STEP;
                return false;
            }

            //try to load data into the XML object...

            VXMLObjectDescriptor vxml = new VXMLObjectDescriptor();

            if (vxml.LoadDataFromString("root", param))
            {
                // Only a param whose knx mid matches this.mid is read into the fields.
                if (vxml.GetTagValue("knx") != null && vxml.GetNodeAttributes("knx")["mid"].Value == this.mid.ToString())
                {
                    String tmp = vxml.GetTagValue("step");
                    if (tmp != null && tmp!="")
                        this.tbStep.Text =    tmp;
                    else
                        this.tbStep.Text = RES.THERMO_DEFAULT_STEP;  
                    tmp = null;

                    // The addresses are shown as stored text; TestValues later parses them as
                    // hexadecimal.
                    this.tbPA.Text = vxml.GetNodeAttributes("obj")["adr"].Value;
                    this.tbGA.Text = vxml.GetNodeAttributes("val")["wrt"].Value;

                    int pollingTime;
                    try
                    {
                        // Stored milliseconds become whole seconds by integer division: 45000
                        // gives 45, and 9000 gives 9, which is raised to 15. Any exception while
                        // reading or converting poll lands in the catch, which switches polling
                        // off.
                        pollingTime = Convert.ToInt32(vxml.GetNodeAttributes("obj")["poll"].Value) / 1000;

                        // If this changes the check state it fires cbPolling_CheckedChanged, which
                        // writes the default 30; the text set just after replaces it.
                        this.cbPolling.Checked = true;
                        this.tbPollingTime.Enabled = true;
                        if (pollingTime < MINIMUM_POLLING_TIME)
                            this.tbPollingTime.Text = MINIMUM_POLLING_TIME.ToString();
                        else
                            this.tbPollingTime.Text = pollingTime.ToString();
                    }
                    catch
                    {
                        this.cbPolling.Checked = false;
                        this.tbPollingTime.Enabled = false;
                        this.tbPollingTime.Text = "";
                    }


                    // The PID is copied into techData so TestValues can write it back unchanged.
                    this.techData.PID = vxml.GetNodeAttributes("knx")["pid"].Value;
                    fid = Convert.ToInt32(vxml.GetNodeAttributes("obj")["fid"].Value);
                    // Takes effect at once if the combo already has items; otherwise the
                    // FunctionalBlocks setter applies fid later.
                    this.SelectFunctionalBlock(this.fid);

                    mid = Convert.ToInt32(vxml.GetNodeAttributes("knx")["mid"].Value);

                }
                else
                {
                    this.tbPA.Text = "";
                    this.tbGA.Text = "";
                    this.tbStep.Text = RES.THERMO_DEFAULT_STEP;  
                }
            }
            else
            {
                this.tbPA.Text = "";
                this.tbGA.Text = "";
                this.tbStep.Text =  RES.THERMO_DEFAULT_STEP;  
            }

            return true;
        }



        /// <summary>
        /// The TechData accessor gets or sets the item's technical data.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return this.techData; }

            set
            {
                this.techData = value;
                // Every assignment rereads Param into the fields and overwrites any unsaved edits.
                this.ParseParameter(this.techData.Param);
            }
        }




        /// <summary>
        /// Check that the values are correct.
        /// </summary>
        /// <returns>The component interfacereturns null if everything is all right, otherwise returns the control that causes the error.</returns>
        public Control TestValues()
        {
            int PAint;
            try
            {
                // Both addresses are read as hexadecimal: "1A0F" gives 6671, while "0" or text
                // that is not hex is rejected. MaxLength 4 limits input to FFFF.
                PAint = Convert.ToInt32(this.tbPA.Text.Trim(), 16);
                if (PAint < 1 || PAint > 65535) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return this.tbPA;
            }

            int GAint;
            try
            {
                GAint = Convert.ToInt32(this.tbGA.Text.Trim(), 16);
                if (GAint < 1 || GAint > 65535) throw new Exception();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return this.tbGA;
            }

            // The combo is enabled only when SelectFunctionalBlock found items, so a selection is
            // required only then.
            if (this.cbFunctionalBlock.Enabled && this.cbFunctionalBlock.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbFunctionalBlock;
            }

            float val;
            try
            {
                
                // A comma is accepted as the decimal separator and written back into the box, so
                // "0,5" is saved as "0.5". The invariant culture keeps parsing the same on every
                // locale.
                this.tbStep.Text = this.tbStep.Text.Trim().Replace(',', '.');                
                val = Convert.ToSingle(this.tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (val < 0.1 || val > 100) throw new Exception();

            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1245") != null ? LANGUAGES.GetTranslation("1245") : "Wrong step value.\r\nAccepted values")+" 0.1-99.9", Message.MessageButtons.OK);
                return this.tbStep;
            }

            //Checks the polling time
            int poll = 0;
            if (this.cbPolling.Checked)
            {
                try
                {
                    poll = Convert.ToInt32(this.tbPollingTime.Text.Trim());
                    if (poll < MINIMUM_POLLING_TIME)
                    {
                        Message.Show((LANGUAGES.GetTranslation("1229") != null ? LANGUAGES.GetTranslation("1229") : "Invalid polling time!\r\nMinimum value: ") + MINIMUM_POLLING_TIME, Message.MessageButtons.OK);
                        return this.tbPollingTime;
                    }
                }
                catch
                {
                    Message.Show(LANGUAGES.GetTranslation("1230") != null ? LANGUAGES.GetTranslation("1230") : "Invalid polling time!", Message.MessageButtons.OK);
                    return this.tbPollingTime;
                }
            }

            // Create the xml and pass it to the Item to be written in the db...
            VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
            knx.SetTagAttribute("knx", "mid", mid.ToString());
            knx.SetTagAttribute("knx", "pid", this.techData.PID);

            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
            obj.SetTagAttribute("obj", "adr", this.tbPA.Text.Trim());
            if (poll != 0)
            {
                // Seconds are stored as milliseconds, e.g. 20 becomes 20000.
                obj.SetTagAttribute("obj", "poll", (poll * 1000).ToString());
            }

            // The fid comes from the selected block when the combo is enabled, from the only item
            // when it is disabled with exactly one item, and is UNKNOWN_FID otherwise.
            if (this.cbFunctionalBlock.Enabled)
            {
                //There're more than one item in the combobox and the user has to choose...
                if (this.cbFunctionalBlock.SelectedIndex != -1)
                {
                    this.fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                }
                else
                {
                    this.fid = CyneDex.Melveto_thermo.UNKNOWN_FID;
                }
            }
            else if (this.cbFunctionalBlock != null && this.cbFunctionalBlock.Items.Count == 1)
            {
                //There's only one item in the combobox, so this is the fid...
                this.fid = ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).ID;
            }
            else
                this.fid = CyneDex.Melveto_thermo.UNKNOWN_FID;

            obj.SetTagAttribute("obj", "fid", this.fid.ToString());

            //Group Address XML
            VXMLObjectDescriptor ga = new VXMLObjectDescriptor("grp");
            ga.AddTag("val", "");
            ga.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

            //The xml fid value of the group element is a list of fids and in our case
            //any semantic info. The ga has semantic info same as thermo pa, so
            //we pass always in position 0 the pa fid. GroupFIDs cannot be null
            if (this.cbFunctionalBlock.Items.Count > 0
                && ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).GetGroupFIDs() != null
                && ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).GetGroupFIDs().Length > 0
                && ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).GetGroupFIDs()[0] != null)
            {
                ga.SetTagAttribute("grp", "fid", ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).GetGroupFIDs()[0].ID.ToString());
            }
            // The obj and grp elements become children of the knx element.
            knx.AddNode(obj.GetXmlData());            
                
            knx.AddNode(ga.GetXmlData());
            



            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            
            wh.AddTag("step", this.tbStep.Text);            

            // Param holds two fragments side by side, knx then wh with the step; ParseParameter
            // loads them under a "root" wrapper. Memo is set to false on each successful save.
            this.techData.Param = knx.ToString()+wh.ToString();
            this.techData.Memo = false;

            ga = null;
            obj = null;
            knx = null;
            wh = null;
            
            return null;
        }


        /// <summary>
        /// Assigning binds the array to the combo and reselects fid. Assigning null clears the
        /// selection and disables the combo.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return this.fblocks; }
            set
            {
                this.fblocks = value;
                if (this.fblocks != null)
                {
                    this.cbFunctionalBlock.DataSource = fblocks;
                    // Each block is listed by its Description property.
                    this.cbFunctionalBlock.DisplayMember = "Description";
                    SelectFunctionalBlock(this.fid);
                }
                else
                {
                    this.cbFunctionalBlock.SelectedIndex = -1;
                    this.cbFunctionalBlock.Enabled = false;
                }
            }
        }




        /// <summary>
        /// Check the functional blocks and select the one based on the id. If no block has the id then it selects the first
        /// functional block.
        /// </summary>
        /// <param name="id">Functional Block's id</param>
        private void SelectFunctionalBlock(int id)
        {
            // Enables the combo and selects the block whose ID equals id, or the first item when
            // none matches; with no items the combo is cleared and disabled.
            if (this.cbFunctionalBlock != null && this.cbFunctionalBlock.Items != null && this.cbFunctionalBlock.Items.Count > 0)
            {
                this.cbFunctionalBlock.Enabled = true;

                for (int i = 0; i < this.cbFunctionalBlock.Items.Count; i++)
                {
                    if (((FunctionalBlock)this.cbFunctionalBlock.Items[i]).ID == id)
                    {
                        this.cbFunctionalBlock.SelectedIndex = i;
                        return;
                    }
                }

                this.cbFunctionalBlock.SelectedIndex = 0;
            }
            else
            {
                this.cbFunctionalBlock.SelectedIndex = -1;
                this.cbFunctionalBlock.Enabled = false;
            }
        }





        /// <summary>
        /// returns null
        /// </summary>
        public object CustomData
        {
            // Values assigned are ignored and reading always gives null.
            set { }
            get { return null; }
        }


        /// <summary>
        /// Ticking resets the time to the 30-second default and unticking clears and disables it;
        /// this also runs when ParseParameter changes Checked.
        /// </summary>
        private void cbPolling_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbPolling.Checked)
            {
                this.tbPollingTime.Enabled = true;
                this.tbPollingTime.Text = DEFAULT_POLLING_TIME.ToString();
            }
            else
            {
                this.tbPollingTime.Text = "";
                this.tbPollingTime.Enabled = false;
            }
        }

        #region Auto generated code
        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container; a finalizer call passes
            // the rest to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.TextBox tbGA;
        private System.Windows.Forms.Label lblGroupAddress;
        private System.Windows.Forms.TextBox tbPA;
        private System.Windows.Forms.Label lblPhysicalAddress;
        private System.Windows.Forms.TextBox tbPollingTime;
        private System.Windows.Forms.Label lblPolling;
        private System.Windows.Forms.CheckBox cbPolling;
        private TextBox tbStep;
        private Label lblStep;        

        private void InitializeComponent()
        {
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.tbGA = new System.Windows.Forms.TextBox();
            this.lblGroupAddress = new System.Windows.Forms.Label();
            this.tbPA = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddress = new System.Windows.Forms.Label();
            this.tbPollingTime = new System.Windows.Forms.TextBox();
            this.lblPolling = new System.Windows.Forms.Label();
            this.cbPolling = new System.Windows.Forms.CheckBox();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
            this.lblFuctionalBlock.TabIndex = 23;
            this.lblFuctionalBlock.Tag = "110";
            this.lblFuctionalBlock.Text = "Element";
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 20);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 22;
            // 
            // tbGA
            // 
            this.tbGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGA.Location = new System.Drawing.Point(259, 80);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new System.Drawing.Size(53, 20);
            this.tbGA.TabIndex = 20;
            this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new System.Drawing.Point(12, 83);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddress.TabIndex = 21;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPA.Location = new System.Drawing.Point(259, 51);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new System.Drawing.Size(53, 20);
            this.tbPA.TabIndex = 18;
            this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 54);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 19;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // tbPollingTime
            // 
            this.tbPollingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPollingTime.Location = new System.Drawing.Point(259, 166);
            this.tbPollingTime.MaxLength = 4;
            this.tbPollingTime.Name = "tbPollingTime";
            this.tbPollingTime.Size = new System.Drawing.Size(53, 20);
            this.tbPollingTime.TabIndex = 28;
            this.tbPollingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPollingTime.WordWrap = false;
            // 
            // lblPolling
            // 
            this.lblPolling.AutoSize = true;
            this.lblPolling.Location = new System.Drawing.Point(12, 169);
            this.lblPolling.Name = "lblPolling";
            this.lblPolling.Size = new System.Drawing.Size(74, 13);
            this.lblPolling.TabIndex = 29;
            this.lblPolling.Tag = "115";
            this.lblPolling.Text = "Polling time (s)";
            // 
            // cbPolling
            // 
            this.cbPolling.AutoSize = true;
            this.cbPolling.Location = new System.Drawing.Point(15, 142);
            this.cbPolling.Name = "cbPolling";
            this.cbPolling.Size = new System.Drawing.Size(139, 17);
            this.cbPolling.TabIndex = 30;
            this.cbPolling.Tag = "117";
            this.cbPolling.Text = "Activate polling function";
            this.cbPolling.UseVisualStyleBackColor = true;
            this.cbPolling.CheckedChanged += new System.EventHandler(this.cbPolling_CheckedChanged);
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStep.Location = new System.Drawing.Point(259, 109);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(53, 20);
            this.tbStep.TabIndex = 43;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(12, 112);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 42;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // Melveto_thermo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.cbPolling);
            this.Controls.Add(this.tbPollingTime);
            this.Controls.Add(this.lblPolling);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.DoubleBuffered = true;
            this.Name = "Melveto_thermo";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
