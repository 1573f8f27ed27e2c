namespace CyneDex
{
    partial class Ghost_thermo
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
            this.SuspendLayout();
            // 
            // tbStep
            // 
            this.tbStep.Location = new System.Drawing.Point(9, 32);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(64, 20);
            this.tbStep.TabIndex = 43;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(6, 13);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(233, 13);
            this.lblStep.TabIndex = 42;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // Ghost_thermo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.DoubleBuffered = true;
            this.Name = "Ghost_thermo";
            this.Size = new System.Drawing.Size(330, 149);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblStep;
    }
}
