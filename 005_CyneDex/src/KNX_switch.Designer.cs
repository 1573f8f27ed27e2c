namespace CyneDex {
    partial class KNX_switch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.lblRead = new System.Windows.Forms.Label();
            this.lblWrite = new System.Windows.Forms.Label();
            this.tbR1 = new System.Windows.Forms.TextBox();
            this.tbR2 = new System.Windows.Forms.TextBox();
            this.tbR3 = new System.Windows.Forms.TextBox();
            this.lblRSlash1 = new System.Windows.Forms.Label();
            this.lblRSlash2 = new System.Windows.Forms.Label();
            this.lblWSlash2 = new System.Windows.Forms.Label();
            this.lblWSlash1 = new System.Windows.Forms.Label();
            this.tbW3 = new System.Windows.Forms.TextBox();
            this.tbW2 = new System.Windows.Forms.TextBox();
            this.tbW1 = new System.Windows.Forms.TextBox();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbWrite = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(10, 61);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(95, 13);
            this.lblRead.TabIndex = 2;
            this.lblRead.Tag = "97";
            this.lblRead.Text = "Feedback address";
            // 
            // lblWrite
            // 
            this.lblWrite.AutoSize = true;
            this.lblWrite.Location = new System.Drawing.Point(10, 5);
            this.lblWrite.Name = "lblWrite";
            this.lblWrite.Size = new System.Drawing.Size(72, 13);
            this.lblWrite.TabIndex = 8;
            this.lblWrite.Tag = "98";
            this.lblWrite.Text = "Write address";
            // 
            // tbR1
            // 
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR1.Location = new System.Drawing.Point(10, 81);
            this.tbR1.MaxLength = 2;
            this.tbR1.Name = "tbR1";
            this.tbR1.Size = new System.Drawing.Size(40, 20);
            this.tbR1.TabIndex = 4;
            this.tbR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR1.WordWrap = false;
            this.tbR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR2
            // 
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR2.Location = new System.Drawing.Point(70, 81);
            this.tbR2.MaxLength = 2;
            this.tbR2.Name = "tbR2";
            this.tbR2.Size = new System.Drawing.Size(40, 20);
            this.tbR2.TabIndex = 5;
            this.tbR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR2.WordWrap = false;
            this.tbR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR3
            // 
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR3.Location = new System.Drawing.Point(130, 81);
            this.tbR3.MaxLength = 3;
            this.tbR3.Name = "tbR3";
            this.tbR3.Size = new System.Drawing.Size(40, 20);
            this.tbR3.TabIndex = 6;
            this.tbR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR3.WordWrap = false;
            this.tbR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRSlash1
            // 
            this.lblRSlash1.AutoSize = true;
            this.lblRSlash1.Location = new System.Drawing.Point(54, 84);
            this.lblRSlash1.Name = "lblRSlash1";
            this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash1.TabIndex = 4;
            this.lblRSlash1.Text = "/";
            // 
            // lblRSlash2
            // 
            this.lblRSlash2.AutoSize = true;
            this.lblRSlash2.Location = new System.Drawing.Point(114, 84);
            this.lblRSlash2.Name = "lblRSlash2";
            this.lblRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash2.TabIndex = 6;
            this.lblRSlash2.Text = "/";
            // 
            // lblWSlash2
            // 
            this.lblWSlash2.AutoSize = true;
            this.lblWSlash2.Location = new System.Drawing.Point(114, 28);
            this.lblWSlash2.Name = "lblWSlash2";
            this.lblWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblWSlash2.TabIndex = 12;
            this.lblWSlash2.Text = "/";
            // 
            // lblWSlash1
            // 
            this.lblWSlash1.AutoSize = true;
            this.lblWSlash1.Location = new System.Drawing.Point(54, 28);
            this.lblWSlash1.Name = "lblWSlash1";
            this.lblWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblWSlash1.TabIndex = 10;
            this.lblWSlash1.Text = "/";
            // 
            // tbW3
            // 
            this.tbW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW3.Location = new System.Drawing.Point(130, 25);
            this.tbW3.MaxLength = 3;
            this.tbW3.Name = "tbW3";
            this.tbW3.Size = new System.Drawing.Size(40, 20);
            this.tbW3.TabIndex = 3;
            this.tbW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW3.WordWrap = false;
            this.tbW3.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbW2
            // 
            this.tbW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW2.Location = new System.Drawing.Point(70, 25);
            this.tbW2.MaxLength = 2;
            this.tbW2.Name = "tbW2";
            this.tbW2.Size = new System.Drawing.Size(40, 20);
            this.tbW2.TabIndex = 2;
            this.tbW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW2.WordWrap = false;
            this.tbW2.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbW1
            // 
            this.tbW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbW1.Location = new System.Drawing.Point(10, 25);
            this.tbW1.MaxLength = 2;
            this.tbW1.Name = "tbW1";
            this.tbW1.Size = new System.Drawing.Size(40, 20);
            this.tbW1.TabIndex = 1;
            this.tbW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbW1.WordWrap = false;
            this.tbW1.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
            this.tbW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(10, 123);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 14;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // cbFeedback
            // 
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(176, 81);
            this.cbFeedback.Name = "cbFeedback";
            this.cbFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbFeedback.TabIndex = 8;
            this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
            // 
            // cbWrite
            // 
            this.cbWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbWrite.FormattingEnabled = true;
            this.cbWrite.Location = new System.Drawing.Point(176, 25);
            this.cbWrite.Name = "cbWrite";
            this.cbWrite.Size = new System.Drawing.Size(151, 21);
            this.cbWrite.TabIndex = 7;
            this.cbWrite.SelectedIndexChanged += new System.EventHandler(this.cbWrite_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(176, 4);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 15;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_switch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbUsed);
            this.Controls.Add(this.cbWrite);
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.lblWSlash2);
            this.Controls.Add(this.lblWSlash1);
            this.Controls.Add(this.tbW3);
            this.Controls.Add(this.tbW2);
            this.Controls.Add(this.tbW1);
            this.Controls.Add(this.lblRSlash2);
            this.Controls.Add(this.lblRSlash1);
            this.Controls.Add(this.tbR3);
            this.Controls.Add(this.tbR2);
            this.Controls.Add(this.tbR1);
            this.Controls.Add(this.lblWrite);
            this.Controls.Add(this.lblRead);
            this.DoubleBuffered = true;
            this.Name = "KNX_switch";
            this.Size = new System.Drawing.Size(330, 158);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.Label lblWrite;
        private System.Windows.Forms.TextBox tbR1;
        private System.Windows.Forms.TextBox tbR2;
        private System.Windows.Forms.TextBox tbR3;
        private System.Windows.Forms.Label lblRSlash1;
        private System.Windows.Forms.Label lblRSlash2;
        private System.Windows.Forms.Label lblWSlash2;
        private System.Windows.Forms.Label lblWSlash1;
        private System.Windows.Forms.TextBox tbW3;
        private System.Windows.Forms.TextBox tbW2;
        private System.Windows.Forms.TextBox tbW1;
        private System.Windows.Forms.CheckBox cbReversed;
        private System.Windows.Forms.ComboBox cbFeedback;
        private System.Windows.Forms.ComboBox cbWrite;
        private System.Windows.Forms.CheckBox cbUsed;
    }
}
