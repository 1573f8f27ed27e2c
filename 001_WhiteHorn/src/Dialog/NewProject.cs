/*
 * A borderless modal form collects a project name, an optional host (an IP address or a host-style
 * name), an eve name and two database port values, for creating a project or editing an existing
 * one. Both constructors first put translated text on the labels and buttons; the editing
 * constructor then preloads the given values. The OK handler checks the name, then the host, then
 * the local port, then the remote port, and then checks the name against WH_PROJECTS through
 * TestProjectValue. On success it assigns an ID if needed and closes with DialogResult.OK. Callers
 * read the results through the Get* properties once the dialog has closed.
 */
namespace WhiteHorn.Dialog
{
    using System;
    using System.Net;
    using System.Windows.Forms;
    
    public class NewProject : Form
    {
        private vCommonTools.vButton btnCancel;
        private vCommonTools.vButton btnOk;
        private System.ComponentModel.IContainer components;
        private TextBox tbEveName;
        private TextBox tbIP;
        private TextBox tbIP1;
        private TextBox tbIP2;
        private TextBox tbIP3;
        private TextBox tbIP4;
        private TextBox tbName;
        private TextBox tbDBLocalPort;
        private TextBox tbDBRemotePort;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblInfo;
        private Label lblDBLocalPort;
        private Label lblDBRemotePort;
        private Label lblDatabase;
        private Label lblProjectName;
        private Label lblEveIP;
        private Label lblEveName;
        private Label lblRequiredField;
        /// <summary>
        /// -1 marks a project with no ID yet; the OK handler replaces it with a new ID, and
        /// TestProjectValue then applies no ID filter.
        /// </summary>
        private int projectID = -1;
        private string projectName;
        private string eveIP;
        private string eveName;
        /// <summary>
        /// Stays null when the port box is empty at OK, because the port fields are only written
        /// after their box passes its check.
        /// </summary>
        private string eveDBLocalPort;
        private string eveDBRemotePort;
        /// <summary>
        /// Defaults to CANCEL, the enum's first value, so a dialog closed without either button
        /// still reports CANCEL.
        /// </summary>
        private ACTION action;

