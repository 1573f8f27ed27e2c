namespace CyneDex
{
    partial class Melveto_pswswitch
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
            this.lblPhysicalAddress = new System.Windows.Forms.Label();
            this.tbPA = new System.Windows.Forms.TextBox();
            this.tbGA = new System.Windows.Forms.TextBox();
            this.lblGroupAddress = new System.Windows.Forms.Label();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 53);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 2;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbPA.Location = new System.Drawing.Point(130, 50);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new System.Drawing.Size(53, 20);
            this.tbPA.TabIndex = 1;
            this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // tbGA
            // 
            this.tbGA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbGA.Location = new System.Drawing.Point(130, 79);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new System.Drawing.Size(53, 20);
            this.tbGA.TabIndex = 2;
            this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new System.Drawing.Point(12, 82);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddress.TabIndex = 14;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(15, 112);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 15;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 20);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 16;
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
            this.lblFuctionalBlock.TabIndex = 17;
            this.lblFuctionalBlock.Tag = "110";
            this.lblFuctionalBlock.Text = "Element";
            // 
            // Melveto_pswswitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.DoubleBuffered = true;
            this.Name = "Melveto_pswswitch";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPhysicalAddress;
        private System.Windows.Forms.TextBox tbPA;
        private System.Windows.Forms.TextBox tbGA;
        private System.Windows.Forms.Label lblGroupAddress;
        private System.Windows.Forms.CheckBox cbReversed;
        private System.Windows.Forms.ComboBox cbFunctionalBlock;
        private System.Windows.Forms.Label lblFuctionalBlock;
    }
}
