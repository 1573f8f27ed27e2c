namespace WhiteHorn
{
    partial class WhiteHornForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel1 = new WhiteHorn.MainPanel();
            this.btnNew = new vCommonTools.vButton();
            this.btnLoadLocal = new vCommonTools.vButton();
            this.btnSave = new vCommonTools.vButton();
            this.btnImport = new vCommonTools.vButton();
            this.btnLoadEve = new vCommonTools.vButton();
            this.btnUpload = new vCommonTools.vButton();
            this.btnUsers = new vCommonTools.vButton();
            this.btnLanguage = new vCommonTools.vButton();
            this.btnMinimize = new vCommonTools.vButton();
            this.btnClose = new vCommonTools.vButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblProjectData = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.tmrWaiting = new System.Windows.Forms.Timer(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.grpProjects = new System.Windows.Forms.GroupBox();
            this.dgProjects = new System.Windows.Forms.DataGridView();
            this.pID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbProjectView = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.grpProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel1
            // 
            this.mainPanel1.Location = new System.Drawing.Point(2, 74);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(1019, 609);
            this.mainPanel1.TabIndex = 20;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.White;
            this.btnNew.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Location = new System.Drawing.Point(10, 44);
            this.btnNew.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnNew.Name = "btnNew";
            this.btnNew.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNew.Size = new System.Drawing.Size(80, 24);
            this.btnNew.TabIndex = 0;
            this.btnNew.Tag = "-1";
            this.btnNew.Text = "New";
            this.btnNew.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnNew.Tooltip = "New project";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnLoadLocal
            // 
            this.btnLoadLocal.BackColor = System.Drawing.Color.White;
            this.btnLoadLocal.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadLocal.Location = new System.Drawing.Point(94, 44);
            this.btnLoadLocal.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadLocal.Name = "btnLoadLocal";
            this.btnLoadLocal.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadLocal.Size = new System.Drawing.Size(80, 24);
            this.btnLoadLocal.TabIndex = 1;
            this.btnLoadLocal.Tag = "1";
            this.btnLoadLocal.Text = "Open";
            this.btnLoadLocal.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnLoadLocal.Tooltip = "Open project";
            this.btnLoadLocal.Click += new System.EventHandler(this.btnLoadLocal_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Location = new System.Drawing.Point(178, 44);
            this.btnSave.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnSave.Name = "btnSave";
            this.btnSave.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Tag = "-1";
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnSave.Tooltip = "Save project";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.White;
            this.btnImport.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.Location = new System.Drawing.Point(262, 44);
            this.btnImport.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnImport.Name = "btnImport";
            this.btnImport.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnImport.Size = new System.Drawing.Size(80, 24);
            this.btnImport.TabIndex = 3;
            this.btnImport.Tag = "176";
            this.btnImport.Text = "Import";
            this.btnImport.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnImport.Tooltip = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnLoadEve
            // 
            this.btnLoadEve.BackColor = System.Drawing.Color.White;
            this.btnLoadEve.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadEve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadEve.Location = new System.Drawing.Point(346, 44);
            this.btnLoadEve.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadEve.Name = "btnLoadEve";
            this.btnLoadEve.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnLoadEve.Size = new System.Drawing.Size(80, 24);
            this.btnLoadEve.TabIndex = 4;
            this.btnLoadEve.Tag = "11";
            this.btnLoadEve.Text = "Eve";
            this.btnLoadEve.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnLoadEve.Tooltip = "Load from eve";
            this.btnLoadEve.Click += new System.EventHandler(this.btnEve_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.White;
            this.btnUpload.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.Location = new System.Drawing.Point(430, 44);
            this.btnUpload.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnUpload.Size = new System.Drawing.Size(80, 24);
            this.btnUpload.TabIndex = 5;
            this.btnUpload.Tag = "80";
            this.btnUpload.Text = "Upload";
            this.btnUpload.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnUpload.Tooltip = "Upload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnUsers
            // 
            this.btnUsers.BackColor = System.Drawing.Color.White;
            this.btnUsers.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnUsers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUsers.Location = new System.Drawing.Point(514, 44);
            this.btnUsers.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnUsers.Size = new System.Drawing.Size(80, 24);
            this.btnUsers.TabIndex = 6;
            this.btnUsers.Tag = "-1";
            this.btnUsers.Text = "Users";
            this.btnUsers.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnUsers.Tooltip = "Users";
            this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
            // 
            // btnLanguage
            // 
            this.btnLanguage.BackColor = System.Drawing.Color.White;
            this.btnLanguage.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnLanguage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLanguage.Location = new System.Drawing.Point(598, 44);
            this.btnLanguage.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnLanguage.Size = new System.Drawing.Size(80, 24);
            this.btnLanguage.TabIndex = 7;
            this.btnLanguage.Tag = "-1";
            this.btnLanguage.Text = "Language";
            this.btnLanguage.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnLanguage.Tooltip = "Language";
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackColor = System.Drawing.Color.White;
            this.btnMinimize.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinimize.Location = new System.Drawing.Point(964, 8);
            this.btnMinimize.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnMinimize.Size = new System.Drawing.Size(24, 24);
            this.btnMinimize.TabIndex = 8;
            this.btnMinimize.Tag = "-1";
            this.btnMinimize.Text = "_";
            this.btnMinimize.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnMinimize.Tooltip = "Minimize";
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Location = new System.Drawing.Point(992, 8);
            this.btnClose.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Name = "btnClose";
            this.btnClose.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 9;
            this.btnClose.Tag = "-1";
            this.btnClose.Text = "X";
            this.btnClose.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnClose.Tooltip = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "WhiteHorn";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(90, 14);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "v";
            // 
            // lblProjectData
            // 
            this.lblProjectData.AutoSize = true;
            this.lblProjectData.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectData.Location = new System.Drawing.Point(160, 14);
            this.lblProjectData.Name = "lblProjectData";
            this.lblProjectData.Text = "";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Location = new System.Drawing.Point(682, 46);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(150, 21);
            this.cbLanguage.TabIndex = 10;
            this.cbLanguage.Visible = false;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // tmrWaiting
            // 
            this.tmrWaiting.Interval = 500;
            this.tmrWaiting.Tick += new System.EventHandler(this.tmrWaiting_Tick);
            // 
            // grpProjects
            // 
            this.grpProjects.Controls.Add(this.dgProjects);
            this.grpProjects.Location = new System.Drawing.Point(10, 80);
            this.grpProjects.Name = "grpProjects";
            this.grpProjects.Size = new System.Drawing.Size(250, 300);
            this.grpProjects.TabIndex = 21;
            this.grpProjects.TabStop = false;
            this.grpProjects.Tag = "-1";
            this.grpProjects.Text = "Projects";
            this.grpProjects.Visible = false;
            // 
            // dgProjects
            // 
            this.dgProjects.AllowUserToAddRows = false;
            this.dgProjects.AllowUserToDeleteRows = false;
            this.dgProjects.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pID,
            this.pName});
            this.dgProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProjects.Name = "dgProjects";
            this.dgProjects.ReadOnly = true;
            this.dgProjects.RowHeadersVisible = false;
            this.dgProjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgProjects.TabIndex = 0;
            this.dgProjects.Click += new System.EventHandler(this.dgProjects_Click);
            // 
            // pID
            // 
            this.pID.HeaderText = "ID";
            this.pID.Name = "pID";
            this.pID.ReadOnly = true;
            // 
            // pName
            // 
            this.pName.HeaderText = "Name";
            this.pName.Name = "pName";
            this.pName.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbProjectView);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Location = new System.Drawing.Point(270, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 300);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ETS project";
            this.groupBox2.Visible = false;
            // 
            // tbProjectView
            // 
            this.tbProjectView.Location = new System.Drawing.Point(6, 19);
            this.tbProjectView.Multiline = true;
            this.tbProjectView.Name = "tbProjectView";
            this.tbProjectView.ReadOnly = true;
            this.tbProjectView.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbProjectView.Size = new System.Drawing.Size(388, 242);
            this.tbProjectView.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(319, 267);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            // 
            // WhiteHornForm
            // 
            // No font scaling: mainPanel1 lays itself out at a fixed size.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
            this.ClientSize = new System.Drawing.Size(1023, 685);
            this.Controls.Add(this.grpProjects);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.mainPanel1);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnLoadLocal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnLoadEve);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnUsers);
            this.Controls.Add(this.btnLanguage);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lblProjectData);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WhiteHornForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WhiteHorn";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.WhiteHornForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WhiteHornForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WhiteHornForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WhiteHornForm_MouseUp);
            this.grpProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
