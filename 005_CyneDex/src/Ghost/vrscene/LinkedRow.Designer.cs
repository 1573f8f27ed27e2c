namespace CyneDex.Ghost.vrscene
{
	partial class LinkedRow
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label category;
		private System.Windows.Forms.Label name;
		private System.Windows.Forms.CheckBox cbLoop;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCategory = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			this.category = new System.Windows.Forms.Label();
			this.name = new System.Windows.Forms.Label();
			this.cbLoop = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblCategory
			// 
			this.lblCategory.AutoSize = true;
			this.lblCategory.BackColor = System.Drawing.Color.Transparent;
			this.lblCategory.Location = new System.Drawing.Point(3, 9);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(52, 13);
			this.lblCategory.TabIndex = 62;
			this.lblCategory.Tag = "90";
			this.lblCategory.Text = "Category:";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.Location = new System.Drawing.Point(212, 9);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(38, 13);
			this.lblDescription.TabIndex = 63;
			this.lblDescription.Tag = "23";
			this.lblDescription.Text = "Name:";
			// 
			// btnRemove
			// 
			this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRemove.Location = new System.Drawing.Point(470, 3);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(25, 25);
			this.btnRemove.TabIndex = 64;
			this.btnRemove.Text = "-";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.BtnRemoveClick);
			// 
			// category
			// 
			this.category.AutoEllipsis = true;
			this.category.BackColor = System.Drawing.Color.Transparent;
			this.category.Location = new System.Drawing.Point(60, 9);
			this.category.Name = "category";
			this.category.Size = new System.Drawing.Size(153, 13);
			this.category.TabIndex = 65;
			this.category.Text = "Category";
			// 
			// name
			// 
			this.name.AutoEllipsis = true;
			this.name.BackColor = System.Drawing.Color.Transparent;
			this.name.Location = new System.Drawing.Point(257, 9);
			this.name.Name = "name";
			this.name.Size = new System.Drawing.Size(138, 13);
			this.name.TabIndex = 66;
			this.name.Text = "Name";
			// 
			// cbLoop
			// 
			this.cbLoop.AutoSize = true;
			this.cbLoop.Location = new System.Drawing.Point(401, 9);
			this.cbLoop.Name = "cbLoop";
			this.cbLoop.Size = new System.Drawing.Size(50, 17);
			this.cbLoop.TabIndex = 67;
			this.cbLoop.Tag = "141";
			this.cbLoop.Text = "Loop";
			this.cbLoop.UseVisualStyleBackColor = true;
			this.cbLoop.CheckedChanged += new System.EventHandler(this.CbLoopCheckedChanged);
			// 
			// LinkedRow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbLoop);
			this.Controls.Add(this.name);
			this.Controls.Add(this.category);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblCategory);
			this.Name = "LinkedRow";
			this.Size = new System.Drawing.Size(500, 31);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
