namespace CyneDex
{
    partial class OpenWebNet_slider
    {
        /// <summary> 
        /// Variabel för att hålla reda på komponenter.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Städa upp alla resurser som används.
        /// </summary>
        /// <param name="disposing">true om hanterad resurs ska deponeras; annars false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponent Designer generated code

        /// <summary> 
        /// Kompositionen initieeras. 
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 93);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 17;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 96);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 16;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(94, 66);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 15;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 69);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 14;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 13;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 12;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 11;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 10;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // OpenWebNet_slider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_slider";
            this.Size = new System.Drawing.Size(328, 196);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cbWho;
        private System.Windows.Forms.Label lblWho;
    }
}
