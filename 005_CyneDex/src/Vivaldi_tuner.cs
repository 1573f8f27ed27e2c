/*
 * A WinForms control that edits one tuner component's settings: it loads the component's XML
 * parameter string into the Giove and RC address combos, the function-block combo, the step box
 * and the decimals check box, then validates them and writes them back as XML. Setting TechData
 * parses techData.Param into the controls, and setting FunctionalBlocks fills the function combo.
 * Both setters reselect the shared fid, so the stored block ends up selected whichever is set
 * first. TestValues reads and writes techData, so TechData must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using CyneDex.Dialog;

using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class Vivaldi_tuner : UserControl, IJalrovexComponent
	{
        private const int UNKNOWN_FID = 0;
		private const int CID = 1;
		/// <summary>
		/// Only blocks for which IsInsertedGroupFID reports this group are offered in the function
		/// combo.
		/// </summary>
		private const int TUNER_GFID = -4;
		private const string UI_NAME = "tuner";

		/// <summary>
		/// id and gid are zero-based combo indices, while the stored XML attributes are one-based,
		/// so an attribute of "3" becomes index 2.
		/// </summary>
		private int id = -1;
		private int gid = -1;

		private FunctionalBlock[] fblocks;
		private IComponentTechData techData;
		/// <summary>
		/// Shared by ParseParameter, FunctionalBlocks and TestValues. It holds the chosen block ID,
		/// or UNKNOWN_FID when no block applies.
		/// </summary>
		private int fid;

        /// <summary>
        /// Each label listed here gets the translation keyed by its Tag and keeps its designer text
        /// when no translation exists; lblGioveID is not listed and is never translated.
        /// </summary>
        public Vivaldi_tuner()
		{
			InitializeComponent();

			if (LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string) != null) lblFuctionalBlock.Text = LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string);
            if (LANGUAGES.GetTranslation(lblRCRange.Tag as string) != null) lblRCRange.Text = LANGUAGES.GetTranslation(lblRCRange.Tag as string);
            if (LANGUAGES.GetTranslation(lblStep.Tag as string) != null) lblStep.Text = LANGUAGES.GetTranslation(lblStep.Tag as string); 
			if (LANGUAGES.GetTranslation(lblDecimals.Tag as string) != null) lblDecimals.Text = LANGUAGES.GetTranslation(lblDecimals.Tag as string);
        }

		/// <summary>
		/// Returns null when tech is null or its Param cannot be loaded. Otherwise it returns a
		/// UI_NAME descriptor with the ids, step and decimals as tags and descr as the UI_NAME
		/// value.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null)
				return null;

			VXMLObjectDescriptor xml_in = new VXMLObjectDescriptor();
			if (!xml_in.LoadDataFromString("root", tech.Param))
				return null;

			// A missing or whitespace-only value falls back to the resource default, so a step of
			// "  " is replaced by RES.VIVALDI_TUNER_DEFAULT_STEP.
			string step = (xml_in.GetTagValue("step") != null && xml_in.GetTagValue("step").Trim() != "") ? xml_in.GetTagValue("step") : RES.VIVALDI_TUNER_DEFAULT_STEP ?? "";
			string decs = (xml_in.GetTagValue("decs") != null && xml_in.GetTagValue("decs").Trim() != "") ? xml_in.GetTagValue("decs") : RES.VIVALDI_TUNER_DEFAULT_DECS ?? "";

			string[] names = { "iid", "pid", "sid", "step", "decs" };
			string[] vals = { iid.ToString(), pid.ToString(), tech.SID.ToString(), step, decs };
			VXMLObjectDescriptor xml_out = new VXMLObjectDescriptor(UI_NAME, names, vals);
			xml_out.SetTagValue(UI_NAME, descr, true);

			step = null;
			decs = null;
			return xml_out.GetXmlData();
		}

        /// <summary>
        /// Adds one to the given value, so 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Returns false only for a null param. An unparsable string, or one without a vivaldi tag,
        /// resets every control to its default and still returns true, and the TechData setter
        /// ignores the result.
        /// </summary>
        private bool ParseParameter(string param)
		{
            if (param == null)
            {
                gid = -1;
                cbGioveID.SelectedIndex = gid;
                id = -1;
                cbRCRange.SelectedIndex = id;
                fid = UNKNOWN_FID;
                cbFunctionalBlock.SelectedIndex = -1;

                tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
                cbDecimals.Checked = true;

                return false;
            }
            VXMLObjectDescriptor xml_data = new VXMLObjectDescriptor();

			if (xml_data.LoadDataFromString("root", param))
			{
				if (xml_data.GetTagValue("vivaldi") != null)
				{
					string str = xml_data.GetTagValue("step");
					if (str != null && str != "")
                        tbStep.Text = str;
					else
                        tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
					str = null;

					str = xml_data.GetTagValue("decs");
					// The box is checked only when decs equals the Vivaldi default, and any other
					// value clears it. This matches TestValues, which writes the Vivaldi default
					// when checked and the ODIC default otherwise.
					if (str != null && str != "" && str == (RES.VIVALDI_TUNER_DEFAULT_DECS ?? ""))
						cbDecimals.Checked = true;
					else
						cbDecimals.Checked = false;
					str = null;

					// The pid attribute, when present, overwrites techData.PID, so TestValues
					// writes the loaded pid back out.
					if (xml_data.GetNodeAttributes("vivaldi")["pid"] != null)
						techData.PID = xml_data.GetNodeAttributes("vivaldi")["pid"].Value;

					//fid
					fid = xml_data.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(xml_data.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
                    SelectFunctionalBlock(fid);

					//gid
					gid = xml_data.GetNodeAttributes("vivaldi")["gid"] != null ? Convert.ToInt32(xml_data.GetNodeAttributes("vivaldi")["gid"].Value) - 1 : -1;
					// Only the upper bound is checked: gid="9" gives index 8, which is not below
					// the 8 items, so the selection is cleared.
					if (gid < cbGioveID.Items.Count)
						cbGioveID.SelectedIndex = gid;
					else
						cbGioveID.SelectedIndex = -1;

					//id
					id = xml_data.GetNodeAttributes("vivaldi")["id"] != null ? Convert.ToInt32(xml_data.GetNodeAttributes("vivaldi")["id"].Value) - 1 : -1;
					// cbRCRange holds 60 items, so id="61" gives index 60, which clears the
					// selection.
					if (id < cbRCRange.Items.Count)
						cbRCRange.SelectedIndex = id;
					else
						cbRCRange.SelectedIndex = -1;
				}
				else
				{
                    // The XML loaded but has no vivaldi tag, so the same defaults as for a null
                    // parameter are applied.
                    fid = UNKNOWN_FID;
					cbFunctionalBlock.SelectedIndex = -1;

					gid = -1;
					cbGioveID.SelectedIndex = gid;

					id = -1;
					cbRCRange.SelectedIndex = id;

					tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
					cbDecimals.Checked = true;
				}
			}
			else
			{
                fid = UNKNOWN_FID;
				cbFunctionalBlock.SelectedIndex = -1;

				gid = -1;
				cbGioveID.SelectedIndex = gid;

				id = -1;
				cbRCRange.SelectedIndex = id;

				tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
				cbDecimals.Checked = true;
			}

			return true;
        }

        #region IJalrovexComponent Membri di

		/// <summary>
		/// The setter stores the value before parsing because ParseParameter writes techData.PID.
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
        /// Checks Giove ID, RC address, function block and step in that order. It shows a message
        /// and returns the first failing control, or returns null after rewriting techData.Param.
        /// </summary>
        public Control TestValues()
        {
            if (cbGioveID.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1240") ?? "Wrong 'Giove ID'.\r\nAccepted values 1..8", Message.MessageButtons.OK);
                return cbGioveID;
            }

            if (cbRCRange.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1241") ?? "Wrong 'RC20 address'.\r\nAccepted values 1..40", Message.MessageButtons.OK);
                return cbRCRange;
            }

            // A disabled combo, which has no blocks or was disabled by SelectFunctionalBlock,
            // needs no selection.
            if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") ?? "An element must be selected!", Message.MessageButtons.OK);
                return cbFunctionalBlock;
            }

            try
            {
                // The normalised text is written back even when it then fails, so "2,5" becomes
                // "2.5" and parses as 2.5.
                tbStep.Text = tbStep.Text.Trim().Replace(',', '.');
                float f = Convert.ToSingle(tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                // The range 0.1 to 100 is inclusive, and an out-of-range value is thrown so that
                // it shares the parse-failure message; "0.05" is rejected.
                if (f < 0.1 || f > 100.0)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1245") ?? "Wrong step value.\r\nAccepted values") + " 0.1-99.9", Message.MessageButtons.OK);
                return tbStep;
            }

            VXMLObjectDescriptor vivaldi = new VXMLObjectDescriptor("vivaldi");
            vivaldi.SetTagAttribute("vivaldi", "cid", CID.ToString());
            vivaldi.SetTagAttribute("vivaldi", "pid", techData.PID);
            // An enabled combo supplies the selected block's ID. A disabled combo with exactly one
            // item still yields that item's ID, and otherwise UNKNOWN_FID is stored.
            if (cbFunctionalBlock.Enabled)
            {
                if (cbFunctionalBlock.SelectedIndex != -1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
                else
                    fid = UNKNOWN_FID;
            }
            else
            {
                if (cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
                    fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
                else
                    fid = UNKNOWN_FID;
            }
            vivaldi.SetTagAttribute("vivaldi", "fid", fid.ToString());
            // Adding one turns the zero-based indices back into the one-based values that
            // ParseParameter subtracts one from.
            vivaldi.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + 1).ToString());
            vivaldi.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());
                
            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("step", tbStep.Text);
            wh.AddTag("decs", cbDecimals.Checked ? RES.VIVALDI_TUNER_DEFAULT_DECS : RES.ODIC_TUNER_DEFAULT_DECS);

            // Param becomes the two descriptors' strings joined together, and ParseParameter later
            // loads them under a "root" wrapper and reads step and decs by tag name.
            techData.Param = vivaldi.ToString() + wh.ToString();

            vivaldi = null;
            wh = null;
            
            return null;
        }

        /// <summary>
        /// The setter keeps only the blocks in the TUNER_GFID group, in their original order,
        /// growing the array one slot at a time. When none match, the getter returns null rather
        /// than an empty array and the combo is cleared and disabled.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return fblocks;
            }
            set
            {
                fblocks = null;
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (value[i].IsInsertedGroupFID(TUNER_GFID))
                        {
                            if (fblocks == null)
                            {
                                fblocks = new FunctionalBlock[1];
                                fblocks[0] = value[i];
                            }
                            else
                            {
                                Array.Resize(ref fblocks, fblocks.Length + 1);
                                fblocks[fblocks.Length - 1] = value[i];
                            }
                        }
                    }
                }

                if (fblocks != null)
                {
                    cbFunctionalBlock.DataSource = fblocks;
                    cbFunctionalBlock.DisplayMember = "Description";
                    // The combo is bound before the stored fid is reselected, because
                    // SelectFunctionalBlock searches the combo's items.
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
        /// Enables the combo and selects the first item whose ID matches; if none matches, index 0
        /// is chosen, so fid 7 with no such block selects the first block. With no items the combo
        /// is cleared and disabled.
        /// </summary>
        private void SelectFunctionalBlock(int id)
        {
            if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
            {
                cbFunctionalBlock.Enabled = true;
                for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
                    if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
                    {
                        cbFunctionalBlock.SelectedIndex = i;
                        return;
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
        public object CustomData
        {
            get { return null; }
            set { }
        }
        #endregion

        #region Codice generato da Progettazione Windows Form
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.lblGioveID = new System.Windows.Forms.Label();
            this.cbGioveID = new System.Windows.Forms.ComboBox();
            this.lblRCRange = new System.Windows.Forms.Label();
            this.cbRCRange = new System.Windows.Forms.ComboBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.cbDecimals = new System.Windows.Forms.CheckBox();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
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
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60"});
            this.cbRCRange.Location = new System.Drawing.Point(130, 47);
            this.cbRCRange.Name = "cbRCRange";
            this.cbRCRange.Size = new System.Drawing.Size(182, 21);
            this.cbRCRange.TabIndex = 20;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(15, 124);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(198, 13);
            this.lblDecimals.TabIndex = 95;
            this.lblDecimals.Tag = "181";
            this.lblDecimals.Text = "Show decimals";
            // 
            // cbDecimals
            // 
            this.cbDecimals.AutoSize = true;
            this.cbDecimals.Location = new System.Drawing.Point(297, 127);
            this.cbDecimals.Name = "cbDecimals";
            this.cbDecimals.Size = new System.Drawing.Size(15, 14);
            this.cbDecimals.TabIndex = 94;
            this.cbDecimals.UseVisualStyleBackColor = true;
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStep.Location = new System.Drawing.Point(232, 101);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(80, 20);
            this.tbStep.TabIndex = 93;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(15, 104);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 92;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // Vivaldi_tuner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.cbDecimals);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.lblRCRange);
            this.Controls.Add(this.cbRCRange);
            this.Controls.Add(this.lblGioveID);
            this.Controls.Add(this.cbGioveID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.DoubleBuffered = true;
            this.Name = "Vivaldi_tuner";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// cbGioveID lists 1 to 8 and cbRCRange lists 1 to 60 in order, so each index plus one
        /// equals the displayed number.
        /// </summary>
        private ComboBox cbFunctionalBlock;
        private Label lblFuctionalBlock;
        private Label lblGioveID;
        private ComboBox cbGioveID;
        private Label lblRCRange;
        private ComboBox cbRCRange;
        private Label lblDecimals;
        private CheckBox cbDecimals;
        private TextBox tbStep;
        private Label lblStep;
		#endregion
	}

    /// <summary>
    /// Both constructors pass their arguments straight to Vivaldi_TechData and add nothing.
    /// </summary>
    public class Vivaldi_TechData_tuner : Vivaldi_TechData
    {
        public Vivaldi_TechData_tuner(VXMLObjectDescriptor data)
            : base(data)
        {
        }

        public Vivaldi_TechData_tuner(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
