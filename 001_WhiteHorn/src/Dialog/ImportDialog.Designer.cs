using System;
using System.Windows.Forms;

namespace WhiteHorn.Dialog
{
    partial class ImportDialog
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDialog));
            this.btnCancel = new vCommonTools.vButton();
            this.btnOk = new vCommonTools.vButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.rbEvlanor = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyCap")));
            this.btnCancel.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyLeftCap")));
            this.btnCancel.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyRightCap")));
            this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(162, 84);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
            this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
            this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
            this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(243, 84);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 12;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnOk.Tooltip = null;
            this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, -1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 12, 9, 0);
            this.lblTitle.Size = new System.Drawing.Size(51, 25);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Tag = "176";
            this.lblTitle.Text = "Import";
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.BackColor = System.Drawing.Color.Transparent;
            this.rbOther.Location = new System.Drawing.Point(15, 36);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(79, 17);
            this.rbOther.TabIndex = 14;
            this.rbOther.TabStop = true;
            this.rbOther.Text = "Melveto, OPC";
            this.rbOther.UseVisualStyleBackColor = false;
            this.rbOther.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbEvlanor
            // 
            this.rbEvlanor.AutoSize = true;
            this.rbEvlanor.BackColor = System.Drawing.Color.Transparent;
            this.rbEvlanor.Location = new System.Drawing.Point(15, 59);
            this.rbEvlanor.Name = "rbEvlanor";
            this.rbEvlanor.Size = new System.Drawing.Size(65, 17);
            this.rbEvlanor.TabIndex = 15;
            this.rbEvlanor.TabStop = true;
            this.rbEvlanor.Text = "Evlanor";
            this.rbEvlanor.UseVisualStyleBackColor = false;
            this.rbEvlanor.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // ImportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.rbOther);
            this.Controls.Add(this.rbEvlanor);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evlanor wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        private System.Windows.Forms.Label lblTitle;
        private RadioButton rbOther;
        private RadioButton rbEvlanor;

    }
}
