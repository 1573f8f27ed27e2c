/*
 * A borderless WinForms login dialog that collects a host address, two database ports, a user ID
 * and a password, checks them when confirmed, and exposes the accepted values through read-only
 * properties after it closes. The constructors prefill the fields from an optional Eve record.
 * They also replace control captions with LANGUAGES translations looked up by each control's Tag,
 * keeping the designer text when no translation exists. btnOk_Click is the only code that sets the
 * result to LOAD and copies the text boxes into the backing fields. Callers should read GetAction
 * before trusting any other getter.
 */
#region using...
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using vCommonTools;
#endregion

namespace WhiteHorn.Dialog
{
public class EveProject : Form
{
	public enum ACTION { CANCEL, LOAD, TEST }
	
	/// <summary>
	/// Result fields, read through the getters below. They stay null until btnOk_Click stores them,
	/// except eveIP, which is stored as soon as the address passes even if a later check fails.
	/// </summary>
	private string	eveIP		= null;
	private string	eveName		= null;
	private string	userID		= null;
	private string	userPassword= null;
	private string	DBLocalPort = null;
	private string	DBRemotePort= null;
	
	/// <summary>
	/// Starts as CANCEL, so closing the form by any path other than a fully validated btnOk_Click
	/// reports cancellation.
	/// </summary>
	private ACTION	action	= ACTION.CANCEL;

	private System.ComponentModel.IContainer components = null;
	private vButton btnCancel;
	private vButton btnOk;
	private Label lblEveIP;
	/// <summary>
	/// tbIP1 to tbIP4 and label1 to label3 are created hidden; only tbIP is read as the address.
	/// </summary>
	private TextBox tbIP1;
	private TextBox tbIP2;
	private TextBox tbIP3;
	private TextBox tbIP4;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label lblEveName;
	private TextBox tbEveName;
	private vButton btnTest;
	private Label lblUserID;
	private TextBox tbUserID;
	private Label lblUserPassword;
	private TextBox tbUserPassword;
	private TextBox tbIP;
	private Label lblDatabase;
	private TextBox tbDBRemotePort;
	private Label lblDBRemotePort;
	private TextBox tbDBLocalPort;
	private Label lblDBLocalPort;


    /// <summary>
    /// Passing a null eve sends the constructor down the branch that fills both port boxes with
    /// RES.FIREBIRD_DEFAULT_PORT.
    /// </summary>
    public EveProject():this(null, null)
    {
    }


    public EveProject(WhiteHorn.Data.Eve eve, string transferUser, bool upload):this(eve, transferUser)
    {
    	// Runs after the two-argument constructor, so this caption overrides the translation
    	// applied there.
    	if(upload)
    	{
    		btnOk.Text = LANGUAGES.GetTranslation("80")!=null?LANGUAGES.GetTranslation("80"):"Upload";
    	}else{
    		btnOk.Text = LANGUAGES.GetTranslation((string)btnOk.Tag)!=null?LANGUAGES.GetTranslation((string)btnOk.Tag):"Load";
    	}
    }

