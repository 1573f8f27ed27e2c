namespace WhiteHorn.Timer
{
	partial class TimerRow
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		private void InitializeComponent() {
			this.lblTimerName = new System.Windows.Forms.Label();
			this.lblTimerInfo = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTimerName
			// 
			this.lblTimerName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(236)))));
			this.lblTimerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTimerName.Location = new System.Drawing.Point(6, 17);
			this.lblTimerName.Name = "lblTimerName";
			this.lblTimerName.Size = new System.Drawing.Size(211, 57);
			this.lblTimerName.TabIndex = 60;
			this.lblTimerName.Text = "Timer name";
			// 
			// lblTimerInfo
			// 
			this.lblTimerInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(236)))));
			this.lblTimerInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTimerInfo.Location = new System.Drawing.Point(225, 17);
			this.lblTimerInfo.Name = "lblTimerInfo";
			this.lblTimerInfo.Size = new System.Drawing.Size(237, 57);
			this.lblTimerInfo.TabIndex = 61;
			this.lblTimerInfo.Text = "Timer Info";
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.Color.Transparent;
			this.lblInfo.Location = new System.Drawing.Point(222, 1);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(54, 13);
			this.lblInfo.TabIndex = 62;
			this.lblInfo.Tag = "59";
			this.lblInfo.Text = "Timer Info";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Location = new System.Drawing.Point(4, 1);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(64, 13);
			this.lblDescription.TabIndex = 63;
			this.lblDescription.Tag = "58";
			this.lblDescription.Text = "Timer Name";
			// 
			// btnRemove
			// 
			this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemove.Location = new System.Drawing.Point(469, 33);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(25, 25);
			this.btnRemove.TabIndex = 64;
			this.btnRemove.Text = "-";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// TimerRow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblTimerInfo);
			this.Controls.Add(this.lblTimerName);
			this.Name = "TimerRow";
			this.Size = new System.Drawing.Size(500, 75);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label lblTimerName;
		private System.Windows.Forms.Label lblTimerInfo;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Button btnRemove;
		#endregion
	}
}
