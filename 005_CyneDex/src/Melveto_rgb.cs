// 
// Questa è la pagina di configurazione per i sistemi RGB certificati KNX
// Questa pagina (suo .cs) permette di configurare i tre indirizzi (R/G/B), ognuno con indirizzo fisico e indirizzo di gruppo
//
// Dalla pagina di configurazione lato S.O.H.O. deve uscire una stringa param valida per il proseguo del ciclo creazione/modifica/cancellazione device S.O.H.O.
// Il formato della stringa param definito da questa pagina è il seguente:
//
//
// <knx mid="1" pid="4" >
//    <r>
//        <obj adr="1112" fid="222444555666777888" />
//        <grp>
//            <val wrt="2112" />
//        </grp>
//    </r>
//    <g>
//        <obj adr="1113" fid="222444555666777888" />
//        <grp>
//            <val wrt="2113" />
//        </grp>
//    </g>
//    <b>
//        <obj adr="1114" fid="222444555666777888" />
//        <grp>
//            <val wrt="2114" />
//        </grp>
//    </b>
// </knx>
//

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Text.RegularExpressions;

using CyneDex;
using vCommonTools;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// User control that edits the three channel addresses of an RGB device, each with a physical
    /// address and a group address, plus one shared functional block. Setting TechData fills the
    /// text boxes from the stored param XML. TestValues then checks every field and, if all pass,
    /// rebuilds the param XML and writes it back into TechData. FunctionalBlocks supplies the combo
    /// box items, and the current fid is re-selected whenever either side changes.
    /// </summary>
    public class Melveto_rgb : System.Windows.Forms.UserControl, IJalrovexComponent
    {
        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.TextBox tbGARed;
        private System.Windows.Forms.Label lblGroupAddressRed;
        private System.Windows.Forms.TextBox tbPARed;
        private System.Windows.Forms.Label lblPhysicalAddressRed;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.TextBox tbGAGreen;
        private System.Windows.Forms.Label lblGroupAddressGreen;
        private System.Windows.Forms.TextBox tbPAGreen;
        private System.Windows.Forms.Label lblPhysicalAddressGreen;
        private System.Windows.Forms.TextBox tbGABlue;
        private System.Windows.Forms.Label lblGroupAddressBlue;
        private System.Windows.Forms.TextBox tbPABlue;
        private System.Windows.Forms.Label lblPhysicalAddressBlue;

        /// <summary>
        /// Blocks bound to the combo box; null disables the combo box.
        /// </summary>
        private FunctionalBlock[] fblocks = null;
        /// <summary>
        /// Holds the tech data this control reads and writes. It must be set through TechData
        /// before TestValues runs, because TestValues reads and writes its PID and Param.
        /// </summary>
        private IComponentTechData techData = null;
        /// <summary>
        /// Functional block id shared by the red, green and blue obj nodes. It is read from the
        /// param in ParseParameter, used by SelectFunctionalBlock, and recomputed from the combo
        /// box in TestValues.
        /// </summary>
        private int fid = 0;
        /// <summary>
        /// Written as fid when no block can be determined from the combo box.
        /// </summary>
        const int UNKNOWN_FID = 0;
        const string UI_NAME = "rgb";

        /// <summary>
        /// Only a param whose knx mid attribute equals this value as text, "1" by default, is
        /// loaded into the fields. The same value is written back as mid when building.
        /// </summary>
        int mid = 1;

        /// <summary>
        /// Returns null when tech is null. Otherwise it builds an element named by UI_NAME with
        /// iid, pid and sid attributes and a name tag holding descr. When SubComponent is not null,
        /// it adds an onoff tag carrying the SID of the first subcomponent. The uiData argument is
        /// not read here.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech , Component.UI_DATA uiData)
        {
            if (tech == null) return null;
            string[] att = { "iid", "pid", "sid" };
            string[] attval = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor x = new VXMLObjectDescriptor(UI_NAME, att, attval);
            x.AddTag("name", descr, true);
            if (tech.SubComponent != null)
            {
                x.AddTag("onoff", "", "sid", tech.SubComponent[0].SID.ToString(), false);
            }
            return x.GetXmlData();
        }
    
        /// <summary>
        /// The next server id is simply the given one plus one, e.g. 10 gives 11.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        
        /// <summary>
        /// Fills the six text boxes from a param string in the knx format described above. It
        /// returns false only for a null param. A string that does not load, has no knx tag, or has
        /// a different mid still returns true, with all six boxes cleared.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // verifica tipo stringa
            if (param == null)
            {
                tbPARed.Text = "";
                tbGARed.Text = "";
                tbPAGreen.Text = "";
                tbGAGreen.Text = "";
                tbPABlue.Text = "";
                tbGABlue.Text = "";
                return false;
            }
            
            VXMLObjectDescriptor x = new VXMLObjectDescriptor();
            // The string is loaded under a "root" wrapper, so knx, r, g and b are looked up inside
            // it.
            if (x.LoadDataFromString("root",param))
            {
                if (x.GetTagValue("knx") != null)
                {
                    // The match compares strings, so a mid of "01" would not match a mid field of
                    // 1.
                    if (x.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
                    {
                        VXMLObjectDescriptor xr = new VXMLObjectDescriptor();
                        // Each channel node is loaded into its own descriptor, so the obj and val
                        // lookups below only see that channel's children. Each attribute is
                        // checked for null at three levels, and any missing piece clears only that
                        // one box.
                        if (xr.LoadDataFromXML(x.GetXmlNodes("r")[0]))
                        {
                            if ((xr.GetNodeAttributes("obj") != null) && (xr.GetNodeAttributes("obj")["adr"] != null) && (xr.GetNodeAttributes("obj")["adr"].Value != null) )
                                tbPARed.Text = xr.GetNodeAttributes("obj")["adr"].Value;
                            else
                                tbPARed.Text = "";
                            if ((xr.GetNodeAttributes("val") != null) && (xr.GetNodeAttributes("val")["wrt"] != null) && (xr.GetNodeAttributes("val")["wrt"].Value != null) )
                                tbGARed.Text = xr.GetNodeAttributes("val")["wrt"].Value;
                            else
                                tbGARed.Text = "";
                        }
                        else
                        {
                            tbGARed.Text = "";
                            tbPARed.Text = "";
                        }
                        
                        // A fresh descriptor per channel keeps the red data from leaking into the
                        // green lookup.
                        xr = null;
                        xr = new VXMLObjectDescriptor();
                        if (xr.LoadDataFromXML(x.GetXmlNodes("g")[0]))
                        {
                            if ((xr.GetNodeAttributes("obj") != null) && (xr.GetNodeAttributes("obj")["adr"] != null) && (xr.GetNodeAttributes("obj")["adr"].Value != null) )
                                tbPAGreen.Text = xr.GetNodeAttributes("obj")["adr"].Value;
                            else
                                tbPAGreen.Text = "";
                            if ((xr.GetNodeAttributes("val") != null) && (xr.GetNodeAttributes("val")["wrt"] != null) && (xr.GetNodeAttributes("val")["wrt"].Value != null) )
                                tbGAGreen.Text = xr.GetNodeAttributes("val")["wrt"].Value;
                            else
                                tbGAGreen.Text = "";
                        }
                        else
                        {
                            tbGAGreen.Text = "";
                            tbPAGreen.Text = "";
                        }
                        xr = null;
                        xr = new VXMLObjectDescriptor();
                        if (xr.LoadDataFromXML(x.GetXmlNodes("b")[0]))
                        {
                            if ((xr.GetNodeAttributes("obj") != null) && (xr.GetNodeAttributes("obj")["adr"] != null) && (xr.GetNodeAttributes("obj")["adr"].Value != null) )
                                tbPABlue.Text = xr.GetNodeAttributes("obj")["adr"].Value;
                            else
                                tbPABlue.Text = "";
                            if ((xr.GetNodeAttributes("val") != null) && (xr.GetNodeAttributes("val")["wrt"] != null) && (xr.GetNodeAttributes("val")["wrt"].Value != null) )
                                tbGABlue.Text = xr.GetNodeAttributes("val")["wrt"].Value;
                            else
                                tbGABlue.Text = "";
                        }
                        else
                        {
                            tbGABlue.Text = "";
                            tbPABlue.Text = "";
                        }
                        xr = null;
                        
                        // The pid is copied into techData so that TestValues can write it back
                        // unchanged.
                        techData.PID = x.GetNodeAttributes("knx")["pid"].Value;
                        // The fid is looked up on the whole document rather than per channel, so
                        // one value drives the combo box for all three channels. This matches
                        // TestValues writing the same fid into every obj.
                        fid = Convert.ToInt32(x.GetNodeAttributes("obj")["fid"].Value);
                        // If the blocks are not bound yet, this call disables the combo box. The
                        // FunctionalBlocks setter later re-applies the stored fid.
                        SelectFunctionalBlock(fid);
                        mid = Convert.ToInt32(x.GetNodeAttributes("knx")["mid"].Value);
                    }
                    else
                    {
                        tbPARed.Text = "";
                        tbGARed.Text = "";
                        tbPAGreen.Text = "";
                        tbGAGreen.Text = "";
                        tbPABlue.Text = "";
                        tbGABlue.Text = "";
                    }
                }
                else
                {
                    tbPARed.Text = "";
                    tbGARed.Text = "";
                    tbPAGreen.Text = "";
                    tbGAGreen.Text = "";
                    tbPABlue.Text = "";
                    tbGABlue.Text = "";
                }
            }
            else
            {
                tbPARed.Text = "";
                tbGARed.Text = "";
                tbPAGreen.Text = "";
                tbGAGreen.Text = "";
                tbPABlue.Text = "";
                tbGABlue.Text = "";
            }

            return true;
        }

        /// <summary>
        /// The setter parses at once. The field is assigned first because ParseParameter writes
        /// techData.PID.
        /// </summary>
        public IComponentTechData TechData { get { return techData; } set { techData = value; ParseParameter(techData.Param); } }

        /// <summary>
        /// Validates the fields in order: red, green and blue, physical address before group
        /// address, then the combo box. It shows a message and returns the first failing control so
        /// the caller can focus it. It returns null only after writing the new param into
        /// techData.Param.
        /// </summary>
        public Control TestValues()
        {
            int n;
            try
            {
                // The text is parsed as hexadecimal, e.g. "1A2F" gives 6703, and must lie in
                // 1..65535. Text that is not hex, such as "G1", throws and lands in the catch. "0"
                // passes parsing but fails the range check. With MaxLength 4 the largest accepted
                // text is FFFF, which is 65535.
                n = Convert.ToInt32(tbPARed.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                // Uses the translated text when a translation exists, otherwise the English
                // fallback.
                Dialog.Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbPARed;
            }
            try
            {
                n = Convert.ToInt32(tbGARed.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbGARed;
            }
            try
            {
                n = Convert.ToInt32(tbPAGreen.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbPAGreen;
            }
            try
            {
                n = Convert.ToInt32(tbGAGreen.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbGAGreen;
            }
            try
            {
                n = Convert.ToInt32(tbPABlue.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbPABlue;
            }
            try
            {
                n = Convert.ToInt32(tbGABlue.Text.Trim(), 16);
                if ((n < 1) || (n > 65535))
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
                return tbGABlue;
            }

            // A selection is required only while the combo box is enabled. A disabled combo box
            // means there were no blocks to choose from.
            if ((cbFunctionalBlock.Enabled) && (cbFunctionalBlock.SelectedItem == null))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }
            // RGB

            VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
            // The root keeps the mid that was matched on load and the pid kept by ParseParameter.
            knx.SetTagAttribute("knx", "mid", mid.ToString());
            knx.SetTagAttribute("knx", "pid", techData.PID);
            VXMLObjectDescriptor xmlr, xml1;

            xmlr = new VXMLObjectDescriptor("r");
            xml1 = new VXMLObjectDescriptor("obj");
            // The address is stored as the trimmed hex text the user typed, not as the parsed
            // number.
            xml1.SetTagAttribute("obj", "adr", tbPARed.Text.Trim());
            // Choosing the fid: an enabled combo box gives the selected block's ID, or 0 when
            // nothing is selected. A disabled one with exactly one item gives that item's ID.
            // Anything else gives 0.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1) fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else fid = UNKNOWN_FID;
            }
            else if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items.Count == 1)) fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
            else fid = UNKNOWN_FID;

            xml1.SetTagAttribute("obj", "fid", fid.ToString());

            // The group address goes into a val element with a wrt attribute inside grp, as in the
            // format above.
            VXMLObjectDescriptor xml2 = new VXMLObjectDescriptor("grp");
            xml2.AddTag("val", "");
            xml2.SetTagAttribute("val", "wrt", tbGARed.Text.Trim());

            // The r node gets obj first, then grp, and is appended to knx before g and b, giving
            // the r, g, b order shown in the header.
            xmlr.AddNode(xml1.GetXmlData());
            xmlr.AddNode(xml2.GetXmlData());
            knx.AddNode(xmlr.GetXmlData());
            
            xmlr = null; xmlr = new VXMLObjectDescriptor("g");
            xml1 = null; xml1 = new VXMLObjectDescriptor("obj");
            xml1.SetTagAttribute("obj", "adr", tbPAGreen.Text.Trim());
            // Green and blue reuse the fid computed for red.
            xml1.SetTagAttribute("obj", "fid", fid.ToString());
            xml2 = null; xml2 = new VXMLObjectDescriptor("grp");
            xml2.AddTag("val", "");
            xml2.SetTagAttribute("val", "wrt", tbGAGreen.Text.Trim());

            xmlr.AddNode(xml1.GetXmlData());
            xmlr.AddNode(xml2.GetXmlData());
            knx.AddNode(xmlr.GetXmlData());

            xmlr = null; xmlr = new VXMLObjectDescriptor("b");
            xml1 = null; xml1 = new VXMLObjectDescriptor("obj");
            xml1.SetTagAttribute("obj", "adr", tbPABlue.Text.Trim());
            xml1.SetTagAttribute("obj", "fid", fid.ToString());
            xml2 = null; xml2 = new VXMLObjectDescriptor("grp");
            xml2.AddTag("val", "");
            xml2.SetTagAttribute("val", "wrt", tbGABlue.Text.Trim());

            xmlr.AddNode(xml1.GetXmlData());
            xmlr.AddNode(xml2.GetXmlData());
            knx.AddNode(xmlr.GetXmlData());

            // Param is replaced only here, after every check has passed. A failed check leaves the
            // previous param untouched.
            techData.Param = knx.ToString();

            xml2 = null;
            xml1 = null;
            knx = null;
            xmlr = null;

            return null;
        }

        /// <summary>
        /// The setter binds the array to the combo box with Description as the shown text. It then
        /// re-selects the stored fid, which covers the case where TechData was set before the
        /// blocks. A null array clears the selection and disables the combo box.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            set
            {
                fblocks = value;
                if (fblocks != null)
                {
                    cbFunctionalBlock.DataSource = fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
                    SelectFunctionalBlock(fid);
                }
                else
                {
                    cbFunctionalBlock.SelectedIndex = -1;
                    cbFunctionalBlock.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables the combo box and selects the item whose ID equals id, falling back to the first
        /// item when none matches. For example, with item IDs 5 and 9, id 9 selects index 1 and id
        /// 7 selects index 0. An empty combo box gets no selection and is disabled.
        /// </summary>
        private void SelectFunctionalBlock(int id)
        {
            if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items != null) && (cbFunctionalBlock.Items.Count > 0))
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
        /// The getter always returns null and the setter discards its value.
        /// </summary>
        public Object CustomData { get { return null; } set { } }
        
#region Codice generato da Visual Studio
    private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each label's Tag holds a translation key. The label keeps its designer text unless a
        /// translation exists for that key.
        /// </summary>
        public Melveto_rgb()
        {
            InitializeComponent();
            if (LANGUAGES.GetTranslation((string)lblRed.Tag) != null) lblRed.Text = LANGUAGES.GetTranslation((string)lblRed.Tag);
            if (LANGUAGES.GetTranslation((string)lblGreen.Tag) != null) lblGreen.Text = LANGUAGES.GetTranslation((string)lblGreen.Tag);
            if (LANGUAGES.GetTranslation((string)lblBlue.Tag) != null) lblBlue.Text = LANGUAGES.GetTranslation((string)lblBlue.Tag);

            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null) lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddressRed.Tag) != null) lblPhysicalAddressRed.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddressRed.Tag);
            if (LANGUAGES.GetTranslation((string)lblGroupAddressRed.Tag) != null) lblGroupAddressRed.Text = LANGUAGES.GetTranslation((string)lblGroupAddressRed.Tag);
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddressGreen.Tag) != null) lblPhysicalAddressGreen.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddressGreen.Tag);
            if (LANGUAGES.GetTranslation((string)lblGroupAddressGreen.Tag) != null) lblGroupAddressGreen.Text = LANGUAGES.GetTranslation((string)lblGroupAddressGreen.Tag);
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddressBlue.Tag) != null) lblPhysicalAddressBlue.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddressBlue.Tag);
            if (LANGUAGES.GetTranslation((string)lblGroupAddressBlue.Tag) != null) lblGroupAddressBlue.Text = LANGUAGES.GetTranslation((string)lblGroupAddressBlue.Tag);
        }

        /// <summary>
        /// Releases the designer container, if any, before the base control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Every address text box has MaxLength 4, which caps the hex input at four digits. Label
        /// Tags are the translation keys read by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.tbGARed = new System.Windows.Forms.TextBox();
            this.lblGroupAddressRed = new System.Windows.Forms.Label();
            this.tbPARed = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddressRed = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.tbGAGreen = new System.Windows.Forms.TextBox();
            this.lblGroupAddressGreen = new System.Windows.Forms.Label();
            this.tbPAGreen = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddressGreen = new System.Windows.Forms.Label();
            this.tbGABlue = new System.Windows.Forms.TextBox();
            this.lblGroupAddressBlue = new System.Windows.Forms.Label();
            this.tbPABlue = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddressBlue = new System.Windows.Forms.Label();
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
            this.cbFunctionalBlock.TabIndex = 1;
            // 
            // tbGARed
            // 
            this.tbGARed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGARed.Location = new System.Drawing.Point(130, 93);
            this.tbGARed.MaxLength = 4;
            this.tbGARed.Name = "tbGARed";
            this.tbGARed.Size = new System.Drawing.Size(53, 20);
            this.tbGARed.TabIndex = 3;
            this.tbGARed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGARed.WordWrap = false;
            // 
            // lblGroupAddressRed
            // 
            this.lblGroupAddressRed.AutoSize = true;
            this.lblGroupAddressRed.Location = new System.Drawing.Point(12, 96);
            this.lblGroupAddressRed.Name = "lblGroupAddressRed";
            this.lblGroupAddressRed.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddressRed.TabIndex = 21;
            this.lblGroupAddressRed.Tag = "112";
            this.lblGroupAddressRed.Text = "Group address";
            // 
            // tbPARed
            // 
            this.tbPARed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPARed.Location = new System.Drawing.Point(130, 67);
            this.tbPARed.MaxLength = 4;
            this.tbPARed.Name = "tbPARed";
            this.tbPARed.Size = new System.Drawing.Size(53, 20);
            this.tbPARed.TabIndex = 2;
            this.tbPARed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPARed.WordWrap = false;
            // 
            // lblPhysicalAddressRed
            // 
            this.lblPhysicalAddressRed.AutoSize = true;
            this.lblPhysicalAddressRed.Location = new System.Drawing.Point(12, 70);
            this.lblPhysicalAddressRed.Name = "lblPhysicalAddressRed";
            this.lblPhysicalAddressRed.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddressRed.TabIndex = 19;
            this.lblPhysicalAddressRed.Tag = "111";
            this.lblPhysicalAddressRed.Text = "Physical address";
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRed.Location = new System.Drawing.Point(12, 51);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(33, 13);
            this.lblRed.TabIndex = 24;
            this.lblRed.Tag = "102";
            this.lblRed.Text = "RED";
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlue.Location = new System.Drawing.Point(12, 199);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(39, 13);
            this.lblBlue.TabIndex = 42;
            this.lblBlue.Tag = "104";
            this.lblBlue.Text = "BLUE";
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreen.Location = new System.Drawing.Point(12, 125);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(50, 13);
            this.lblGreen.TabIndex = 41;
            this.lblGreen.Tag = "103";
            this.lblGreen.Text = "GREEN";
            // 
            // tbGAGreen
            // 
            this.tbGAGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGAGreen.Location = new System.Drawing.Point(130, 167);
            this.tbGAGreen.MaxLength = 4;
            this.tbGAGreen.Name = "tbGAGreen";
            this.tbGAGreen.Size = new System.Drawing.Size(53, 20);
            this.tbGAGreen.TabIndex = 5;
            this.tbGAGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGAGreen.WordWrap = false;
            // 
            // lblGroupAddressGreen
            // 
            this.lblGroupAddressGreen.AutoSize = true;
            this.lblGroupAddressGreen.Location = new System.Drawing.Point(12, 170);
            this.lblGroupAddressGreen.Name = "lblGroupAddressGreen";
            this.lblGroupAddressGreen.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddressGreen.TabIndex = 46;
            this.lblGroupAddressGreen.Tag = "112";
            this.lblGroupAddressGreen.Text = "Group address";
            // 
            // tbPAGreen
            // 
            this.tbPAGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPAGreen.Location = new System.Drawing.Point(130, 141);
            this.tbPAGreen.MaxLength = 4;
            this.tbPAGreen.Name = "tbPAGreen";
            this.tbPAGreen.Size = new System.Drawing.Size(53, 20);
            this.tbPAGreen.TabIndex = 4;
            this.tbPAGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPAGreen.WordWrap = false;
            // 
            // lblPhysicalAddressGreen
            // 
            this.lblPhysicalAddressGreen.AutoSize = true;
            this.lblPhysicalAddressGreen.Location = new System.Drawing.Point(12, 144);
            this.lblPhysicalAddressGreen.Name = "lblPhysicalAddressGreen";
            this.lblPhysicalAddressGreen.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddressGreen.TabIndex = 44;
            this.lblPhysicalAddressGreen.Tag = "111";
            this.lblPhysicalAddressGreen.Text = "Physical address";
            // 
            // tbGABlue
            // 
            this.tbGABlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGABlue.Location = new System.Drawing.Point(130, 241);
            this.tbGABlue.MaxLength = 4;
            this.tbGABlue.Name = "tbGABlue";
            this.tbGABlue.Size = new System.Drawing.Size(53, 20);
            this.tbGABlue.TabIndex = 7;
            this.tbGABlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGABlue.WordWrap = false;
            // 
            // lblGroupAddressBlue
            // 
            this.lblGroupAddressBlue.AutoSize = true;
            this.lblGroupAddressBlue.Location = new System.Drawing.Point(12, 244);
            this.lblGroupAddressBlue.Name = "lblGroupAddressBlue";
            this.lblGroupAddressBlue.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddressBlue.TabIndex = 50;
            this.lblGroupAddressBlue.Tag = "112";
            this.lblGroupAddressBlue.Text = "Group address";
            // 
            // tbPABlue
            // 
            this.tbPABlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPABlue.Location = new System.Drawing.Point(130, 215);
            this.tbPABlue.MaxLength = 4;
            this.tbPABlue.Name = "tbPABlue";
            this.tbPABlue.Size = new System.Drawing.Size(53, 20);
            this.tbPABlue.TabIndex = 6;
            this.tbPABlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPABlue.WordWrap = false;
            // 
            // lblPhysicalAddressBlue
            // 
            this.lblPhysicalAddressBlue.AutoSize = true;
            this.lblPhysicalAddressBlue.Location = new System.Drawing.Point(12, 218);
            this.lblPhysicalAddressBlue.Name = "lblPhysicalAddressBlue";
            this.lblPhysicalAddressBlue.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddressBlue.TabIndex = 48;
            this.lblPhysicalAddressBlue.Tag = "111";
            this.lblPhysicalAddressBlue.Text = "Physical address";
            // 
            // Melveto_rgb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbGABlue);
            this.Controls.Add(this.lblGroupAddressBlue);
            this.Controls.Add(this.tbPABlue);
            this.Controls.Add(this.lblPhysicalAddressBlue);
            this.Controls.Add(this.tbGAGreen);
            this.Controls.Add(this.lblGroupAddressGreen);
            this.Controls.Add(this.tbPAGreen);
            this.Controls.Add(this.lblPhysicalAddressGreen);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.tbGARed);
            this.Controls.Add(this.lblGroupAddressRed);
            this.Controls.Add(this.tbPARed);
            this.Controls.Add(this.lblPhysicalAddressRed);
            this.DoubleBuffered = true;
            this.Name = "Melveto_rgb";
            this.Size = new System.Drawing.Size(330, 279);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }

    /// <summary>
    /// Tech data for the RGB device; both constructors set EveType to "color" after the base
    /// constructor runs.
    /// </summary>
    public class Melveto_TechData_rgb : Melveto_TechData
    {
        public Melveto_TechData_rgb(VXMLObjectDescriptor data)
            : base(data) 
        {
            EveType = "color";
        }

        public Melveto_TechData_rgb(string tn, string t, int tID, int sID) 
            : base(tn, t, tID, sID) 
        {
            EveType = "color";
        }
    }

    /// <summary>
    /// Tech data whose constructors both mark it as memo and, when extra is null, fill extra with
    /// default values.
    /// </summary>
    public class Melveto_TechData_thermoChronoWeek : Melveto_TechData
    {
        public Melveto_TechData_thermoChronoWeek(VXMLObjectDescriptor data)
            : base(data)
        {
            AddDefaultValues();
        }

        public Melveto_TechData_thermoChronoWeek(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            AddDefaultValues();
        }
        /// <summary>
        /// Sets memo to true and fills extra only when it is null, so values loaded by the base
        /// constructor are kept.
        /// </summary>
        private void AddDefaultValues()
        {
            memo = true;
            if (extra == null)
            {
                // Setta tutto come default
                extra += "0,";
                // Starting from null, string concatenation gives "0," first. The loop then adds
                // 167 times "15," and the final line adds one more "15", giving 169
                // comma-separated values with no trailing comma.
                for (int i = 0; i < 167; i++)
                {
                    extra += "15,";
                }
                extra += "15"; 
            }
        }
    }
}
