/*
 * Collects a project name and a major and minor revision in a borderless dialog, and shows the
 * given IP read-only. OK, or Enter in any editable box, checks for a non-blank name and two
 * non-negative integers, then counts WH_PROJECTS rows with that name. Only an accepted OK copies
 * the typed values into the fields that the Get properties return and, for a new project, reads
 * PROJECT_ID.NextValue. Every refusal shows a translated message, focuses a box and leaves the
 * dialog open.
 */
namespace WhiteHorn.Dialog
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks the name and revision under which a project is saved. The name must be unique in
    /// WH_PROJECTS, as in NewProject. A new project draws its ID from PROJECT_ID.NextValue on OK;
    /// a project that already has one (newProject false) only gets a new name. After Cancel the
    /// name passed in is returned.
    /// </summary>
    public class ProjectData : Form
    {
        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        private TextBox tbName;
        private TextBox tbIP;
        private TextBox tbRevMajor;
        private TextBox tbRevMinor;
        private Label lblProjectName;
        private Label lblEveIP;
        private Label lblRevMajor;
        private Label lblRevMinor;
        private bool newProject;
        /// <summary>
        /// Stays -1 until an accepted OK on a new project. An existing project keeps -1.
        /// </summary>
        private int projectID = -1;
        private string projectName;
        /// <summary>
        /// These defaults match the designer texts "1" and "0" and are returned unchanged after
        /// Cancel.
        /// </summary>
        private int projectRevMajor = 1;
        private int projectRevMinor = 0;

        /// <summary>
        /// A new project starts with no name, so the name box is empty and the revision boxes are
        /// editable.
        /// </summary>
        public ProjectData(string ip) : this(null, ip, true)
        {
        }

        public ProjectData(string name, string ip, bool newProject)
        {
            this.InitializeComponent();
            this.newProject = newProject;
            this.projectName = name;
            this.tbName.Text = name != null ? name : "";
            this.tbIP.Text = ip != null ? ip : "";
            // For an existing project the boxes are disabled but still hold "1" and "0". OK parses
            // these and returns them as the revision.
            this.tbRevMajor.Enabled = newProject;
            this.tbRevMinor.Enabled = newProject;
            if (LANGUAGES.GetTranslation((string) this.lblProjectName.Tag) != null)
            {
                // The appended " *" marks the name as required, the same as the designer text.
                this.lblProjectName.Text = LANGUAGES.GetTranslation((string) this.lblProjectName.Tag) + " *";
            }
            if (LANGUAGES.GetTranslation((string) this.lblEveIP.Tag) != null)
            {
                this.lblEveIP.Text = LANGUAGES.GetTranslation((string) this.lblEveIP.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblRevMajor.Tag) != null)
            {
                this.lblRevMajor.Text = LANGUAGES.GetTranslation((string) this.lblRevMajor.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblRevMinor.Tag) != null)
            {
                this.lblRevMinor.Text = LANGUAGES.GetTranslation((string) this.lblRevMinor.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.btnCancel.Tag) != null)
            {
                this.btnCancel.Text = LANGUAGES.GetTranslation((string) this.btnCancel.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.btnOk.Tag) != null)
            {
                this.btnOk.Text = LANGUAGES.GetTranslation((string) this.btnOk.Tag);
            }
        }

        public int GetProjectID
        {
            get { return this.projectID; }
        }

        public string GetProjectName
        {
            get { return this.projectName; }
        }

        public int GetProjectRevMajor
        {
            get { return this.projectRevMajor; }
        }

        public int GetProjectRevMinor
        {
            get { return this.projectRevMinor; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed only for this check. It is queried and stored as typed.
            if ("".Equals(this.tbName.Text.Trim()))
            {
                Message.Show(LANGUAGES.GetTranslation("1028") != null ? LANGUAGES.GetTranslation("1028") : "Invalid project name!", Message.MessageButtons.OK);
                this.tbName.Focus();
                return;
            }
            int major, minor;
            // MaxLength 5 keeps input within int range. For example "3" and "0" pass, while "-1",
            // "1.5" and "" are refused. Minor is parsed only when major has passed.
            if (!int.TryParse(this.tbRevMajor.Text.Trim(), out major) || major < 0 ||
                !int.TryParse(this.tbRevMinor.Text.Trim(), out minor) || minor < 0)
            {
                string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg.Replace("%s", ">= 0"), Message.MessageButtons.OK);
                // Major gets the focus even when only minor was wrong.
                this.tbRevMajor.Focus();
                return;
            }
            // The same check as NewProject for a project not stored yet: any project holding the
            // name refuses it.
            jalvoTec.FirebirdDT tools = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            // The connection is disposed on both paths. When Open fails, no count is taken and OK
            // goes ahead with the typed values.
            if (tools.Open())
            {
                object count = tools.ExecuteScalarWithParameters("select count(PROJECT_ID) from WH_PROJECTS where PROJECT_NAME=@name", new string[] { "@name" }, new object[] { this.tbName.Text });
                tools.Close();
                tools.Dispose();
                // A null count is treated as no clash.
                if (count != null && Convert.ToInt32(count) > 0)
                {
                    Message.Show(LANGUAGES.GetTranslation("1027") != null ? LANGUAGES.GetTranslation("1027") : "A project with same name already exists.\r\nPlease change project name.", Message.MessageButtons.OK);
                    this.tbName.Focus();
                    return;
                }
            }
            else
            {
                tools.Dispose();
            }
            this.projectName = this.tbName.Text;
            this.projectRevMajor = major;
            this.projectRevMinor = minor;
            if (this.newProject)
            {
                // NextValue is read only after every check has passed, so a refused or cancelled
                // dialog never calls it.
                this.projectID = PROJECT_ID.NextValue;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// The name box and both revision boxes share this handler, so Enter in any of them runs
        /// the same checks as OK.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r'.Equals(e.KeyChar))
            {
                e.Handled = true;
                this.btnOk_Click(this, null);
            }
        }

        /// <summary>
        /// The IP box is read-only and skipped by Tab, and OK never reads it. Each Tag string is a
        /// translation key for the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProjectName = new Label();
            this.tbName = new TextBox();
            this.lblEveIP = new Label();
            this.tbIP = new TextBox();
            this.lblRevMajor = new Label();
            this.tbRevMajor = new TextBox();
            this.lblRevMinor = new Label();
            this.tbRevMinor = new TextBox();
            this.btnCancel = new vCommonTools.vButton();
            this.btnOk = new vCommonTools.vButton();
            base.SuspendLayout();
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectName.Location = new System.Drawing.Point(12, 17);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Tag = "35";
            this.lblProjectName.Text = "Project Name *";
            this.tbName.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbName.Location = new System.Drawing.Point(131, 14);
            this.tbName.MaxLength = 60;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(278, 20);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.lblEveIP.AutoSize = true;
            this.lblEveIP.BackColor = System.Drawing.Color.Transparent;
            this.lblEveIP.Location = new System.Drawing.Point(12, 43);
            this.lblEveIP.Name = "lblEveIP";
            this.lblEveIP.Tag = "20";
            this.lblEveIP.Text = "Eve IP Address";
            this.tbIP.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP.Location = new System.Drawing.Point(131, 40);
            this.tbIP.Name = "tbIP";
            this.tbIP.ReadOnly = true;
            this.tbIP.Size = new System.Drawing.Size(278, 20);
            this.tbIP.TabStop = false;
            this.lblRevMajor.AutoSize = true;
            this.lblRevMajor.BackColor = System.Drawing.Color.Transparent;
            this.lblRevMajor.Location = new System.Drawing.Point(12, 69);
            this.lblRevMajor.Name = "lblRevMajor";
            this.lblRevMajor.Tag = "32";
            this.lblRevMajor.Text = "Rev. Major";
            this.tbRevMajor.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbRevMajor.Location = new System.Drawing.Point(131, 66);
            this.tbRevMajor.MaxLength = 5;
            this.tbRevMajor.Name = "tbRevMajor";
            this.tbRevMajor.Size = new System.Drawing.Size(67, 20);
            this.tbRevMajor.TabIndex = 1;
            this.tbRevMajor.Text = "1";
            this.tbRevMajor.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.lblRevMinor.AutoSize = true;
            this.lblRevMinor.BackColor = System.Drawing.Color.Transparent;
            this.lblRevMinor.Location = new System.Drawing.Point(252, 69);
            this.lblRevMinor.Name = "lblRevMinor";
            this.lblRevMinor.Tag = "33";
            this.lblRevMinor.Text = "Rev. Minor";
            this.tbRevMinor.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbRevMinor.Location = new System.Drawing.Point(342, 66);
            this.tbRevMinor.MaxLength = 5;
            this.tbRevMinor.Name = "tbRevMinor";
            this.tbRevMinor.Size = new System.Drawing.Size(67, 20);
            this.tbRevMinor.TabIndex = 2;
            this.tbRevMinor.Text = "0";
            this.tbRevMinor.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(253, 100);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(334, 100);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
            base.ClientSize = new System.Drawing.Size(421, 136);
            base.Controls.Add(this.lblProjectName);
            base.Controls.Add(this.tbName);
            base.Controls.Add(this.lblEveIP);
            base.Controls.Add(this.tbIP);
            base.Controls.Add(this.lblRevMajor);
            base.Controls.Add(this.tbRevMajor);
            base.Controls.Add(this.lblRevMinor);
            base.Controls.Add(this.tbRevMinor);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ProjectData";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project data";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
