using System.Windows.Forms;
using System.Drawing;

namespace CyneDex
{
    partial class Evlanor_pswswitch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbReversed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 98;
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
            this.cbMode.TabIndex = 95;
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 96;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 97;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbReversed
            // 
            this.cbReversed.AutoSize = true;
            this.cbReversed.Location = new System.Drawing.Point(24, 73);
            this.cbReversed.Name = "cbReversed";
            this.cbReversed.Size = new System.Drawing.Size(188, 17);
            this.cbReversed.TabIndex = 94;
            this.cbReversed.Tag = "85";
            this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            this.cbReversed.UseVisualStyleBackColor = true;
            // 
            // Evlanor_pswswitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbReversed);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_pswswitch";
            this.Size = new System.Drawing.Size(330, 242);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