        public NewProject()
        {
            this.InitializeComponent();
            this.tbDBLocalPort.Text = RES.FIREBIRD_DEFAULT_PORT;
            this.tbDBRemotePort.Text = RES.FIREBIRD_DEFAULT_PORT;            
            // Each control's Tag holds a translation key; when no translation exists, the text set
            // in InitializeComponent stays. The project-name label gets " *" appended to match the
            // "* " prefix on the required-field note.
            if (LANGUAGES.GetTranslation((string) this.lblProjectName.Tag) != null)
            {
                this.lblProjectName.Text = LANGUAGES.GetTranslation((string) this.lblProjectName.Tag) + " *";
            }            
            if (LANGUAGES.GetTranslation((string) this.lblEveIP.Tag) != null)
            {
                this.lblEveIP.Text = LANGUAGES.GetTranslation((string) this.lblEveIP.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblEveName.Tag) != null)
            {
                this.lblEveName.Text = LANGUAGES.GetTranslation((string) this.lblEveName.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblRequiredField.Tag) != null)
            {
                this.lblRequiredField.Text = "* " + LANGUAGES.GetTranslation((string) this.lblRequiredField.Tag);
            }
            if (LANGUAGES.GetTranslation((string) this.lblInfo.Tag) != null)
            {
                this.lblInfo.Text = LANGUAGES.GetTranslation((string) this.lblInfo.Tag);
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
        /// Chaining to this() runs InitializeComponent and translation first, so the values set
        /// here override the defaults. Null or whitespace-only ports fall back to
        /// RES.FIREBIRD_DEFAULT_PORT, a null host leaves the host box empty, and the create-project
        /// info label is hidden.
        /// </summary>
        public NewProject(int prjID, string prjName, string eIP, string eName, string eDBLocalPort, string eDBRemotePort) : this()
        {
            this.projectID = prjID;
            this.tbEveName.Text = eName;
            this.tbName.Text = prjName;
            if ((eDBLocalPort != null) && (eDBLocalPort.Trim() != ""))
            {
                this.tbDBLocalPort.Text = eDBLocalPort.Trim();
            }
            else
            {
                this.tbDBLocalPort.Text = RES.FIREBIRD_DEFAULT_PORT;
            }
            if ((eDBRemotePort != null) && (eDBRemotePort.Trim() != ""))
            {
                this.tbDBRemotePort.Text = eDBRemotePort.Trim();
            }
            else
            {
                this.tbDBRemotePort.Text = RES.FIREBIRD_DEFAULT_PORT;
            }                        
            if (eIP != null)
            {
                this.tbIP.Text = eIP;
            }
            this.lblInfo.Visible = false;
        }       

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.action = ACTION.CANCEL;
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is required: whitespace-only text counts as empty, and the dialog stays
            // open with focus on the name box.
            if ((this.tbName == null) || "".Equals(this.tbName.Text.Trim()))
            {
                Message.Show(LANGUAGES.GetTranslation("1028") != null ? LANGUAGES.GetTranslation("1028") : "Invalid project name!", Message.MessageButtons.OK);
                this.tbName.Focus();                
                return;
            }
            // The host is optional; an empty box clears eveIP so no stale value is returned.
            if (!"".Equals(this.tbIP.Text))
            {
                try
                {
                    IPAddress address;
                    // A parseable address is stored in the canonical form that IPAddress.ToString
                    // gives, e.g. "::0001" becomes "::1". Any other text goes on to the Uri check.
                    if (!IPAddress.TryParse(this.tbIP.Text.Trim(), out address))
                    {
                        try
                        {
                            new Uri((this.tbIP.Text.Trim() != null && this.tbIP.Text.Trim().ToLower().IndexOf("http://") == -1 ? "http://" : "") + this.tbIP.Text.Trim());
                            this.eveIP = this.tbIP.Text.Trim();
                        }
                        catch
                        {
                            if (LANGUAGES.GetTranslation("1254") != null)
                            {
                                Message.Show(LANGUAGES.GetTranslation("1254"), Message.MessageButtons.OK);
                            }
                            else
                            {
                                Message.Show("Wrong IP address", Message.MessageButtons.OK);
                            }
                            this.tbIP.Focus();
                            return;
                        }
                    }
                    else
                    {
                        this.eveIP = address.ToString();
                    }
                }
                catch
                {
                    try
                    {
                        new Uri((this.tbIP.Text.Trim() != null && this.tbIP.Text.Trim().ToLower().IndexOf("http://") == -1 ? "http://" : "") + this.tbIP.Text.Trim());
                        this.eveIP = this.tbIP.Text.Trim();
                    }
                    catch
                    {
                        if (LANGUAGES.GetTranslation("1254") != null)
                        {
                            Message.Show(LANGUAGES.GetTranslation("1254"), Message.MessageButtons.OK);
                        }
                        else
                        {
                            Message.Show("Wrong IP address", Message.MessageButtons.OK);
                        }
                        this.tbIP.Focus();
                        return;
                    }
                }
            }
            else
            {
                this.eveIP = null;
            }
            // The local-port box is disabled in the designer, so its text comes from the
            // constructors.
            if (this.tbDBLocalPort.Text != "")
            {
                try
                {
                    // Convert.ToInt32 throws on non-numeric or too-large text; the catch below
                    // shows the same message as the range check. For example, "0" is rejected and
                    // "3050" is accepted.
                    int localPort = Convert.ToInt32(this.tbDBLocalPort.Text.Trim());
                    if (localPort > 65536 || localPort < 1)
                    {
                        string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                        // The translated message carries a %s placeholder that is replaced with
                        // the accepted range.
                        msg = msg.Replace("%s", "1-65538");
                        Message.Show(msg, Message.MessageButtons.OK);
                        this.tbDBLocalPort.Focus();
                        return;
                    }
                }
                catch
                {
                    string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                    msg = msg.Replace("%s", "1-65538");
                    Message.Show(msg, Message.MessageButtons.OK);
                    this.tbDBLocalPort.Focus();
                    return;
                }
                this.eveDBLocalPort = this.tbDBLocalPort.Text.Trim();
            }

            if (this.tbDBRemotePort.Text != "")
            {
                try
                {
                    // Same checks as the local port, applied to the editable remote-port box.
                    int remotePort = Convert.ToInt32(this.tbDBRemotePort.Text.Trim());
                    if (remotePort > 65536 || remotePort < 1)
                    {
                        string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                        msg = msg.Replace("%s", "1-65538");
                        Message.Show(msg, Message.MessageButtons.OK);
                        this.tbDBRemotePort.Focus();
                        return;
                    }
                }
                catch
                {
                    string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                    msg = msg.Replace("%s", "1-65538");
                    Message.Show(msg, Message.MessageButtons.OK);
                    this.tbDBRemotePort.Focus();
                    return;
                }
                this.eveDBRemotePort = this.tbDBRemotePort.Text.Trim();
            }

            this.action = ACTION.NEW;
            this.projectName = this.tbName.Text;
            this.eveName = this.tbEveName.Text;
            // The uniqueness check runs after all field checks pass. projectName and eveName are
            // assigned before it, but the dialog stays open when the check fails.
            if (!this.TestProjectValue(this.projectName, this.eveIP, this.projectID))
            {
                return;
            }
            // A new ID is only requested after the name check passes, so an existing project keeps
            // its ID.
            if (this.projectID == -1)
            {
                this.projectID = PROJECT_ID.NextValue;
            }
            // Every successful OK, whether for a new or an edited project, leaves action as EDIT.
            this.action = ACTION.EDIT;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The background image loaded from resources is disposed here, separately from the
            // components container.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The properties below return what the OK handler stored and are meant to be read after
        /// ShowDialog returns.
        /// </summary>
        public ACTION GetAction
        {
            get
            {
                return this.action;
            }
        }

        public string GetEveDBLocalPort
        {
            get
            {
                return this.eveDBLocalPort;
            }
        }

        public string GetEveDBRemotePort
        {
            get
            {
                return this.eveDBRemotePort;
            }
        }

        public string GetEveIP
        {
            get
            {
                return this.eveIP;
            }
        }

        public string GetEveName
        {
            get
            {
                return this.eveName;
            }
        }

        public string GetProjectName
        {
            get
            {
                return this.projectName;
            }
        }

        public int GetProjectID
        {
            get
            {
                return this.projectID;
            }
        }


        /// <summary>
        /// Enter moves focus forward to the next tab stop, including nested controls and without
        /// wrapping. Marking the key handled keeps the form from processing it further.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r'.Equals(e.KeyChar))
            {
                SelectNextControl((Control)sender, true, true, false, false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The remote-port box is the last text field in tab order, so Enter there submits the
        /// form. btnOk_Click does not use the sender or event arguments passed here.
        /// </summary>
        private void tbDBRemotePort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r'.Equals(e.KeyChar))
            {
                e.Handled = true;
                this.btnOk_Click(this, null);
            }
        }

        /// <summary>
        /// Builds the layout. It must run before any code touches the controls. tbIP1-tbIP4 and the
        /// three dot labels are created hidden; host input goes only through tbIP.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProject));
            this.tbName = new TextBox();
            this.lblProjectName = new Label();
            this.btnCancel = new vCommonTools.vButton();
            this.btnOk = new vCommonTools.vButton();
            this.lblEveIP = new Label();
            this.tbIP1 = new TextBox();
            this.tbIP2 = new TextBox();
            this.tbIP3 = new TextBox();
            this.tbIP4 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblEveName = new Label();
            this.tbEveName = new TextBox();
            this.lblRequiredField = new Label();
            this.lblInfo = new Label();
            this.tbIP = new TextBox();
            this.tbDBLocalPort = new TextBox();
            this.lblDBLocalPort = new Label();
            this.tbDBRemotePort = new TextBox();
            this.lblDBRemotePort = new Label();
            this.lblDatabase = new Label();
            base.SuspendLayout();
            this.tbName.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbName.Location = new System.Drawing.Point(131, 14);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(278, 20);
            this.tbName.TabIndex = 0;
            this.tbName.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.BackColor = System.Drawing.Color.FromArgb(192, 194, 198);
            this.lblProjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProjectName.Location = new System.Drawing.Point(12, 17);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(78, 13);
            this.lblProjectName.TabIndex = 7;
            this.lblProjectName.Tag = "35";
            this.lblProjectName.Text = "Project Name *";
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BodyCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyCap");
            this.btnCancel.BodyLeftCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyLeftCap");
            this.btnCancel.BodyRightCap = (System.Drawing.Bitmap)resources.GetObject("btnCancel.BodyRightCap");
            this.btnCancel.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
            this.btnCancel.Location = new System.Drawing.Point(253, 141);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BodyCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyCap");
            this.btnOk.BodyLeftCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyLeftCap");
            this.btnOk.BodyRightCap = (System.Drawing.Bitmap)resources.GetObject("btnOk.BodyRightCap");
            this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
            this.btnOk.Location = new System.Drawing.Point(334, 141);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 12;
            this.btnOk.Tag = "8";
            this.btnOk.Text = "Ok";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE;
            this.btnOk.Tooltip = null;
            this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.lblEveIP.AutoSize = true;
            this.lblEveIP.BackColor = System.Drawing.Color.FromArgb(192, 194, 198);
            this.lblEveIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEveIP.Location = new System.Drawing.Point(12, 42);
            this.lblEveIP.Name = "lblEveIP";
            this.lblEveIP.Size = new System.Drawing.Size(80, 13);
            this.lblEveIP.TabIndex = 14;
            this.lblEveIP.Tag = "20";
            this.lblEveIP.Text = "Eve IP Address";
            this.tbIP1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbIP1.Location = new System.Drawing.Point(127, 109);
            this.tbIP1.MaxLength = 3;
            this.tbIP1.Name = "tbIP1";
            this.tbIP1.Size = new System.Drawing.Size(58, 20);
            this.tbIP1.TabIndex = 10;
            this.tbIP1.TextAlign = HorizontalAlignment.Center;
            this.tbIP1.Visible = false;
            this.tbIP2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbIP2.Location = new System.Drawing.Point(200, 109);
            this.tbIP2.MaxLength = 3;
            this.tbIP2.Name = "tbIP2";
            this.tbIP2.Size = new System.Drawing.Size(58, 20);
            this.tbIP2.TabIndex = 11;
            this.tbIP2.TextAlign = HorizontalAlignment.Center;
            this.tbIP2.Visible = false;
            this.tbIP3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbIP3.Location = new System.Drawing.Point(273, 109);
            this.tbIP3.MaxLength = 3;
            this.tbIP3.Name = "tbIP3";
            this.tbIP3.Size = new System.Drawing.Size(58, 20);
            this.tbIP3.TabIndex = 12;
            this.tbIP3.TextAlign = HorizontalAlignment.Center;
            this.tbIP3.Visible = false;
            this.tbIP4.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbIP4.Location = new System.Drawing.Point(346, 109);
            this.tbIP4.MaxLength = 3;
            this.tbIP4.Name = "tbIP4";
            this.tbIP4.Size = new System.Drawing.Size(58, 20);
            this.tbIP4.TabIndex = 13;
            this.tbIP4.TextAlign = HorizontalAlignment.Center;
            this.tbIP4.Visible = false;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(187, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = ".";
            this.label1.Visible = false;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(260, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = ".";
            this.label2.Visible = false;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(333, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = ".";
            this.label3.Visible = false;
            this.lblEveName.AutoSize = true;
            this.lblEveName.BackColor = System.Drawing.Color.FromArgb(192, 194, 198);
            this.lblEveName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEveName.Location = new System.Drawing.Point(12, 68);
            this.lblEveName.Name = "lblEveName";
            this.lblEveName.Size = new System.Drawing.Size(57, 13);
            this.lblEveName.TabIndex = 22;
            this.lblEveName.Tag = "36";
            this.lblEveName.Text = "Eve Name";
            this.tbEveName.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbEveName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbEveName.Location = new System.Drawing.Point(131, 65);
            this.tbEveName.Name = "tbEveName";
            this.tbEveName.Size = new System.Drawing.Size(278, 20);
            this.tbEveName.TabIndex = 2;
            this.tbEveName.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.lblRequiredField.AutoSize = true;
            this.lblRequiredField.BackColor = System.Drawing.Color.FromArgb(192, 194, 198);
            this.lblRequiredField.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRequiredField.Location = new System.Drawing.Point(12, 117);
            this.lblRequiredField.Name = "lblRequiredField";
            this.lblRequiredField.Size = new System.Drawing.Size(67, 12);
            this.lblRequiredField.TabIndex = 23;
            this.lblRequiredField.Tag = "37";
            this.lblRequiredField.Text = "* Required field";
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(192, 194, 198);
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInfo.Location = new System.Drawing.Point(12, 140);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(235, 24);
            this.lblInfo.TabIndex = 24;
            this.lblInfo.Tag = "38";
            this.lblInfo.Text = "Create a new eve project with a default build-in user (admin/password).";
            this.tbIP.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbIP.Location = new System.Drawing.Point(131, 39);
            this.tbIP.MaxLength = 255;
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(278, 20);
            this.tbIP.TabIndex = 1;
            this.tbIP.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.tbDBLocalPort.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbDBLocalPort.Enabled = false;
            this.tbDBLocalPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbDBLocalPort.Location = new System.Drawing.Point(190, 91);
            this.tbDBLocalPort.MaxLength = 5;
            this.tbDBLocalPort.Name = "tbDBLocalPort";
            this.tbDBLocalPort.Size = new System.Drawing.Size(67, 20);
            this.tbDBLocalPort.TabIndex = 3;
            this.tbDBLocalPort.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
            this.lblDBLocalPort.AutoSize = true;
            this.lblDBLocalPort.BackColor = System.Drawing.Color.Transparent;
            this.lblDBLocalPort.Enabled = false;
            this.lblDBLocalPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDBLocalPort.Location = new System.Drawing.Point(128, 93);
            this.lblDBLocalPort.Name = "lblDBLocalPort";
            this.lblDBLocalPort.Size = new System.Drawing.Size(54, 13);
            this.lblDBLocalPort.TabIndex = 31;
            this.lblDBLocalPort.Tag = "-1";
            this.lblDBLocalPort.Text = "Local port";
            this.tbDBRemotePort.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbDBRemotePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tbDBRemotePort.Location = new System.Drawing.Point(342, 90);
            this.tbDBRemotePort.MaxLength = 5;
            this.tbDBRemotePort.Name = "tbDBRemotePort";
            this.tbDBRemotePort.Size = new System.Drawing.Size(67, 20);
            this.tbDBRemotePort.TabIndex = 4;
            this.tbDBRemotePort.KeyPress += new KeyPressEventHandler(this.tbDBRemotePort_KeyPress);
            this.lblDBRemotePort.AutoSize = true;
            this.lblDBRemotePort.BackColor = System.Drawing.Color.Transparent;
            this.lblDBRemotePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDBRemotePort.Location = new System.Drawing.Point(270, 94);
            this.lblDBRemotePort.Name = "lblDBRemotePort";
            this.lblDBRemotePort.Size = new System.Drawing.Size(66, 13);
            this.lblDBRemotePort.TabIndex = 33;
            this.lblDBRemotePort.Tag = "-1";
            this.lblDBRemotePort.Text = "Remote Port";
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.BackColor = System.Drawing.Color.Transparent;
            this.lblDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDatabase.Location = new System.Drawing.Point(12, 94);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDatabase.TabIndex = 34;
            this.lblDatabase.Tag = "-1";
            this.lblDatabase.Text = "Database";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            base.ClientSize = new System.Drawing.Size(421, 177);
            base.Controls.Add(this.lblDatabase);
            base.Controls.Add(this.tbDBRemotePort);
            base.Controls.Add(this.lblDBRemotePort);            
            base.Controls.Add(this.tbDBLocalPort);
            base.Controls.Add(this.lblDBLocalPort);            
            base.Controls.Add(this.tbIP);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.lblRequiredField);
            base.Controls.Add(this.lblEveName);
            base.Controls.Add(this.tbEveName);
            base.Controls.Add(this.tbIP4);
            base.Controls.Add(this.tbIP3);
            base.Controls.Add(this.tbIP2);
            base.Controls.Add(this.lblEveIP);
            base.Controls.Add(this.tbIP1);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblProjectName);
            base.Controls.Add(this.tbName);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "NewProject";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New project";
            base.FormClosing += new FormClosingEventHandler(this.NewProject_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void NewProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the opacity to zero hides the window at once while it closes.
            base.Opacity = 0.0;
        }

        /// <summary>
        /// Returns false only when another row already has the same project name. If the connection
        /// fails to open or the query throws, the catch swallows it and the name is accepted.
        /// </summary>
        private bool TestProjectValue(string projectName, string eveIP, int prjID)
        {
            // Opens a connection on the shared connection string; the connection is closed and
            // disposed on every return path below.
            jalvoTec.FirebirdDT tools = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (tools.Open())
            {
                try
                {
                    string commandText = "select count(PROJECT_ID) from WH_PROJECTS where PROJECT_NAME=@name";
                    // When editing, the project's own row is excluded. For example, editing
                    // project 7 named "A" while project 3 is also named "A" gives a count of 1, so
                    // the name is rejected.
                    if (prjID != -1)
                    {
                        commandText = commandText + " and PROJECT_ID<>@id";
                    }
                    // The parameter-name and value arrays must stay the same length and order,
                    // because each name is matched to the value at the same index.
                    string[] names = prjID != -1 ? new string[] { "@name", "@id" } : new string[] { "@name" };
                    object[] objArray2 = prjID != -1 ? new object[] { projectName, prjID } : new object[] { projectName };
                    int num = Convert.ToInt16(tools.ExecuteScalarWithParameters(commandText, names, objArray2));
                    if (num > 0)
                    {
                        if (LANGUAGES.GetTranslation("1027") != null)
                        {
                            Message.Show(LANGUAGES.GetTranslation("1027"), Message.MessageButtons.OK);
                        }
                        else
                        {
                            Message.Show("A project with same name already exists.\r\nPlease change project name.", Message.MessageButtons.OK);
                        }
                        this.tbName.Focus();
                        tools.Close();
                        tools.Dispose();
                        return false;
                    }                                                            
                }
                catch
                {
                }
            }
            if (tools != null)
            {                
                tools.Close();
                tools.Dispose();
                tools = null;
            }
            return true;
        }

        /// <summary>
        /// CANCEL comes from the cancel button, and EDIT from a successful OK. NEW is set while the
        /// OK handler validates and is replaced by EDIT once all checks pass.
        /// </summary>
        public enum ACTION
        {
            CANCEL,
            OPEN_USERS_PANEL,
            NEW,
            EDIT
        }
    }
}
