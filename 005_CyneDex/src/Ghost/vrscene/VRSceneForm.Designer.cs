namespace CyneDex.Ghost.vrscene {
    partial class VRSceneForm {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VRSceneForm));
            this.btnOk = new vCommonTools.vButton();
            this.btnCancel = new vCommonTools.vButton();
            this.pictMiddleRight = new System.Windows.Forms.PictureBox();
            this.pictMiddleLeft = new System.Windows.Forms.PictureBox();
            this.pictTopCenter = new System.Windows.Forms.PictureBox();
            this.pictBottomCenter = new System.Windows.Forms.PictureBox();
            this.pictBottomRight = new System.Windows.Forms.PictureBox();
            this.pictBottomLeft = new System.Windows.Forms.PictureBox();
            this.pictTopRight = new System.Windows.Forms.PictureBox();
            this.pictTopLeft = new System.Windows.Forms.PictureBox();
            this.btnScenarios = new vCommonTools.vButton();
            this.btnComponents = new vCommonTools.vButton();
            this.gfxTabRow = new System.Windows.Forms.PictureBox();
            this.vTbScenaries = new vCommonTools.vToolbox();
            this.vTbComponents = new vCommonTools.vToolbox();
            this.pictAttachedToRow = new System.Windows.Forms.PictureBox();
            this.pictSelectedActionsRow = new System.Windows.Forms.PictureBox();
            this.pictActions = new System.Windows.Forms.PictureBox();
            this.pictAttachedTo = new System.Windows.Forms.PictureBox();
            this.gfxGripComposition = new System.Windows.Forms.PictureBox();
            this.lblActions = new System.Windows.Forms.Label();
            this.lblAttachedTo = new System.Windows.Forms.Label();
            this.lblScenarioComposition = new System.Windows.Forms.Label();
            this.pnlAttachedTo = new System.Windows.Forms.Panel();
            this.tmrFlick = new System.Windows.Forms.Timer(this.components);
            this.vTbExtra = new vCommonTools.vToolbox();
            this.btnExtra = new vCommonTools.vButton();
            this.pnlActions = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAttachedToRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSelectedActionsRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAttachedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxGripComposition)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
            this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
            this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
            this.btnOk.ClickColor = System.Drawing.Color.LightGray;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(716, 509);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightGray;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 67;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnOk.Tooltip = "";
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
            this.btnCancel.ClickColor = System.Drawing.Color.LightGray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(635, 509);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightGray;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightGray;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = "";
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictMiddleRight
            // 
            this.pictMiddleRight.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictMiddleRight.BackgroundImage")));
            this.pictMiddleRight.Location = new System.Drawing.Point(451, 507);
            this.pictMiddleRight.Name = "pictMiddleRight";
            this.pictMiddleRight.Size = new System.Drawing.Size(4, 16);
            this.pictMiddleRight.TabIndex = 76;
            this.pictMiddleRight.TabStop = false;
            // 
            // pictMiddleLeft
            // 
            this.pictMiddleLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictMiddleLeft.BackgroundImage")));
            this.pictMiddleLeft.Location = new System.Drawing.Point(437, 507);
            this.pictMiddleLeft.Name = "pictMiddleLeft";
            this.pictMiddleLeft.Size = new System.Drawing.Size(4, 16);
            this.pictMiddleLeft.TabIndex = 75;
            this.pictMiddleLeft.TabStop = false;
            // 
            // pictTopCenter
            // 
            this.pictTopCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictTopCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopCenter.BackgroundImage")));
            this.pictTopCenter.Location = new System.Drawing.Point(331, 507);
            this.pictTopCenter.Name = "pictTopCenter";
            this.pictTopCenter.Size = new System.Drawing.Size(100, 4);
            this.pictTopCenter.TabIndex = 74;
            this.pictTopCenter.TabStop = false;
            // 
            // pictBottomCenter
            // 
            this.pictBottomCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomCenter.BackgroundImage")));
            this.pictBottomCenter.Location = new System.Drawing.Point(225, 507);
            this.pictBottomCenter.Name = "pictBottomCenter";
            this.pictBottomCenter.Size = new System.Drawing.Size(100, 4);
            this.pictBottomCenter.TabIndex = 73;
            this.pictBottomCenter.TabStop = false;
            // 
            // pictBottomRight
            // 
            this.pictBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomRight.BackgroundImage")));
            this.pictBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomRight.Location = new System.Drawing.Point(215, 507);
            this.pictBottomRight.Name = "pictBottomRight";
            this.pictBottomRight.Size = new System.Drawing.Size(4, 4);
            this.pictBottomRight.TabIndex = 72;
            this.pictBottomRight.TabStop = false;
            // 
            // pictBottomLeft
            // 
            this.pictBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomLeft.BackgroundImage")));
            this.pictBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomLeft.Location = new System.Drawing.Point(205, 507);
            this.pictBottomLeft.Name = "pictBottomLeft";
            this.pictBottomLeft.Size = new System.Drawing.Size(4, 4);
            this.pictBottomLeft.TabIndex = 71;
            this.pictBottomLeft.TabStop = false;
            // 
            // pictTopRight
            // 
            this.pictTopRight.BackColor = System.Drawing.Color.Transparent;
            this.pictTopRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopRight.BackgroundImage")));
            this.pictTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopRight.Location = new System.Drawing.Point(195, 507);
            this.pictTopRight.Name = "pictTopRight";
            this.pictTopRight.Size = new System.Drawing.Size(4, 4);
            this.pictTopRight.TabIndex = 70;
            this.pictTopRight.TabStop = false;
            // 
            // pictTopLeft
            // 
            this.pictTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopLeft.BackgroundImage")));
            this.pictTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopLeft.Location = new System.Drawing.Point(185, 507);
            this.pictTopLeft.Name = "pictTopLeft";
            this.pictTopLeft.Size = new System.Drawing.Size(4, 4);
            this.pictTopLeft.TabIndex = 69;
            this.pictTopLeft.TabStop = false;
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
            this.btnScenarios.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnScenarios.IconPadding = new System.Drawing.Size(0, 0);
            this.btnScenarios.Location = new System.Drawing.Point(92, 8);
            this.btnScenarios.MouseDownColor = System.Drawing.Color.White;
            this.btnScenarios.Name = "btnScenarios";
            this.btnScenarios.PreserveClickedStatus = true;
            this.btnScenarios.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnScenarios.Size = new System.Drawing.Size(80, 18);
            this.btnScenarios.TabIndex = 91;
            this.btnScenarios.Tag = "16";
            this.btnScenarios.Text = "Scenarios";
            this.btnScenarios.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnScenarios.Tooltip = null;
            this.btnScenarios.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnScenarios.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnScenarios.Click += new System.EventHandler(this.btnScenarios_Click);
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
            this.btnComponents.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnComponents.IconPadding = new System.Drawing.Size(0, 0);
            this.btnComponents.Location = new System.Drawing.Point(9, 8);
            this.btnComponents.MouseDownColor = System.Drawing.Color.White;
            this.btnComponents.Name = "btnComponents";
            this.btnComponents.PreserveClickedStatus = true;
            this.btnComponents.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnComponents.Size = new System.Drawing.Size(80, 18);
            this.btnComponents.TabIndex = 90;
            this.btnComponents.Tag = "15";
            this.btnComponents.Text = "Components";
            this.btnComponents.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnComponents.Tooltip = null;
            this.btnComponents.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnComponents.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnComponents.Click += new System.EventHandler(this.btnComponents_Click);
            // 
            // gfxTabRow
            // 
            this.gfxTabRow.BackColor = System.Drawing.Color.Transparent;
            this.gfxTabRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxTabRow.BackgroundImage")));
            this.gfxTabRow.Location = new System.Drawing.Point(9, 26);
            this.gfxTabRow.Name = "gfxTabRow";
            this.gfxTabRow.Size = new System.Drawing.Size(268, 6);
            this.gfxTabRow.TabIndex = 93;
            this.gfxTabRow.TabStop = false;
            // 
            // vTbScenaries
            // 
            this.vTbScenaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbScenaries.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.vTbScenaries.FullExpandCollapseArea = true;
            this.vTbScenaries.Location = new System.Drawing.Point(9, 30);
            this.vTbScenaries.Name = "vTbScenaries";
            this.vTbScenaries.Size = new System.Drawing.Size(268, 474);
            this.vTbScenaries.TabIndex = 92;
            this.vTbScenaries.Text = "Scenaries";
            this.vTbScenaries.UseSelectedColor = true;
            this.vTbScenaries.Visible = false;
            this.vTbScenaries.WheelStepFactor = 30u;
            this.vTbScenaries.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.vTbScenaries_QueryContinueDrag);
            // 
            // vTbComponents
            // 
            this.vTbComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbComponents.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.vTbComponents.FullExpandCollapseArea = true;
            this.vTbComponents.Location = new System.Drawing.Point(9, 30);
            this.vTbComponents.Name = "vTbComponents";
            this.vTbComponents.Size = new System.Drawing.Size(268, 474);
            this.vTbComponents.TabIndex = 94;
            this.vTbComponents.Text = "Components";
            this.vTbComponents.UseSelectedColor = true;
            this.vTbComponents.WheelStepFactor = 30u;
            this.vTbComponents.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.vTbComponents_QueryContinueDrag);
            // 
            // pictAttachedToRow
            // 
            this.pictAttachedToRow.BackColor = System.Drawing.Color.Transparent;
            this.pictAttachedToRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictAttachedToRow.BackgroundImage")));
            this.pictAttachedToRow.Location = new System.Drawing.Point(291, 42);
            this.pictAttachedToRow.Name = "pictAttachedToRow";
            this.pictAttachedToRow.Size = new System.Drawing.Size(500, 5);
            this.pictAttachedToRow.TabIndex = 104;
            this.pictAttachedToRow.TabStop = false;
            // 
            // pictSelectedActionsRow
            // 
            this.pictSelectedActionsRow.BackColor = System.Drawing.Color.Transparent;
            this.pictSelectedActionsRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictSelectedActionsRow.BackgroundImage")));
            this.pictSelectedActionsRow.Location = new System.Drawing.Point(291, 104);
            this.pictSelectedActionsRow.Name = "pictSelectedActionsRow";
            this.pictSelectedActionsRow.Size = new System.Drawing.Size(500, 5);
            this.pictSelectedActionsRow.TabIndex = 103;
            this.pictSelectedActionsRow.TabStop = false;
            // 
            // pictActions
            // 
            this.pictActions.BackColor = System.Drawing.Color.LightBlue;
            this.pictActions.Location = new System.Drawing.Point(666, 21);
            this.pictActions.Name = "pictActions";
            this.pictActions.Size = new System.Drawing.Size(17, 13);
            this.pictActions.TabIndex = 102;
            this.pictActions.TabStop = false;
            // 
            // pictAttachedTo
            // 
            this.pictAttachedTo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pictAttachedTo.Location = new System.Drawing.Point(643, 21);
            this.pictAttachedTo.Name = "pictAttachedTo";
            this.pictAttachedTo.Size = new System.Drawing.Size(17, 13);
            this.pictAttachedTo.TabIndex = 101;
            this.pictAttachedTo.TabStop = false;
            // 
            // gfxGripComposition
            // 
            this.gfxGripComposition.BackColor = System.Drawing.Color.Transparent;
            this.gfxGripComposition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripComposition.BackgroundImage")));
            this.gfxGripComposition.Location = new System.Drawing.Point(401, 8);
            this.gfxGripComposition.Name = "gfxGripComposition";
            this.gfxGripComposition.Size = new System.Drawing.Size(389, 14);
            this.gfxGripComposition.TabIndex = 100;
            this.gfxGripComposition.TabStop = false;
            // 
            // lblActions
            // 
            this.lblActions.AutoSize = true;
            this.lblActions.Location = new System.Drawing.Point(291, 85);
            this.lblActions.Name = "lblActions";
            this.lblActions.Size = new System.Drawing.Size(42, 13);
            this.lblActions.TabIndex = 99;
            this.lblActions.Tag = "19";
            this.lblActions.Text = "Actions";
            // 
            // lblAttachedTo
            // 
            this.lblAttachedTo.AutoSize = true;
            this.lblAttachedTo.Location = new System.Drawing.Point(291, 28);
            this.lblAttachedTo.Name = "lblAttachedTo";
            this.lblAttachedTo.Size = new System.Drawing.Size(62, 13);
            this.lblAttachedTo.TabIndex = 97;
            this.lblAttachedTo.Tag = "93";
            this.lblAttachedTo.Text = "Attached to";
            // 
            // lblScenarioComposition
            // 
            this.lblScenarioComposition.AutoSize = true;
            this.lblScenarioComposition.Location = new System.Drawing.Point(287, 8);
            this.lblScenarioComposition.Name = "lblScenarioComposition";
            this.lblScenarioComposition.Size = new System.Drawing.Size(108, 13);
            this.lblScenarioComposition.TabIndex = 96;
            this.lblScenarioComposition.Tag = "92";
            this.lblScenarioComposition.Text = "Scenario composition";
            // 
            // pnlAttachedTo
            // 
            this.pnlAttachedTo.AllowDrop = true;
            this.pnlAttachedTo.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.pnlAttachedTo.Location = new System.Drawing.Point(291, 46);
            this.pnlAttachedTo.Name = "pnlAttachedTo";
            this.pnlAttachedTo.Size = new System.Drawing.Size(500, 32);
            this.pnlAttachedTo.TabIndex = 95;
            this.pnlAttachedTo.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlAttachedTo_DragDrop);
            this.pnlAttachedTo.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlAttachedTo_DragEnter);
            // 
            // tmrFlick
            // 
            this.tmrFlick.Interval = 250;
            this.tmrFlick.Tick += new System.EventHandler(this.tmrFlick_Tick);
            // 
            // vTbExtra
            // 
            this.vTbExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTbExtra.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.vTbExtra.FullExpandCollapseArea = true;
            this.vTbExtra.Location = new System.Drawing.Point(9, 30);
            this.vTbExtra.Name = "vTbExtra";
            this.vTbExtra.Size = new System.Drawing.Size(268, 474);
            this.vTbExtra.TabIndex = 105;
            this.vTbExtra.Text = "Extra";
            this.vTbExtra.UseSelectedColor = true;
            this.vTbExtra.Visible = false;
            this.vTbExtra.WheelStepFactor = 30u;
            this.vTbExtra.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.vTbExtra_QueryContinueDrag);
            // 
            // btnExtra
            // 
            this.btnExtra.BackColor = System.Drawing.Color.LightGray;
            this.btnExtra.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnExtra.BodyCap")));
            this.btnExtra.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnExtra.BodyLeftCap")));
            this.btnExtra.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnExtra.BodyRightCap")));
            this.btnExtra.ClickColor = System.Drawing.Color.White;
            this.btnExtra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExtra.Icon = null;
            this.btnExtra.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnExtra.IconPadding = new System.Drawing.Size(0, 0);
            this.btnExtra.Location = new System.Drawing.Point(175, 8);
            this.btnExtra.MouseDownColor = System.Drawing.Color.White;
            this.btnExtra.Name = "btnExtra";
            this.btnExtra.PreserveClickedStatus = true;
            this.btnExtra.RolloverColor = System.Drawing.Color.GhostWhite;
            this.btnExtra.Size = new System.Drawing.Size(65, 18);
            this.btnExtra.TabIndex = 106;
            this.btnExtra.Tag = "91";
            this.btnExtra.Text = "Extra";
            this.btnExtra.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnExtra.Tooltip = null;
            this.btnExtra.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnExtra.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnExtra.Click += new System.EventHandler(this.btnExtra_Click);
            // 
            // pnlActions
            // 
            this.pnlActions.AllowDrop = true;
            this.pnlActions.AutoScroll = true;
            this.pnlActions.BackColor = System.Drawing.Color.FromArgb(217, 218, 222);
            this.pnlActions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlActions.Location = new System.Drawing.Point(291, 108);
            this.pnlActions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(500, 396);
            this.pnlActions.TabIndex = 0;
            this.pnlActions.WrapContents = false;
            this.pnlActions.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlActions_DragDrop);
            this.pnlActions.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlActions_DragEnter);
            // 
            // VRSceneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 541);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.btnExtra);
            this.Controls.Add(this.pictAttachedToRow);
            this.Controls.Add(this.pictSelectedActionsRow);
            this.Controls.Add(this.pictActions);
            this.Controls.Add(this.pictAttachedTo);
            this.Controls.Add(this.gfxGripComposition);
            this.Controls.Add(this.lblActions);
            this.Controls.Add(this.lblAttachedTo);
            this.Controls.Add(this.lblScenarioComposition);
            this.Controls.Add(this.pnlAttachedTo);
            this.Controls.Add(this.btnScenarios);
            this.Controls.Add(this.btnComponents);
            this.Controls.Add(this.gfxTabRow);
            this.Controls.Add(this.vTbScenaries);
            this.Controls.Add(this.vTbComponents);
            this.Controls.Add(this.pictMiddleRight);
            this.Controls.Add(this.pictMiddleLeft);
            this.Controls.Add(this.pictTopCenter);
            this.Controls.Add(this.pictBottomCenter);
            this.Controls.Add(this.pictBottomRight);
            this.Controls.Add(this.pictBottomLeft);
            this.Controls.Add(this.pictTopRight);
            this.Controls.Add(this.pictTopLeft);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.vTbExtra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VRSceneForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Virtual Scenario";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VRSceneForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxTabRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAttachedToRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSelectedActionsRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAttachedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gfxGripComposition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private vCommonTools.vButton btnOk;
        private vCommonTools.vButton btnCancel;
        private System.Windows.Forms.PictureBox pictMiddleRight;
        private System.Windows.Forms.PictureBox pictMiddleLeft;
        private System.Windows.Forms.PictureBox pictTopCenter;
        private System.Windows.Forms.PictureBox pictBottomCenter;
        private System.Windows.Forms.PictureBox pictBottomRight;
        private System.Windows.Forms.PictureBox pictBottomLeft;
        private System.Windows.Forms.PictureBox pictTopRight;
        private System.Windows.Forms.PictureBox pictTopLeft;
        private vCommonTools.vButton btnScenarios;
        private vCommonTools.vButton btnComponents;
        private System.Windows.Forms.PictureBox gfxTabRow;
        private vCommonTools.vToolbox vTbScenaries;
        private vCommonTools.vToolbox vTbComponents;
        private System.Windows.Forms.PictureBox pictAttachedToRow;
        private System.Windows.Forms.PictureBox pictSelectedActionsRow;
        private System.Windows.Forms.PictureBox pictActions;
        private System.Windows.Forms.PictureBox pictAttachedTo;
        private System.Windows.Forms.PictureBox gfxGripComposition;
        private System.Windows.Forms.Label lblActions;
        private System.Windows.Forms.Label lblAttachedTo;
        private System.Windows.Forms.Label lblScenarioComposition;
        private System.Windows.Forms.Panel pnlAttachedTo;
        private System.Windows.Forms.Timer tmrFlick;
        private vCommonTools.vToolbox vTbExtra;
        private vCommonTools.vButton btnExtra;
        private System.Windows.Forms.FlowLayoutPanel pnlActions;
    }
}
