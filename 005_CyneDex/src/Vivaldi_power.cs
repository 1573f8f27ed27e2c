/*
 * Edits a component's Giove ID, RC20 address and switch block, which are kept as attributes of a
 * "vivaldi" XML element in the tech data's Param string. Assigning TechData parses Param into the
 * three combo boxes. Assigning FunctionalBlocks lists only blocks in the switch group and
 * reselects the remembered fid, which both setters share, so either may come first. TestValues
 * validates the choices and returns the first bad control after a message, or writes a new Param.
 * GetXmlUIDescription also carries a rev value from Param into the UI description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vCommonTools;
using vXML;

namespace CyneDex
{
    public class Vivaldi_power : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Saved as fid when no block can be chosen; clearing the form also resets fid to 0.
        /// </summary>
        private const int UNKNOWN_FID = 0;
        /// <summary>
        /// Written as the cid attribute of each saved parameter.
        /// </summary>
        private const int CID = 1;

        /// <summary>
        /// Only blocks for which IsInsertedGroupFID reports this group ID are offered.
        /// </summary>
        private const int SWITCH_GFID = -2;

        /// <summary>
        /// Name of the element built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "power";

        /// <summary>
        /// Switch-group blocks in input order; null when the last assignment had none.
        /// </summary>
        private FunctionalBlock[] fblocks = null;
        private IComponentTechData techData = null;
        /// <summary>
        /// Block ID from the last parse or save, reused when FunctionalBlocks is assigned later.
        /// </summary>
        private int fid = UNKNOWN_FID;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.Label lblGioveID;
        private System.Windows.Forms.ComboBox cbGioveID;
        private System.Windows.Forms.Label lblRCRange;
        private System.Windows.Forms.ComboBox cbRCRange;

        /// <summary>
        /// Zero-based combo indices, equal to the stored one-based values minus one; -1 means no
        /// selection.
        /// </summary>
        private int id = -1;
        private int gid = -1;

        /// <summary>
        /// Translates the function and RC20 labels through their Tag keys when LANGUAGES has an
        /// entry; the Giove label keeps its designer text.
        /// </summary>
        public Vivaldi_power()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
            {
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblRCRange.Tag) != null)
            {
                lblRCRange.Text = LANGUAGES.GetTranslation((string)lblRCRange.Tag);
            }
        }
        
        /// <summary>
        /// Returns null when tech is null. Otherwise it reads a rev tag from tech.Param, using "0"
        /// when Param does not load or has no rev. It returns a "power" element carrying iid, pid,
        /// SID and rev as attributes, with descr as its value.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            vXML.VXMLObjectDescriptor tmp = new vXML.VXMLObjectDescriptor();
            string rev = "0";
            if (tmp.LoadDataFromString("root", tech.Param))
            {
                rev = tmp.GetTagValue("rev");
            }
            tmp = null;

            vXML.VXMLObjectDescriptor desc = new vXML.VXMLObjectDescriptor(UI_NAME, new string[] { "iid", "pid", "sid", "rev" },
                new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0" }); ;
            desc.SetTagValue(UI_NAME, descr, true);
            return desc.GetXmlData();
        }

        /// <summary>
        /// Returns val plus one, so 3 gives 4.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return ++val;
        }

        /// <summary>
        /// Maps the vivaldi element's attributes onto fid, gid, id and the three combos. Null input
        /// clears everything and returns false. Unloadable input, or input with no vivaldi element,
        /// is also cleared but returns true. Needs techData already set.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                gid = -1;
                cbGioveID.SelectedIndex = gid;
                
                id = -1;
                cbRCRange.SelectedIndex = id;

                fid = 0;
                cbFunctionalBlock.SelectedIndex = -1;
                return false;
            }
            vXML.VXMLObjectDescriptor d = new vXML.VXMLObjectDescriptor();
            if (d.LoadDataFromString("root", param))
            {
                if (d.GetTagValue("vivaldi") != null)
                {
                    // A pid attribute replaces techData.PID, which TestValues writes back on save.
                    if (d.GetNodeAttributes("vivaldi")["pid"] != null)
                    {
                        techData.PID = d.GetNodeAttributes("vivaldi")["pid"].Value;
                    }

                    // A missing fid becomes -1, so unless a block has that ID the first listed
                    // block is selected.
                    fid = d.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(d.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
                    SelectFunctionalBlock(fid);

                    // One-based to zero-based: gid="8" selects index 7, the last item; a missing
                    // attribute gives -1.
                    gid = d.GetNodeAttributes("vivaldi")["gid"] != null ? (Convert.ToInt32(d.GetNodeAttributes("vivaldi")["gid"].Value) -1) : -1;
                    // A value beyond the list, such as 9, leaves the combo empty rather than
                    // raising an error.
                    if (gid < cbGioveID.Items.Count)
                    {
                        cbGioveID.SelectedIndex = gid;
                    } 
                    else
                    {
                        cbGioveID.SelectedIndex = -1;
                    }

                    // Same conversion for the RC20 address against its 60 items.
                    id = d.GetNodeAttributes("vivaldi")["id"] != null ? (Convert.ToInt32(d.GetNodeAttributes("vivaldi")["id"].Value)-1) : -1;
                    if (id < cbRCRange.Items.Count)
                    {
                        cbRCRange.SelectedIndex = id;
                    }
                    else
                    {
                        cbRCRange.SelectedIndex = -1;
                    }
                }
                else
                {
                    fid = 0;
                    cbFunctionalBlock.SelectedIndex = -1;
                    
                    gid = -1;
                    cbGioveID.SelectedIndex = gid;
                    
                    id = -1;
                    cbRCRange.SelectedIndex = id;
                }
            }
            else
            {
                fid = 0;
                cbFunctionalBlock.SelectedIndex = -1;

                gid = -1;
                cbGioveID.SelectedIndex = gid;

                id = -1;
                cbRCRange.SelectedIndex = id;
            }
            return true;
        }

        /// <summary>
        /// Validates the Giove ID, then the RC20 address, then the switch choice. On the first
        /// failure it shows a translated or built-in English message and returns the offending
        /// combo. Otherwise it writes a new vivaldi element to techData.Param and returns null.
        /// </summary>
        public System.Windows.Forms.Control TestValues()
        {
			if (cbGioveID.SelectedIndex == -1)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", Dialog.Message.MessageButtons.OK);
				return cbGioveID;
			}				
			else if (cbRCRange.SelectedIndex == -1)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", Dialog.Message.MessageButtons.OK);
				return cbRCRange;
			}
			else if (cbFunctionalBlock.Enabled && (cbFunctionalBlock.SelectedItem == null))
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1226")!=null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
				return cbFunctionalBlock;
			}

			vXML.VXMLObjectDescriptor desc = new vXML.VXMLObjectDescriptor("vivaldi");
			desc.SetTagAttribute("vivaldi", "cid", CID.ToString());
			desc.SetTagAttribute("vivaldi", "pid", techData.PID);
			// If the combo is disabled, a single listed block supplies the fid; any other count
			// gives UNKNOWN_FID.
			if (cbFunctionalBlock.Enabled)
			{
				fid = ((cbFunctionalBlock.SelectedIndex != -1) && (cbFunctionalBlock.SelectedItem != null)) ? ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID : UNKNOWN_FID;
			}
			else
			{
				fid = ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items.Count == 1)) ? ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID : UNKNOWN_FID;
			}
            desc.SetTagAttribute("vivaldi", "fid", fid.ToString());
            // Stored values are index plus one, so index 0 saves as "1".
            desc.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + 1).ToString());
            desc.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());

            // The whole Param becomes this element alone; other tags from the previous string, rev
            // included, are not kept.
            techData.Param = desc.ToString();
            desc = null;
            return null;
        }

        /// <summary>
        /// Assigning parses the new object's Param at once, so null must not be assigned.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return this.techData; }
            set
            {
                this.techData = value;
                ParseParameter(techData.Param);
            }
        }
        
        /// <summary>
        /// Filters the input down to switch-group blocks, binds them with Description shown and
        /// reselects fid. With no match the combo is cleared and disabled. The getter returns the
        /// filtered array.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return this.fblocks; }
            set
            {
                fblocks = null;
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (value[i].IsInsertedGroupFID(SWITCH_GFID))
                        {

                            if (fblocks == null)
                            {
                                fblocks = new FunctionalBlock[1];
                                fblocks[0] = value[i];
                            }
                            else
                            {
                                Array.Resize<FunctionalBlock>(ref fblocks, fblocks.Length + 1);
                                fblocks[fblocks.Length - 1] = value[i];
                            }
                        }
                    }
                }
                if (fblocks != null)
                {
                    // Setting DataSource can alter the selection, hence the reselect that follows.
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
        /// Selects the block whose ID matches id, or the first block if none matches, and enables
        /// the combo. An empty combo is cleared and disabled, and TestValues then skips the switch
        /// check.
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
        /// Getter always returns null, and the setter ignores its value.
        /// </summary>
        public object CustomData { get { return null; } set { } }

        /// <summary>
        /// Releases the designer container only when disposing explicitly, then defers to the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Giove entries "1" to "8" and RC20 entries "1" to "60", so each list
        /// index is the stored value minus one.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.lblGioveID = new System.Windows.Forms.Label();
            this.cbGioveID = new System.Windows.Forms.ComboBox();
            this.lblRCRange = new System.Windows.Forms.Label();
            this.cbRCRange = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 74);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 16;
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new System.Drawing.Point(15, 77);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new System.Drawing.Size(48, 13);
            this.lblFuctionalBlock.TabIndex = 17;
            this.lblFuctionalBlock.Tag = "144";
            this.lblFuctionalBlock.Text = "Function";
            // 
            // lblGioveID
            // 
            this.lblGioveID.AutoSize = true;
            this.lblGioveID.Location = new System.Drawing.Point(15, 23);
            this.lblGioveID.Name = "lblGioveID";
            this.lblGioveID.Size = new System.Drawing.Size(109, 13);
            this.lblGioveID.TabIndex = 19;
            this.lblGioveID.Tag = "";
            this.lblGioveID.Text = "Giove CA20/CA21 ID";
            // 
            // cbGioveID
            // 
            this.cbGioveID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbGioveID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGioveID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGioveID.FormattingEnabled = true;
            this.cbGioveID.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbGioveID.Location = new System.Drawing.Point(130, 20);
            this.cbGioveID.Name = "cbGioveID";
            this.cbGioveID.Size = new System.Drawing.Size(182, 21);
            this.cbGioveID.TabIndex = 18;
            // 
            // lblRCRange
            // 
            this.lblRCRange.AutoSize = true;
            this.lblRCRange.Location = new System.Drawing.Point(15, 50);
            this.lblRCRange.Name = "lblRCRange";
            this.lblRCRange.Size = new System.Drawing.Size(74, 13);
            this.lblRCRange.TabIndex = 21;
            this.lblRCRange.Tag = "143";
            this.lblRCRange.Text = "RC20 address";
            // 
            // cbRCRange
            // 
            this.cbRCRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbRCRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRCRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRCRange.FormattingEnabled = true;
            this.cbRCRange.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
            "21", "22", "23", "24", "25", "26", "27", "28", "29", "30",
            "31", "32", "33", "34", "35", "36", "37", "38", "39", "40",
            "41", "42", "43", "44", "45", "46", "47", "48", "49", "50",
            "51", "52", "53", "54", "55", "56", "57", "58", "59", "60"});
            this.cbRCRange.Location = new System.Drawing.Point(130, 47);
            this.cbRCRange.Name = "cbRCRange";
            this.cbRCRange.Size = new System.Drawing.Size(182, 21);
            this.cbRCRange.TabIndex = 20;
            // 
            // Vivaldi_power
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblRCRange);
            this.Controls.Add(this.cbRCRange);
            this.Controls.Add(this.lblGioveID);
            this.Controls.Add(this.cbGioveID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.DoubleBuffered = true;
            this.Name = "Vivaldi_power";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
