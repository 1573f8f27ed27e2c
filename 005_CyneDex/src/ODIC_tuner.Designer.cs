namespace CyneDex
{
    partial class ODIC_tuner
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
            this.lblVar = new System.Windows.Forms.Label();
            this.cbVar = new System.Windows.Forms.ComboBox();
            this.tbRawMax = new System.Windows.Forms.TextBox();
            this.tbRawMin = new System.Windows.Forms.TextBox();
            this.lblRaw = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.tbScaleMax = new System.Windows.Forms.TextBox();
            this.tbScaleMin = new System.Windows.Forms.TextBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.tbThresholdMax = new System.Windows.Forms.TextBox();
            this.tbThresholdMin = new System.Windows.Forms.TextBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.cbDecimals = new System.Windows.Forms.CheckBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVar
            // 
            this.lblVar.Location = new System.Drawing.Point(21, 23);
            this.lblVar.Name = "lblVar";
            this.lblVar.Size = new System.Drawing.Size(111, 13);
            this.lblVar.TabIndex = 23;
            this.lblVar.Tag = "165";
            this.lblVar.Text = "Variable ID";
            // 
            // cbVar
            // 
            this.cbVar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVar.FormattingEnabled = true;
            this.cbVar.Location = new System.Drawing.Point(139, 20);
            this.cbVar.Name = "cbVar";
            this.cbVar.Size = new System.Drawing.Size(165, 21);
            this.cbVar.TabIndex = 1;
            // 
            // tbRawMax
            // 
            this.tbRawMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRawMax.Location = new System.Drawing.Point(224, 97);
            this.tbRawMax.MaxLength = 12;
            this.tbRawMax.Name = "tbRawMax";
            this.tbRawMax.Size = new System.Drawing.Size(80, 20);
            this.tbRawMax.TabIndex = 4;
            this.tbRawMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRawMax.WordWrap = false;
            // 
            // tbRawMin
            // 
            this.tbRawMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRawMin.Location = new System.Drawing.Point(139, 97);
            this.tbRawMin.MaxLength = 12;
            this.tbRawMin.Name = "tbRawMin";
            this.tbRawMin.Size = new System.Drawing.Size(80, 20);
            this.tbRawMin.TabIndex = 3;
            this.tbRawMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRawMin.WordWrap = false;
            // 
            // lblRaw
            // 
            this.lblRaw.Location = new System.Drawing.Point(22, 100);
            this.lblRaw.Name = "lblRaw";
            this.lblRaw.Size = new System.Drawing.Size(111, 13);
            this.lblRaw.TabIndex = 19;
            this.lblRaw.Tag = "168";
            this.lblRaw.Text = "Raw value";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(21, 50);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(111, 13);
            this.lblType.TabIndex = 25;
            this.lblType.Tag = "166";
            this.lblType.Text = "Value type";
            // 
            // cbType
            // 
            this.cbType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(139, 47);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 2;
            // 
            // lblMin
            // 
            this.lblMin.Location = new System.Drawing.Point(139, 81);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(74, 13);
            this.lblMin.TabIndex = 26;
            this.lblMin.Tag = "169";
            this.lblMin.Text = "Min";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(224, 81);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(74, 13);
            this.lblMax.TabIndex = 27;
            this.lblMax.Tag = "170";
            this.lblMax.Text = "Max";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbScaleMax
            // 
            this.tbScaleMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbScaleMax.Location = new System.Drawing.Point(224, 123);
            this.tbScaleMax.MaxLength = 12;
            this.tbScaleMax.Name = "tbScaleMax";
            this.tbScaleMax.Size = new System.Drawing.Size(80, 20);
            this.tbScaleMax.TabIndex = 6;
            this.tbScaleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScaleMax.WordWrap = false;
            this.tbScaleMax.TextChanged += new System.EventHandler(this.tbScaleMax_TextChanged);
            // 
            // tbScaleMin
            // 
            this.tbScaleMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbScaleMin.Location = new System.Drawing.Point(139, 123);
            this.tbScaleMin.MaxLength = 12;
            this.tbScaleMin.Name = "tbScaleMin";
            this.tbScaleMin.Size = new System.Drawing.Size(80, 20);
            this.tbScaleMin.TabIndex = 5;
            this.tbScaleMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScaleMin.WordWrap = false;
            this.tbScaleMin.TextChanged += new System.EventHandler(this.tbScaleMin_TextChanged);
            // 
            // lblScale
            // 
            this.lblScale.Location = new System.Drawing.Point(22, 126);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(111, 13);
            this.lblScale.TabIndex = 29;
            this.lblScale.Tag = "171";
            this.lblScale.Text = "Scale value";
            // 
            // tbThresholdMax
            // 
            this.tbThresholdMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbThresholdMax.Location = new System.Drawing.Point(224, 149);
            this.tbThresholdMax.MaxLength = 12;
            this.tbThresholdMax.Name = "tbThresholdMax";
            this.tbThresholdMax.Size = new System.Drawing.Size(80, 20);
            this.tbThresholdMax.TabIndex = 8;
            this.tbThresholdMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbThresholdMax.WordWrap = false;
            // 
            // tbThresholdMin
            // 
            this.tbThresholdMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbThresholdMin.Location = new System.Drawing.Point(139, 149);
            this.tbThresholdMin.MaxLength = 12;
            this.tbThresholdMin.Name = "tbThresholdMin";
            this.tbThresholdMin.Size = new System.Drawing.Size(80, 20);
            this.tbThresholdMin.TabIndex = 7;
            this.tbThresholdMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbThresholdMin.WordWrap = false;
            // 
            // lblThreshold
            // 
            this.lblThreshold.Location = new System.Drawing.Point(22, 152);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(111, 13);
            this.lblThreshold.TabIndex = 32;
            this.lblThreshold.Tag = "172";
            this.lblThreshold.Text = "Threshold value";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Location = new System.Drawing.Point(1, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(328, 1);
            this.pictureBox1.TabIndex = 83;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox2.Location = new System.Drawing.Point(1, 175);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(328, 1);
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStep.Location = new System.Drawing.Point(224, 183);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(80, 20);
            this.tbStep.TabIndex = 88;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(22, 186);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 87;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // cbDecimals
            // 
            this.cbDecimals.AutoSize = true;
            this.cbDecimals.Location = new System.Drawing.Point(289, 209);
            this.cbDecimals.Name = "cbDecimals";
            this.cbDecimals.Size = new System.Drawing.Size(15, 14);
            this.cbDecimals.TabIndex = 90;
            this.cbDecimals.UseVisualStyleBackColor = true;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(22, 206);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(198, 13);
            this.lblDecimals.TabIndex = 91;
            this.lblDecimals.Tag = "181";
            this.lblDecimals.Text = "Show decimals";
            // 
            // ODIC_tuner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.cbDecimals);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tbThresholdMax);
            this.Controls.Add(this.tbThresholdMin);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.tbScaleMax);
            this.Controls.Add(this.tbScaleMin);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblVar);
            this.Controls.Add(this.cbVar);
            this.Controls.Add(this.tbRawMax);
            this.Controls.Add(this.tbRawMin);
            this.Controls.Add(this.lblRaw);
            this.DoubleBuffered = true;
            this.Name = "ODIC_tuner";
            this.Size = new System.Drawing.Size(330, 242);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVar;
        private System.Windows.Forms.ComboBox cbVar;
        private System.Windows.Forms.TextBox tbRawMax;
        private System.Windows.Forms.TextBox tbRawMin;
        private System.Windows.Forms.Label lblRaw;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox tbScaleMax;
        private System.Windows.Forms.TextBox tbScaleMin;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.TextBox tbThresholdMax;
        private System.Windows.Forms.TextBox tbThresholdMin;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.CheckBox cbDecimals;
        private System.Windows.Forms.Label lblDecimals;
    }
}
