namespace CyneDex
{
    partial class KNX_rgb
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
            this.lblRedRead = new System.Windows.Forms.Label();
            this.lblRedWrite = new System.Windows.Forms.Label();
            this.tbRedR1 = new System.Windows.Forms.TextBox();
            this.tbRedR2 = new System.Windows.Forms.TextBox();
            this.tbRedR3 = new System.Windows.Forms.TextBox();
            this.lblRedRSlash1 = new System.Windows.Forms.Label();
            this.lblRedRSlash2 = new System.Windows.Forms.Label();
            this.lblRedWSlash2 = new System.Windows.Forms.Label();
            this.lblRedWSlash1 = new System.Windows.Forms.Label();
            this.tbRedW3 = new System.Windows.Forms.TextBox();
            this.tbRedW2 = new System.Windows.Forms.TextBox();
            this.tbRedW1 = new System.Windows.Forms.TextBox();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblGreenWSlash2 = new System.Windows.Forms.Label();
            this.lblGreenWSlash1 = new System.Windows.Forms.Label();
            this.tbGreenW3 = new System.Windows.Forms.TextBox();
            this.tbGreenW2 = new System.Windows.Forms.TextBox();
            this.tbGreenW1 = new System.Windows.Forms.TextBox();
            this.lblGreenRSlash2 = new System.Windows.Forms.Label();
            this.lblGreenRSlash1 = new System.Windows.Forms.Label();
            this.tbGreenR3 = new System.Windows.Forms.TextBox();
            this.tbGreenR2 = new System.Windows.Forms.TextBox();
            this.tbGreenR1 = new System.Windows.Forms.TextBox();
            this.lblGreenWrite = new System.Windows.Forms.Label();
            this.lblGreenRead = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblBlueWSlash2 = new System.Windows.Forms.Label();
            this.lblBlueWSlash1 = new System.Windows.Forms.Label();
            this.tbBlueW3 = new System.Windows.Forms.TextBox();
            this.tbBlueW2 = new System.Windows.Forms.TextBox();
            this.tbBlueW1 = new System.Windows.Forms.TextBox();
            this.lblBlueRSlash2 = new System.Windows.Forms.Label();
            this.lblBlueRSlash1 = new System.Windows.Forms.Label();
            this.tbBlueR3 = new System.Windows.Forms.TextBox();
            this.tbBlueR2 = new System.Windows.Forms.TextBox();
            this.tbBlueR1 = new System.Windows.Forms.TextBox();
            this.lblBlueWrite = new System.Windows.Forms.Label();
            this.lblBlueRead = new System.Windows.Forms.Label();
            this.cbRedWrite = new System.Windows.Forms.ComboBox();
            this.cbRedFeedback = new System.Windows.Forms.ComboBox();
            this.cbGreenFeedback = new System.Windows.Forms.ComboBox();
            this.cbGreenWrite = new System.Windows.Forms.ComboBox();
            this.cbBlueFeedback = new System.Windows.Forms.ComboBox();
            this.cbBlueWrite = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblRedRead
            // 
            this.lblRedRead.AutoSize = true;
            this.lblRedRead.Location = new System.Drawing.Point(4, 65);
            this.lblRedRead.Name = "lblRedRead";
            this.lblRedRead.Size = new System.Drawing.Size(95, 13);
            this.lblRedRead.TabIndex = 2;
            this.lblRedRead.Tag = "97";
            this.lblRedRead.Text = "Feedback address";
            // 
            // lblRedWrite
            // 
            this.lblRedWrite.AutoSize = true;
            this.lblRedWrite.Location = new System.Drawing.Point(5, 21);
            this.lblRedWrite.Name = "lblRedWrite";
            this.lblRedWrite.Size = new System.Drawing.Size(72, 13);
            this.lblRedWrite.TabIndex = 8;
            this.lblRedWrite.Tag = "98";
            this.lblRedWrite.Text = "Write address";
            // 
            // tbRedR1
            // 
            this.tbRedR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedR1.Location = new System.Drawing.Point(7, 81);
            this.tbRedR1.MaxLength = 2;
            this.tbRedR1.Name = "tbRedR1";
            this.tbRedR1.Size = new System.Drawing.Size(40, 20);
            this.tbRedR1.TabIndex = 4;
            this.tbRedR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedR1.WordWrap = false;
            this.tbRedR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbRedR2
            // 
            this.tbRedR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedR2.Location = new System.Drawing.Point(67, 81);
            this.tbRedR2.MaxLength = 2;
            this.tbRedR2.Name = "tbRedR2";
            this.tbRedR2.Size = new System.Drawing.Size(40, 20);
            this.tbRedR2.TabIndex = 5;
            this.tbRedR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedR2.WordWrap = false;
            this.tbRedR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbRedR3
            // 
            this.tbRedR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedR3.Location = new System.Drawing.Point(127, 81);
            this.tbRedR3.MaxLength = 3;
            this.tbRedR3.Name = "tbRedR3";
            this.tbRedR3.Size = new System.Drawing.Size(40, 20);
            this.tbRedR3.TabIndex = 6;
            this.tbRedR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedR3.WordWrap = false;
            this.tbRedR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRedRSlash1
            // 
            this.lblRedRSlash1.AutoSize = true;
            this.lblRedRSlash1.Location = new System.Drawing.Point(51, 84);
            this.lblRedRSlash1.Name = "lblRedRSlash1";
            this.lblRedRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRedRSlash1.TabIndex = 4;
            this.lblRedRSlash1.Text = "/";
            // 
            // lblRedRSlash2
            // 
            this.lblRedRSlash2.AutoSize = true;
            this.lblRedRSlash2.Location = new System.Drawing.Point(111, 84);
            this.lblRedRSlash2.Name = "lblRedRSlash2";
            this.lblRedRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRedRSlash2.TabIndex = 6;
            this.lblRedRSlash2.Text = "/";
            // 
            // lblRedWSlash2
            // 
            this.lblRedWSlash2.AutoSize = true;
            this.lblRedWSlash2.Location = new System.Drawing.Point(112, 40);
            this.lblRedWSlash2.Name = "lblRedWSlash2";
            this.lblRedWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRedWSlash2.TabIndex = 12;
            this.lblRedWSlash2.Text = "/";
            // 
            // lblRedWSlash1
            // 
            this.lblRedWSlash1.AutoSize = true;
            this.lblRedWSlash1.Location = new System.Drawing.Point(52, 40);
            this.lblRedWSlash1.Name = "lblRedWSlash1";
            this.lblRedWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRedWSlash1.TabIndex = 10;
            this.lblRedWSlash1.Text = "/";
            // 
            // tbRedW3
            // 
            this.tbRedW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedW3.Location = new System.Drawing.Point(128, 37);
            this.tbRedW3.MaxLength = 3;
            this.tbRedW3.Name = "tbRedW3";
            this.tbRedW3.Size = new System.Drawing.Size(40, 20);
            this.tbRedW3.TabIndex = 3;
            this.tbRedW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedW3.WordWrap = false;
            this.tbRedW3.TextChanged += new System.EventHandler(this.tbRedWrite_TextChanged);
            this.tbRedW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbRedW2
            // 
            this.tbRedW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedW2.Location = new System.Drawing.Point(68, 37);
            this.tbRedW2.MaxLength = 2;
            this.tbRedW2.Name = "tbRedW2";
            this.tbRedW2.Size = new System.Drawing.Size(40, 20);
            this.tbRedW2.TabIndex = 2;
            this.tbRedW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedW2.WordWrap = false;
            this.tbRedW2.TextChanged += new System.EventHandler(this.tbRedWrite_TextChanged);
            this.tbRedW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbRedW1
            // 
            this.tbRedW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbRedW1.Location = new System.Drawing.Point(8, 37);
            this.tbRedW1.MaxLength = 2;
            this.tbRedW1.Name = "tbRedW1";
            this.tbRedW1.Size = new System.Drawing.Size(40, 20);
            this.tbRedW1.TabIndex = 1;
            this.tbRedW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRedW1.WordWrap = false;
            this.tbRedW1.TextChanged += new System.EventHandler(this.tbRedWrite_TextChanged);
            this.tbRedW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRed.Location = new System.Drawing.Point(5, 3);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(33, 13);
            this.lblRed.TabIndex = 14;
            this.lblRed.Tag = "102";
            this.lblRed.Text = "RED";
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGreen.Location = new System.Drawing.Point(5, 109);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(50, 13);
            this.lblGreen.TabIndex = 27;
            this.lblGreen.Tag = "103";
            this.lblGreen.Text = "GREEN";
            // 
            // lblGreenWSlash2
            // 
            this.lblGreenWSlash2.AutoSize = true;
            this.lblGreenWSlash2.Location = new System.Drawing.Point(112, 145);
            this.lblGreenWSlash2.Name = "lblGreenWSlash2";
            this.lblGreenWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblGreenWSlash2.TabIndex = 25;
            this.lblGreenWSlash2.Text = "/";
            // 
            // lblGreenWSlash1
            // 
            this.lblGreenWSlash1.AutoSize = true;
            this.lblGreenWSlash1.Location = new System.Drawing.Point(52, 145);
            this.lblGreenWSlash1.Name = "lblGreenWSlash1";
            this.lblGreenWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblGreenWSlash1.TabIndex = 23;
            this.lblGreenWSlash1.Text = "/";
            // 
            // tbGreenW3
            // 
            this.tbGreenW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenW3.Location = new System.Drawing.Point(128, 142);
            this.tbGreenW3.MaxLength = 3;
            this.tbGreenW3.Name = "tbGreenW3";
            this.tbGreenW3.Size = new System.Drawing.Size(40, 20);
            this.tbGreenW3.TabIndex = 12;
            this.tbGreenW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenW3.WordWrap = false;
            this.tbGreenW3.TextChanged += new System.EventHandler(this.tbGreenWrite_TextChanged);
            this.tbGreenW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbGreenW2
            // 
            this.tbGreenW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenW2.Location = new System.Drawing.Point(68, 142);
            this.tbGreenW2.MaxLength = 2;
            this.tbGreenW2.Name = "tbGreenW2";
            this.tbGreenW2.Size = new System.Drawing.Size(40, 20);
            this.tbGreenW2.TabIndex = 11;
            this.tbGreenW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenW2.WordWrap = false;
            this.tbGreenW2.TextChanged += new System.EventHandler(this.tbGreenWrite_TextChanged);
            this.tbGreenW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbGreenW1
            // 
            this.tbGreenW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenW1.Location = new System.Drawing.Point(8, 142);
            this.tbGreenW1.MaxLength = 2;
            this.tbGreenW1.Name = "tbGreenW1";
            this.tbGreenW1.Size = new System.Drawing.Size(40, 20);
            this.tbGreenW1.TabIndex = 10;
            this.tbGreenW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenW1.WordWrap = false;
            this.tbGreenW1.TextChanged += new System.EventHandler(this.tbGreenWrite_TextChanged);
            this.tbGreenW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblGreenRSlash2
            // 
            this.lblGreenRSlash2.AutoSize = true;
            this.lblGreenRSlash2.Location = new System.Drawing.Point(112, 188);
            this.lblGreenRSlash2.Name = "lblGreenRSlash2";
            this.lblGreenRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblGreenRSlash2.TabIndex = 19;
            this.lblGreenRSlash2.Text = "/";
            // 
            // lblGreenRSlash1
            // 
            this.lblGreenRSlash1.AutoSize = true;
            this.lblGreenRSlash1.Location = new System.Drawing.Point(52, 188);
            this.lblGreenRSlash1.Name = "lblGreenRSlash1";
            this.lblGreenRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblGreenRSlash1.TabIndex = 17;
            this.lblGreenRSlash1.Text = "/";
            // 
            // tbGreenR3
            // 
            this.tbGreenR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenR3.Location = new System.Drawing.Point(128, 185);
            this.tbGreenR3.MaxLength = 3;
            this.tbGreenR3.Name = "tbGreenR3";
            this.tbGreenR3.Size = new System.Drawing.Size(40, 20);
            this.tbGreenR3.TabIndex = 15;
            this.tbGreenR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenR3.WordWrap = false;
            this.tbGreenR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbGreenR2
            // 
            this.tbGreenR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenR2.Location = new System.Drawing.Point(68, 185);
            this.tbGreenR2.MaxLength = 2;
            this.tbGreenR2.Name = "tbGreenR2";
            this.tbGreenR2.Size = new System.Drawing.Size(40, 20);
            this.tbGreenR2.TabIndex = 14;
            this.tbGreenR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenR2.WordWrap = false;
            this.tbGreenR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbGreenR1
            // 
            this.tbGreenR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbGreenR1.Location = new System.Drawing.Point(8, 185);
            this.tbGreenR1.MaxLength = 2;
            this.tbGreenR1.Name = "tbGreenR1";
            this.tbGreenR1.Size = new System.Drawing.Size(40, 20);
            this.tbGreenR1.TabIndex = 13;
            this.tbGreenR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbGreenR1.WordWrap = false;
            this.tbGreenR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblGreenWrite
            // 
            this.lblGreenWrite.AutoSize = true;
            this.lblGreenWrite.Location = new System.Drawing.Point(5, 126);
            this.lblGreenWrite.Name = "lblGreenWrite";
            this.lblGreenWrite.Size = new System.Drawing.Size(72, 13);
            this.lblGreenWrite.TabIndex = 21;
            this.lblGreenWrite.Tag = "98";
            this.lblGreenWrite.Text = "Write address";
            // 
            // lblGreenRead
            // 
            this.lblGreenRead.AutoSize = true;
            this.lblGreenRead.Location = new System.Drawing.Point(5, 169);
            this.lblGreenRead.Name = "lblGreenRead";
            this.lblGreenRead.Size = new System.Drawing.Size(95, 13);
            this.lblGreenRead.TabIndex = 15;
            this.lblGreenRead.Tag = "97";
            this.lblGreenRead.Text = "Feedback address";
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlue.Location = new System.Drawing.Point(5, 211);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(39, 13);
            this.lblBlue.TabIndex = 40;
            this.lblBlue.Tag = "104";
            this.lblBlue.Text = "BLUE";
            // 
            // lblBlueWSlash2
            // 
            this.lblBlueWSlash2.AutoSize = true;
            this.lblBlueWSlash2.Location = new System.Drawing.Point(112, 247);
            this.lblBlueWSlash2.Name = "lblBlueWSlash2";
            this.lblBlueWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblBlueWSlash2.TabIndex = 38;
            this.lblBlueWSlash2.Text = "/";
            // 
            // lblBlueWSlash1
            // 
            this.lblBlueWSlash1.AutoSize = true;
            this.lblBlueWSlash1.Location = new System.Drawing.Point(52, 247);
            this.lblBlueWSlash1.Name = "lblBlueWSlash1";
            this.lblBlueWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblBlueWSlash1.TabIndex = 36;
            this.lblBlueWSlash1.Text = "/";
            // 
            // tbBlueW3
            // 
            this.tbBlueW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueW3.Location = new System.Drawing.Point(128, 244);
            this.tbBlueW3.MaxLength = 3;
            this.tbBlueW3.Name = "tbBlueW3";
            this.tbBlueW3.Size = new System.Drawing.Size(40, 20);
            this.tbBlueW3.TabIndex = 20;
            this.tbBlueW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueW3.WordWrap = false;
            this.tbBlueW3.TextChanged += new System.EventHandler(this.tbBlueWrite_TextChanged);
            this.tbBlueW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbBlueW2
            // 
            this.tbBlueW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueW2.Location = new System.Drawing.Point(68, 244);
            this.tbBlueW2.MaxLength = 2;
            this.tbBlueW2.Name = "tbBlueW2";
            this.tbBlueW2.Size = new System.Drawing.Size(40, 20);
            this.tbBlueW2.TabIndex = 19;
            this.tbBlueW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueW2.WordWrap = false;
            this.tbBlueW2.TextChanged += new System.EventHandler(this.tbBlueWrite_TextChanged);
            this.tbBlueW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbBlueW1
            // 
            this.tbBlueW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueW1.Location = new System.Drawing.Point(8, 244);
            this.tbBlueW1.MaxLength = 2;
            this.tbBlueW1.Name = "tbBlueW1";
            this.tbBlueW1.Size = new System.Drawing.Size(40, 20);
            this.tbBlueW1.TabIndex = 18;
            this.tbBlueW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueW1.WordWrap = false;
            this.tbBlueW1.TextChanged += new System.EventHandler(this.tbBlueWrite_TextChanged);
            this.tbBlueW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblBlueRSlash2
            // 
            this.lblBlueRSlash2.AutoSize = true;
            this.lblBlueRSlash2.Location = new System.Drawing.Point(111, 291);
            this.lblBlueRSlash2.Name = "lblBlueRSlash2";
            this.lblBlueRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblBlueRSlash2.TabIndex = 32;
            this.lblBlueRSlash2.Text = "/";
            // 
            // lblBlueRSlash1
            // 
            this.lblBlueRSlash1.AutoSize = true;
            this.lblBlueRSlash1.Location = new System.Drawing.Point(51, 291);
            this.lblBlueRSlash1.Name = "lblBlueRSlash1";
            this.lblBlueRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblBlueRSlash1.TabIndex = 30;
            this.lblBlueRSlash1.Text = "/";
            // 
            // tbBlueR3
            // 
            this.tbBlueR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueR3.Location = new System.Drawing.Point(127, 288);
            this.tbBlueR3.MaxLength = 3;
            this.tbBlueR3.Name = "tbBlueR3";
            this.tbBlueR3.Size = new System.Drawing.Size(40, 20);
            this.tbBlueR3.TabIndex = 23;
            this.tbBlueR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueR3.WordWrap = false;
            this.tbBlueR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbBlueR2
            // 
            this.tbBlueR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueR2.Location = new System.Drawing.Point(67, 288);
            this.tbBlueR2.MaxLength = 2;
            this.tbBlueR2.Name = "tbBlueR2";
            this.tbBlueR2.Size = new System.Drawing.Size(40, 20);
            this.tbBlueR2.TabIndex = 22;
            this.tbBlueR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueR2.WordWrap = false;
            this.tbBlueR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbBlueR1
            // 
            this.tbBlueR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbBlueR1.Location = new System.Drawing.Point(7, 288);
            this.tbBlueR1.MaxLength = 2;
            this.tbBlueR1.Name = "tbBlueR1";
            this.tbBlueR1.Size = new System.Drawing.Size(40, 20);
            this.tbBlueR1.TabIndex = 21;
            this.tbBlueR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbBlueR1.WordWrap = false;
            this.tbBlueR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblBlueWrite
            // 
            this.lblBlueWrite.AutoSize = true;
            this.lblBlueWrite.Location = new System.Drawing.Point(5, 228);
            this.lblBlueWrite.Name = "lblBlueWrite";
            this.lblBlueWrite.Size = new System.Drawing.Size(72, 13);
            this.lblBlueWrite.TabIndex = 34;
            this.lblBlueWrite.Tag = "98";
            this.lblBlueWrite.Text = "Write address";
            // 
            // lblBlueRead
            // 
            this.lblBlueRead.AutoSize = true;
            this.lblBlueRead.Location = new System.Drawing.Point(4, 272);
            this.lblBlueRead.Name = "lblBlueRead";
            this.lblBlueRead.Size = new System.Drawing.Size(95, 13);
            this.lblBlueRead.TabIndex = 28;
            this.lblBlueRead.Tag = "97";
            this.lblBlueRead.Text = "Feedback address";
            // 
            // cbRedWrite
            // 
            this.cbRedWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbRedWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRedWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRedWrite.FormattingEnabled = true;
            this.cbRedWrite.Location = new System.Drawing.Point(174, 37);
            this.cbRedWrite.Name = "cbRedWrite";
            this.cbRedWrite.Size = new System.Drawing.Size(151, 21);
            this.cbRedWrite.TabIndex = 8;
            this.cbRedWrite.SelectedIndexChanged += new System.EventHandler(this.cbRedWrite_SelectedIndexChanged);
            // 
            // cbRedFeedback
            // 
            this.cbRedFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbRedFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRedFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRedFeedback.FormattingEnabled = true;
            this.cbRedFeedback.Location = new System.Drawing.Point(173, 81);
            this.cbRedFeedback.Name = "cbRedFeedback";
            this.cbRedFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbRedFeedback.TabIndex = 9;
            this.cbRedFeedback.SelectedIndexChanged += new System.EventHandler(this.cbRedFeedback_SelectedIndexChanged);
            // 
            // cbGreenFeedback
            // 
            this.cbGreenFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbGreenFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGreenFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGreenFeedback.FormattingEnabled = true;
            this.cbGreenFeedback.ItemHeight = 13;
            this.cbGreenFeedback.Location = new System.Drawing.Point(174, 185);
            this.cbGreenFeedback.Name = "cbGreenFeedback";
            this.cbGreenFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbGreenFeedback.TabIndex = 17;
            this.cbGreenFeedback.SelectedIndexChanged += new System.EventHandler(this.cbGreenFeedback_SelectedIndexChanged);
            // 
            // cbGreenWrite
            // 
            this.cbGreenWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbGreenWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGreenWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbGreenWrite.FormattingEnabled = true;
            this.cbGreenWrite.Location = new System.Drawing.Point(174, 142);
            this.cbGreenWrite.Name = "cbGreenWrite";
            this.cbGreenWrite.Size = new System.Drawing.Size(151, 21);
            this.cbGreenWrite.TabIndex = 16;
            this.cbGreenWrite.SelectedIndexChanged += new System.EventHandler(this.cbGreenWrite_SelectedIndexChanged);
            // 
            // cbBlueFeedback
            // 
            this.cbBlueFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbBlueFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlueFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBlueFeedback.FormattingEnabled = true;
            this.cbBlueFeedback.Location = new System.Drawing.Point(173, 288);
            this.cbBlueFeedback.Name = "cbBlueFeedback";
            this.cbBlueFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbBlueFeedback.TabIndex = 25;
            this.cbBlueFeedback.SelectedIndexChanged += new System.EventHandler(this.cbBlueFeedback_SelectedIndexChanged);
            // 
            // cbBlueWrite
            // 
            this.cbBlueWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbBlueWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlueWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBlueWrite.FormattingEnabled = true;
            this.cbBlueWrite.Location = new System.Drawing.Point(174, 244);
            this.cbBlueWrite.Name = "cbBlueWrite";
            this.cbBlueWrite.Size = new System.Drawing.Size(151, 21);
            this.cbBlueWrite.TabIndex = 24;
            this.cbBlueWrite.SelectedIndexChanged += new System.EventHandler(this.cbBlueWrite_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(174, 20);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 7;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_rgb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbUsed);
            this.Controls.Add(this.cbBlueWrite);
            this.Controls.Add(this.cbBlueFeedback);
            this.Controls.Add(this.cbGreenWrite);
            this.Controls.Add(this.cbGreenFeedback);
            this.Controls.Add(this.cbRedWrite);
            this.Controls.Add(this.cbRedFeedback);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.lblBlueWSlash2);
            this.Controls.Add(this.lblBlueWSlash1);
            this.Controls.Add(this.tbBlueW3);
            this.Controls.Add(this.tbBlueW2);
            this.Controls.Add(this.tbBlueW1);
            this.Controls.Add(this.lblBlueRSlash2);
            this.Controls.Add(this.lblBlueRSlash1);
            this.Controls.Add(this.tbBlueR3);
            this.Controls.Add(this.tbBlueR2);
            this.Controls.Add(this.tbBlueR1);
            this.Controls.Add(this.lblBlueWrite);
            this.Controls.Add(this.lblBlueRead);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.lblGreenWSlash2);
            this.Controls.Add(this.lblGreenWSlash1);
            this.Controls.Add(this.tbGreenW3);
            this.Controls.Add(this.tbGreenW2);
            this.Controls.Add(this.tbGreenW1);
            this.Controls.Add(this.lblGreenRSlash2);
            this.Controls.Add(this.lblGreenRSlash1);
            this.Controls.Add(this.tbGreenR3);
            this.Controls.Add(this.tbGreenR2);
            this.Controls.Add(this.tbGreenR1);
            this.Controls.Add(this.lblGreenWrite);
            this.Controls.Add(this.lblGreenRead);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.lblRedWSlash2);
            this.Controls.Add(this.lblRedWSlash1);
            this.Controls.Add(this.tbRedW3);
            this.Controls.Add(this.tbRedW2);
            this.Controls.Add(this.tbRedW1);
            this.Controls.Add(this.lblRedRSlash2);
            this.Controls.Add(this.lblRedRSlash1);
            this.Controls.Add(this.tbRedR3);
            this.Controls.Add(this.tbRedR2);
            this.Controls.Add(this.tbRedR1);
            this.Controls.Add(this.lblRedWrite);
            this.Controls.Add(this.lblRedRead);
            this.DoubleBuffered = true;
            this.Name = "KNX_rgb";
            this.Size = new System.Drawing.Size(330, 331);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRedRead;
        private System.Windows.Forms.Label lblRedWrite;
        private System.Windows.Forms.TextBox tbRedR1;
        private System.Windows.Forms.TextBox tbRedR2;
        private System.Windows.Forms.TextBox tbRedR3;
        private System.Windows.Forms.Label lblRedRSlash1;
        private System.Windows.Forms.Label lblRedRSlash2;
        private System.Windows.Forms.Label lblRedWSlash2;
        private System.Windows.Forms.Label lblRedWSlash1;
        private System.Windows.Forms.TextBox tbRedW3;
        private System.Windows.Forms.TextBox tbRedW2;
        private System.Windows.Forms.TextBox tbRedW1;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblGreenWSlash2;
        private System.Windows.Forms.Label lblGreenWSlash1;
        private System.Windows.Forms.TextBox tbGreenW3;
        private System.Windows.Forms.TextBox tbGreenW2;
        private System.Windows.Forms.TextBox tbGreenW1;
        private System.Windows.Forms.Label lblGreenRSlash2;
        private System.Windows.Forms.Label lblGreenRSlash1;
        private System.Windows.Forms.TextBox tbGreenR3;
        private System.Windows.Forms.TextBox tbGreenR2;
        private System.Windows.Forms.TextBox tbGreenR1;
        private System.Windows.Forms.Label lblGreenWrite;
        private System.Windows.Forms.Label lblGreenRead;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblBlueWSlash2;
        private System.Windows.Forms.Label lblBlueWSlash1;
        private System.Windows.Forms.TextBox tbBlueW3;
        private System.Windows.Forms.TextBox tbBlueW2;
        private System.Windows.Forms.TextBox tbBlueW1;
        private System.Windows.Forms.Label lblBlueRSlash2;
        private System.Windows.Forms.Label lblBlueRSlash1;
        private System.Windows.Forms.TextBox tbBlueR3;
        private System.Windows.Forms.TextBox tbBlueR2;
        private System.Windows.Forms.TextBox tbBlueR1;
        private System.Windows.Forms.Label lblBlueWrite;
        private System.Windows.Forms.Label lblBlueRead;
        private System.Windows.Forms.ComboBox cbRedWrite;
        private System.Windows.Forms.ComboBox cbRedFeedback;
        private System.Windows.Forms.ComboBox cbGreenFeedback;
        private System.Windows.Forms.ComboBox cbGreenWrite;
        private System.Windows.Forms.ComboBox cbBlueFeedback;
        private System.Windows.Forms.ComboBox cbBlueWrite;
        private System.Windows.Forms.CheckBox cbUsed;
    }
}
