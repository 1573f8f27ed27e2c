namespace CyneDex
{
    partial class Evlanor_thermo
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
            this.tbStep = new System.Windows.Forms.TextBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStep.Location = new System.Drawing.Point(224, 73);
            this.tbStep.MaxLength = 4;
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(80, 20);
            this.tbStep.TabIndex = 85;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(22, 76);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 84;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 89;
            this.lblMode.Tag = "174";
            this.lblMode.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.DropDownWidth = 300;
            this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(109, 20);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(195, 21);
            this.cbMode.TabIndex = 86;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 87;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 88;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_thermo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_thermo";
            this.Size = new System.Drawing.Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
    }
}
