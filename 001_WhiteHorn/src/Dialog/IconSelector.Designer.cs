using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WhiteHorn.Dialog
{
    partial class IconSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconSelector));
            this.vTbIcons = new vCommonTools.vToolbox();
            this.gfxGrip = new System.Windows.Forms.PictureBox();
            this.btnOk = new vCommonTools.vButton();
            this.btnCancel = new vCommonTools.vButton();
            this.lblSelect = new System.Windows.Forms.Label();
            this.gfxTabRow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).BeginInit();
            this.SuspendLayout();
            // 
            // vTbIcons
            // 
            this.vTbIcons.BackColor = System.Drawing.Color.White;
            this.vTbIcons.FullExpandCollapseArea = true;
            this.vTbIcons.Location = new System.Drawing.Point(5, 31);
            this.vTbIcons.Name = "vTbIcons";
            this.vTbIcons.Size = new System.Drawing.Size(324, 440);
            this.vTbIcons.TabIndex = 0;
            this.vTbIcons.Text = "vToolbox1";
            this.vTbIcons.UseSelectedColor = true;
            this.vTbIcons.WheelStepFactor = ((uint)(30u));
            this.vTbIcons.DoubleClick += new System.EventHandler(this.vTbIcons_DoubleClick);
            this.vTbIcons.Click += new System.EventHandler(this.vTbIcons_Click);
            // 
            // gfxGrip
            // 
            this.gfxGrip.BackColor = System.Drawing.Color.Transparent;
            this.gfxGrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGrip.BackgroundImage")));
            this.gfxGrip.Location = new System.Drawing.Point(3, 472);
            this.gfxGrip.Name = "gfxGrip";
            this.gfxGrip.Size = new System.Drawing.Size(328, 7);
            this.gfxGrip.TabIndex = 16;
            this.gfxGrip.TabStop = false;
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
            this.btnOk.Location = new System.Drawing.Point(244, 488);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 18;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnOk.Tooltip = null;
            this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(163, 488);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(192)))), ((int)(((byte)(194)))), ((int)(((byte)(198)))));
            this.lblSelect.Location = new System.Drawing.Point(8, 9);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(75, 13);
            this.lblSelect.TabIndex = 19;
            this.lblSelect.Tag = "30";
            this.lblSelect.Text = "Select an icon";
            // 
            // gfxTabRow
            // 
            this.gfxTabRow.BackColor = System.Drawing.Color.Transparent;
            this.gfxTabRow.BackgroundImage = global::WhiteHorn.RES.tab_row;
            this.gfxTabRow.Location = new System.Drawing.Point(4, 26);
            this.gfxTabRow.Name = "gfxTabRow";
            this.gfxTabRow.Size = new System.Drawing.Size(327, 5);
            this.gfxTabRow.TabIndex = 20;
            this.gfxTabRow.TabStop = false;
            // 
            // IconSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(335, 524);
            this.Controls.Add(this.gfxTabRow);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gfxGrip);
            this.Controls.Add(this.vTbIcons);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IconSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "IconSelector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IconSelector_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private vCommonTools.vToolbox vTbIcons;
        private PictureBox gfxGrip;
        private vCommonTools.vButton btnOk;
        private vCommonTools.vButton btnCancel;
        private Label lblSelect;
        private PictureBox gfxTabRow;
    }
}
