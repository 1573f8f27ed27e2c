/*
 * A user control for editing a component that shows one of two texts and colors for a value of 0
 * or 1, bound to a physical address, a group address and an element chosen from a list. Setting
 * TechData parses its Param string into the fields, and TestValues validates the fields and writes
 * them back into Param as XML. The fid field carries the element id between parsing and the later
 * binding of FunctionalBlocks, so the combo ends up on the right item whichever is set first.
 * GetXmlUIDescription builds a separate UI node from the same Param. Two tech data classes fix the
 * event type, and the power consumption one also forces a poll attribute.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using vXML;
using vCommonTools;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public class Melveto_labelinfo : UserControl, IJalrovexComponent
    {
        private const string DEFAULT_TEXT_VALUE_0 = "";
        private const string DEFAULT_TEXT_VALUE_1 = "";
        /// <summary>
        /// Element id used when no element is known or selected; written to the obj fid attribute
        /// in that case.
        /// </summary>
        private const int UNKNOWN_FID = 0;
        /// <summary>
        /// Index into the first element's group FIDs whose ID is written as the grp fid attribute.
        /// </summary>
        private const byte DEFAULT_GROUP_FID_INDEX = 0;
        private const string UI_NAME = "labelinfo";
        private FunctionalBlock[] fblocks;
        private IComponentTechData techData;
        /// <summary>
        /// Last known element id, set by ParseParameter and TestValues and reapplied to the combo
        /// whenever FunctionalBlocks is assigned.
        /// </summary>
        private int fid = UNKNOWN_FID;
        /// <summary>
        /// Group element id read from the grp fid attribute, reset to UNKNOWN_FID when that
        /// attribute is absent.
        /// </summary>
        private int gfid = UNKNOWN_FID;
        private System.ComponentModel.IContainer components = null;
        private Label lblFuctionalBlock;
        private ComboBox cbFunctionalBlock;
        private TextBox tbGA;
        private Label lblGroupAddress;
        private TextBox tbPA;
        private Label lblPhysicalAddress;
        private ColorDialog color;
        private TextBox tbText1;
        private TextBox tbText0;
        private Label lblWhen1;
        private Label lblWhen0;
        private Label lblText;
        private PictureBox pbColor1;
        private Label lblColor;
        private PictureBox pbColor0;
        /// <summary>
        /// Only a parameter whose knx mid attribute equals this value has its addresses, PID and
        /// ids loaded; it starts at 1.
        /// </summary>
        private int mid = 1;

        public Melveto_labelinfo()
        {
            InitializeComponent();
            // Each label's Tag holds a translation key set in InitializeComponent; the designer
            // English text stays when no translation exists, e.g. lblFuctionalBlock with key "110"
            // keeps "Element".
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
            {
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
            {
                lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
            {
                lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblText.Tag) != null)
            {
                lblText.Text = LANGUAGES.GetTranslation((string)lblText.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblColor.Tag) != null)
            {
                lblColor.Text = LANGUAGES.GetTranslation((string)lblColor.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblWhen0.Tag) != null)
            {
                lblWhen0.Text = LANGUAGES.GetTranslation((string)lblWhen0.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblWhen1.Tag) != null)
            {
                lblWhen1.Text = LANGUAGES.GetTranslation((string)lblWhen1.Tag);
            }
        }

        /// <summary>
        /// Returns null without tech data; otherwise a labelinfo node whose attributes are paired
        /// by position from atts and atts_val, so both arrays must keep the same order, with descr
        /// as the node's text.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }
            string[] atts = new string[] { "iid", "pid", "sid", "color0", "color1", "text0", "text1" };
            VXMLObjectDescriptor node = new VXMLObjectDescriptor();

            string color0_value = "0xFF0000";
            string color1_value = "0x00FF00";
            string text0_value = null;
            string text1_value = null;


            if (node.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    // Colors are stored as decimal ARGB integers and emitted as 0xRRGGBB with
                    // alpha dropped: "-65536" gives R=255, G=0, B=0 and so "0xFF0000". Any
                    // failure, including a non-numeric value, falls back to the default for that
                    // color.
                    if ((node.GetTagValue("color0") != null) && (!"".Equals(node.GetTagValue("color0"))))
                    {
                        Color color0 = Color.FromArgb(Convert.ToInt32(node.GetTagValue("color0")));
                        color0_value = "0x" + color0.R.ToString("X2") + color0.G.ToString("X2") + color0.B.ToString("X2");
                    }
                }
                catch
                {
                    color0_value = "0xFF0000"; ;
                }
                try
                {
                    if ((node.GetTagValue("color1") != null) && (!"".Equals(node.GetTagValue("color1"))))
                    {
                        Color color1 = Color.FromArgb(Convert.ToInt32(node.GetTagValue("color1")));
                        color1_value = "0x" + color1.R.ToString("X2") + color1.G.ToString("X2") + color1.B.ToString("X2");
                    }
                }
                catch
                {
                    color1_value = "0x00FF00"; ;
                }
                // Texts stay null when Param fails to load, and become empty strings when the tag
                // is missing or empty.
                text0_value = ((node.GetTagValue("text0") != null) && (!"".Equals(node.GetTagValue("text0")))) ? node.GetTagValue("text0") : "";
                text1_value = ((node.GetTagValue("text1") != null) && (!"".Equals(node.GetTagValue("text1")))) ? node.GetTagValue("text1") : "";
            }

            string[] atts_val = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), color0_value, color1_value, text0_value, text1_value };
            node = null;
            color0_value = null;
            color1_value = null;
            text0_value = null;
            text1_value = null;

            VXMLObjectDescriptor ret = new VXMLObjectDescriptor(UI_NAME, atts, atts_val);
            ret.SetTagValue(UI_NAME, descr, true);
            return ret.GetXmlData();
        }

        /// <summary>
        /// Returns the next id by adding one; int.MaxValue wraps to int.MinValue in the default
        /// unchecked context.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return (val + 1);
        }

        /// <summary>
        /// Returns false only for a null parameter, after clearing the four text fields but leaving
        /// the colors; a parameter that fails to load still returns true, with the addresses and
        /// texts cleared and the colors reset to red and green.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbPA.Text = "";
                tbGA.Text = "";
                tbText0.Text = "";
                tbText1.Text = "";
                return false;
            }
            VXMLObjectDescriptor descriptor = new VXMLObjectDescriptor();
            if (descriptor.LoadDataFromString("root", param))
            {
                // A matching mid loads the addresses, PID, element id and group id, and selects
                // the element in the combo; any other mid clears only the address fields.
                if ((descriptor.GetTagValue("knx") != null) && descriptor.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
                {
                    tbPA.Text = descriptor.GetNodeAttributes("obj")["adr"].Value;
                    tbGA.Text = descriptor.GetNodeAttributes("val")["wrt"].Value;
                    techData.PID = descriptor.GetNodeAttributes("knx")["pid"].Value;
                    fid = Convert.ToInt32(descriptor.GetNodeAttributes("obj")["fid"].Value);
                    SelectFunctionalBlock(fid);
                    mid = Convert.ToInt32(descriptor.GetNodeAttributes("knx")["mid"].Value);
                    if (descriptor.GetNodeAttributes("grp")["fid"] != null)
                    {
                        gfid = Convert.ToInt32(descriptor.GetNodeAttributes("grp")["fid"].Value);
                    }
                    else
                    {
                        gfid = UNKNOWN_FID;
                    }
                }
                else
                {
                    tbPA.Text = "";
                    tbGA.Text = "";
                }

                // Colors are read first as decimal ARGB, the format TestValues writes, then as
                // hexadecimal: "FF0000" gives 0x00FF0000, alpha 0 and red 255. Both colors share
                // each try, so a failure in either parses both again, and a second failure resets
                // both to red and green.
                try
                {
                    pbColor0.BackColor = ((descriptor.GetTagValue("color0") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(descriptor.GetTagValue("color0"))) : System.Drawing.Color.Red);
                    pbColor1.BackColor = ((descriptor.GetTagValue("color1") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(descriptor.GetTagValue("color1"))) : System.Drawing.Color.Green);
                }
                catch
                {
                    try
                    {
                        pbColor0.BackColor = ((descriptor.GetTagValue("color0") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(descriptor.GetTagValue("color0"), 16)) : System.Drawing.Color.Red);
                        pbColor1.BackColor = ((descriptor.GetTagValue("color1") != null) ? System.Drawing.Color.FromArgb(Convert.ToInt32(descriptor.GetTagValue("color1"), 16)) : System.Drawing.Color.Green);
                    }
                    catch
                    {
                        pbColor0.BackColor = System.Drawing.Color.Red;
                        pbColor1.BackColor = System.Drawing.Color.Green;
                    }
                }

                tbText0.Text = ((descriptor.GetTagValue("text0") != null) && (!"".Equals(descriptor.GetTagValue("text0")))) ? descriptor.GetTagValue("text0") : "";
                tbText1.Text = ((descriptor.GetTagValue("text1") != null) && (!"".Equals(descriptor.GetTagValue("text1")))) ? descriptor.GetTagValue("text1") : "";
            }
            else
            {
                tbPA.Text = "";
                tbGA.Text = "";
                pbColor0.BackColor = System.Drawing.Color.Red;
                pbColor1.BackColor = System.Drawing.Color.Green;
                tbText0.Text = "";
                tbText1.Text = "";
            }
            return true;
        }

        /// <summary>
        /// The value must not be null, since its Param is parsed at once so the fields show the
        /// stored data; the event type is then forced to "switch".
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
                techData.EveType = "switch";
            }
        }

        /// <summary>
        /// Checks the element, physical address, group address and texts in that order, shows a
        /// translated or English message at the first failure and returns that control for
        /// focusing; on success it rewrites techData.Param and returns null.
        /// </summary>
        public Control TestValues()
        {
            if ((cbFunctionalBlock.Enabled) && (cbFunctionalBlock.SelectedItem == null))
            {
                Message.Show(((LANGUAGES.GetTranslation("1226")) != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }
            int val;
            try
            {
                // Addresses are hexadecimal from 1 to FFFF: "11FF" is 4607 and passes, while "0",
                // "10000" or "G1" fail. Parse errors and range errors end in the same message.
                val = Convert.ToInt32(tbPA.Text.Trim(), 16);
                if ((val < 0x01) || (val > 0xFFFF))
                {
                    throw new Exception();
                }
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1224")) != null) ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbPA;
            }
            try
            {
                val = Convert.ToInt32(tbGA.Text.Trim(), 16);
                if ((val < 0x01) || (val > 0xFFFF))
                {
                    throw new Exception();
                }
            }
            catch
            {
                Message.Show(((LANGUAGES.GetTranslation("1225")) != null) ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
                return tbGA;
            }
            if (tbText0.Text == null)
            {
                Message.Show(((LANGUAGES.GetTranslation("1175")) != null) ? LANGUAGES.GetTranslation("1175") : "You must specify a text for value 0!", Message.MessageButtons.OK);
                return tbText0;
            }
            if (tbText1.Text == null)
            {
                Message.Show(((LANGUAGES.GetTranslation("1176")) != null) ? LANGUAGES.GetTranslation("1176") : "You must specify a text for value 1!", Message.MessageButtons.OK);
                return tbText1;
            }

            VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
            knx.SetTagAttribute("knx", "mid", mid.ToString());
            knx.SetTagAttribute("knx", "pid", techData.PID);
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
            obj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
            // An enabled combo supplies the selected element's ID; a disabled combo with exactly
            // one item supplies that item's ID, and otherwise the id is 0.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else
                    fid = UNKNOWN_FID;
            }
            else
                if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items.Count == 1))
                    fid = ((FunctionalBlock)(cbFunctionalBlock.Items[0])).ID;
                else
                    fid = 0;
            obj.SetTagAttribute("obj", "fid", fid.ToString());

            VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
            grp.AddTag("val", "");
            grp.SetTagAttribute("val", "wrt", tbGA.Text.Trim());
            // The group fid comes from the first item in the list, not the selected one, and is
            // written only when that item has a non-empty group FID array whose first entry is not
            // null.
            if ((cbFunctionalBlock.Items.Count > 0) && (((FunctionalBlock)(cbFunctionalBlock.Items[0])).GetGroupFIDs() != null) && (((FunctionalBlock)(cbFunctionalBlock.Items[0])).GetGroupFIDs().Length > 0) && (((FunctionalBlock)(cbFunctionalBlock.Items[0])).GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX] != null))
            {
                grp.SetTagAttribute("grp", "fid", (((FunctionalBlock)(cbFunctionalBlock.Items[0])).GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX].ID.ToString()));
            }

            // The addresses nest inside knx as obj adr and grp/val wrt, the paths ParseParameter
            // reads back.
            knx.AddNode(obj.GetXmlData());
            knx.AddNode(grp.GetXmlData());

            // Colors are written as decimal ARGB integers, e.g. Color.Red as "-65536".
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("wh");
            param.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
            param.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
            param.AddTag("text0", tbText0.Text);
            param.AddTag("text1", tbText1.Text);

            // The knx and wh fragments are concatenated without a wrapper; ParseParameter loads
            // such a string with the name root.
            techData.Param = knx.ToString() + param.ToString();

            grp = null;
            obj = null;
            knx = null;

            return null;
        }

        /// <summary>
        /// Binding the array and then calling SelectFunctionalBlock restores the element saved in
        /// fid; null clears and disables the combo.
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
        /// Selects the first item whose ID matches, or item 0 when none does: with IDs 5 and 7, id
        /// 7 selects index 1 and id 9 selects index 0. An empty list clears the selection and
        /// disables the combo, which TestValues then treats as having no element to choose.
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
                cbFunctionalBlock.SelectedIndex = 0x00;
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }

        /// <summary>
        /// Always returns null; assigned values are discarded.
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

        /// <summary>
        /// Shared by both color boxes; sender tells which box to recolor, and cancelling the dialog
        /// keeps the current color.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (color.ShowDialog() == DialogResult.OK)
            {
                ((PictureBox)(sender)).BackColor = color.Color;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; the address boxes take at most 4 characters, matching the FFFF
        /// limit in TestValues, the text boxes 20, and double-clicking either color box opens the
        /// color dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFuctionalBlock = new Label();
            this.cbFunctionalBlock = new ComboBox();
            this.tbGA = new TextBox();
            this.lblGroupAddress = new Label();
            this.tbPA = new TextBox();
            this.lblPhysicalAddress = new Label();
            this.color = new ColorDialog();
            this.tbText1 = new TextBox();
            this.tbText0 = new TextBox();
            this.lblWhen1 = new Label();
            this.lblWhen0 = new Label();
            this.lblText = new Label();
            this.lblColor = new Label();
            this.pbColor1 = new PictureBox();
            this.pbColor0 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new Point(12, 23);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new Size(45, 13);
            this.lblFuctionalBlock.TabIndex = 23;
            this.lblFuctionalBlock.Tag = "110";
            this.lblFuctionalBlock.Text = "Element";
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = Color.FromArgb(229, 230, 232);
            this.cbFunctionalBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new Point(130, 20);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 22;
            // 
            // tbGA
            // 
            this.tbGA.BackColor = Color.FromArgb(229, 230, 232);
            this.tbGA.Location = new Point(129, 79);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new Size(70, 20);
            this.tbGA.TabIndex = 20;
            this.tbGA.TextAlign = HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new Point(12, 82);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new Size(76, 13);
            this.lblGroupAddress.TabIndex = 21;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = Color.FromArgb(229, 230, 232);
            this.tbPA.Location = new Point(129, 50);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new Size(70, 20);
            this.tbPA.TabIndex = 18;
            this.tbPA.TextAlign = HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new Point(12, 53);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 19;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // tbText1
            // 
            this.tbText1.BackColor = Color.FromArgb(229, 230, 232);
            this.tbText1.Location = new Point(228, 142);
            this.tbText1.MaxLength = 20;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new Size(84, 20);
            this.tbText1.TabIndex = 65;
            this.tbText1.TextAlign = HorizontalAlignment.Center;
            this.tbText1.WordWrap = false;
            // 
            // tbText0
            // 
            this.tbText0.BackColor = Color.FromArgb(229, 230, 232);
            this.tbText0.Location = new Point(130, 142);
            this.tbText0.MaxLength = 20;
            this.tbText0.Name = "tbText0";
            this.tbText0.Size = new Size(84, 20);
            this.tbText0.TabIndex = 64;
            this.tbText0.TextAlign = HorizontalAlignment.Center;
            this.tbText0.WordWrap = false;
            // 
            // lblWhen1
            // 
            this.lblWhen1.Location = new Point(228, 110);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new Size(84, 31);
            this.lblWhen1.TabIndex = 63;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            this.lblWhen1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblWhen0
            // 
            this.lblWhen0.Location = new Point(130, 110);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new Size(84, 31);
            this.lblWhen0.TabIndex = 62;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            this.lblWhen0.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(12, 145);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(28, 13);
            this.lblText.TabIndex = 61;
            this.lblText.Tag = "84";
            this.lblText.Text = "Text";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new Point(12, 188);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(31, 13);
            this.lblColor.TabIndex = 59;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = Color.Green;
            this.pbColor1.BorderStyle = BorderStyle.FixedSingle;
            this.pbColor1.Cursor = Cursors.Hand;
            this.pbColor1.Location = new Point(228, 168);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new Size(84, 50);
            this.pbColor1.TabIndex = 60;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = Color.Red;
            this.pbColor0.BorderStyle = BorderStyle.FixedSingle;
            this.pbColor0.Cursor = Cursors.Hand;
            this.pbColor0.Location = new Point(130, 168);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new Size(84, 50);
            this.pbColor0.TabIndex = 58;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new EventHandler(this.pbColor_DoubleClick);
            // 
            // Melveto_labelinfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.tbText0);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor0);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.DoubleBuffered = true;
            this.Name = "Melveto_labelinfo";
            this.Size = new Size(330, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// Tech data for this control; both constructors fix the event type to "switch", the same value
    /// the TechData setter applies.
    /// </summary>
    public class Melveto_TechData_labelinfo : Melveto_TechData
    {
        public Melveto_TechData_labelinfo(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }
        public Melveto_TechData_labelinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
    }

    /// <summary>
    /// Tech data with event type "info" whose constructors, when param is not null, force the obj
    /// poll attribute to DEFAULT_TIME.
    /// </summary>
    public class Melveto_TechData_pwrcons : Melveto_TechData
    {
        private const string DEFAULT_TIME = "30000";

        public Melveto_TechData_pwrcons(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "info";
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }
        public Melveto_TechData_pwrcons(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "info";
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }

        /// <summary>
        /// Replaces any existing poll value on the obj tag and rewrites param; when param cannot be
        /// loaded as XML it is left unchanged.
        /// </summary>
        private void SetDefaultTime(string data)
        {
            if (data != null)
            {
                VXMLObjectDescriptor root = new VXMLObjectDescriptor("root");
                if (root.LoadDataFromString(data))
                {
                    root.SetTagAttribute("obj", "poll", DEFAULT_TIME);
                    param = root.ToString();
                }
                root = null;
            }
        }
    }
}
