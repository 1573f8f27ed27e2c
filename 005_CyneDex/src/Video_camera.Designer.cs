namespace CyneDex {
    partial class Video_camera {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Video_camera));
            this.cbLocalFormat = new System.Windows.Forms.ComboBox();
            this.lblLocalFormat = new System.Windows.Forms.Label();
            this.tbRemoteURL = new System.Windows.Forms.TextBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.tbLocalURL = new System.Windows.Forms.TextBox();
            this.lblLocalIP = new System.Windows.Forms.Label();
            this.tbLocalIPList = new System.Windows.Forms.TextBox();
            this.lblLocalIPList = new System.Windows.Forms.Label();
            this.lblComma = new System.Windows.Forms.Label();
            this.cbRemoteFormat = new System.Windows.Forms.ComboBox();
            this.lblRemoteFormat = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tbMan = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // cbLocalFormat
            // 
            this.cbLocalFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbLocalFormat.FormattingEnabled = true;
            this.cbLocalFormat.Location = new System.Drawing.Point(204, 45);
            this.cbLocalFormat.Name = "cbLocalFormat";
            this.cbLocalFormat.Size = new System.Drawing.Size(109, 21);
            this.cbLocalFormat.TabIndex = 5;
            // 
            // lblLocalFormat
            // 
            this.lblLocalFormat.Location = new System.Drawing.Point(11, 48);
            this.lblLocalFormat.Name = "lblLocalFormat";
            this.lblLocalFormat.Size = new System.Drawing.Size(188, 13);
            this.lblLocalFormat.TabIndex = 14;
            this.lblLocalFormat.Tag = "163";
            this.lblLocalFormat.Text = "Local video format";
            this.lblLocalFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbRemoteURL
            // 
            this.tbRemoteURL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRemoteURL.Location = new System.Drawing.Point(14, 92);
            this.tbRemoteURL.MaxLength = 2048;
            this.tbRemoteURL.Name = "tbRemoteURL";
            this.tbRemoteURL.Size = new System.Drawing.Size(300, 20);
            this.tbRemoteURL.TabIndex = 4;
            this.tbRemoteURL.WordWrap = false;
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Location = new System.Drawing.Point(11, 76);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Size = new System.Drawing.Size(69, 13);
            this.lblRemoteIP.TabIndex = 75;
            this.lblRemoteIP.Tag = "160";
            this.lblRemoteIP.Text = "Remote URL";
            // 
            // tbLocalURL
            // 
            this.tbLocalURL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLocalURL.Location = new System.Drawing.Point(14, 19);
            this.tbLocalURL.MaxLength = 2048;
            this.tbLocalURL.Name = "tbLocalURL";
            this.tbLocalURL.Size = new System.Drawing.Size(300, 20);
            this.tbLocalURL.TabIndex = 3;
            this.tbLocalURL.WordWrap = false;
            // 
            // lblLocalIP
            // 
            this.lblLocalIP.AutoSize = true;
            this.lblLocalIP.Location = new System.Drawing.Point(11, 3);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.Size = new System.Drawing.Size(58, 13);
            this.lblLocalIP.TabIndex = 73;
            this.lblLocalIP.Tag = "159";
            this.lblLocalIP.Text = "Local URL";
            // 
            // tbLocalIPList
            // 
            this.tbLocalIPList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLocalIPList.Location = new System.Drawing.Point(14, 181);
            this.tbLocalIPList.MaxLength = 1000;
            this.tbLocalIPList.Multiline = true;
            this.tbLocalIPList.Name = "tbLocalIPList";
            this.tbLocalIPList.Size = new System.Drawing.Size(299, 33);
            this.tbLocalIPList.TabIndex = 6;
            // 
            // lblLocalIPList
            // 
            this.lblLocalIPList.Location = new System.Drawing.Point(11, 150);
            this.lblLocalIPList.Name = "lblLocalIPList";
            this.lblLocalIPList.Size = new System.Drawing.Size(299, 14);
            this.lblLocalIPList.TabIndex = 78;
            this.lblLocalIPList.Tag = "161";
            this.lblLocalIPList.Text = "Other neighbour connected LAN";
            // 
            // lblComma
            // 
            this.lblComma.Location = new System.Drawing.Point(11, 165);
            this.lblComma.Name = "lblComma";
            this.lblComma.Size = new System.Drawing.Size(301, 14);
            this.lblComma.TabIndex = 79;
            this.lblComma.Tag = "162";
            this.lblComma.Text = "(comma separated IP address)";
            // 
            // cbRemoteFormat
            // 
            this.cbRemoteFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbRemoteFormat.FormattingEnabled = true;
            this.cbRemoteFormat.Location = new System.Drawing.Point(205, 118);
            this.cbRemoteFormat.Name = "cbRemoteFormat";
            this.cbRemoteFormat.Size = new System.Drawing.Size(109, 21);
            this.cbRemoteFormat.TabIndex = 80;
            // 
            // lblRemoteFormat
            // 
            this.lblRemoteFormat.Location = new System.Drawing.Point(11, 121);
            this.lblRemoteFormat.Name = "lblRemoteFormat";
            this.lblRemoteFormat.Size = new System.Drawing.Size(188, 13);
            this.lblRemoteFormat.TabIndex = 81;
            this.lblRemoteFormat.Tag = "164";
            this.lblRemoteFormat.Text = "Remote video format";
            this.lblRemoteFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox1.Location = new System.Drawing.Point(3, 72);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(328, 1);
            this.pictureBox1.TabIndex = 82;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DarkGray;
            this.pictureBox2.Location = new System.Drawing.Point(0, 145);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(328, 1);
            this.pictureBox2.TabIndex = 83;
            this.pictureBox2.TabStop = false;
            // 
            // tbMan
            // 
            this.tbMan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.tbMan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMan.Location = new System.Drawing.Point(13, 219);
            this.tbMan.MaxLength = 1000;
            this.tbMan.Multiline = true;
            this.tbMan.Name = "tbMan";
            this.tbMan.ReadOnly = true;
            this.tbMan.Size = new System.Drawing.Size(299, 169);
            this.tbMan.TabIndex = 84;
            this.tbMan.Text = resources.GetString("tbMan.Text");
            // 
            // Video_camera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.tbMan);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cbRemoteFormat);
            this.Controls.Add(this.lblRemoteFormat);
            this.Controls.Add(this.lblComma);
            this.Controls.Add(this.tbLocalIPList);
            this.Controls.Add(this.lblLocalIPList);
            this.Controls.Add(this.tbRemoteURL);
            this.Controls.Add(this.lblRemoteIP);
            this.Controls.Add(this.tbLocalURL);
            this.Controls.Add(this.lblLocalIP);
            this.Controls.Add(this.cbLocalFormat);
            this.Controls.Add(this.lblLocalFormat);
            this.DoubleBuffered = true;
            this.Name = "Video_camera";
            this.Size = new System.Drawing.Size(330, 392);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbLocalFormat;
        private System.Windows.Forms.Label lblLocalFormat;
        private System.Windows.Forms.TextBox tbRemoteURL;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.TextBox tbLocalURL;
        private System.Windows.Forms.Label lblLocalIP;
        private System.Windows.Forms.TextBox tbLocalIPList;
        private System.Windows.Forms.Label lblLocalIPList;
        private System.Windows.Forms.Label lblComma;
        private System.Windows.Forms.ComboBox cbRemoteFormat;
        private System.Windows.Forms.Label lblRemoteFormat;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox tbMan;
    }
}
