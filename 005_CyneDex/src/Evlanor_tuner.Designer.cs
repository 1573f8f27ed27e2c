namespace CyneDex
{
    partial class Evlanor_tuner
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
            this.cbDecimals = new System.Windows.Forms.CheckBox();
            this.lblDecimals = new System.Windows.Forms.Label();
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
            this.tbStep.TabIndex = 88;
            this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(22, 76);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(198, 13);
            this.lblStep.TabIndex = 87;
            this.lblStep.Tag = "157";
            this.lblStep.Text = "Increase/descrease steps";
            // 
            // cbDecimals
            // 
            this.cbDecimals.AutoSize = true;
            this.cbDecimals.Location = new System.Drawing.Point(289, 99);
            this.cbDecimals.Name = "cbDecimals";
            this.cbDecimals.Size = new System.Drawing.Size(15, 14);
            this.cbDecimals.TabIndex = 90;
            this.cbDecimals.UseVisualStyleBackColor = true;
            // 
            // lblDecimals
            // 
            this.lblDecimals.Location = new System.Drawing.Point(21, 99);
            this.lblDecimals.Name = "lblDecimals";
            this.lblDecimals.Size = new System.Drawing.Size(198, 13);
            this.lblDecimals.TabIndex = 91;
            this.lblDecimals.Tag = "181";
            this.lblDecimals.Text = "Show decimals";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 95;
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
            this.cbMode.TabIndex = 92;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 93;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 94;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_tuner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblDecimals);
            this.Controls.Add(this.cbDecimals);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.lblStep);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_tuner";
            this.Size = new System.Drawing.Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbStep;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.CheckBox cbDecimals;
        private System.Windows.Forms.Label lblDecimals;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
    }
}
