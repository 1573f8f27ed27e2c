namespace CyneDex
{
    partial class Vivaldi_dropdown
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.lblGioveID = new System.Windows.Forms.Label();
            this.cbGioveID = new System.Windows.Forms.ComboBox();
            this.lblRCRange = new System.Windows.Forms.Label();
            this.cbRCRange = new System.Windows.Forms.ComboBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.lblAUXIN = new System.Windows.Forms.Label();
            this.cb1_9 = new System.Windows.Forms.CheckBox();
            this.tb1_9 = new System.Windows.Forms.TextBox();
            this.lblVisible = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblMP3 = new System.Windows.Forms.Label();
            this.cb1_8 = new System.Windows.Forms.CheckBox();
            this.lblAUX2 = new System.Windows.Forms.Label();
            this.cb1_7 = new System.Windows.Forms.CheckBox();
            this.lblAUX1 = new System.Windows.Forms.Label();
            this.cb1_6 = new System.Windows.Forms.CheckBox();
            this.lblDVR = new System.Windows.Forms.Label();
            this.cb1_5 = new System.Windows.Forms.CheckBox();
            this.lblTV = new System.Windows.Forms.Label();
            this.cb1_4 = new System.Windows.Forms.CheckBox();
            this.lblDVD = new System.Windows.Forms.Label();
            this.cb1_3 = new System.Windows.Forms.CheckBox();
            this.lblCD = new System.Windows.Forms.Label();
            this.cb1_2 = new System.Windows.Forms.CheckBox();
            this.lblTuner = new System.Windows.Forms.Label();
            this.cb1_1 = new System.Windows.Forms.CheckBox();
            this.tb1_8 = new System.Windows.Forms.TextBox();
            this.tb1_7 = new System.Windows.Forms.TextBox();
            this.tb1_6 = new System.Windows.Forms.TextBox();
            this.tb1_5 = new System.Windows.Forms.TextBox();
            this.tb1_4 = new System.Windows.Forms.TextBox();
            this.tb1_3 = new System.Windows.Forms.TextBox();
            this.tb1_2 = new System.Windows.Forms.TextBox();
            this.tb1_1 = new System.Windows.Forms.TextBox();
            this.pnl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.cbGioveID.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.cbRCRange.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            // pnl1
            // 
            this.pnl1.Controls.Add(this.lblAUXIN);
            this.pnl1.Controls.Add(this.cb1_9);
            this.pnl1.Controls.Add(this.tb1_9);
            this.pnl1.Controls.Add(this.lblVisible);
            this.pnl1.Controls.Add(this.lblName);
            this.pnl1.Controls.Add(this.lblMP3);
            this.pnl1.Controls.Add(this.cb1_8);
            this.pnl1.Controls.Add(this.lblAUX2);
            this.pnl1.Controls.Add(this.cb1_7);
            this.pnl1.Controls.Add(this.lblAUX1);
            this.pnl1.Controls.Add(this.cb1_6);
            this.pnl1.Controls.Add(this.lblDVR);
            this.pnl1.Controls.Add(this.cb1_5);
            this.pnl1.Controls.Add(this.lblTV);
            this.pnl1.Controls.Add(this.cb1_4);
            this.pnl1.Controls.Add(this.lblDVD);
            this.pnl1.Controls.Add(this.cb1_3);
            this.pnl1.Controls.Add(this.lblCD);
            this.pnl1.Controls.Add(this.cb1_2);
            this.pnl1.Controls.Add(this.lblTuner);
            this.pnl1.Controls.Add(this.cb1_1);
            this.pnl1.Controls.Add(this.tb1_8);
            this.pnl1.Controls.Add(this.tb1_7);
            this.pnl1.Controls.Add(this.tb1_6);
            this.pnl1.Controls.Add(this.tb1_5);
            this.pnl1.Controls.Add(this.tb1_4);
            this.pnl1.Controls.Add(this.tb1_3);
            this.pnl1.Controls.Add(this.tb1_2);
            this.pnl1.Controls.Add(this.tb1_1);
            this.pnl1.Location = new System.Drawing.Point(3, 99);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(324, 221);
            this.pnl1.TabIndex = 27;
            // 
            // lblAUXIN
            // 
            this.lblAUXIN.AutoSize = true;
            this.lblAUXIN.Location = new System.Drawing.Point(12, 191);
            this.lblAUXIN.Name = "lblAUXIN";
            this.lblAUXIN.Size = new System.Drawing.Size(43, 13);
            this.lblAUXIN.TabIndex = 39;
            this.lblAUXIN.Tag = "144";
            this.lblAUXIN.Text = "AUX IN";
            // 
            // cb1_9
            // 
            this.cb1_9.AutoSize = true;
            this.cb1_9.Location = new System.Drawing.Point(293, 191);
            this.cb1_9.Name = "cb1_9";
            this.cb1_9.Size = new System.Drawing.Size(15, 14);
            this.cb1_9.TabIndex = 38;
            this.cb1_9.UseVisualStyleBackColor = true;
            this.cb1_9.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_9
            // 
            this.tb1_9.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_9.Location = new System.Drawing.Point(127, 188);
            this.tb1_9.MaxLength = 25;
            this.tb1_9.Name = "tb1_9";
            this.tb1_9.Size = new System.Drawing.Size(148, 20);
            this.tb1_9.TabIndex = 37;
            this.tb1_9.Tag = "";
            this.tb1_9.Text = "AUX IN";
            this.tb1_9.WordWrap = false;
            // 
            // lblVisible
            // 
            this.lblVisible.AutoSize = true;
            this.lblVisible.Location = new System.Drawing.Point(281, 4);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(37, 13);
            this.lblVisible.TabIndex = 36;
            this.lblVisible.Tag = "147";
            this.lblVisible.Text = "Visible";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(125, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 28;
            this.lblName.Tag = "23";
            this.lblName.Text = "Name";
            // 
            // lblMP3
            // 
            this.lblMP3.AutoSize = true;
            this.lblMP3.Location = new System.Drawing.Point(12, 170);
            this.lblMP3.Name = "lblMP3";
            this.lblMP3.Size = new System.Drawing.Size(29, 13);
            this.lblMP3.TabIndex = 35;
            this.lblMP3.Tag = "144";
            this.lblMP3.Text = "MP3";
            // 
            // cb1_8
            // 
            this.cb1_8.AutoSize = true;
            this.cb1_8.Location = new System.Drawing.Point(293, 170);
            this.cb1_8.Name = "cb1_8";
            this.cb1_8.Size = new System.Drawing.Size(15, 14);
            this.cb1_8.TabIndex = 34;
            this.cb1_8.UseVisualStyleBackColor = true;
            this.cb1_8.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblAUX2
            // 
            this.lblAUX2.AutoSize = true;
            this.lblAUX2.Location = new System.Drawing.Point(12, 149);
            this.lblAUX2.Name = "lblAUX2";
            this.lblAUX2.Size = new System.Drawing.Size(35, 13);
            this.lblAUX2.TabIndex = 34;
            this.lblAUX2.Tag = "144";
            this.lblAUX2.Text = "AUX2";
            // 
            // cb1_7
            // 
            this.cb1_7.AutoSize = true;
            this.cb1_7.Location = new System.Drawing.Point(293, 149);
            this.cb1_7.Name = "cb1_7";
            this.cb1_7.Size = new System.Drawing.Size(15, 14);
            this.cb1_7.TabIndex = 33;
            this.cb1_7.UseVisualStyleBackColor = true;
            this.cb1_7.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblAUX1
            // 
            this.lblAUX1.AutoSize = true;
            this.lblAUX1.Location = new System.Drawing.Point(12, 128);
            this.lblAUX1.Name = "lblAUX1";
            this.lblAUX1.Size = new System.Drawing.Size(35, 13);
            this.lblAUX1.TabIndex = 33;
            this.lblAUX1.Tag = "144";
            this.lblAUX1.Text = "AUX1";
            // 
            // cb1_6
            // 
            this.cb1_6.AutoSize = true;
            this.cb1_6.Location = new System.Drawing.Point(293, 127);
            this.cb1_6.Name = "cb1_6";
            this.cb1_6.Size = new System.Drawing.Size(15, 14);
            this.cb1_6.TabIndex = 32;
            this.cb1_6.UseVisualStyleBackColor = true;
            this.cb1_6.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblDVR
            // 
            this.lblDVR.AutoSize = true;
            this.lblDVR.Location = new System.Drawing.Point(12, 107);
            this.lblDVR.Name = "lblDVR";
            this.lblDVR.Size = new System.Drawing.Size(30, 13);
            this.lblDVR.TabIndex = 32;
            this.lblDVR.Tag = "144";
            this.lblDVR.Text = "DVR";
            // 
            // cb1_5
            // 
            this.cb1_5.AutoSize = true;
            this.cb1_5.Location = new System.Drawing.Point(293, 106);
            this.cb1_5.Name = "cb1_5";
            this.cb1_5.Size = new System.Drawing.Size(15, 14);
            this.cb1_5.TabIndex = 31;
            this.cb1_5.UseVisualStyleBackColor = true;
            this.cb1_5.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblTV
            // 
            this.lblTV.AutoSize = true;
            this.lblTV.Location = new System.Drawing.Point(12, 86);
            this.lblTV.Name = "lblTV";
            this.lblTV.Size = new System.Drawing.Size(21, 13);
            this.lblTV.TabIndex = 31;
            this.lblTV.Tag = "144";
            this.lblTV.Text = "TV";
            // 
            // cb1_4
            // 
            this.cb1_4.AutoSize = true;
            this.cb1_4.Location = new System.Drawing.Point(293, 86);
            this.cb1_4.Name = "cb1_4";
            this.cb1_4.Size = new System.Drawing.Size(15, 14);
            this.cb1_4.TabIndex = 30;
            this.cb1_4.UseVisualStyleBackColor = true;
            this.cb1_4.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblDVD
            // 
            this.lblDVD.AutoSize = true;
            this.lblDVD.Location = new System.Drawing.Point(12, 65);
            this.lblDVD.Name = "lblDVD";
            this.lblDVD.Size = new System.Drawing.Size(30, 13);
            this.lblDVD.TabIndex = 30;
            this.lblDVD.Tag = "144";
            this.lblDVD.Text = "DVD";
            // 
            // cb1_3
            // 
            this.cb1_3.AutoSize = true;
            this.cb1_3.Location = new System.Drawing.Point(293, 65);
            this.cb1_3.Name = "cb1_3";
            this.cb1_3.Size = new System.Drawing.Size(15, 14);
            this.cb1_3.TabIndex = 29;
            this.cb1_3.UseVisualStyleBackColor = true;
            this.cb1_3.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblCD
            // 
            this.lblCD.AutoSize = true;
            this.lblCD.Location = new System.Drawing.Point(12, 44);
            this.lblCD.Name = "lblCD";
            this.lblCD.Size = new System.Drawing.Size(22, 13);
            this.lblCD.TabIndex = 29;
            this.lblCD.Tag = "144";
            this.lblCD.Text = "CD";
            // 
            // cb1_2
            // 
            this.cb1_2.AutoSize = true;
            this.cb1_2.Location = new System.Drawing.Point(293, 44);
            this.cb1_2.Name = "cb1_2";
            this.cb1_2.Size = new System.Drawing.Size(15, 14);
            this.cb1_2.TabIndex = 28;
            this.cb1_2.UseVisualStyleBackColor = true;
            this.cb1_2.Click += new System.EventHandler(this.cb1_Click);
            // 
            // lblTuner
            // 
            this.lblTuner.AutoSize = true;
            this.lblTuner.Location = new System.Drawing.Point(12, 24);
            this.lblTuner.Name = "lblTuner";
            this.lblTuner.Size = new System.Drawing.Size(35, 13);
            this.lblTuner.TabIndex = 28;
            this.lblTuner.Tag = "144";
            this.lblTuner.Text = "Tuner";
            // 
            // cb1_1
            // 
            this.cb1_1.AutoSize = true;
            this.cb1_1.Location = new System.Drawing.Point(293, 24);
            this.cb1_1.Name = "cb1_1";
            this.cb1_1.Size = new System.Drawing.Size(15, 14);
            this.cb1_1.TabIndex = 27;
            this.cb1_1.UseVisualStyleBackColor = true;
            this.cb1_1.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_8
            // 
            this.tb1_8.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_8.Location = new System.Drawing.Point(127, 167);
            this.tb1_8.MaxLength = 25;
            this.tb1_8.Name = "tb1_8";
            this.tb1_8.Size = new System.Drawing.Size(148, 20);
            this.tb1_8.TabIndex = 26;
            this.tb1_8.Tag = "";
            this.tb1_8.Text = "MP3";
            this.tb1_8.WordWrap = false;
            // 
            // tb1_7
            // 
            this.tb1_7.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_7.Location = new System.Drawing.Point(127, 146);
            this.tb1_7.MaxLength = 25;
            this.tb1_7.Name = "tb1_7";
            this.tb1_7.Size = new System.Drawing.Size(148, 20);
            this.tb1_7.TabIndex = 25;
            this.tb1_7.Tag = "";
            this.tb1_7.Text = "AUX2";
            this.tb1_7.WordWrap = false;
            // 
            // tb1_6
            // 
            this.tb1_6.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_6.Location = new System.Drawing.Point(127, 125);
            this.tb1_6.MaxLength = 25;
            this.tb1_6.Name = "tb1_6";
            this.tb1_6.Size = new System.Drawing.Size(148, 20);
            this.tb1_6.TabIndex = 24;
            this.tb1_6.Tag = "";
            this.tb1_6.Text = "AUX1";
            this.tb1_6.WordWrap = false;
            // 
            // tb1_5
            // 
            this.tb1_5.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_5.Location = new System.Drawing.Point(127, 104);
            this.tb1_5.MaxLength = 25;
            this.tb1_5.Name = "tb1_5";
            this.tb1_5.Size = new System.Drawing.Size(148, 20);
            this.tb1_5.TabIndex = 23;
            this.tb1_5.Tag = "";
            this.tb1_5.Text = "DVR";
            this.tb1_5.WordWrap = false;
            // 
            // tb1_4
            // 
            this.tb1_4.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_4.Location = new System.Drawing.Point(127, 83);
            this.tb1_4.MaxLength = 25;
            this.tb1_4.Name = "tb1_4";
            this.tb1_4.Size = new System.Drawing.Size(148, 20);
            this.tb1_4.TabIndex = 22;
            this.tb1_4.Tag = "";
            this.tb1_4.Text = "TV";
            this.tb1_4.WordWrap = false;
            // 
            // tb1_3
            // 
            this.tb1_3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_3.Location = new System.Drawing.Point(127, 62);
            this.tb1_3.MaxLength = 25;
            this.tb1_3.Name = "tb1_3";
            this.tb1_3.Size = new System.Drawing.Size(148, 20);
            this.tb1_3.TabIndex = 21;
            this.tb1_3.Tag = "";
            this.tb1_3.Text = "DVD";
            this.tb1_3.WordWrap = false;
            // 
            // tb1_2
            // 
            this.tb1_2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_2.Location = new System.Drawing.Point(127, 41);
            this.tb1_2.MaxLength = 25;
            this.tb1_2.Name = "tb1_2";
            this.tb1_2.Size = new System.Drawing.Size(148, 20);
            this.tb1_2.TabIndex = 20;
            this.tb1_2.Tag = "";
            this.tb1_2.Text = "CD";
            this.tb1_2.WordWrap = false;
            // 
            // tb1_1
            // 
            this.tb1_1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tb1_1.Location = new System.Drawing.Point(127, 20);
            this.tb1_1.MaxLength = 25;
            this.tb1_1.Name = "tb1_1";
            this.tb1_1.Size = new System.Drawing.Size(148, 20);
            this.tb1_1.TabIndex = 19;
            this.tb1_1.Tag = "";
            this.tb1_1.Text = "Tuner";
            this.tb1_1.WordWrap = false;
            // 
            // Vivaldi_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.lblRCRange);
            this.Controls.Add(this.cbRCRange);
            this.Controls.Add(this.lblGioveID);
            this.Controls.Add(this.cbGioveID);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.DoubleBuffered = true;
            this.Name = "Vivaldi_dropdown";
            this.Size = new System.Drawing.Size(330, 363);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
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
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.TextBox tb1_8;
        private System.Windows.Forms.TextBox tb1_7;
        private System.Windows.Forms.TextBox tb1_6;
        private System.Windows.Forms.TextBox tb1_5;
        private System.Windows.Forms.TextBox tb1_4;
        private System.Windows.Forms.TextBox tb1_3;
        private System.Windows.Forms.TextBox tb1_2;
        private System.Windows.Forms.TextBox tb1_1;
        private System.Windows.Forms.Label lblTuner;
        private System.Windows.Forms.Label lblCD;
        private System.Windows.Forms.Label lblDVD;
        private System.Windows.Forms.Label lblTV;
        private System.Windows.Forms.Label lblDVR;
        private System.Windows.Forms.Label lblAUX1;
        private System.Windows.Forms.Label lblAUX2;
        private System.Windows.Forms.Label lblMP3;
        private System.Windows.Forms.CheckBox cb1_1;
        private System.Windows.Forms.CheckBox cb1_8;
        private System.Windows.Forms.CheckBox cb1_7;
        private System.Windows.Forms.CheckBox cb1_6;
        private System.Windows.Forms.CheckBox cb1_5;
        private System.Windows.Forms.CheckBox cb1_4;
        private System.Windows.Forms.CheckBox cb1_3;
        private System.Windows.Forms.CheckBox cb1_2;
        private System.Windows.Forms.Label lblVisible;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAUXIN;
        private System.Windows.Forms.CheckBox cb1_9;
        private System.Windows.Forms.TextBox tb1_9;
    }
}
