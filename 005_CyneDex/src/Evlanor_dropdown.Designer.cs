namespace CyneDex
{
    partial class Evlanor_dropdown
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
            this.pnl1 = new System.Windows.Forms.Panel();
            this.cb1_2 = new System.Windows.Forms.CheckBox();
            this.cb1_1 = new System.Windows.Forms.CheckBox();
            this.tb1_2 = new System.Windows.Forms.TextBox();
            this.cb1_0 = new System.Windows.Forms.CheckBox();
            this.tb1_1 = new System.Windows.Forms.TextBox();
            this.tb1_0 = new System.Windows.Forms.TextBox();
            this.cbReadonly = new System.Windows.Forms.CheckBox();
            this.lblVisible = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.cb1_2);
            this.pnl1.Controls.Add(this.cb1_1);
            this.pnl1.Controls.Add(this.tb1_2);
            this.pnl1.Controls.Add(this.cb1_0);
            this.pnl1.Controls.Add(this.tb1_1);
            this.pnl1.Controls.Add(this.tb1_0);
            this.pnl1.Location = new System.Drawing.Point(104, 87);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(200, 69);
            this.pnl1.TabIndex = 26;
            // 
            // cb1_2
            // 
            this.cb1_2.AutoSize = true;
            this.cb1_2.Checked = true;
            this.cb1_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb1_2.Location = new System.Drawing.Point(178, 48);
            this.cb1_2.Name = "cb1_2";
            this.cb1_2.Size = new System.Drawing.Size(15, 14);
            this.cb1_2.TabIndex = 41;
            this.cb1_2.UseVisualStyleBackColor = true;
            this.cb1_2.Click += new System.EventHandler(this.cb1_Click);
            // 
            // cb1_1
            // 
            this.cb1_1.AutoSize = true;
            this.cb1_1.Checked = true;
            this.cb1_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb1_1.Location = new System.Drawing.Point(178, 27);
            this.cb1_1.Name = "cb1_1";
            this.cb1_1.Size = new System.Drawing.Size(15, 14);
            this.cb1_1.TabIndex = 40;
            this.cb1_1.UseVisualStyleBackColor = true;
            this.cb1_1.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_2
            // 
            this.tb1_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_2.Location = new System.Drawing.Point(3, 45);
            this.tb1_2.MaxLength = 25;
            this.tb1_2.Name = "tb1_2";
            this.tb1_2.Size = new System.Drawing.Size(164, 20);
            this.tb1_2.TabIndex = 21;
            this.tb1_2.Tag = "";
            this.tb1_2.Text = "Off";
            this.tb1_2.WordWrap = false;
            // 
            // cb1_0
            // 
            this.cb1_0.AutoSize = true;
            this.cb1_0.Checked = true;
            this.cb1_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb1_0.Location = new System.Drawing.Point(178, 6);
            this.cb1_0.Name = "cb1_0";
            this.cb1_0.Size = new System.Drawing.Size(15, 14);
            this.cb1_0.TabIndex = 39;
            this.cb1_0.UseVisualStyleBackColor = true;
            this.cb1_0.Click += new System.EventHandler(this.cb1_Click);
            // 
            // tb1_1
            // 
            this.tb1_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_1.Location = new System.Drawing.Point(3, 24);
            this.tb1_1.MaxLength = 25;
            this.tb1_1.Name = "tb1_1";
            this.tb1_1.Size = new System.Drawing.Size(164, 20);
            this.tb1_1.TabIndex = 20;
            this.tb1_1.Tag = "";
            this.tb1_1.Text = "Minimo";
            this.tb1_1.WordWrap = false;
            // 
            // tb1_0
            // 
            this.tb1_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tb1_0.Location = new System.Drawing.Point(3, 3);
            this.tb1_0.MaxLength = 25;
            this.tb1_0.Name = "tb1_0";
            this.tb1_0.Size = new System.Drawing.Size(164, 20);
            this.tb1_0.TabIndex = 19;
            this.tb1_0.Tag = "";
            this.tb1_0.Text = "Disabilitato";
            this.tb1_0.WordWrap = false;
            // 
            // cbReadonly
            // 
            this.cbReadonly.AutoSize = true;
            this.cbReadonly.Location = new System.Drawing.Point(24, 163);
            this.cbReadonly.Name = "cbReadonly";
            this.cbReadonly.Size = new System.Drawing.Size(76, 17);
            this.cbReadonly.TabIndex = 35;
            this.cbReadonly.Tag = "139";
            this.cbReadonly.Text = "Read Only";
            this.cbReadonly.UseVisualStyleBackColor = true;
            // 
            // lblVisible
            // 
            this.lblVisible.AutoSize = true;
            this.lblVisible.Location = new System.Drawing.Point(272, 73);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(37, 13);
            this.lblVisible.TabIndex = 38;
            this.lblVisible.Tag = "147";
            this.lblVisible.Text = "Visible";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(106, 73);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 37;
            this.lblName.Tag = "23";
            this.lblName.Text = "Name";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(21, 23);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(82, 13);
            this.lblMode.TabIndex = 99;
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
            this.cbMode.TabIndex = 96;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbAddress.Location = new System.Drawing.Point(109, 47);
            this.tbAddress.MaxLength = 3;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(97, 20);
            this.tbAddress.TabIndex = 97;
            this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbAddress.WordWrap = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(22, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(82, 13);
            this.lblAddress.TabIndex = 98;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // Evlanor_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblVisible);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cbReadonly);
            this.Controls.Add(this.pnl1);
            this.DoubleBuffered = true;
            this.Name = "Evlanor_dropdown";
            this.Size = new System.Drawing.Size(330, 208);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.TextBox tb1_2;
        private System.Windows.Forms.TextBox tb1_1;
        private System.Windows.Forms.TextBox tb1_0;
        private System.Windows.Forms.CheckBox cbReadonly;
        private System.Windows.Forms.Label lblVisible;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox cb1_2;
        private System.Windows.Forms.CheckBox cb1_1;
        private System.Windows.Forms.CheckBox cb1_0;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblAddress;
    }
}
