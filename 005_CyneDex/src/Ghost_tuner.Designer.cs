namespace CyneDex
{
    partial class Ghost_tuner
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
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.cbDecimals = new System.Windows.Forms.CheckBox();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStep.Location = new System.Drawing.Point(223, 20);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(80, 20);
            this.tbStep.TabIndex = 88;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(21, 23);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 87;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // cbDecimals
            // 
            this.cbDecimals.AutoSize = true;
            this.cbDecimals.Location = new System.Drawing.Point(288, 46);
            this.cbDecimals.Name = "cbDecimals";
            this.cbDecimals.Size = new System.Drawing.Size(15, 14);
            this.cbDecimals.TabIndex = 90;
            this.cbDecimals.UseVisualStyleBackColor = true;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(21, 43);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(198, 13);
            this.lblDecimals.TabIndex = 91;
            this.lblDecimals.Tag = "181";
            this.lblDecimals.Text = "Show decimals";
            // 
            // Ghost_tuner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.cbDecimals);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.DoubleBuffered = true;
            this.Name = "Ghost_tuner";
            this.Size = new System.Drawing.Size(330, 102);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.CheckBox cbDecimals;
        private System.Windows.Forms.Label lblDecimals;
    }
}
