namespace CyneDex {
	partial class KNX_hdscene {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.lblWrite = new System.Windows.Forms.Label();
			this.tbScene = new System.Windows.Forms.TextBox();
			this.lblWSlash2 = new System.Windows.Forms.Label();
			this.lblWSlash1 = new System.Windows.Forms.Label();
			this.tbW3 = new System.Windows.Forms.TextBox();
			this.tbW2 = new System.Windows.Forms.TextBox();
			this.tbW1 = new System.Windows.Forms.TextBox();
			this.lblSceneValue = new System.Windows.Forms.Label();
			this.cbDataType = new System.Windows.Forms.ComboBox();
			this.lblDataType = new System.Windows.Forms.Label();
			this.cbWrite = new System.Windows.Forms.ComboBox();
			this.cbUsed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblWrite
			// 
			this.lblWrite.AutoSize = true;
			this.lblWrite.Location = new System.Drawing.Point(10, 5);
			this.lblWrite.Name = "lblWrite";
			this.lblWrite.Size = new System.Drawing.Size(72, 13);
			this.lblWrite.TabIndex = 8;
			this.lblWrite.Tag = "98";
			this.lblWrite.Text = "Write address";
			// 
			// tbScene
			// 
			this.tbScene.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbScene.Location = new System.Drawing.Point(181, 81);
			this.tbScene.MaxLength = 5;
			this.tbScene.Name = "tbScene";
			this.tbScene.Size = new System.Drawing.Size(60, 20);
			this.tbScene.TabIndex = 4;
			this.tbScene.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScene.WordWrap = false;
			// 
			// lblWSlash2
			// 
			this.lblWSlash2.AutoSize = true;
			this.lblWSlash2.Location = new System.Drawing.Point(114, 28);
			this.lblWSlash2.Name = "lblWSlash2";
			this.lblWSlash2.Size = new System.Drawing.Size(12, 13);
			this.lblWSlash2.TabIndex = 12;
			this.lblWSlash2.Text = "/";
			// 
			// lblWSlash1
			// 
			this.lblWSlash1.AutoSize = true;
			this.lblWSlash1.Location = new System.Drawing.Point(54, 28);
			this.lblWSlash1.Name = "lblWSlash1";
			this.lblWSlash1.Size = new System.Drawing.Size(12, 13);
			this.lblWSlash1.TabIndex = 10;
			this.lblWSlash1.Text = "/";
			// 
			// tbW3
			// 
			this.tbW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbW3.Location = new System.Drawing.Point(130, 25);
			this.tbW3.MaxLength = 3;
			this.tbW3.Name = "tbW3";
			this.tbW3.Size = new System.Drawing.Size(40, 20);
			this.tbW3.TabIndex = 3;
			this.tbW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW3.WordWrap = false;
			this.tbW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbW2
			// 
			this.tbW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbW2.Location = new System.Drawing.Point(70, 25);
			this.tbW2.MaxLength = 2;
			this.tbW2.Name = "tbW2";
			this.tbW2.Size = new System.Drawing.Size(40, 20);
			this.tbW2.TabIndex = 2;
			this.tbW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW2.WordWrap = false;
			this.tbW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbW1
			// 
			this.tbW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbW1.Location = new System.Drawing.Point(10, 25);
			this.tbW1.MaxLength = 2;
			this.tbW1.Name = "tbW1";
			this.tbW1.Size = new System.Drawing.Size(40, 20);
			this.tbW1.TabIndex = 1;
			this.tbW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW1.WordWrap = false;
			this.tbW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// lblSceneValue
			// 
			this.lblSceneValue.AutoSize = true;
			this.lblSceneValue.Location = new System.Drawing.Point(178, 60);
			this.lblSceneValue.Name = "lblSceneValue";
			this.lblSceneValue.Size = new System.Drawing.Size(67, 13);
			this.lblSceneValue.TabIndex = 14;
			this.lblSceneValue.Tag = "99";
			this.lblSceneValue.Text = "Scene value";
			// 
			// cbDataType
			// 
			this.cbDataType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbDataType.FormattingEnabled = true;
			this.cbDataType.Items.AddRange(new object[] {
			"Value",
			"6 bit (0-63)",
			"8 bit (0-255)",
			"16 bit (0-65536)"});
			this.cbDataType.Location = new System.Drawing.Point(10, 80);
			this.cbDataType.Name = "cbDataType";
			this.cbDataType.Size = new System.Drawing.Size(160, 21);
			this.cbDataType.TabIndex = 28;
			// 
			// lblDataType
			// 
			this.lblDataType.AutoSize = true;
			this.lblDataType.Location = new System.Drawing.Point(10, 60);
			this.lblDataType.Name = "lblDataType";
			this.lblDataType.Size = new System.Drawing.Size(69, 13);
			this.lblDataType.TabIndex = 29;
			this.lblDataType.Tag = "124";
			this.lblDataType.Text = "Values range";
			// 
			// cbWrite
			// 
			this.cbWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.cbWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbWrite.FormattingEnabled = true;
			this.cbWrite.Location = new System.Drawing.Point(176, 25);
			this.cbWrite.Name = "cbWrite";
			this.cbWrite.Size = new System.Drawing.Size(151, 21);
			this.cbWrite.TabIndex = 30;
			this.cbWrite.SelectedIndexChanged += new System.EventHandler(this.cbWrite_SelectedIndexChanged);
			// 
			// cbUsed
			// 
			this.cbUsed.AutoSize = true;
			this.cbUsed.Checked = true;
			this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbUsed.Location = new System.Drawing.Point(176, 4);
			this.cbUsed.Name = "cbUsed";
			this.cbUsed.Size = new System.Drawing.Size(97, 17);
			this.cbUsed.TabIndex = 31;
			this.cbUsed.Tag = "178";
			this.cbUsed.Text = "Filter: Not used";
			this.cbUsed.UseVisualStyleBackColor = true;
			this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
			// 
			// KNX_hdscene
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.cbUsed);
			this.Controls.Add(this.cbWrite);
			this.Controls.Add(this.cbDataType);
			this.Controls.Add(this.lblDataType);
			this.Controls.Add(this.lblSceneValue);
			this.Controls.Add(this.lblWSlash2);
			this.Controls.Add(this.lblWSlash1);
			this.Controls.Add(this.tbW3);
			this.Controls.Add(this.tbW2);
			this.Controls.Add(this.tbW1);
			this.Controls.Add(this.tbScene);
			this.Controls.Add(this.lblWrite);
			this.DoubleBuffered = true;
			this.Name = "KNX_hdscene";
			this.Size = new System.Drawing.Size(330, 130);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblWrite;
		private System.Windows.Forms.TextBox tbScene;
		private System.Windows.Forms.Label lblWSlash2;
		private System.Windows.Forms.Label lblWSlash1;
		private System.Windows.Forms.TextBox tbW3;
		private System.Windows.Forms.TextBox tbW2;
		private System.Windows.Forms.TextBox tbW1;
		private System.Windows.Forms.Label lblSceneValue;
		private System.Windows.Forms.ComboBox cbDataType;
		private System.Windows.Forms.Label lblDataType;
		private System.Windows.Forms.ComboBox cbWrite;
		private System.Windows.Forms.CheckBox cbUsed;
	}
}
