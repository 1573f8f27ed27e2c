using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CyneDex
{
    partial class OpenWebNet_gfxinfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColorDialog color;
        private Label lblWhen1;
        private Label lblWhen0;
        private Label lblColor;
        private PictureBox pbColor1;
        private PictureBox pbColor0;
        private ComboBox cbFunction;
        private Label lblFunction;
        private ComboBox cbAddress;
        private Label lblAddress;
        private ComboBox cbInterface;
        private Label lblInterface;
        private ComboBox cbWho;
        private Label lblWho;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.color = new System.Windows.Forms.ColorDialog();
            this.lblWhen1 = new System.Windows.Forms.Label();
            this.lblWhen0 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.pbColor1 = new System.Windows.Forms.PictureBox();
            this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(218, 128);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 71;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(74, 128);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 70;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(17, 168);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 69;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(205, 152);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 68;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(64, 152);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 67;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(101, 90);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(204, 21);
            this.cbFunction.TabIndex = 79;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(17, 93);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 78;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(101, 63);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(204, 21);
            this.cbAddress.TabIndex = 77;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(17, 66);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 76;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(101, 36);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(204, 21);
            this.cbInterface.TabIndex = 75;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(17, 39);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 74;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(101, 9);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(204, 21);
            this.cbWho.TabIndex = 73;
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(17, 12);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 72;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // OpenWebNet_gfxinfo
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
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.pbColor0);
            this.DoubleBuffered = true;
            this.Name = "OpenWebNet_gfxinfo";
            this.Size = new System.Drawing.Size(330, 236);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }

   

}
