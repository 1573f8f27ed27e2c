using System.Drawing;
using System.Windows.Forms;

namespace WhiteHorn
{
    partial class ComponentsSideBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentsSideBar));
            this.gfxLine2 = new System.Windows.Forms.PictureBox();
            this.gfxGrip = new System.Windows.Forms.PictureBox();
            this.gfxTabRow = new System.Windows.Forms.PictureBox();
            this.vTbComponents = new vCommonTools.vToolbox();
            this.btnScenarios = new vCommonTools.vButton();
            this.btnComponents = new vCommonTools.vButton();
            this.btnIcons = new vCommonTools.vButton();
            this.vTbScenaries = new vCommonTools.vToolbox();
            this.vTbIcons = new vCommonTools.vToolbox();
            ((System.ComponentModel.ISupportInitialize)(this.gfxLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).BeginInit();
            this.SuspendLayout();
            // 
            // gfxLine2
            // 
            this.gfxLine2.BackColor = System.Drawing.Color.DimGray;
            this.gfxLine2.Location = new System.Drawing.Point(0, 566);
            this.gfxLine2.Name = "gfxLine2";
            this.gfxLine2.Size = new System.Drawing.Size(230, 1);
            this.gfxLine2.TabIndex = 14;
            this.gfxLine2.TabStop = false;
            // 
            // gfxGrip
            // 
            this.gfxGrip.BackColor = System.Drawing.Color.Transparent;
            this.gfxGrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGrip.BackgroundImage")));
            this.gfxGrip.Location = new System.Drawing.Point(2, 571);
            this.gfxGrip.Name = "gfxGrip";
            this.gfxGrip.Size = new System.Drawing.Size(230, 7);
            this.gfxGrip.TabIndex = 15;
            this.gfxGrip.TabStop = false;
            // 
            // gfxTabRow
            // 
            this.gfxTabRow.BackColor = System.Drawing.Color.Transparent;
            this.gfxTabRow.BackgroundImage = RES.tab_row;
            this.gfxTabRow.Location = new System.Drawing.Point(0, 18);
            this.gfxTabRow.Name = "gfxTabRow";
            this.gfxTabRow.Size = new System.Drawing.Size(230, 5);
            this.gfxTabRow.TabIndex = 16;
            this.gfxTabRow.TabStop = false;
            // 
            // vTbComponents
            // 
            this.vTbComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbComponents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.vTbComponents.FullExpandCollapseArea = true;
            this.vTbComponents.Location = new System.Drawing.Point(0, 22);
            this.vTbComponents.Name = "vTbComponents";
            this.vTbComponents.Size = new System.Drawing.Size(230, 545);
            this.vTbComponents.TabIndex = 17;
            this.vTbComponents.Text = "Components";
            this.vTbComponents.UseSelectedColor = true;
            this.vTbComponents.Visible = false;
            this.vTbComponents.WheelStepFactor = ((uint)(30u));
            this.vTbComponents.VisibleChanged += new System.EventHandler(this.vTbComponents_VisibleChanged);
            // 
            // btnScenarios
            // 
            this.btnScenarios.BackColor = System.Drawing.Color.LightGray;
            this.btnScenarios.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyCap")));
            this.btnScenarios.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyLeftCap")));
            this.btnScenarios.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnScenarios.BodyRightCap")));
            this.btnScenarios.ClickColor = System.Drawing.Color.White;
            this.btnScenarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScenarios.Icon = null;
            this.btnScenarios.IconAlign = vCommonTools.vButton.ICON_ALIGN.BEFORE_TEXT;
            this.btnScenarios.IconPadding = new System.Drawing.Size(0, 0);
            this.btnScenarios.Location = new System.Drawing.Point(146, 0);
            this.btnScenarios.MouseDownColor = System.Drawing.Color.White;
            this.btnScenarios.Name = "btnScenarios";
            this.btnScenarios.PreserveClickedStatus = true;
            this.btnScenarios.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnScenarios.Size = new System.Drawing.Size(65, 18);
            this.btnScenarios.TabIndex = 10;
            this.btnScenarios.Tag = "16";
            this.btnScenarios.Text = "Scenarios";
            this.btnScenarios.TextAlign = vCommonTools.vButton.TEXT_ALIGN.RIGHT;
            this.btnScenarios.Tooltip = null;
            this.btnScenarios.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnScenarios.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnScenarios.Click += new System.EventHandler(this.btnScenaries_Click);
            // 
            // btnComponents
            // 
            this.btnComponents.BackColor = System.Drawing.Color.LightGray;
            this.btnComponents.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyCap")));
            this.btnComponents.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyLeftCap")));
            this.btnComponents.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnComponents.BodyRightCap")));
            this.btnComponents.ClickColor = System.Drawing.Color.White;
            this.btnComponents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComponents.Icon = null;
            this.btnComponents.IconAlign = vCommonTools.vButton.ICON_ALIGN.BEFORE_TEXT;
            this.btnComponents.IconPadding = new System.Drawing.Size(0, 0);
            this.btnComponents.Location = new System.Drawing.Point(63, 0);
            this.btnComponents.MouseDownColor = System.Drawing.Color.White;
            this.btnComponents.Name = "btnComponents";
            this.btnComponents.PreserveClickedStatus = true;
            this.btnComponents.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnComponents.Size = new System.Drawing.Size(80, 18);
            this.btnComponents.TabIndex = 9;
            this.btnComponents.Tag = "15";
            this.btnComponents.Text = "Components";
            this.btnComponents.TextAlign = vCommonTools.vButton.TEXT_ALIGN.RIGHT;
            this.btnComponents.Tooltip = null;
            this.btnComponents.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnComponents.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnComponents.Click += new System.EventHandler(this.btnComponents_Click);
            // 
            // btnIcons
            // 
            this.btnIcons.BackColor = System.Drawing.Color.LightGray;
            this.btnIcons.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnIcons.BodyCap")));
            this.btnIcons.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnIcons.BodyLeftCap")));
            this.btnIcons.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnIcons.BodyRightCap")));
            this.btnIcons.ClickColor = System.Drawing.Color.White;
            this.btnIcons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIcons.Icon = null;
            this.btnIcons.IconAlign = vCommonTools.vButton.ICON_ALIGN.BEFORE_TEXT;
            this.btnIcons.IconPadding = new System.Drawing.Size(0, 0);
            this.btnIcons.Location = new System.Drawing.Point(10, 0);
            this.btnIcons.MouseDownColor = System.Drawing.Color.White;
            this.btnIcons.Name = "btnIcons";
            this.btnIcons.PreserveClickedStatus = true;
            this.btnIcons.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnIcons.Size = new System.Drawing.Size(50, 18);
            this.btnIcons.TabIndex = 8;
            this.btnIcons.Tag = "14";
            this.btnIcons.Text = "Icons";
            this.btnIcons.TextAlign = vCommonTools.vButton.TEXT_ALIGN.RIGHT;
            this.btnIcons.Tooltip = null;
            this.btnIcons.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnIcons.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnIcons.Click += new System.EventHandler(this.btnIcons_Click);
            // 
            // vTbScenaries
            // 
            this.vTbScenaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbScenaries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.vTbScenaries.FullExpandCollapseArea = true;
            this.vTbScenaries.Location = new System.Drawing.Point(0, 22);
            this.vTbScenaries.Name = "vTbScenaries";
            this.vTbScenaries.Size = new System.Drawing.Size(230, 545);
            this.vTbScenaries.TabIndex = 12;
            this.vTbScenaries.Text = "Scenaries";
            this.vTbScenaries.UseSelectedColor = true;
            this.vTbScenaries.Visible = false;
            this.vTbScenaries.WheelStepFactor = ((uint)(30u));
            this.vTbScenaries.VisibleChanged += new System.EventHandler(this.vTbScenaries_VisibleChanged);
            // 
            // vTbIcons
            // 
            this.vTbIcons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbIcons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.vTbIcons.FullExpandCollapseArea = true;
            this.vTbIcons.Location = new System.Drawing.Point(0, 22);
            this.vTbIcons.Name = "vTbIcons";
            this.vTbIcons.Size = new System.Drawing.Size(230, 545);
            this.vTbIcons.TabIndex = 4;
            this.vTbIcons.Text = "Icons";
            this.vTbIcons.UseSelectedColor = true;
            this.vTbIcons.WheelStepFactor = ((uint)(30u));
            // 
            // ComponentsSideBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(194)))), ((int)(((byte)(198)))));
            this.Controls.Add(this.btnScenarios);
            this.Controls.Add(this.btnComponents);
            this.Controls.Add(this.btnIcons);
            this.Controls.Add(this.gfxTabRow);
            this.Controls.Add(this.gfxLine2);
            this.Controls.Add(this.gfxGrip);
            this.Controls.Add(this.vTbIcons);
            this.Controls.Add(this.vTbComponents);
            this.Controls.Add(this.vTbScenaries);
            this.DoubleBuffered = true;
            this.Name = "ComponentsSideBar";
            this.Size = new System.Drawing.Size(230, 578);
            this.Resize += new System.EventHandler(this.ComponentsSideBar_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gfxLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private vCommonTools.Node componentsToolboxTree;
        private vCommonTools.Node scenariesToolboxTree;
        private vCommonTools.vToolbox vTbIcons;
        private vCommonTools.vButton btnIcons;
        private vCommonTools.vButton btnComponents;
        private vCommonTools.vButton btnScenarios;
        private vCommonTools.vToolbox vTbScenaries;
        private PictureBox gfxLine2;
        private PictureBox gfxGrip;
        private PictureBox gfxTabRow;
        private vCommonTools.vToolbox vTbComponents;
    }
}
