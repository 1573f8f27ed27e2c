namespace WhiteHorn
{
    partial class MainPanel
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.btnAlerts = new vCommonTools.vButton();
            this.btnCreateComponents = new vCommonTools.vButton();
            this.btnInterface = new vCommonTools.vButton();
            this.gfxTabRow = new System.Windows.Forms.PictureBox();
            this.btnCreateScenarios = new vCommonTools.vButton();
            this.createScenaries1 = new WhiteHorn.CreateScenarios();
            this.createComponents1 = new WhiteHorn.CreateComponents();
            this.interface1 = new WhiteHorn.Interface();
            this.createEvents = new System.Windows.Forms.Panel();
            this.btnCreateEvents = new vCommonTools.vButton();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAlerts
            // 
            this.btnAlerts.BackColor = System.Drawing.Color.LightGray;
            this.btnAlerts.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAlerts.BodyCap")));
            this.btnAlerts.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAlerts.BodyLeftCap")));
            this.btnAlerts.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAlerts.BodyRightCap")));
            this.btnAlerts.ClickColor = System.Drawing.Color.White;
            this.btnAlerts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlerts.Icon = null;
            this.btnAlerts.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnAlerts.IconPadding = new System.Drawing.Size(0, 0);
            this.btnAlerts.Location = new System.Drawing.Point(560, 0);
            this.btnAlerts.MouseDownColor = System.Drawing.Color.White;
            this.btnAlerts.Name = "btnAlerts";
            this.btnAlerts.PreserveClickedStatus = true;
            this.btnAlerts.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnAlerts.Size = new System.Drawing.Size(111, 18);
            this.btnAlerts.TabIndex = 19;
            this.btnAlerts.Tag = "71";
            this.btnAlerts.Text = "Alerts";
            this.btnAlerts.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnAlerts.Tooltip = null;
            this.btnAlerts.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnAlerts.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnAlerts.Visible = false;
            this.btnAlerts.Click += new System.EventHandler(this.btnAlerts_Click);
            // 
            // btnCreateComponents
            // 
            this.btnCreateComponents.BackColor = System.Drawing.Color.LightGray;
            this.btnCreateComponents.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateComponents.BodyCap")));
            this.btnCreateComponents.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateComponents.BodyLeftCap")));
            this.btnCreateComponents.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateComponents.BodyRightCap")));
            this.btnCreateComponents.ClickColor = System.Drawing.Color.White;
            this.btnCreateComponents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateComponents.Icon = null;
            this.btnCreateComponents.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCreateComponents.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCreateComponents.Location = new System.Drawing.Point(126, 0);
            this.btnCreateComponents.MouseDownColor = System.Drawing.Color.White;
            this.btnCreateComponents.Name = "btnCreateComponents";
            this.btnCreateComponents.PreserveClickedStatus = true;
            this.btnCreateComponents.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnCreateComponents.Size = new System.Drawing.Size(111, 18);
            this.btnCreateComponents.TabIndex = 18;
            this.btnCreateComponents.Tag = "68";
            this.btnCreateComponents.Text = "Create components";
            this.btnCreateComponents.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCreateComponents.Tooltip = null;
            this.btnCreateComponents.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCreateComponents.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCreateComponents.Visible = false;
            this.btnCreateComponents.Click += new System.EventHandler(this.btnCreateComponents_Click);
            // 
            // btnInterface
            // 
            this.btnInterface.BackColor = System.Drawing.Color.LightGray;
            this.btnInterface.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnInterface.BodyCap")));
            this.btnInterface.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnInterface.BodyLeftCap")));
            this.btnInterface.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnInterface.BodyRightCap")));
            this.btnInterface.ClickColor = System.Drawing.Color.White;
            this.btnInterface.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInterface.Icon = null;
            this.btnInterface.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnInterface.IconPadding = new System.Drawing.Size(0, 0);
            this.btnInterface.Location = new System.Drawing.Point(12, 0);
            this.btnInterface.MouseDownColor = System.Drawing.Color.White;
            this.btnInterface.Name = "btnInterface";
            this.btnInterface.PreserveClickedStatus = true;
            this.btnInterface.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnInterface.Size = new System.Drawing.Size(111, 18);
            this.btnInterface.TabIndex = 17;
            this.btnInterface.Tag = "67";
            this.btnInterface.Text = "Interface";
            this.btnInterface.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnInterface.Tooltip = null;
            this.btnInterface.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnInterface.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnInterface.Click += new System.EventHandler(this.btnInterface_Click);
            // 
            // gfxTabRow
            // 
            this.gfxTabRow.BackColor = System.Drawing.Color.Transparent;
            this.gfxTabRow.BackgroundImage = RES.tab_row;
            this.gfxTabRow.Location = new System.Drawing.Point(0, 18);
            this.gfxTabRow.Name = "gfxTabRow";
            this.gfxTabRow.Size = new System.Drawing.Size(1019, 5);
            this.gfxTabRow.TabIndex = 20;
            this.gfxTabRow.TabStop = false;
            // 
            // btnCreateScenarios
            // 
            this.btnCreateScenarios.BackColor = System.Drawing.Color.LightGray;
            this.btnCreateScenarios.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateScenarios.BodyCap")));
            this.btnCreateScenarios.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateScenarios.BodyLeftCap")));
            this.btnCreateScenarios.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateScenarios.BodyRightCap")));
            this.btnCreateScenarios.ClickColor = System.Drawing.Color.White;
            this.btnCreateScenarios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateScenarios.Icon = null;
            this.btnCreateScenarios.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCreateScenarios.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCreateScenarios.Location = new System.Drawing.Point(240, 0);
            this.btnCreateScenarios.MouseDownColor = System.Drawing.Color.White;
            this.btnCreateScenarios.Name = "btnCreateScenarios";
            this.btnCreateScenarios.PreserveClickedStatus = true;
            this.btnCreateScenarios.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnCreateScenarios.Size = new System.Drawing.Size(111, 18);
            this.btnCreateScenarios.TabIndex = 24;
            this.btnCreateScenarios.Tag = "69";
            this.btnCreateScenarios.Text = "Create scenarios";
            this.btnCreateScenarios.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCreateScenarios.Tooltip = null;
            this.btnCreateScenarios.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCreateScenarios.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCreateScenarios.Visible = false;
            this.btnCreateScenarios.Click += new System.EventHandler(this.btnCreateScenaries_Click);
            // 
            // createScenaries1
            // 
            this.createScenaries1.BackColor = System.Drawing.Color.FromArgb(193, 194, 198);
            this.createScenaries1.Location = new System.Drawing.Point(397, 36);
            this.createScenaries1.Name = "createScenaries1";
            this.createScenaries1.ScenariesToolboxTree = null;
            this.createScenaries1.Size = new System.Drawing.Size(206, 146);
            this.createScenaries1.TabIndex = 23;
            this.createScenaries1.DeleteComponents += new WhiteHorn.CreateScenarios.DeleteComponentsEvent(this.Components_DeleteComponents);
            // 
            // createComponents1
            // 
            this.createComponents1.BackColor = System.Drawing.Color.FromArgb(193, 194, 198);
            this.createComponents1.ComponentsToolboxTree = null;
            this.createComponents1.Location = new System.Drawing.Point(185, 36);
            this.createComponents1.Name = "createComponents1";
            this.createComponents1.Size = new System.Drawing.Size(206, 146);
            this.createComponents1.TabIndex = 22;
            this.createComponents1.DeleteComponents += new WhiteHorn.CreateComponents.DeleteComponentsEvent(this.Components_DeleteComponents);
            // 
            // interface1
            // 
            this.interface1.BackColor = System.Drawing.Color.FromArgb(64, 65, 69);
            this.interface1.ComponentsToolboxTree = null;
            this.interface1.IsDirty = false;
            this.interface1.Location = new System.Drawing.Point(4, 27);
            this.interface1.Name = "interface1";
            this.interface1.ScenariesToolboxTree = null;
            this.interface1.SetEveData = null;
            this.interface1.Size = new System.Drawing.Size(166, 155);
            this.interface1.TabIndex = 21;
            // 
            // createEvents
            // 
            this.createEvents.Location = new System.Drawing.Point(609, 36);
            this.createEvents.Name = "createEvents";
            this.createEvents.Size = new System.Drawing.Size(206, 146);
            this.createEvents.TabIndex = 25;
            this.createEvents.VisibleChanged += new System.EventHandler(this.createEvents_VisibleChanged);
            // 
            // btnCreateEvents
            // 
            this.btnCreateEvents.BackColor = System.Drawing.Color.LightGray;
            this.btnCreateEvents.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateEvents.BodyCap")));
            this.btnCreateEvents.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateEvents.BodyLeftCap")));
            this.btnCreateEvents.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCreateEvents.BodyRightCap")));
            this.btnCreateEvents.ClickColor = System.Drawing.Color.White;
            this.btnCreateEvents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateEvents.Icon = null;
            this.btnCreateEvents.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCreateEvents.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCreateEvents.Location = new System.Drawing.Point(354, 0);
            this.btnCreateEvents.MouseDownColor = System.Drawing.Color.White;
            this.btnCreateEvents.Name = "btnCreateEvents";
            this.btnCreateEvents.PreserveClickedStatus = true;
            this.btnCreateEvents.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnCreateEvents.Size = new System.Drawing.Size(111, 18);
            this.btnCreateEvents.TabIndex = 26;
            this.btnCreateEvents.Tag = "70";
            this.btnCreateEvents.Text = "Create events";
            this.btnCreateEvents.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCreateEvents.Tooltip = null;
            this.btnCreateEvents.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCreateEvents.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCreateEvents.Visible = false;
            this.btnCreateEvents.Click += new System.EventHandler(this.btnCreateEvents_Click);
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(193, 194, 198);
            this.Controls.Add(this.btnCreateEvents);
            this.Controls.Add(this.createEvents);
            this.Controls.Add(this.btnCreateScenarios);
            this.Controls.Add(this.createScenaries1);
            this.Controls.Add(this.createComponents1);
            this.Controls.Add(this.interface1);
            this.Controls.Add(this.btnAlerts);
            this.Controls.Add(this.btnCreateComponents);
            this.Controls.Add(this.btnInterface);
            this.Controls.Add(this.gfxTabRow);
            this.DoubleBuffered = true;
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(1019, 609);
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).EndInit();
            this.ResumeLayout(false);
        }

        private vCommonTools.vButton btnAlerts;
        private vCommonTools.vButton btnCreateComponents;
        private vCommonTools.vButton btnInterface;
        private System.Windows.Forms.PictureBox gfxTabRow;
        private Interface interface1;
        private CreateComponents createComponents1;
        private CreateScenarios createScenaries1;
        private vCommonTools.vButton btnCreateScenarios;
        private System.Windows.Forms.Panel createEvents;
        private vCommonTools.vButton btnCreateEvents;
    }
}
