namespace CyneDex
{
    partial class Vivaldi_hdscene
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.lblGioveID = new System.Windows.Forms.Label();
            this.cbGioveID = new System.Windows.Forms.ComboBox();
            this.lblRCRange = new System.Windows.Forms.Label();
            this.cbRCRange = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.cbValue = new System.Windows.Forms.ComboBox();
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
            this.cbFunctionalBlock.SelectedIndexChanged += new System.EventHandler(this.cbFunctionalBlock_SelectedIndexChanged);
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
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(15, 104);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 23;
            this.lblValue.Tag = "146";
            this.lblValue.Text = "Value";
            // 
            // cbValue
            // 
            this.cbValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbValue.FormattingEnabled = true;
            this.cbValue.Location = new System.Drawing.Point(130, 101);
            this.cbValue.Name = "cbValue";
            this.cbValue.Size = new System.Drawing.Size(182, 21);
            this.cbValue.TabIndex = 22;
            // 
            // Vivaldi_hdscene
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.lblRCRange);
            this.Controls.Add(this.cbRCRange);
            this.Controls.Add(this.lblGioveID);
            this.Controls.Add(this.cbGioveID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.DoubleBuffered = true;
            this.Name = "Vivaldi_hdscene";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.Label lblFuctionalBlock;
        private System.Windows.Forms.Label lblGioveID;
        private System.Windows.Forms.ComboBox cbGioveID;
        private System.Windows.Forms.Label lblRCRange;
        private System.Windows.Forms.ComboBox cbRCRange;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.ComboBox cbValue;
    }
}
