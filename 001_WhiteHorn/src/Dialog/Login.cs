/*
 * Shows a borderless dialog that turns a typed user name and password into a User for one project
 * ID. The constructor replaces each caption with its translation, using the control's Tag as the
 * key. OK, or Enter in the password box, checks that a name was typed, then opens a database
 * connection for one parameterised query and closes it again. The dialog then either fills User
 * and closes with DialogResult.OK, or shows a message and stays open. Cancel closes with
 * DialogResult.Cancel and leaves User null.
 */
namespace WhiteHorn.Dialog
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using WhiteHorn.Data;

    /// <summary>
    /// Asks a user name and password and checks them against the USERS rows of one project of
    /// the local database, leaving out the service users as Eve does. On OK, User holds the login,
    /// password, description and level; a wrong pair is refused and the dialog stays open.
    /// </summary>
    public class Login : Form
    {
        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        private Label lblUserID;
        private TextBox tbUserID;
        private Label lblUserPassword;
        private TextBox tbUserPassword;
        private int projectID;
        private User user = null;

        /// <summary>
        /// Each control's Tag holds a translation key. When GetTranslation returns null, the
        /// designer text is kept.
        /// </summary>
        public Login(int projectID)
        {
            this.InitializeComponent();
            this.projectID = projectID;
            if (LANGUAGES.GetTranslation((string) this.lblUserID.Tag) != null)
            {
                this.lblUserID.Text = LANGUAGES.GetTranslation((string) this.lblUserID.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblUserPassword.Tag) != null)
            {
                this.lblUserPassword.Text = LANGUAGES.GetTranslation((string) this.lblUserPassword.Tag);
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

        /// <summary>
        /// Null until a login is accepted.
        /// </summary>
        public User User
        {
            get { return this.user; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // User stays null, so a caller that reads it after Cancel gets null.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only this emptiness check trims. The query gets the text as typed, so ' bob' is
            // looked up with its leading space.
            if ("".Equals(this.tbUserID.Text.Trim()))
            {
                Message.Show(LANGUAGES.GetTranslation("1011") != null ? LANGUAGES.GetTranslation("1011") : "Invalid user ID", Message.MessageButtons.OK);
                this.tbUserID.Focus();
                return;
            }
            // The connection lives only for this click and is closed before the result is
            // examined. The returned DataTable is read after Close.
            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (!db.Open())
            {
                Message.Show(LANGUAGES.GetTranslation("1101") != null ? LANGUAGES.GetTranslation("1101") : "Can't open local DB!", Message.MessageButtons.OK);
                db.Dispose();
                return;
            }
            string sql = "SELECT USR_LEVEL, USR_DESCR FROM USERS WHERE USR_NAME=@name AND USR_PWS=@pass AND PROJECT_ID=@id";
            sql += " AND USR_NAME<>'__eve_event__' AND USR_NAME<>'root' AND USR_NAME<>'__energy_user__'";
            // Names and values are paired by position in the two arrays, so their order must
            // match.
            DataTable rows = db.ExecuteReaderWithParameters(sql, new string[] { "@name", "@pass", "@id" }, new object[] { this.tbUserID.Text, this.tbUserPassword.Text, this.projectID });
            db.Close();
            db.Dispose();
            // As in Eve, a missing row or a level of 0 or less is a wrong login.
            if (rows != null && rows.Rows.Count > 0 && Convert.ToInt32(rows.Rows[0]["USR_LEVEL"]) > 0)
            {
                // Only the first row is read when several match. The login and password are kept
                // exactly as typed.
                this.user = new User(this.tbUserID.Text, this.tbUserPassword.Text, rows.Rows[0]["USR_DESCR"].ToString(), Convert.ToInt32(rows.Rows[0]["USR_LEVEL"]));
                rows.Dispose();
                base.DialogResult = DialogResult.OK;
                base.Close();
                return;
            }
            // A null result gets the same wrong-login message as an empty one.
            if (rows != null)
            {
                rows.Dispose();
            }
            Message.Show(LANGUAGES.GetTranslation("1004") != null ? LANGUAGES.GetTranslation("1004") : "Invalid login and password!", Message.MessageButtons.OK);
            this.tbUserPassword.Focus();
            // Selecting the password lets the next typing replace it, while the user name is kept.
            this.tbUserPassword.SelectAll();
        }

        private void tbUserID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the user ID box moves to the password box instead of submitting. Handled
            // stops the TextBox from processing the key itself.
            if ('\r'.Equals(e.KeyChar))
            {
                e.Handled = true;
                this.tbUserPassword.Focus();
            }
        }

        private void tbUserPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r'.Equals(e.KeyChar))
            {
                e.Handled = true;
                // The handler is called directly. It reads neither sender nor the null EventArgs.
                this.btnOk_Click(this, null);
            }
        }

        /// <summary>
        /// Designer layout. TabIndex runs user ID, password, OK, Cancel, and each Tag string is the
        /// translation key that the constructor looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserID = new Label();
            this.tbUserID = new TextBox();
            this.lblUserPassword = new Label();
            this.tbUserPassword = new TextBox();
            this.btnCancel = new vCommonTools.vButton();
            this.btnOk = new vCommonTools.vButton();
            base.SuspendLayout();
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblUserID.Location = new System.Drawing.Point(12, 17);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Tag = "21";
            this.lblUserID.Text = "User ID";
            this.tbUserID.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbUserID.Location = new System.Drawing.Point(131, 14);
            this.tbUserID.Name = "tbUserID";
            this.tbUserID.Size = new System.Drawing.Size(278, 20);
            this.tbUserID.TabIndex = 0;
            this.tbUserID.KeyPress += new KeyPressEventHandler(this.tbUserID_KeyPress);
            this.lblUserPassword.AutoSize = true;
            this.lblUserPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblUserPassword.Location = new System.Drawing.Point(12, 43);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Tag = "22";
            this.lblUserPassword.Text = "User Password";
            this.tbUserPassword.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbUserPassword.Location = new System.Drawing.Point(131, 40);
            this.tbUserPassword.Name = "tbUserPassword";
            this.tbUserPassword.Size = new System.Drawing.Size(278, 20);
            this.tbUserPassword.TabIndex = 1;
            this.tbUserPassword.UseSystemPasswordChar = true;
            this.tbUserPassword.KeyPress += new KeyPressEventHandler(this.tbUserPassword_KeyPress);
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(253, 74);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(334, 74);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
            base.ClientSize = new System.Drawing.Size(421, 110);
            base.Controls.Add(this.lblUserID);
            base.Controls.Add(this.tbUserID);
            base.Controls.Add(this.lblUserPassword);
            base.Controls.Add(this.tbUserPassword);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Login";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Login";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