    /// <summary>
    /// Costructor
    /// </summary>
    /// <param name="eve">Eve to connect to</param>
    /// <param name="login">User ID to propose</param>
	public EveProject(WhiteHorn.Data.Eve eve, string login)
	{
		InitializeComponent();
		
	    // Only with an eve are the address, ports, description and login prefilled; null
	    // properties become empty text.
	    if(null!=eve)
	    {
	        tbEveName.Text = eve.Description !=null?eve.Description:"";
	        tbIP.Text = eve.IP!=null?eve.IP:"";
	        tbDBLocalPort.Text = eve.DB.LocalPort!=null?eve.DB.LocalPort:"";
	        tbDBRemotePort.Text = null!=eve.DB.RemotePort?eve.DB.RemotePort:"";
	        tbIP.Focus();
	        tbUserID.Text = null!=login?login:"";
	        tbUserPassword.Focus();
	    }else{
	        tbDBLocalPort.Text=RES.FIREBIRD_DEFAULT_PORT;
	        tbDBRemotePort.Text=RES.FIREBIRD_DEFAULT_PORT;
	    }
	    
	    // Each caption changes only when the translation for its Tag is non-null, so a missing
	    // entry keeps the designer text.
	    if(null!=LANGUAGES.GetTranslation((string)lblEveIP.Tag))
	    {
	        lblEveIP.Text = LANGUAGES.GetTranslation((string)lblEveIP.Tag);
	    }
	    if(null!=LANGUAGES.GetTranslation((string)lblUserID.Tag))
	    {
	         lblUserID.Text = LANGUAGES.GetTranslation((string)lblUserID.Tag);
	    }
	    if(null!=LANGUAGES.GetTranslation((string)lblUserPassword.Tag))
		{
	        lblUserPassword.Text = LANGUAGES.GetTranslation((string)lblUserPassword.Tag);
	    }
	    if(null!=LANGUAGES.GetTranslation((string)btnCancel.Tag))
	    {
	        btnCancel.Text = LANGUAGES.GetTranslation((string)btnCancel.Tag);
	    }
	    if(null!=LANGUAGES.GetTranslation((string)btnOk.Tag))
	    {
	        btnOk.Text = LANGUAGES.GetTranslation((string)btnOk.Tag);
	    }
	    if(null!=LANGUAGES.GetTranslation((string)btnTest.Tag))
	    {
	         btnTest.Text = LANGUAGES.GetTranslation((string)btnTest.Tag);
	    }
	}
	
	
    void btnCancel_Click(object sender, EventArgs e)
    {
        action = ACTION.CANCEL;
        Close();
    }

    void NewProject_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Making the form fully transparent hides it as soon as closing starts.
        Opacity = 0.0;
    }


    void btnOk_Click(object sender, EventArgs e)
    {
        if (tbIP.Text == "")
        {
            Message.Show(LANGUAGES.GetTranslation("1254") != null ? LANGUAGES.GetTranslation("1254") : "Wrong IP address", Message.MessageButtons.OK);
            tbIP.Focus();
            return;
        }
        try
        {
            // A literal address is stored in its parsed, normalised string form; surrounding
            // spaces are trimmed first.
            System.Net.IPAddress ip = System.Net.IPAddress.Parse(tbIP.Text.Trim());
            eveIP = ip.ToString();
        }
        catch
        {
            try
            {
            	string abs = "http://";
            	new Uri((null!=tbIP.Text.Trim() && tbIP.Text.Trim().ToLower().IndexOf("http://")==-1?abs:"")+tbIP.Text.Trim());
                eveIP = tbIP.Text.Trim();
            }
            catch
            {
                Message.Show(LANGUAGES.GetTranslation("1254") != null ? LANGUAGES.GetTranslation("1254") : "Wrong IP address", Message.MessageButtons.OK);
                tbIP.Focus();
                return;
            }
        }
        try
        {
            // "abc" or an empty box throws and lands in the catch; "70000" parses but fails the
            // 1–65535 range. Both paths show the same message. The disabled local-port box is
            // still checked.
            int localPort = Convert.ToInt32(tbDBLocalPort.Text.Trim());
            if (localPort > 65535 || localPort < 1)
            {
                string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                msg = msg.Replace("%s", "1-65535");
                Message.Show(msg, Message.MessageButtons.OK);
                tbDBLocalPort.Focus();
                return;
            }
        }
        catch
        {
            string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
            msg = msg.Replace("%s", "1-65535");
            Message.Show(msg, Message.MessageButtons.OK);
            tbDBLocalPort.Focus();
            return;
        }
        try
        {
            int remotePort = Convert.ToInt32(tbDBRemotePort.Text.Trim());
            if (remotePort > 65535 || remotePort < 1)
            {
                string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                msg = msg.Replace("%s", "1-65535");
                Message.Show(msg, Message.MessageButtons.OK);
                tbDBRemotePort.Focus();
                return;
            }
        }
        catch
        {
            string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
            msg = msg.Replace("%s", "1-65535");
            Message.Show(msg, Message.MessageButtons.OK);
            tbDBRemotePort.Focus();
            return;
        }
        if (null == tbUserID || "".Equals(tbUserID.Text.Trim()))
        {
            Message.Show(LANGUAGES.GetTranslation("1011") != null ? LANGUAGES.GetTranslation("1011") : "Invalid user ID", Message.MessageButtons.OK);
            tbUserID.Focus();
            return;
        }
        if (null == tbUserPassword || "".Equals(tbUserPassword.Text.Trim()))
        {
            Message.Show(LANGUAGES.GetTranslation("1012") != null ? LANGUAGES.GetTranslation("1012") : "You must provide a password for user '%s'", Message.MessageButtons.OK, tbUserID.Text);
            tbUserPassword.Focus();
            return;
        }
        // Reached only after every check passes. Ports are stored trimmed; name, user and password
        // are stored as typed.
        action = ACTION.LOAD;
        eveName = tbEveName.Text;
        userID = tbUserID.Text;
        userPassword = tbUserPassword.Text;
        
        DBLocalPort = tbDBLocalPort.Text.Trim();
    	DBRemotePort= tbDBRemotePort.Text.Trim();
    	
        this.Close();
    }

