/*
 * A WinForms panel that edits a component's parameter string: a hexadecimal physical address, a
 * group address, an element and, for some PID values, a group block. Values come in through the
 * TechData setter, which parses techData.Param as XML, fills the text boxes and selects entries in
 * the combos. The FunctionalBlocks setter binds both lists. TestValues checks the inputs and
 * writes them back into techData.Param. The fid, gfid and mid fields carry values between these
 * steps, so whichever setter runs later can reselect the stored entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using vCommonTools;
using vXML;
using System.Xml;

namespace CyneDex
{
    public class Melveto_info : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Written to fid when no element can be taken, and to gfid when the stored XML has no grp
        /// fid.
        /// </summary>
        private const int UNKNOWN_FID = 0;
        private const byte DEFAULT_GROUP_FID_INDEX = 0;

        /// <summary>
        /// Used both as the root tag name and as the tag that holds the description in
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "info";
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.TextBox tbGA;
        private System.Windows.Forms.Label lblGroupAddress;
        private System.Windows.Forms.TextBox tbPA;
        private System.Windows.Forms.Label lblPhysicalAddress;

        private FunctionalBlock[] fblocks;
        private IComponentTechData techData;
        /// <summary>
        /// Element ID last read from Param or written by TestValues; the FunctionalBlocks setter
        /// uses it to reselect the element after binding.
        /// </summary>
        private int fid;
        private int gfid;//in caso di pid 6c, questo valore è l'fid del blocco gruppo
        /// <summary>
        /// Starts at 1; ParseParameter accepts a knx node only when its mid text equals this value,
        /// and TestValues writes it back.
        /// </summary>
        private int mid = 1;
        private System.Windows.Forms.Label lblGFID;
        private System.Windows.Forms.ComboBox cbGFID;

        public Melveto_info()
        {
            InitializeComponent();
            // Each label's Tag holds a translation key; the designer text stays when no
            // translation exists.
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
                lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
            
            if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
                lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
            
            if (LANGUAGES.GetTranslation((string)lblGFID.Tag) != null)
                lblGFID.Text = LANGUAGES.GetTranslation((string)lblGFID.Tag);
        }

        ///<summary>
        /// Creates a XmlNode with the UI description tag.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // The sid value comes from tech.SID, so no node can be built without it.
            if (tech == null)
                return null;
            string[] tags = { "iid", "pid", "sid" };
            string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            // The node gets the three values under iid, pid and sid, then the description is set
            // as the value of the "info" tag.
            VXMLObjectDescriptor vos = new VXMLObjectDescriptor(UI_NAME, tags, values);
            vos.SetTagValue(UI_NAME, descr, true);
            return vos.GetXmlData();
        }

        ///<summary>
        /// Returns next server ID according to this method algorithm.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            // IDs advance by one, so 7 gives 8.
            return val + 1;
        }

        /// <summary>
        /// Returns false only for a null param and true otherwise, even when the XML fails to load
        /// or the mid does not match; those cases only clear the address boxes.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // The group row is hidden first and shown again only by the PID rule or by a matching
            // group block.
            lblGFID.Visible = false;
            cbGFID.Visible = false;
            
            if (param == null)
            {
                tbPA.Text = "";
                tbGA.Text = "";
                return false;
            }
            VXMLObjectDescriptor vos = new VXMLObjectDescriptor();
            if (vos.LoadDataFromString("root", param))
            {
                // The match is on text, so with mid 1 the attribute "1" matches but "01" does not.
                if (vos.GetTagValue("knx") != null &&
                    vos.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
                {
                    tbPA.Text = vos.GetNodeAttributes("obj")["adr"].Value;
                    tbGA.Text = vos.GetNodeAttributes("val")["wrt"].Value;
                    // The PID stored in techData is overwritten with the value from the XML.
                    techData.PID = vos.GetNodeAttributes("knx")["pid"].Value;

                    fid = Convert.ToInt32(vos.GetNodeAttributes("obj")["fid"].Value);
                    // With an empty list the element combo is disabled; an unknown ID falls back
                    // to the first entry.
                    SelectFunctionalBlock(fid);
                    
                    // This reassigns the value that was just matched, so mid does not change here.
                    mid = Convert.ToInt32(vos.GetNodeAttributes("knx")["mid"].Value);
                    if (vos.GetNodeAttributes("grp")["fid"] != null)
                        gfid = Convert.ToInt32(vos.GetNodeAttributes("grp")["fid"].Value);
                    else
                        gfid = UNKNOWN_FID;//necessario in quanto non è detto che l'xml che leggo sia sempre aggiornato
                    
                    #region gfid rules
                    // The PID check accepts "6c" in either case, as well as "90".
                    if (techData.PID == "6c" || techData.PID == "6C" || techData.PID == "90")
                    {
                        lblGFID.Visible = true;
                        cbGFID.Visible = true;
                        SelectGroupFunctionalBlock(gfid);
                    }
                    #endregion
                }
                else
                {
                    tbPA.Text = "";
                    tbGA.Text = "";
                }
            }
            else
            {
                tbPA.Text = "";
                tbGA.Text = "";
            }
            return true;
        }

        /// <summary>
        /// This property allows you to read/write the attributes of component.
        /// </summary>
        /// <seealso cref="vCommonTools.IComponentTechData">IComponentTechData</seealso>
        public IComponentTechData TechData
        {
            get { return techData; }
            set
            {
                // Parsing runs at once, so a new value fills the controls immediately; it reads
                // value.Param, so the value must not be null.
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Sets focus on the graphical item where error values occurs.
        /// <returns>A Control object that receives focus 
        /// if an error is encountered in values; otherwise, null.</returns>
        /// </summary>
        public Control TestValues()
        {
            try
            {
                // Parsed as hexadecimal: "1A" gives 26 and passes, while "0" or a non-hex text
                // falls into the catch. MaxLength 4 on the box already caps input at FFFF.
                int x = Convert.ToInt32(tbPA.Text.Trim(), 16);
                if (x < 1 || x > 65535) throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbPA;
            }
            try
            {
                int x = Convert.ToInt32(tbGA.Text.Trim(), 16);
                if (x < 1 || x > 65535) throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbGA;
            }

            // A disabled combo means no blocks were bound, so no selection is required.
            if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }
            
            // Builds knx with mid and pid, holding obj with adr and fid, and grp holding val with
            // wrt. These are the same nodes ParseParameter reads back.
            VXMLObjectDescriptor vos = new VXMLObjectDescriptor("knx");
            vos.SetTagAttribute("knx", "mid", mid.ToString());
            vos.SetTagAttribute("knx", "pid", techData.PID);

            VXMLObjectDescriptor vos1 = new VXMLObjectDescriptor("obj");
            vos1.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
            // Enabled combo: the selected ID, or UNKNOWN_FID when nothing is selected. Disabled
            // combo with exactly one item: that item's ID. Otherwise UNKNOWN_FID.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else
                    fid = UNKNOWN_FID;
            }
            else if (cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
                fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
            else
                fid = UNKNOWN_FID;
            vos1.SetTagAttribute("obj", "fid", fid.ToString());

            VXMLObjectDescriptor vos2 = new VXMLObjectDescriptor("grp");
            vos2.AddTag("val", "");
            vos2.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

            // grp fid is written only when the group row is visible and has a selection; if it is
            // left out, ParseParameter later reads gfid as UNKNOWN_FID.
            if (cbGFID.Visible && cbGFID.Items != null && cbGFID.Items.Count > 0 && cbGFID.SelectedIndex != -1)
            {
                vos2.SetTagAttribute("grp", "fid", "" + ((GenericInfo)cbGFID.SelectedItem).ID);
            }
            
            vos.AddNode(vos1.GetXmlData());
            vos.AddNode(vos2.GetXmlData());
            // Param is overwritten only after every check has passed; returning null tells the
            // caller the values are valid.
            techData.Param = vos.ToString();

            vos2 = null;
            vos1 = null;
            vos = null;
            return null;
        }

        /// <summary>
        /// This property allows you to read/write the functional blocks of the component.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return fblocks; }
            set
            {
                fblocks = value;
                if (fblocks != null)
                {
                    cbFunctionalBlock.DataSource = fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
                    
                    // Reselection must follow the DataSource assignment, since binding replaces
                    // the combo's items.
                    SelectFunctionalBlock(fid);

                    //following statements need cbFunctionalBlock.SelectedIndex != -1
                    if (cbFunctionalBlock.SelectedIndex != -1)
                    {
                        // The group list comes from the element selected at this moment.
                        GenericInfo[] gis = ((FunctionalBlock)cbFunctionalBlock.Items[cbFunctionalBlock.SelectedIndex]).GetGroupFIDs();
                        if (gis != null)
                        {
                            cbGFID.DataSource = gis;
                            cbGFID.DisplayMember = "Description";

                            // Keeps the order returned by GetGroupFIDs, so the indexes match that
                            // array.
                            cbGFID.Sorted = false;//prevent auto sort
                            SelectGroupFunctionalBlock(gfid);
                            
                            // Under the PID rule the row is shown even when gfid matched no entry
                            // and the first entry was selected.
                            if (techData.PID == "6c" || techData.PID == "6C" || techData.PID == "90")
                            {
                                cbGFID.Visible = true;
                                lblGFID.Visible = true;
                            }
                        }
                        else
                        {
                            cbGFID.Visible = false;
                            lblGFID.Visible = false;
                        }
                    }
                }
                else
                {
                    // Without blocks both combos become unusable, and TestValues then skips the
                    // element selection check.
                    cbFunctionalBlock.SelectedIndex = -1;
                    cbFunctionalBlock.Enabled = false;
                    
                    cbGFID.Visible = false;
                    lblGFID.Visible = false;
                }
            }
        }

        /// <summary>
        /// Linear search where the first matching ID wins. With IDs 3, 5, 9: id 5 selects index 1,
        /// and id 4 falls back to index 0. An empty list disables the combo with no selection.
        /// </summary>
        private void SelectFunctionalBlock(int id)
        {
            if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
            {
                cbFunctionalBlock.Enabled = true;
                for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
                {
                    if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
                    {
                        cbFunctionalBlock.SelectedIndex = i;
                        return;
                    }
                }
                cbFunctionalBlock.SelectedIndex = 0;
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }
        /// <summary>
        /// Like SelectFunctionalBlock, but a match also shows the group row. No match selects index
        /// 0 without changing visibility, and an empty list hides the row.
        /// </summary>
        private void SelectGroupFunctionalBlock(int id)
        {
            if (cbGFID != null && cbGFID.Items != null && cbGFID.Items.Count > 0)
            {
                for (int i = 0; i < cbGFID.Items.Count; i++)
                {
                    if (((GenericInfo)cbGFID.Items[i]).ID == id)
                    {
                        cbGFID.Visible = true;
                        lblGFID.Visible = true;
                        
                        cbGFID.SelectedIndex = i;
                        return;
                    }
                }
                cbGFID.SelectedIndex = 0;
            }
            else
            {
                cbGFID.SelectedIndex = -1;
                cbGFID.Visible = false;
                lblGFID.Visible = false;
            }
        }
        /// <summary>
        /// Always returns null; assigned values are ignored.
        /// </summary>
        public object CustomData
        { get { return null;} set { } }

        /// <summary>
        /// Releases the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
                
        #region Component Designer generated code
        /// <summary>
        /// The label Tags set here are the translation keys read by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.tbGA = new System.Windows.Forms.TextBox();
            this.lblGroupAddress = new System.Windows.Forms.Label();
            this.tbPA = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddress = new System.Windows.Forms.Label();
            this.lblGFID = new System.Windows.Forms.Label();
            this.cbGFID = new System.Windows.Forms.ComboBox();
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
            this.tbGA.Location = new System.Drawing.Point(129, 79);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new System.Drawing.Size(54, 20);
            this.tbGA.TabIndex = 20;
            this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new System.Drawing.Point(12, 82);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddress.TabIndex = 21;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPA.Location = new System.Drawing.Point(129, 50);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new System.Drawing.Size(54, 20);
            this.tbPA.TabIndex = 18;
            this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 53);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 19;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // lblGFID
            // 
            this.lblGFID.AutoSize = true;
            this.lblGFID.Location = new System.Drawing.Point(12, 113);
            this.lblGFID.Name = "lblGFID";
            this.lblGFID.Size = new System.Drawing.Size(85, 13);
            this.lblGFID.TabIndex = 25;
            this.lblGFID.Tag = "124";
            this.lblGFID.Text = "Functional block";
            // 
            // cbGFID
            // 
            this.cbGFID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbGFID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGFID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGFID.FormattingEnabled = true;
            this.cbGFID.Location = new System.Drawing.Point(130, 110);
            this.cbGFID.Name = "cbGFID";
            this.cbGFID.Size = new System.Drawing.Size(182, 21);
            this.cbGFID.TabIndex = 24;
            // 
            // Melveto_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblGFID);
            this.Controls.Add(this.cbGFID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.DoubleBuffered = true;
            this.Name = "Melveto_info";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
