namespace WhiteHorn.Timer
{
    partial class Timer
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timer));
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblRepetitionMode = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbHH = new System.Windows.Forms.MaskedTextBox();
            this.tbMM = new System.Windows.Forms.MaskedTextBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cbRepMode = new System.Windows.Forms.ComboBox();
            this.chkDay1 = new System.Windows.Forms.CheckBox();
            this.chkDay2 = new System.Windows.Forms.CheckBox();
            this.chkDay3 = new System.Windows.Forms.CheckBox();
            this.chkDay4 = new System.Windows.Forms.CheckBox();
            this.chkDay5 = new System.Windows.Forms.CheckBox();
            this.chkDay6 = new System.Windows.Forms.CheckBox();
            this.chkDay0 = new System.Windows.Forms.CheckBox();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.chk31 = new System.Windows.Forms.CheckBox();
            this.chk30 = new System.Windows.Forms.CheckBox();
            this.chk16 = new System.Windows.Forms.CheckBox();
            this.chk27 = new System.Windows.Forms.CheckBox();
            this.chk15 = new System.Windows.Forms.CheckBox();
            this.chk10 = new System.Windows.Forms.CheckBox();
            this.chk21 = new System.Windows.Forms.CheckBox();
            this.chk20 = new System.Windows.Forms.CheckBox();
            this.chk14 = new System.Windows.Forms.CheckBox();
            this.chk9 = new System.Windows.Forms.CheckBox();
            this.chk13 = new System.Windows.Forms.CheckBox();
            this.chk12 = new System.Windows.Forms.CheckBox();
            this.chk11 = new System.Windows.Forms.CheckBox();
            this.chk29 = new System.Windows.Forms.CheckBox();
            this.chk28 = new System.Windows.Forms.CheckBox();
            this.chk26 = new System.Windows.Forms.CheckBox();
            this.chk25 = new System.Windows.Forms.CheckBox();
            this.chk24 = new System.Windows.Forms.CheckBox();
            this.chk23 = new System.Windows.Forms.CheckBox();
            this.chk22 = new System.Windows.Forms.CheckBox();
            this.chk19 = new System.Windows.Forms.CheckBox();
            this.chk18 = new System.Windows.Forms.CheckBox();
            this.chk17 = new System.Windows.Forms.CheckBox();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.btnOk = new vCommonTools.vButton();
            this.btnCancel = new vCommonTools.vButton();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.btnPrevYear = new vCommonTools.vButton();
            this.lblYear = new System.Windows.Forms.Label();
            this.btnNextYear = new vCommonTools.vButton();
            this.pictTopLeft = new System.Windows.Forms.PictureBox();
            this.pictTopRight = new System.Windows.Forms.PictureBox();
            this.pictBottomLeft = new System.Windows.Forms.PictureBox();
            this.pictBottomRight = new System.Windows.Forms.PictureBox();
            this.pictBottomCenter = new System.Windows.Forms.PictureBox();
            this.pictTopCenter = new System.Windows.Forms.PictureBox();
            this.pictMiddleLeft = new System.Windows.Forms.PictureBox();
            this.pictMiddleRight = new System.Windows.Forms.PictureBox();
            this.pnlWeekly.SuspendLayout();
            this.pnlMonthly.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(4, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "23";
            this.lblName.Text = "Name";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(269, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(91, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Tag = "31";
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(4, 49);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(38, 13);
            this.lblTime.TabIndex = 2;
            this.lblTime.Tag = "56";
            this.lblTime.Text = "Time";
            // 
            // lblRepetitionMode
            // 
            this.lblRepetitionMode.Location = new System.Drawing.Point(117, 49);
            this.lblRepetitionMode.Name = "lblRepetitionMode";
            this.lblRepetitionMode.Size = new System.Drawing.Size(106, 13);
            this.lblRepetitionMode.TabIndex = 3;
            this.lblRepetitionMode.Tag = "57";
            this.lblRepetitionMode.Text = "Repetition Mode";
            this.lblRepetitionMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(46, 13);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(217, 20);
            this.tbName.TabIndex = 4;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(366, 13);
            this.tbDescription.MaxLength = 4096;
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(239, 54);
            this.tbDescription.TabIndex = 5;
            // 
            // tbHH
            // 
            this.tbHH.Location = new System.Drawing.Point(46, 46);
            this.tbHH.Mask = "00";
            this.tbHH.Name = "tbHH";
            this.tbHH.Size = new System.Drawing.Size(27, 20);
            this.tbHH.TabIndex = 6;
            this.tbHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMM
            // 
            this.tbMM.Location = new System.Drawing.Point(82, 46);
            this.tbMM.Mask = "00";
            this.tbMM.Name = "tbMM";
            this.tbMM.Size = new System.Drawing.Size(27, 20);
            this.tbMM.TabIndex = 7;
            this.tbMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new System.Drawing.Point(74, 49);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(10, 13);
            this.lblSeparator.TabIndex = 8;
            this.lblSeparator.Text = ":";
            // 
            // cbRepMode
            // 
            this.cbRepMode.FormattingEnabled = true;
            this.cbRepMode.Location = new System.Drawing.Point(225, 46);
            this.cbRepMode.Name = "cbRepMode";
            this.cbRepMode.Size = new System.Drawing.Size(135, 21);
            this.cbRepMode.TabIndex = 9;
            this.cbRepMode.SelectedIndexChanged += new System.EventHandler(this.cbRepMode_SelectedIndexChanged);
            // 
            // chkDay1
            // 
            this.chkDay1.AutoSize = true;
            this.chkDay1.Location = new System.Drawing.Point(2, 3);
            this.chkDay1.Name = "chkDay1";
            this.chkDay1.Size = new System.Drawing.Size(47, 17);
            this.chkDay1.TabIndex = 0;
            this.chkDay1.Text = "Mon";
            this.chkDay1.UseVisualStyleBackColor = true;
            // 
            // chkDay2
            // 
            this.chkDay2.AutoSize = true;
            this.chkDay2.Location = new System.Drawing.Point(92, 3);
            this.chkDay2.Name = "chkDay2";
            this.chkDay2.Size = new System.Drawing.Size(45, 17);
            this.chkDay2.TabIndex = 1;
            this.chkDay2.Text = "Tue";
            this.chkDay2.UseVisualStyleBackColor = true;
            // 
            // chkDay3
            // 
            this.chkDay3.AutoSize = true;
            this.chkDay3.Location = new System.Drawing.Point(180, 3);
            this.chkDay3.Name = "chkDay3";
            this.chkDay3.Size = new System.Drawing.Size(49, 17);
            this.chkDay3.TabIndex = 2;
            this.chkDay3.Text = "Wed";
            this.chkDay3.UseVisualStyleBackColor = true;
            // 
            // chkDay4
            // 
            this.chkDay4.AutoSize = true;
            this.chkDay4.Location = new System.Drawing.Point(272, 3);
            this.chkDay4.Name = "chkDay4";
            this.chkDay4.Size = new System.Drawing.Size(45, 17);
            this.chkDay4.TabIndex = 3;
            this.chkDay4.Text = "Thu";
            this.chkDay4.UseVisualStyleBackColor = true;
            // 
            // chkDay5
            // 
            this.chkDay5.AutoSize = true;
            this.chkDay5.Location = new System.Drawing.Point(360, 3);
            this.chkDay5.Name = "chkDay5";
            this.chkDay5.Size = new System.Drawing.Size(37, 17);
            this.chkDay5.TabIndex = 4;
            this.chkDay5.Text = "Fri";
            this.chkDay5.UseVisualStyleBackColor = true;
            // 
            // chkDay6
            // 
            this.chkDay6.AutoSize = true;
            this.chkDay6.Location = new System.Drawing.Point(440, 3);
            this.chkDay6.Name = "chkDay6";
            this.chkDay6.Size = new System.Drawing.Size(42, 17);
            this.chkDay6.TabIndex = 5;
            this.chkDay6.Text = "Sat";
            this.chkDay6.UseVisualStyleBackColor = true;
            // 
            // chkDay0
            // 
            this.chkDay0.AutoSize = true;
            this.chkDay0.Location = new System.Drawing.Point(525, 3);
            this.chkDay0.Name = "chkDay0";
            this.chkDay0.Size = new System.Drawing.Size(45, 17);
            this.chkDay0.TabIndex = 6;
            this.chkDay0.Text = "Sun";
            this.chkDay0.UseVisualStyleBackColor = true;
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.Controls.Add(this.chkDay0);
            this.pnlWeekly.Controls.Add(this.chkDay6);
            this.pnlWeekly.Controls.Add(this.chkDay5);
            this.pnlWeekly.Controls.Add(this.chkDay4);
            this.pnlWeekly.Controls.Add(this.chkDay3);
            this.pnlWeekly.Controls.Add(this.chkDay2);
            this.pnlWeekly.Controls.Add(this.chkDay1);
            this.pnlWeekly.Location = new System.Drawing.Point(9, 635);
            this.pnlWeekly.Name = "pnlWeekly";
            this.pnlWeekly.Size = new System.Drawing.Size(595, 27);
            this.pnlWeekly.TabIndex = 10;
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Controls.Add(this.chk31);
            this.pnlMonthly.Controls.Add(this.chk30);
            this.pnlMonthly.Controls.Add(this.chk16);
            this.pnlMonthly.Controls.Add(this.chk27);
            this.pnlMonthly.Controls.Add(this.chk15);
            this.pnlMonthly.Controls.Add(this.chk10);
            this.pnlMonthly.Controls.Add(this.chk21);
            this.pnlMonthly.Controls.Add(this.chk20);
            this.pnlMonthly.Controls.Add(this.chk14);
            this.pnlMonthly.Controls.Add(this.chk9);
            this.pnlMonthly.Controls.Add(this.chk13);
            this.pnlMonthly.Controls.Add(this.chk12);
            this.pnlMonthly.Controls.Add(this.chk11);
            this.pnlMonthly.Controls.Add(this.chk29);
            this.pnlMonthly.Controls.Add(this.chk28);
            this.pnlMonthly.Controls.Add(this.chk26);
            this.pnlMonthly.Controls.Add(this.chk25);
            this.pnlMonthly.Controls.Add(this.chk24);
            this.pnlMonthly.Controls.Add(this.chk23);
            this.pnlMonthly.Controls.Add(this.chk22);
            this.pnlMonthly.Controls.Add(this.chk19);
            this.pnlMonthly.Controls.Add(this.chk18);
            this.pnlMonthly.Controls.Add(this.chk17);
            this.pnlMonthly.Controls.Add(this.chk8);
            this.pnlMonthly.Controls.Add(this.chk7);
            this.pnlMonthly.Controls.Add(this.chk6);
            this.pnlMonthly.Controls.Add(this.chk5);
            this.pnlMonthly.Controls.Add(this.chk4);
            this.pnlMonthly.Controls.Add(this.chk3);
            this.pnlMonthly.Controls.Add(this.chk2);
            this.pnlMonthly.Controls.Add(this.chk1);
            this.pnlMonthly.Location = new System.Drawing.Point(9, 676);
            this.pnlMonthly.Name = "pnlMonthly";
            this.pnlMonthly.Size = new System.Drawing.Size(596, 97);
            this.pnlMonthly.TabIndex = 11;
            // 
            // chk31
            // 
            this.chk31.AutoSize = true;
            this.chk31.Location = new System.Drawing.Point(3, 72);
            this.chk31.Name = "chk31";
            this.chk31.Size = new System.Drawing.Size(38, 17);
            this.chk31.TabIndex = 30;
            this.chk31.Text = "31";
            this.chk31.UseVisualStyleBackColor = true;
            // 
            // chk30
            // 
            this.chk30.AutoSize = true;
            this.chk30.Location = new System.Drawing.Point(561, 49);
            this.chk30.Name = "chk30";
            this.chk30.Size = new System.Drawing.Size(38, 17);
            this.chk30.TabIndex = 29;
            this.chk30.Text = "30";
            this.chk30.UseVisualStyleBackColor = true;
            // 
            // chk16
            // 
            this.chk16.AutoSize = true;
            this.chk16.Location = new System.Drawing.Point(313, 26);
            this.chk16.Name = "chk16";
            this.chk16.Size = new System.Drawing.Size(38, 17);
            this.chk16.TabIndex = 15;
            this.chk16.Text = "16";
            this.chk16.UseVisualStyleBackColor = true;
            // 
            // chk27
            // 
            this.chk27.AutoSize = true;
            this.chk27.Location = new System.Drawing.Point(375, 49);
            this.chk27.Name = "chk27";
            this.chk27.Size = new System.Drawing.Size(38, 17);
            this.chk27.TabIndex = 26;
            this.chk27.Text = "27";
            this.chk27.UseVisualStyleBackColor = true;
            // 
            // chk15
            // 
            this.chk15.AutoSize = true;
            this.chk15.Location = new System.Drawing.Point(251, 26);
            this.chk15.Name = "chk15";
            this.chk15.Size = new System.Drawing.Size(38, 17);
            this.chk15.TabIndex = 14;
            this.chk15.Text = "15";
            this.chk15.UseVisualStyleBackColor = true;
            // 
            // chk10
            // 
            this.chk10.AutoSize = true;
            this.chk10.Location = new System.Drawing.Point(561, 3);
            this.chk10.Name = "chk10";
            this.chk10.Size = new System.Drawing.Size(38, 17);
            this.chk10.TabIndex = 9;
            this.chk10.Text = "10";
            this.chk10.UseVisualStyleBackColor = true;
            // 
            // chk21
            // 
            this.chk21.AutoSize = true;
            this.chk21.Location = new System.Drawing.Point(3, 49);
            this.chk21.Name = "chk21";
            this.chk21.Size = new System.Drawing.Size(38, 17);
            this.chk21.TabIndex = 20;
            this.chk21.Text = "21";
            this.chk21.UseVisualStyleBackColor = true;
            // 
            // chk20
            // 
            this.chk20.AutoSize = true;
            this.chk20.Location = new System.Drawing.Point(561, 26);
            this.chk20.Name = "chk20";
            this.chk20.Size = new System.Drawing.Size(38, 17);
            this.chk20.TabIndex = 19;
            this.chk20.Text = "20";
            this.chk20.UseVisualStyleBackColor = true;
            // 
            // chk14
            // 
            this.chk14.AutoSize = true;
            this.chk14.Location = new System.Drawing.Point(189, 26);
            this.chk14.Name = "chk14";
            this.chk14.Size = new System.Drawing.Size(38, 17);
            this.chk14.TabIndex = 13;
            this.chk14.Text = "14";
            this.chk14.UseVisualStyleBackColor = true;
            // 
            // chk9
            // 
            this.chk9.AutoSize = true;
            this.chk9.Location = new System.Drawing.Point(499, 3);
            this.chk9.Name = "chk9";
            this.chk9.Size = new System.Drawing.Size(32, 17);
            this.chk9.TabIndex = 8;
            this.chk9.Text = "9";
            this.chk9.UseVisualStyleBackColor = true;
            // 
            // chk13
            // 
            this.chk13.AutoSize = true;
            this.chk13.Location = new System.Drawing.Point(127, 26);
            this.chk13.Name = "chk13";
            this.chk13.Size = new System.Drawing.Size(38, 17);
            this.chk13.TabIndex = 12;
            this.chk13.Text = "13";
            this.chk13.UseVisualStyleBackColor = true;
            // 
            // chk12
            // 
            this.chk12.AutoSize = true;
            this.chk12.Location = new System.Drawing.Point(65, 26);
            this.chk12.Name = "chk12";
            this.chk12.Size = new System.Drawing.Size(38, 17);
            this.chk12.TabIndex = 11;
            this.chk12.Text = "12";
            this.chk12.UseVisualStyleBackColor = true;
            // 
            // chk11
            // 
            this.chk11.AutoSize = true;
            this.chk11.Location = new System.Drawing.Point(3, 26);
            this.chk11.Name = "chk11";
            this.chk11.Size = new System.Drawing.Size(38, 17);
            this.chk11.TabIndex = 10;
            this.chk11.Text = "11";
            this.chk11.UseVisualStyleBackColor = true;
            // 
            // chk29
            // 
            this.chk29.AutoSize = true;
            this.chk29.Location = new System.Drawing.Point(499, 49);
            this.chk29.Name = "chk29";
            this.chk29.Size = new System.Drawing.Size(38, 17);
            this.chk29.TabIndex = 28;
            this.chk29.Text = "29";
            this.chk29.UseVisualStyleBackColor = true;
            // 
            // chk28
            // 
            this.chk28.AutoSize = true;
            this.chk28.Location = new System.Drawing.Point(437, 49);
            this.chk28.Name = "chk28";
            this.chk28.Size = new System.Drawing.Size(38, 17);
            this.chk28.TabIndex = 27;
            this.chk28.Text = "28";
            this.chk28.UseVisualStyleBackColor = true;
            // 
            // chk26
            // 
            this.chk26.AutoSize = true;
            this.chk26.Location = new System.Drawing.Point(313, 49);
            this.chk26.Name = "chk26";
            this.chk26.Size = new System.Drawing.Size(38, 17);
            this.chk26.TabIndex = 25;
            this.chk26.Text = "26";
            this.chk26.UseVisualStyleBackColor = true;
            // 
            // chk25
            // 
            this.chk25.AutoSize = true;
            this.chk25.Location = new System.Drawing.Point(251, 49);
            this.chk25.Name = "chk25";
            this.chk25.Size = new System.Drawing.Size(38, 17);
            this.chk25.TabIndex = 24;
            this.chk25.Text = "25";
            this.chk25.UseVisualStyleBackColor = true;
            // 
            // chk24
            // 
            this.chk24.AutoSize = true;
            this.chk24.Location = new System.Drawing.Point(189, 49);
            this.chk24.Name = "chk24";
            this.chk24.Size = new System.Drawing.Size(38, 17);
            this.chk24.TabIndex = 23;
            this.chk24.Text = "24";
            this.chk24.UseVisualStyleBackColor = true;
            // 
            // chk23
            // 
            this.chk23.AutoSize = true;
            this.chk23.Location = new System.Drawing.Point(127, 49);
            this.chk23.Name = "chk23";
            this.chk23.Size = new System.Drawing.Size(38, 17);
            this.chk23.TabIndex = 22;
            this.chk23.Text = "23";
            this.chk23.UseVisualStyleBackColor = true;
            // 
            // chk22
            // 
            this.chk22.AutoSize = true;
            this.chk22.Location = new System.Drawing.Point(65, 49);
            this.chk22.Name = "chk22";
            this.chk22.Size = new System.Drawing.Size(38, 17);
            this.chk22.TabIndex = 21;
            this.chk22.Text = "22";
            this.chk22.UseVisualStyleBackColor = true;
            // 
            // chk19
            // 
            this.chk19.AutoSize = true;
            this.chk19.Location = new System.Drawing.Point(499, 26);
            this.chk19.Name = "chk19";
            this.chk19.Size = new System.Drawing.Size(38, 17);
            this.chk19.TabIndex = 18;
            this.chk19.Text = "19";
            this.chk19.UseVisualStyleBackColor = true;
            // 
            // chk18
            // 
            this.chk18.AutoSize = true;
            this.chk18.Location = new System.Drawing.Point(437, 26);
            this.chk18.Name = "chk18";
            this.chk18.Size = new System.Drawing.Size(38, 17);
            this.chk18.TabIndex = 17;
            this.chk18.Text = "18";
            this.chk18.UseVisualStyleBackColor = true;
            // 
            // chk17
            // 
            this.chk17.AutoSize = true;
            this.chk17.Location = new System.Drawing.Point(375, 26);
            this.chk17.Name = "chk17";
            this.chk17.Size = new System.Drawing.Size(38, 17);
            this.chk17.TabIndex = 16;
            this.chk17.Text = "17";
            this.chk17.UseVisualStyleBackColor = true;
            // 
            // chk8
            // 
            this.chk8.AutoSize = true;
            this.chk8.Location = new System.Drawing.Point(437, 3);
            this.chk8.Name = "chk8";
            this.chk8.Size = new System.Drawing.Size(32, 17);
            this.chk8.TabIndex = 7;
            this.chk8.Text = "8";
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // chk7
            // 
            this.chk7.AutoSize = true;
            this.chk7.Location = new System.Drawing.Point(375, 3);
            this.chk7.Name = "chk7";
            this.chk7.Size = new System.Drawing.Size(32, 17);
            this.chk7.TabIndex = 6;
            this.chk7.Text = "7";
            this.chk7.UseVisualStyleBackColor = true;
            // 
            // chk6
            // 
            this.chk6.AutoSize = true;
            this.chk6.Location = new System.Drawing.Point(313, 3);
            this.chk6.Name = "chk6";
            this.chk6.Size = new System.Drawing.Size(32, 17);
            this.chk6.TabIndex = 5;
            this.chk6.Text = "6";
            this.chk6.UseVisualStyleBackColor = true;
            // 
            // chk5
            // 
            this.chk5.AutoSize = true;
            this.chk5.Location = new System.Drawing.Point(251, 3);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(32, 17);
            this.chk5.TabIndex = 4;
            this.chk5.Text = "5";
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // chk4
            // 
            this.chk4.AutoSize = true;
            this.chk4.Location = new System.Drawing.Point(189, 3);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(32, 17);
            this.chk4.TabIndex = 3;
            this.chk4.Text = "4";
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // chk3
            // 
            this.chk3.AutoSize = true;
            this.chk3.Location = new System.Drawing.Point(127, 3);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(32, 17);
            this.chk3.TabIndex = 2;
            this.chk3.Text = "3";
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(65, 3);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(32, 17);
            this.chk2.TabIndex = 1;
            this.chk2.Text = "2";
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(3, 3);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(32, 17);
            this.chk1.TabIndex = 0;
            this.chk1.Text = "1";
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
            this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
            this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
            this.btnOk.ClickColor = System.Drawing.Color.LightGray;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.OVER_TEXT;
            this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(530, 605);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightGray;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 13;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnOk.Tooltip = null;
            this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyCap")));
            this.btnCancel.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyLeftCap")));
            this.btnCancel.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyRightCap")));
            this.btnCancel.ClickColor = System.Drawing.Color.LightGray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.OVER_TEXT;
            this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(449, 605);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightGray;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.pnlCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCalendar.BackgroundImage")));
            this.pnlCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlCalendar.Controls.Add(this.btnPrevYear);
            this.pnlCalendar.Controls.Add(this.lblYear);
            this.pnlCalendar.Controls.Add(this.btnNextYear);
            this.pnlCalendar.Location = new System.Drawing.Point(6, 74);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Size = new System.Drawing.Size(603, 525);
            this.pnlCalendar.TabIndex = 12;
            // 
            // btnPrevYear
            // 
            this.btnPrevYear.BackColor = System.Drawing.Color.White;
            this.btnPrevYear.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnPrevYear.BodyCap")));
            this.btnPrevYear.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnPrevYear.BodyLeftCap")));
            this.btnPrevYear.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnPrevYear.BodyRightCap")));
            this.btnPrevYear.ClickColor = System.Drawing.Color.LightGray;
            this.btnPrevYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevYear.Icon = null;
            this.btnPrevYear.IconAlign = vCommonTools.vButton.ICON_ALIGN.OVER_TEXT;
            this.btnPrevYear.IconPadding = new System.Drawing.Size(0, 0);
            this.btnPrevYear.Location = new System.Drawing.Point(8, 495);
            this.btnPrevYear.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnPrevYear.Name = "btnPrevYear";
            this.btnPrevYear.PreserveClickedStatus = false;
            this.btnPrevYear.RolloverColor = System.Drawing.Color.LightGray;
            this.btnPrevYear.Size = new System.Drawing.Size(38, 24);
            this.btnPrevYear.TabIndex = 2;
            this.btnPrevYear.Text = "<";
            this.btnPrevYear.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnPrevYear.Tooltip = null;
            this.btnPrevYear.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnPrevYear.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnPrevYear.Click += new System.EventHandler(this.btnPrevYear_Click);
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYear.Location = new System.Drawing.Point(53, 498);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(44, 18);
            this.lblYear.TabIndex = 1;
            this.lblYear.Text = "2010";
            // 
            // btnNextYear
            // 
            this.btnNextYear.BackColor = System.Drawing.Color.White;
            this.btnNextYear.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnNextYear.BodyCap")));
            this.btnNextYear.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnNextYear.BodyLeftCap")));
            this.btnNextYear.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnNextYear.BodyRightCap")));
            this.btnNextYear.ClickColor = System.Drawing.Color.LightGray;
            this.btnNextYear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextYear.Icon = null;
            this.btnNextYear.IconAlign = vCommonTools.vButton.ICON_ALIGN.OVER_TEXT;
            this.btnNextYear.IconPadding = new System.Drawing.Size(0, 0);
            this.btnNextYear.Location = new System.Drawing.Point(103, 495);
            this.btnNextYear.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnNextYear.Name = "btnNextYear";
            this.btnNextYear.PreserveClickedStatus = false;
            this.btnNextYear.RolloverColor = System.Drawing.Color.LightGray;
            this.btnNextYear.Size = new System.Drawing.Size(38, 24);
            this.btnNextYear.TabIndex = 0;
            this.btnNextYear.Text = ">";
            this.btnNextYear.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnNextYear.Tooltip = null;
            this.btnNextYear.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnNextYear.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnNextYear.Click += new System.EventHandler(this.btnNextYear_Click);
            // 
            // pictTopLeft
            // 
            this.pictTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictTopLeft.BackgroundImage = global::WhiteHorn.RES.dialog_top_sx;
            this.pictTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopLeft.Location = new System.Drawing.Point(107, 4);
            this.pictTopLeft.Name = "pictTopLeft";
            this.pictTopLeft.Size = new System.Drawing.Size(4, 4);
            this.pictTopLeft.TabIndex = 3;
            this.pictTopLeft.TabStop = false;
            // 
            // pictTopRight
            // 
            this.pictTopRight.BackColor = System.Drawing.Color.Transparent;
            this.pictTopRight.BackgroundImage = global::WhiteHorn.RES.dialog_top_dx;
            this.pictTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopRight.Location = new System.Drawing.Point(117, 4);
            this.pictTopRight.Name = "pictTopRight";
            this.pictTopRight.Size = new System.Drawing.Size(4, 4);
            this.pictTopRight.TabIndex = 14;
            this.pictTopRight.TabStop = false;
            // 
            // pictBottomLeft
            // 
            this.pictBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomLeft.BackgroundImage = global::WhiteHorn.RES.dialog_bottom_sx;
            this.pictBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomLeft.Location = new System.Drawing.Point(127, 4);
            this.pictBottomLeft.Name = "pictBottomLeft";
            this.pictBottomLeft.Size = new System.Drawing.Size(4, 4);
            this.pictBottomLeft.TabIndex = 15;
            this.pictBottomLeft.TabStop = false;
            // 
            // pictBottomRight
            // 
            this.pictBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomRight.BackgroundImage = global::WhiteHorn.RES.dialog_bottom_dx;
            this.pictBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomRight.Location = new System.Drawing.Point(137, 4);
            this.pictBottomRight.Name = "pictBottomRight";
            this.pictBottomRight.Size = new System.Drawing.Size(4, 4);
            this.pictBottomRight.TabIndex = 16;
            this.pictBottomRight.TabStop = false;
            // 
            // pictBottomCenter
            // 
            this.pictBottomCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomCenter.BackgroundImage = global::WhiteHorn.RES.dialog_bottom_center;
            this.pictBottomCenter.Location = new System.Drawing.Point(147, 4);
            this.pictBottomCenter.Name = "pictBottomCenter";
            this.pictBottomCenter.Size = new System.Drawing.Size(100, 4);
            this.pictBottomCenter.TabIndex = 17;
            this.pictBottomCenter.TabStop = false;
            // 
            // pictTopCenter
            // 
            this.pictTopCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictTopCenter.BackgroundImage = global::WhiteHorn.RES.dialog_top_center;
            this.pictTopCenter.Location = new System.Drawing.Point(253, 4);
            this.pictTopCenter.Name = "pictTopCenter";
            this.pictTopCenter.Size = new System.Drawing.Size(100, 4);
            this.pictTopCenter.TabIndex = 18;
            this.pictTopCenter.TabStop = false;
            // 
            // pictMiddleLeft
            // 
            this.pictMiddleLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleLeft.BackgroundImage = global::WhiteHorn.RES.dialog_middle_sx;
            this.pictMiddleLeft.Location = new System.Drawing.Point(359, 4);
            this.pictMiddleLeft.Name = "pictMiddleLeft";
            this.pictMiddleLeft.Size = new System.Drawing.Size(4, 16);
            this.pictMiddleLeft.TabIndex = 19;
            this.pictMiddleLeft.TabStop = false;
            // 
            // pictMiddleRight
            // 
            this.pictMiddleRight.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleRight.BackgroundImage = global::WhiteHorn.RES.dialog_middle_dx;
            this.pictMiddleRight.Location = new System.Drawing.Point(373, 4);
            this.pictMiddleRight.Name = "pictMiddleRight";
            this.pictMiddleRight.Size = new System.Drawing.Size(4, 16);
            this.pictMiddleRight.TabIndex = 20;
            this.pictMiddleRight.TabStop = false;
            // 
            // Timer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(614, 785);
            this.Controls.Add(this.tbHH);
            this.Controls.Add(this.pictMiddleRight);
            this.Controls.Add(this.pictMiddleLeft);
            this.Controls.Add(this.pictTopCenter);
            this.Controls.Add(this.pictBottomCenter);
            this.Controls.Add(this.pictBottomRight);
            this.Controls.Add(this.pictBottomLeft);
            this.Controls.Add(this.pictTopRight);
            this.Controls.Add(this.pictTopLeft);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlCalendar);
            this.Controls.Add(this.pnlMonthly);
            this.Controls.Add(this.pnlWeekly);
            this.Controls.Add(this.cbRepMode);
            this.Controls.Add(this.tbMM);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblRepetitionMode);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSeparator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Timer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timer";
            this.SizeChanged += new System.EventHandler(this.Timer_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Timer_FormClosing);
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthly.PerformLayout();
            this.pnlCalendar.ResumeLayout(false);
            this.pnlCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblRepetitionMode;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.MaskedTextBox tbHH;
        private System.Windows.Forms.MaskedTextBox tbMM;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.ComboBox cbRepMode;
        private System.Windows.Forms.CheckBox chkDay1;
        private System.Windows.Forms.CheckBox chkDay2;
        private System.Windows.Forms.CheckBox chkDay3;
        private System.Windows.Forms.CheckBox chkDay4;
        private System.Windows.Forms.CheckBox chkDay5;
        private System.Windows.Forms.CheckBox chkDay6;
        private System.Windows.Forms.CheckBox chkDay0;
        private System.Windows.Forms.Panel pnlWeekly;
        private System.Windows.Forms.Panel pnlMonthly;
        private System.Windows.Forms.CheckBox chk8;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.CheckBox chk5;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.CheckBox chk30;
        private System.Windows.Forms.CheckBox chk16;
        private System.Windows.Forms.CheckBox chk27;
        private System.Windows.Forms.CheckBox chk15;
        private System.Windows.Forms.CheckBox chk10;
        private System.Windows.Forms.CheckBox chk21;
        private System.Windows.Forms.CheckBox chk20;
        private System.Windows.Forms.CheckBox chk14;
        private System.Windows.Forms.CheckBox chk9;
        private System.Windows.Forms.CheckBox chk13;
        private System.Windows.Forms.CheckBox chk12;
        private System.Windows.Forms.CheckBox chk11;
        private System.Windows.Forms.CheckBox chk29;
        private System.Windows.Forms.CheckBox chk28;
        private System.Windows.Forms.CheckBox chk26;
        private System.Windows.Forms.CheckBox chk25;
        private System.Windows.Forms.CheckBox chk24;
        private System.Windows.Forms.CheckBox chk23;
        private System.Windows.Forms.CheckBox chk22;
        private System.Windows.Forms.CheckBox chk19;
        private System.Windows.Forms.CheckBox chk18;
        private System.Windows.Forms.CheckBox chk17;
        private System.Windows.Forms.CheckBox chk31;
        private System.Windows.Forms.Panel pnlCalendar;
        private vCommonTools.vButton btnPrevYear;
        private System.Windows.Forms.Label lblYear;
        private vCommonTools.vButton btnNextYear;
        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        private System.Windows.Forms.PictureBox pictTopLeft;
        private System.Windows.Forms.PictureBox pictTopRight;
        private System.Windows.Forms.PictureBox pictBottomLeft;
        private System.Windows.Forms.PictureBox pictBottomRight;
        private System.Windows.Forms.PictureBox pictBottomCenter;
        private System.Windows.Forms.PictureBox pictTopCenter;
        private System.Windows.Forms.PictureBox pictMiddleLeft;
        private System.Windows.Forms.PictureBox pictMiddleRight;
    }
}