    public EveProject.ACTION GetAction
    {
        get { return action; }
    }
    public string GetEveIP
    {
        get { return eveIP; }
    }
    public string GetEveDBLocalPort
    {
        get { return DBLocalPort; }
    }
    public string GetEveDBRemotePort
    {
        get { return DBRemotePort; }
    }
    public string GetEveName
    {
        get { return eveName; }
    }
    public string GetUserID
    {
        get { return userID; }
    }
    public string GetUserPassword
    {
        get { return userPassword; }
    }
    
    /// <summary>
    /// Enter moves focus forward to the next tab stop without wrapping. Handled stops the key's
    /// default processing.
    /// </summary>
    void tb_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ('\r'.Equals(e.KeyChar))
        {
            this.SelectNextControl((Control)sender, true, true, false, false);
            e.Handled = true;
        }
    }
    /// <summary>
    /// Enter in the password box submits directly; btnOk_Click ignores its arguments, so passing
    /// null is harmless.
    /// </summary>
    void tbUserPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ('\r'.Equals(e.KeyChar))
        {
            e.Handled = true;
            btnOk_Click(this, null);
        }
    }

    /// <summary>
    /// The background image loaded in InitializeComponent is disposed and cleared whatever the
    /// disposing flag is.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (this.BackgroundImage != null)
        {
            this.BackgroundImage.Dispose();
            this.BackgroundImage = null;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Tab order runs from the hidden name box (0) through address, local port, remote port, user
    /// and password (1–5), then Cancel and OK. Tags hold the translation keys used by the
    /// constructor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EveProject));
        btnCancel = new vButton();
        btnOk = new vButton();
        lblEveIP = new Label();
        tbIP1 = new TextBox();
        tbIP2 = new TextBox();
        tbIP3 = new TextBox();
        tbIP4 = new TextBox();
        label1 = new Label();
        label2 = new Label();
        label3 = new Label();
        lblEveName = new Label();
        tbEveName = new TextBox();
        btnTest = new vButton();
        lblUserID = new Label();
        tbUserID = new TextBox();
        lblUserPassword = new Label();
        tbUserPassword = new TextBox();
        tbIP = new TextBox();
        lblDatabase = new Label();
        tbDBRemotePort = new TextBox();
        lblDBRemotePort = new Label();
        tbDBLocalPort = new TextBox();
        lblDBLocalPort = new Label();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        btnCancel.BackColor = Color.White;
        btnCancel.BodyCap = (Bitmap)resources.GetObject("btnCancel.BodyCap");
        btnCancel.BodyLeftCap = (Bitmap)resources.GetObject("btnCancel.BodyLeftCap");
        btnCancel.BodyRightCap = (Bitmap)resources.GetObject("btnCancel.BodyRightCap");
        btnCancel.ClickColor = Color.LightSteelBlue;
        btnCancel.Cursor = Cursors.Hand;
        btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnCancel.Icon = null;
        btnCancel.IconAlign = vButton.ICON_ALIGN.LEFT;
        btnCancel.IconPadding = new Size(0, 0);
        btnCancel.Location = new Point(12, 141);
        btnCancel.MouseDownColor = Color.LightSteelBlue;
        btnCancel.Name = "btnCancel";
        btnCancel.PreserveClickedStatus = false;
        btnCancel.RolloverColor = Color.LightSteelBlue;
        btnCancel.Size = new Size(75, 24);
        btnCancel.TabIndex = 10;
        btnCancel.Tag = "9";
        btnCancel.Text = "Cancel";
        btnCancel.TextAlign = vButton.TEXT_ALIGN.CENTER;
        btnCancel.Tooltip = "Cancel operation";
        btnCancel.TooltipBackColor = SystemColors.Info;
        btnCancel.TooltipForeColor = SystemColors.InfoText;
        btnCancel.Click += new EventHandler(btnCancel_Click);
        // 
        // btnOk
        // 
        btnOk.BackColor = Color.White;
        btnOk.BodyCap = (Bitmap)resources.GetObject("btnOk.BodyCap");
        btnOk.BodyLeftCap = (Bitmap)resources.GetObject("btnOk.BodyLeftCap");
        btnOk.BodyRightCap = (Bitmap)resources.GetObject("btnOk.BodyRightCap");
        btnOk.ClickColor = Color.LightSteelBlue;
        btnOk.Cursor = Cursors.Hand;
        btnOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnOk.Icon = null;
        btnOk.IconAlign = vButton.ICON_ALIGN.LEFT;
        btnOk.IconPadding = new Size(0, 0);
        btnOk.Location = new Point(332, 141);
        btnOk.MouseDownColor = Color.LightSteelBlue;
        btnOk.Name = "btnOk";
        btnOk.PreserveClickedStatus = false;
        btnOk.RolloverColor = Color.LightSteelBlue;
        btnOk.Size = new Size(75, 24);
        btnOk.TabIndex = 12;
        btnOk.Tag = "11";
        btnOk.Text = "Load";
        btnOk.TextAlign = vButton.TEXT_ALIGN.CENTER;
        btnOk.Tooltip = "Connect to eve and load project";
        btnOk.TooltipBackColor = SystemColors.Info;
        btnOk.TooltipForeColor = SystemColors.InfoText;
        btnOk.Click += new EventHandler(btnOk_Click);
        // 
        // lblEveIP
        // 
        lblEveIP.AutoSize = true;
        lblEveIP.BackColor = Color.Transparent;
        lblEveIP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblEveIP.Location = new Point(11, 26);
        lblEveIP.Name = "lblEveIP";
        lblEveIP.Size = new Size(80, 13);
        lblEveIP.TabIndex = 14;
        lblEveIP.Tag = "20";
        lblEveIP.Text = "Eve IP Address";
        // 
        // tbIP1
        // 
        tbIP1.BackColor = Color.FromArgb(229, 230, 232);
        tbIP1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbIP1.Location = new Point(128, 1);
        tbIP1.MaxLength = 3;
        tbIP1.Name = "tbIP1";
        tbIP1.Size = new Size(58, 20);
        tbIP1.TabIndex = 11;
        tbIP1.TextAlign = HorizontalAlignment.Center;
        tbIP1.Visible = false;
        // 
        // tbIP2
        // 
        tbIP2.BackColor = Color.FromArgb(229, 230, 232);
        tbIP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbIP2.Location = new Point(201, 1);
        tbIP2.MaxLength = 3;
        tbIP2.Name = "tbIP2";
        tbIP2.Size = new Size(58, 20);
        tbIP2.TabIndex = 12;
        tbIP2.TextAlign = HorizontalAlignment.Center;
        tbIP2.Visible = false;
        // 
        // tbIP3
        // 
        tbIP3.BackColor = Color.FromArgb(229, 230, 232);
        tbIP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbIP3.Location = new Point(273, 1);
        tbIP3.MaxLength = 3;
        tbIP3.Name = "tbIP3";
        tbIP3.Size = new Size(58, 20);
        tbIP3.TabIndex = 13;
        tbIP3.TextAlign = HorizontalAlignment.Center;
        tbIP3.Visible = false;
        // 
        // tbIP4
        // 
        tbIP4.BackColor = Color.FromArgb(229, 230, 232);
        tbIP4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbIP4.Location = new Point(347, 1);
        tbIP4.MaxLength = 3;
        tbIP4.Name = "tbIP4";
        tbIP4.Size = new Size(58, 20);
        tbIP4.TabIndex = 14;
        tbIP4.TextAlign = HorizontalAlignment.Center;
        tbIP4.Visible = false;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.BackColor = Color.Transparent;
        label1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        label1.Location = new Point(188, 8);
        label1.Name = "label1";
        label1.Size = new Size(11, 13);
        label1.TabIndex = 18;
        label1.Text = ".";
        label1.Visible = false;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.BackColor = Color.Transparent;
        label2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        label2.Location = new Point(261, 8);
        label2.Name = "label2";
        label2.Size = new Size(11, 13);
        label2.TabIndex = 19;
        label2.Text = ".";
        label2.Visible = false;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.BackColor = Color.Transparent;
        label3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        label3.Location = new Point(334, 8);
        label3.Name = "label3";
        label3.Size = new Size(11, 13);
        label3.TabIndex = 20;
        label3.Text = ".";
        label3.Visible = false;
        // 
        // lblEveName
        // 
        lblEveName.AutoSize = true;
        lblEveName.BackColor = Color.Transparent;
        lblEveName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblEveName.Location = new Point(113, 147);
        lblEveName.Name = "lblEveName";
        lblEveName.Size = new Size(65, 13);
        lblEveName.TabIndex = 22;
        lblEveName.Text = "Eve Name";
        lblEveName.Visible = false;
        // 
        // tbEveName
        // 
        tbEveName.BackColor = Color.FromArgb(229, 230, 232);
        tbEveName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbEveName.Location = new Point(185, 144);
        tbEveName.Name = "tbEveName";
        tbEveName.Size = new Size(59, 21);
        tbEveName.TabIndex = 0;
        tbEveName.Visible = false;
        // 
        // btnTest
        // 
        btnTest.BackColor = Color.White;
        btnTest.BodyCap = (Bitmap)resources.GetObject("btnTest.BodyCap");
        btnTest.BodyLeftCap = (Bitmap)resources.GetObject("btnTest.BodyLeftCap");
        btnTest.BodyRightCap = (Bitmap)resources.GetObject("btnTest.BodyRightCap");
        btnTest.ClickColor = Color.LightSteelBlue;
        btnTest.Cursor = Cursors.Hand;
        btnTest.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        btnTest.Icon = null;
        btnTest.IconAlign = vButton.ICON_ALIGN.LEFT;
        btnTest.IconPadding = new Size(0, 0);
        btnTest.Location = new Point(250, 141);
        btnTest.MouseDownColor = Color.LightSteelBlue;
        btnTest.Name = "btnTest";
        btnTest.PreserveClickedStatus = false;
        btnTest.RolloverColor = Color.LightSteelBlue;
        btnTest.Size = new Size(75, 24);
        btnTest.TabIndex = 23;
        btnTest.Tag = "10";
        btnTest.Text = "Test";
        btnTest.TextAlign = vButton.TEXT_ALIGN.CENTER;
        btnTest.Tooltip = "Test eve connection";
        btnTest.TooltipBackColor = SystemColors.Info;
        btnTest.TooltipForeColor = SystemColors.InfoText;
        btnTest.Visible = false;
        // 
        // lblUserID
        // 
        lblUserID.AutoSize = true;
        lblUserID.BackColor = Color.Transparent;
        lblUserID.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblUserID.Location = new Point(11, 78);
        lblUserID.Name = "lblUserID";
        lblUserID.Size = new Size(43, 13);
        lblUserID.TabIndex = 25;
        lblUserID.Tag = "21";
        lblUserID.Text = "User ID";
        // 
        // tbUserID
        // 
        tbUserID.BackColor = Color.FromArgb(229, 230, 232);
        tbUserID.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbUserID.Location = new Point(127, 75);
        tbUserID.Name = "tbUserID";
        tbUserID.Size = new Size(278, 20);
        tbUserID.TabIndex = 4;
        tbUserID.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        // 
        // lblUserPassword
        // 
        lblUserPassword.AutoSize = true;
        lblUserPassword.BackColor = Color.Transparent;
        lblUserPassword.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblUserPassword.Location = new Point(11, 104);
        lblUserPassword.Name = "lblUserPassword";
        lblUserPassword.Size = new Size(78, 13);
        lblUserPassword.TabIndex = 27;
        lblUserPassword.Tag = "22";
        lblUserPassword.Text = "User Password";
        // 
        // tbUserPassword
        // 
        tbUserPassword.BackColor = Color.FromArgb(229, 230, 232);
        tbUserPassword.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbUserPassword.Location = new Point(127, 101);
        tbUserPassword.Name = "tbUserPassword";
        tbUserPassword.Size = new Size(278, 20);
        tbUserPassword.TabIndex = 5;
        tbUserPassword.UseSystemPasswordChar = true;
        tbUserPassword.KeyPress += new KeyPressEventHandler(tbUserPassword_KeyPress);
        // 
        // tbIP
        // 
        tbIP.BackColor = Color.FromArgb(229, 230, 232);
        tbIP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbIP.Location = new Point(127, 23);
        tbIP.MaxLength = 255;
        tbIP.Name = "tbIP";
        tbIP.Size = new Size(278, 20);
        tbIP.TabIndex = 1;
        tbIP.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        // 
        // lblDatabase
        // 
        lblDatabase.AutoSize = true;
        lblDatabase.BackColor = Color.Transparent;
        lblDatabase.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblDatabase.Location = new Point(11, 51);
        lblDatabase.Name = "lblDatabase";
        lblDatabase.Size = new Size(53, 13);
        lblDatabase.TabIndex = 39;
        lblDatabase.Tag = "-1";
        lblDatabase.Text = "Database";
        // 
        // tbDBRemotePort
        // 
        tbDBRemotePort.BackColor = Color.FromArgb(229, 230, 232);
        tbDBRemotePort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbDBRemotePort.Location = new Point(338, 48);
        tbDBRemotePort.MaxLength = 5;
        tbDBRemotePort.Name = "tbDBRemotePort";
        tbDBRemotePort.Size = new Size(67, 20);
        tbDBRemotePort.TabIndex = 3;
        tbDBRemotePort.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        // 
        // lblDBRemotePort
        // 
        lblDBRemotePort.AutoSize = true;
        lblDBRemotePort.BackColor = Color.Transparent;
        lblDBRemotePort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblDBRemotePort.Location = new Point(266, 52);
        lblDBRemotePort.Name = "lblDBRemotePort";
        lblDBRemotePort.Size = new Size(66, 13);
        lblDBRemotePort.TabIndex = 38;
        lblDBRemotePort.Tag = "-1";
        lblDBRemotePort.Text = "Remote Port";
        // 
        // tbDBLocalPort
        // 
        tbDBLocalPort.BackColor = Color.FromArgb(229, 230, 232);
        tbDBLocalPort.Enabled = false;
        tbDBLocalPort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        tbDBLocalPort.Location = new Point(185, 48);
        tbDBLocalPort.MaxLength = 5;
        tbDBLocalPort.Name = "tbDBLocalPort";
        tbDBLocalPort.Size = new Size(67, 20);
        tbDBLocalPort.TabIndex = 2;
        tbDBLocalPort.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        // 
        // lblDBLocalPort
        // 
        lblDBLocalPort.AutoSize = true;
        lblDBLocalPort.BackColor = Color.Transparent;
        lblDBLocalPort.Enabled = false;
        lblDBLocalPort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        lblDBLocalPort.Location = new Point(124, 51);
        lblDBLocalPort.Name = "lblDBLocalPort";
        lblDBLocalPort.Size = new Size(54, 13);
        lblDBLocalPort.TabIndex = 36;
        lblDBLocalPort.Tag = "-1";
        lblDBLocalPort.Text = "Local port";
        // 
        // EveProject
        // 
        this.AutoScaleDimensions = new SizeF(7F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(202, 204, 208);
        this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
        this.ClientSize = new Size(421, 177);
        this.Controls.Add(lblDatabase);
        this.Controls.Add(tbDBRemotePort);
        this.Controls.Add(lblDBRemotePort);
        this.Controls.Add(tbDBLocalPort);
        this.Controls.Add(lblDBLocalPort);
        this.Controls.Add(tbIP);
        this.Controls.Add(lblUserPassword);
        this.Controls.Add(tbUserPassword);
        this.Controls.Add(lblUserID);
        this.Controls.Add(tbUserID);
        this.Controls.Add(btnTest);
        this.Controls.Add(lblEveName);
        this.Controls.Add(tbEveName);
        this.Controls.Add(tbIP4);
        this.Controls.Add(tbIP3);
        this.Controls.Add(tbIP2);
        this.Controls.Add(lblEveIP);
        this.Controls.Add(tbIP1);
        this.Controls.Add(btnOk);
        this.Controls.Add(btnCancel);
        this.Controls.Add(label3);
        this.Controls.Add(label2);
        this.Controls.Add(label1);
        this.DoubleBuffered = true;
        this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "EveProject";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "EVE Login";
        this.FormClosing += new FormClosingEventHandler(NewProject_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
