namespace CyneDex
{
    partial class KNX_labelinfo
    {
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblComponent = new System.Windows.Forms.Label();
            this.cbComponent = new System.Windows.Forms.ComboBox();
            this.lblRSlash2 = new System.Windows.Forms.Label();
            this.lblRSlash1 = new System.Windows.Forms.Label();
            this.tbR3 = new System.Windows.Forms.TextBox();
            this.tbR2 = new System.Windows.Forms.TextBox();
            this.tbR1 = new System.Windows.Forms.TextBox();
            this.lblRead = new System.Windows.Forms.Label();
            this.rbChoiceReference = new System.Windows.Forms.RadioButton();
            this.rbChoiceComponent = new System.Windows.Forms.RadioButton();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.color = new System.Windows.Forms.ColorDialog();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.tbText0 = new System.Windows.Forms.TextBox();
            this.tbText1 = new System.Windows.Forms.TextBox();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComponent
            // 
            this.lblComponent.AutoSize = true;
            this.lblComponent.Location = new System.Drawing.Point(11, 26);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(114, 13);
            this.lblComponent.TabIndex = 36;
            this.lblComponent.Tag = "95";
            this.lblComponent.Text = "Component Reference";
            // 
            // cbComponent
            // 
            this.cbComponent.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.cbComponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbComponent.FormattingEnabled = true;
            this.cbComponent.Location = new System.Drawing.Point(11, 42);
            this.cbComponent.Name = "cbComponent";
            this.cbComponent.Size = new System.Drawing.Size(307, 21);
            this.cbComponent.TabIndex = 35;
            // 
            // lblRSlash2
            // 
            this.lblRSlash2.AutoSize = true;
            this.lblRSlash2.Location = new System.Drawing.Point(115, 120);
            this.lblRSlash2.Name = "lblRSlash2";
            this.lblRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash2.TabIndex = 43;
            this.lblRSlash2.Text = "/";
            // 
            // lblRSlash1
            // 
            this.lblRSlash1.AutoSize = true;
            this.lblRSlash1.Location = new System.Drawing.Point(55, 120);
            this.lblRSlash1.Name = "lblRSlash1";
            this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash1.TabIndex = 41;
            this.lblRSlash1.Text = "/";
            // 
            // tbR3
            // 
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbR3.Enabled = false;
            this.tbR3.Location = new System.Drawing.Point(131, 117);
            this.tbR3.MaxLength = 3;
            this.tbR3.Name = "tbR3";
            this.tbR3.Size = new System.Drawing.Size(40, 20);
            this.tbR3.TabIndex = 44;
            this.tbR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR3.WordWrap = false;
            this.tbR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR2
            // 
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbR2.Enabled = false;
            this.tbR2.Location = new System.Drawing.Point(71, 117);
            this.tbR2.MaxLength = 2;
            this.tbR2.Name = "tbR2";
            this.tbR2.Size = new System.Drawing.Size(40, 20);
            this.tbR2.TabIndex = 42;
            this.tbR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR2.WordWrap = false;
            this.tbR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR1
            // 
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbR1.Enabled = false;
            this.tbR1.Location = new System.Drawing.Point(11, 117);
            this.tbR1.MaxLength = 2;
            this.tbR1.Name = "tbR1";
            this.tbR1.Size = new System.Drawing.Size(40, 20);
            this.tbR1.TabIndex = 40;
            this.tbR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR1.WordWrap = false;
            this.tbR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(11, 102);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(95, 13);
            this.lblRead.TabIndex = 39;
            this.lblRead.Tag = "97";
            this.lblRead.Text = "Feedback address";
            // 
            // rbChoiceReference
            // 
            this.rbChoiceReference.AutoSize = true;
            this.rbChoiceReference.Checked = true;
            this.rbChoiceReference.Location = new System.Drawing.Point(11, 6);
            this.rbChoiceReference.Name = "rbChoiceReference";
            this.rbChoiceReference.Size = new System.Drawing.Size(90, 17);
            this.rbChoiceReference.TabIndex = 48;
            this.rbChoiceReference.TabStop = true;
            this.rbChoiceReference.Tag = "94";
            this.rbChoiceReference.Text = "As Reference";
            this.rbChoiceReference.UseVisualStyleBackColor = true;
            this.rbChoiceReference.CheckedChanged += new System.EventHandler(this.rbChoiceReference_CheckedChanged);
            // 
            // rbChoiceComponent
            // 
            this.rbChoiceComponent.AutoSize = true;
            this.rbChoiceComponent.Location = new System.Drawing.Point(11, 80);
            this.rbChoiceComponent.Name = "rbChoiceComponent";
            this.rbChoiceComponent.Size = new System.Drawing.Size(94, 17);
            this.rbChoiceComponent.TabIndex = 49;
            this.rbChoiceComponent.Tag = "96";
            this.rbChoiceComponent.Text = "As Component";
            this.rbChoiceComponent.UseVisualStyleBackColor = true;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(11, 229);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 51;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(11, 186);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(28, 13);
            this.lblText.TabIndex = 53;
            this.lblText.Tag = "84";
            this.lblText.Text = "Text";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(68, 160);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 54;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(212, 160);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 55;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // tbText0
            // 
            this.tbText0.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbText0.Location = new System.Drawing.Point(42, 183);
            this.tbText0.MaxLength = 20;
            this.tbText0.Name = "tbText0";
            this.tbText0.Size = new System.Drawing.Size(134, 20);
            this.tbText0.TabIndex = 56;
            this.tbText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText0.WordWrap = false;
            // 
            // tbText1
            // 
            this.tbText1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbText1.Location = new System.Drawing.Point(184, 183);
            this.tbText1.MaxLength = 20;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new System.Drawing.Size(134, 20);
            this.tbText1.TabIndex = 57;
            this.tbText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbText1.WordWrap = false;
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(199, 213);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 52;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(58, 213);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 50;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // cbFeedback
            // 
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(176, 117);
            this.cbFeedback.Name = "cbFeedback";
            this.cbFeedback.Size = new System.Drawing.Size(142, 21);
            this.cbFeedback.TabIndex = 45;
            this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(176, 101);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 58;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_labelinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.tbText0);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor0);
            this.Controls.Add(this.rbChoiceComponent);
            this.Controls.Add(this.rbChoiceReference);
            this.Controls.Add(this.lblRSlash2);
            this.Controls.Add(this.lblRSlash1);
            this.Controls.Add(this.tbR3);
            this.Controls.Add(this.tbR2);
            this.Controls.Add(this.tbR1);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblComponent);
            this.Controls.Add(this.cbComponent);
            this.Controls.Add(this.cbUsed);
            this.DoubleBuffered = true;
            this.Name = "KNX_labelinfo";
            this.Size = new System.Drawing.Size(330, 384);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblComponent;
        private System.Windows.Forms.ComboBox cbComponent;
        private System.Windows.Forms.Label lblRSlash2;
        private System.Windows.Forms.Label lblRSlash1;
        private System.Windows.Forms.TextBox tbR3;
        private System.Windows.Forms.TextBox tbR2;
        private System.Windows.Forms.TextBox tbR1;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.RadioButton rbChoiceComponent;
        private System.Windows.Forms.RadioButton rbChoiceReference;
        private System.Windows.Forms.PictureBox pbColor0;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.PictureBox pbColor1;
        private System.Windows.Forms.ColorDialog color;
        private System.Windows.Forms.Label lblWhen0;
        private System.Windows.Forms.Label lblWhen1;
        private System.Windows.Forms.TextBox tbText0;
        private System.Windows.Forms.TextBox tbText1;
        private System.Windows.Forms.ComboBox cbFeedback;
        private System.Windows.Forms.CheckBox cbUsed;
    }
}
