using System;
using System.Windows.Forms;

namespace CyneDex
{
    partial class Melveto_pulse
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblWaiting;
        private TextBox tbWaitingSeconds;
        private CheckBox cbSafeRelease;
        private Label lblFuctionalBlock;
        private ComboBox cbFunctionalBlock;
        private CheckBox cbReversed;
        private TextBox tbGA;
        private Label lblGroupAddress;
        private TextBox tbPA;
        private Label lblPhysicalAddress;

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
            this.lblWaiting = new System.Windows.Forms.Label();
            this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
            this.cbSafeRelease = new System.Windows.Forms.CheckBox();
            this.lblFuctionalBlock = new System.Windows.Forms.Label();
            this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.tbGA = new System.Windows.Forms.TextBox();
            this.lblGroupAddress = new System.Windows.Forms.Label();
            this.tbPA = new System.Windows.Forms.TextBox();
            this.lblPhysicalAddress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(59, 170);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(47, 13);
            this.lblWaiting.TabIndex = 21;
            this.lblWaiting.Tag = "87";
            this.lblWaiting.Text = "seconds";
            // 
            // tbWaitingSeconds
            // 
            this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbWaitingSeconds.Location = new System.Drawing.Point(15, 167);
            this.tbWaitingSeconds.MaxLength = 4;
            this.tbWaitingSeconds.Name = "tbWaitingSeconds";
            this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbWaitingSeconds.TabIndex = 20;
            this.tbWaitingSeconds.Text = "0";
            this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbWaitingSeconds.WordWrap = false;
            // 
            // cbSafeRelease
            // 
            this.cbSafeRelease.AutoSize = true;
            this.cbSafeRelease.Location = new System.Drawing.Point(15, 141);
            this.cbSafeRelease.Name = "cbSafeRelease";
            this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
            this.cbSafeRelease.TabIndex = 19;
            this.cbSafeRelease.Tag = "86";
            this.cbSafeRelease.Text = "Activate \"auto release\" function";
            this.cbSafeRelease.UseVisualStyleBackColor = true;
            this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
            // 
            // lblFuctionalBlock
            // 
            this.lblFuctionalBlock.AutoSize = true;
            this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
            this.lblFuctionalBlock.Name = "lblFuctionalBlock";
            this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
            this.lblFuctionalBlock.TabIndex = 31;
            this.lblFuctionalBlock.Tag = "110";
            this.lblFuctionalBlock.Text = "Element";
            // 
            // cbFunctionalBlock
            // 
            this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFunctionalBlock.FormattingEnabled = true;
            this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 20);
            this.cbFunctionalBlock.Name = "cbFunctionalBlock";
            this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
            this.cbFunctionalBlock.TabIndex = 30;
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(15, 114);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 29;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // tbGA
            // 
            this.tbGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGA.Location = new System.Drawing.Point(130, 81);
            this.tbGA.MaxLength = 4;
            this.tbGA.Name = "tbGA";
            this.tbGA.Size = new System.Drawing.Size(54, 20);
            this.tbGA.TabIndex = 27;
            this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGA.WordWrap = false;
            // 
            // lblGroupAddress
            // 
            this.lblGroupAddress.AutoSize = true;
            this.lblGroupAddress.Location = new System.Drawing.Point(12, 84);
            this.lblGroupAddress.Name = "lblGroupAddress";
            this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
            this.lblGroupAddress.TabIndex = 28;
            this.lblGroupAddress.Tag = "112";
            this.lblGroupAddress.Text = "Group address";
            // 
            // tbPA
            // 
            this.tbPA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbPA.Location = new System.Drawing.Point(130, 51);
            this.tbPA.MaxLength = 4;
            this.tbPA.Name = "tbPA";
            this.tbPA.Size = new System.Drawing.Size(54, 20);
            this.tbPA.TabIndex = 25;
            this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPA.WordWrap = false;
            // 
            // lblPhysicalAddress
            // 
            this.lblPhysicalAddress.AutoSize = true;
            this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 54);
            this.lblPhysicalAddress.Name = "lblPhysicalAddress";
            this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
            this.lblPhysicalAddress.TabIndex = 26;
            this.lblPhysicalAddress.Tag = "111";
            this.lblPhysicalAddress.Text = "Physical address";
            // 
            // Melveto_pulse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblFuctionalBlock);
            this.Controls.Add(this.cbFunctionalBlock);
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.tbGA);
            this.Controls.Add(this.lblGroupAddress);
            this.Controls.Add(this.tbPA);
            this.Controls.Add(this.lblPhysicalAddress);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.tbWaitingSeconds);
            this.Controls.Add(this.cbSafeRelease);
            this.DoubleBuffered = true;
            this.Name = "Melveto_pulse";
            this.Size = new System.Drawing.Size(330, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

    }
}
