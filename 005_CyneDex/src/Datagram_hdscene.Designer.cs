namespace CyneDex
{
    using System;

    public partial class Datagram_hdscene
    {
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label lblIPDot2;
        private System.Windows.Forms.Label lblIPDot1;
        private System.Windows.Forms.TextBox tbIP3;
        private System.Windows.Forms.TextBox tbIP2;
        private System.Windows.Forms.TextBox tbIP1;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIPDot3;
        private System.Windows.Forms.TextBox tbIP4;
        private System.Windows.Forms.Label lblPortColon;
        private System.Windows.Forms.TextBox tbCommand;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.TextBox tbHex;
        private System.Windows.Forms.Label lblHexChar;
        private System.Windows.Forms.CheckBox cbBroadcast;
        private System.Windows.Forms.Label lblBroadcast;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.lblIPDot2 = new System.Windows.Forms.Label();
            this.lblIPDot1 = new System.Windows.Forms.Label();
            this.tbIP3 = new System.Windows.Forms.TextBox();
            this.tbIP2 = new System.Windows.Forms.TextBox();
            this.tbIP1 = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIPDot3 = new System.Windows.Forms.Label();
            this.tbIP4 = new System.Windows.Forms.TextBox();
            this.lblPortColon = new System.Windows.Forms.Label();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.tbHex = new System.Windows.Forms.TextBox();
            this.lblHexChar = new System.Windows.Forms.Label();
            this.cbBroadcast = new System.Windows.Forms.CheckBox();
            this.lblBroadcast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(10, 5);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(57, 13);
            this.lblIP.TabIndex = 8;
            this.lblIP.Tag = "148";
            this.lblIP.Text = "IP address";
            // 
            // tbPort
            // 
            this.tbPort.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbPort.Location = new System.Drawing.Point(225, 25);
            this.tbPort.MaxLength = 5;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(60, 20);
            this.tbPort.TabIndex = 5;
            this.tbPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPort.WordWrap = false;
            // 
            // lblIPDot2
            // 
            this.lblIPDot2.AutoSize = true;
            this.lblIPDot2.Location = new System.Drawing.Point(104, 28);
            this.lblIPDot2.Name = "lblIPDot2";
            this.lblIPDot2.Size = new System.Drawing.Size(10, 13);
            this.lblIPDot2.TabIndex = 12;
            this.lblIPDot2.Text = ".";
            // 
            // lblIPDot1
            // 
            this.lblIPDot1.AutoSize = true;
            this.lblIPDot1.Location = new System.Drawing.Point(51, 28);
            this.lblIPDot1.Name = "lblIPDot1";
            this.lblIPDot1.Size = new System.Drawing.Size(10, 13);
            this.lblIPDot1.TabIndex = 10;
            this.lblIPDot1.Text = ".";
            // 
            // tbIP3
            // 
            this.tbIP3.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbIP3.Location = new System.Drawing.Point(116, 25);
            this.tbIP3.MaxLength = 3;
            this.tbIP3.Name = "tbIP3";
            this.tbIP3.Size = new System.Drawing.Size(40, 20);
            this.tbIP3.TabIndex = 3;
            this.tbIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP3.WordWrap = false;
            this.tbIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbIP2
            // 
            this.tbIP2.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbIP2.Location = new System.Drawing.Point(62, 25);
            this.tbIP2.MaxLength = 3;
            this.tbIP2.Name = "tbIP2";
            this.tbIP2.Size = new System.Drawing.Size(40, 20);
            this.tbIP2.TabIndex = 2;
            this.tbIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP2.WordWrap = false;
            this.tbIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbIP1
            // 
            this.tbIP1.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbIP1.Location = new System.Drawing.Point(10, 25);
            this.tbIP1.MaxLength = 3;
            this.tbIP1.Name = "tbIP1";
            this.tbIP1.Size = new System.Drawing.Size(40, 20);
            this.tbIP1.TabIndex = 1;
            this.tbIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP1.WordWrap = false;
            this.tbIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(225, 5);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(26, 13);
            this.lblPort.TabIndex = 14;
            this.lblPort.Tag = "149";
            this.lblPort.Text = "Port";
            // 
            // lblIPDot3
            // 
            this.lblIPDot3.AutoSize = true;
            this.lblIPDot3.Location = new System.Drawing.Point(158, 28);
            this.lblIPDot3.Name = "lblIPDot3";
            this.lblIPDot3.Size = new System.Drawing.Size(10, 13);
            this.lblIPDot3.TabIndex = 31;
            this.lblIPDot3.Text = ".";
            // 
            // tbIP4
            // 
            this.tbIP4.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbIP4.Location = new System.Drawing.Point(171, 25);
            this.tbIP4.MaxLength = 3;
            this.tbIP4.Name = "tbIP4";
            this.tbIP4.Size = new System.Drawing.Size(40, 20);
            this.tbIP4.TabIndex = 4;
            this.tbIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP4.WordWrap = false;
            this.tbIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblPortColon
            // 
            this.lblPortColon.AutoSize = true;
            this.lblPortColon.Location = new System.Drawing.Point(213, 28);
            this.lblPortColon.Name = "lblPortColon";
            this.lblPortColon.Size = new System.Drawing.Size(10, 13);
            this.lblPortColon.TabIndex = 32;
            this.lblPortColon.Text = ":";
            // 
            // tbCommand
            // 
            this.tbCommand.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbCommand.Location = new System.Drawing.Point(10, 106);
            this.tbCommand.MaxLength = 3990;
            this.tbCommand.Multiline = true;
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(275, 274);
            this.tbCommand.TabIndex = 8;
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(7, 87);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(54, 13);
            this.lblCommand.TabIndex = 36;
            this.lblCommand.Tag = "150";
            this.lblCommand.Text = "Command";
            // 
            // tbHex
            // 
            this.tbHex.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(229)))), ((System.Int32)(((System.Byte)(230)))), ((System.Int32)(((System.Byte)(232)))));
            this.tbHex.Location = new System.Drawing.Point(62, 57);
            this.tbHex.MaxLength = 1;
            this.tbHex.Name = "tbHex";
            this.tbHex.Size = new System.Drawing.Size(40, 20);
            this.tbHex.TabIndex = 6;
            this.tbHex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbHex.WordWrap = false;
            // 
            // lblHexChar
            // 
            this.lblHexChar.AutoSize = true;
            this.lblHexChar.Location = new System.Drawing.Point(7, 60);
            this.lblHexChar.Name = "lblHexChar";
            this.lblHexChar.Size = new System.Drawing.Size(50, 13);
            this.lblHexChar.TabIndex = 41;
            this.lblHexChar.Tag = "150";
            this.lblHexChar.Text = "Hex char";
            // 
            // cbBroadcast
            // 
            this.cbBroadcast.AutoSize = true;
            this.cbBroadcast.Location = new System.Drawing.Point(270, 63);
            this.cbBroadcast.Name = "cbBroadcast";
            this.cbBroadcast.Size = new System.Drawing.Size(15, 14);
            this.cbBroadcast.TabIndex = 7;
            this.cbBroadcast.UseVisualStyleBackColor = true;
            // 
            // lblBroadcast
            // 
            this.lblBroadcast.AutoSize = true;
            this.lblBroadcast.Location = new System.Drawing.Point(209, 63);
            this.lblBroadcast.Name = "lblBroadcast";
            this.lblBroadcast.Size = new System.Drawing.Size(55, 13);
            this.lblBroadcast.TabIndex = 43;
            this.lblBroadcast.Tag = "150";
            this.lblBroadcast.Text = "Broadcast";
            // 
            // Datagram_hdscene
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(203)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(208)))));
            this.Controls.Add(this.lblBroadcast);
            this.Controls.Add(this.cbBroadcast);
            this.Controls.Add(this.lblHexChar);
            this.Controls.Add(this.tbHex);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.tbCommand);
            this.Controls.Add(this.lblPortColon);
            this.Controls.Add(this.lblIPDot3);
            this.Controls.Add(this.tbIP4);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblIPDot2);
            this.Controls.Add(this.lblIPDot1);
            this.Controls.Add(this.tbIP3);
            this.Controls.Add(this.tbIP2);
            this.Controls.Add(this.tbIP1);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.lblIP);
            this.DoubleBuffered = true;
            this.Name = "Datagram_hdscene";
            this.Size = new System.Drawing.Size(300, 383);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
