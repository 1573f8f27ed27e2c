using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyneDex
{
    partial class Evlanor_pulse
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.TextBox tbWaitingSeconds;
        private System.Windows.Forms.CheckBox cbSafeRelease;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox cbReversed;

        #region Component Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWaiting = new System.Windows.Forms.Label();
            this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
            this.cbSafeRelease = new System.Windows.Forms.CheckBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(68, 125);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(47, 13);
            this.lblWaiting.TabIndex = 88;
            this.lblWaiting.Tag = "87";
            this.lblWaiting.Text = "seconds";
            // 
            // tbWaitingSeconds
            // 
            this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbWaitingSeconds.Location = new System.Drawing.Point(24, 122);
            this.tbWaitingSeconds.MaxLength = 4;
            this.tbWaitingSeconds.Name = "tbWaitingSeconds";
            this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbWaitingSeconds.TabIndex = 11;
            this.tbWaitingSeconds.Text = "0";
            this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbWaitingSeconds.WordWrap = false;
            // 
            // cbSafeRelease
            // 
            this.cbSafeRelease.AutoSize = true;
            this.cbSafeRelease.Location = new System.Drawing.Point(24, 96);
            this.cbSafeRelease.Name = "cbSafeRelease";
            this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
            this.cbSafeRelease.TabIndex = 10;
            this.cbSafeRelease.Tag = "86";
            this.cbSafeRelease.Text = "Activate \"auto release\" function";
            this.cbSafeRelease.UseVisualStyleBackColor = true;
            this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 103;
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
            this.cbMode.TabIndex = 100;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 101;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 102;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(24, 73);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 99;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // Evlanor_pulse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbReversed);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.tbWaitingSeconds);
            this.Controls.Add(this.cbSafeRelease);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_pulse";
            this.Size = new System.Drawing.Size(330, 259);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
