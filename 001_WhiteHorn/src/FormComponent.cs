/*
 * Shows a borderless dialog for editing a component's display name and, when the component's tech
 * data type is "pswswitch", its password. The constructor loads the component's icon, technical
 * name and stored password into the controls and fields. The Eve setter then arranges the password
 * boxes by comparing the logged user's level with the current user's. btnOk_Click checks the name
 * and password boxes, changes currentPassword only on a confirmed entry, and closes with
 * DialogResult.OK; every other way out keeps the Cancel result set in the constructor. Callers
 * read the outcome through UIComponentName, UIPassword and UIComponentIcon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WhiteHorn.Dialog;
using WhiteHorn.Data;
using CyneDex;

namespace WhiteHorn
{
	public class FormComponent : System.Windows.Forms.Form, WhiteHorn.Dialog.IUIComponentData
	{
        /// <summary>
        /// Gap in pixels that the Eve setter leaves between stacked password boxes when it re-lays
        /// them out.
        /// </summary>
        private const byte VERTICAL_OFFSET = 6;
        /// <summary>
        /// Scale passed to Textures.GetImage so the icon is fetched larger than its base size.
        /// </summary>
        private const float PROPERTIES_FORM_ICON_SCALE_FACTOR = 1.5f;

        /// <summary>
        /// Stays null if no component was given or the component has no tech data, and the password
        /// panel then stays hidden.
        /// </summary>
        private IComponentTechData techData = null;
        private Component.ICON iconData;
        private Component comp = null;
        private Eve eve = null;
        private Bitmap originalBmp = null;
        /// <summary>
        /// Value returned by UIPassword. It is null unless the component is a "pswswitch", and
        /// btnOk_Click replaces it only after a new password has been confirmed.
        /// </summary>
        private string currentPassword = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.PictureBox pIcon;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lblTechName;
		private System.Windows.Forms.Label lblTechNamelbl;
		private vCommonTools.vButton btnOk;
		private vCommonTools.vButton btnCancel;
		private System.Windows.Forms.Panel pnlPassword;
		private System.Windows.Forms.Label lblCurrentPassword;
		private System.Windows.Forms.Label lblNewPassword;
		private System.Windows.Forms.Label lblConfirmNewPassword;
		private System.Windows.Forms.TextBox tbConfirmNewPassword;
		private System.Windows.Forms.TextBox tbNewPassword;
		private System.Windows.Forms.TextBox tbCurrentPassword;
        #region FormComponent Constructor

        /// <summary>
		/// Metodo costruttore
		/// </summary>
		public FormComponent(CyneDex.Component c, string catSuffix)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            #region Localization
            // Each translatable control carries its translation key in Tag. The text is replaced
            // only when a translation exists, so a missing key leaves the designer text in place.
            if (LANGUAGES.GetTranslation((string)this.lblName.Tag) != null)
                this.lblName.Text = LANGUAGES.GetTranslation((string)this.lblName.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblCurrentPassword.Tag) != null)
                this.lblCurrentPassword.Text = LANGUAGES.GetTranslation((string)this.lblCurrentPassword.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblNewPassword.Tag) != null)
                this.lblNewPassword.Text = LANGUAGES.GetTranslation((string)this.lblNewPassword.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblConfirmNewPassword.Tag) != null)
                this.lblConfirmNewPassword.Text = LANGUAGES.GetTranslation((string)this.lblConfirmNewPassword.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblTechNamelbl.Tag) != null)
                this.lblTechNamelbl.Text = LANGUAGES.GetTranslation((string)this.lblTechNamelbl.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnCancel.Tag) != null)
                this.btnCancel.Text = LANGUAGES.GetTranslation((string)this.btnCancel.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnOk.Tag) != null)
                this.btnOk.Text = LANGUAGES.GetTranslation((string)this.btnOk.Tag);
            #endregion
			// With a null component, none of the block below runs: the icon, name and tech labels
			// keep their designer contents and UIPassword returns null.
			this.comp = c;
			
            if(this.comp != null)
            {
                this.iconData = this.comp.Icon;
				// The icon is loaded only when the texture exists; otherwise pIcon shows just its
				// back colour.
				if (Textures.ImageExists(this.iconData.id))	
				{
					if(originalBmp != null)
					{
						originalBmp.Dispose();
						originalBmp = null;
					}
					// originalBmp keeps a scaled copy, and pIcon gets a second copy from
					// CreateBitmap, so the picture box owns its own bitmap and can dispose it.
					originalBmp = new Bitmap(Textures.GetImage(this.iconData.id, this.iconData.index, PROPERTIES_FORM_ICON_SCALE_FACTOR));
                    if(this.pIcon.BackgroundImage != null)
                    {
                        this.pIcon.BackgroundImage.Dispose();
                        this.pIcon.BackgroundImage = null;
                    }
					this.pIcon.BackgroundImage = (Image)CreateBitmap(originalBmp);
				}
                this.techData = this.comp.TechData;
                if(this.techData != null)
                {
                    // An SID of -1 means none is shown. For SID 5 the label reads "Technical
                    // Reference (SID: 5)", or its translation followed by the suffix.
                    if (this.techData.SID != -1)
                        this.lblTechNamelbl.Text = this.lblTechNamelbl.Text + " (SID: " + this.techData.SID + ")";
                    // A null catSuffix also adds nothing here, because string concatenation treats
                    // null as empty.
                    this.lblTechName.Text = (catSuffix != "" ? catSuffix : "") +
                        this.techData.TechName;
                }
                this.tbName.Text = this.comp.UIName;
                this.currentPassword = null;
                // For a password component the name row is aligned with the password column. With
                // designer sizes, lblName.Left = 111 + 9 = 120, tbName.Width = 137 and tbName.Left
                // = 111 + 161 = 272.
                if(this.techData != null && "pswswitch".Equals(this.techData.Type)) 
                {
					this.lblName.Left = this.pnlPassword.Left + this.lblCurrentPassword.Left;
                    this.tbName.Width = this.tbCurrentPassword.Width;
                    this.tbName.Left = this.pnlPassword.Left + this.tbCurrentPassword.Left;
                    this.currentPassword = c.UIPassword;
                    // A missing or blank stored password falls back to
                    // Component.DEFAULT_UI_PASSWORD, so the current-password check in btnOk_Click
                    // always has a value to compare against.
                    if(this.currentPassword == null || "".Equals(this.currentPassword.Trim())) 
                    {
                        this.currentPassword = Component.DEFAULT_UI_PASSWORD;
                    }
                }
				this.pnlPassword.Visible = this.techData != null && "pswswitch".Equals(this.techData.Type);
            }
			//The result of the dialog is 'false' by default
			this.DialogResult = DialogResult.Cancel;
		}

        #endregion FormComponent Constructor
        /// <summary>
        /// Setta l'Eve da modificare
        /// </summary>
        public WhiteHorn.Data.Eve Eve
        {
            // Must be set after construction with a value whose LoggedUser and CurrentUser are not
            // null, since both are dereferenced. When the logged level is higher than the current
            // one, neither branch runs and the designer layout stays, with the current-password
            // box showing.
            set 
            {
                this.eve = value;
                // Equal levels require the current password. With designer sizes, the current box
                // spans 4 to 24, the new box goes to 24 + 6 = 30 with its label at 30 + ((20 - 13)
                // >> 1) = 33, and the confirm box goes to 56 with its label at 59.
                if(this.eve.LoggedUser.Level == this.eve.CurrentUser.Level) 
                {
					this.tbCurrentPassword.Visible = true;
					this.lblCurrentPassword.Visible = true;
					this.tbNewPassword.Top = this.tbCurrentPassword.Bottom + VERTICAL_OFFSET;
					this.lblNewPassword.Top = this.tbNewPassword.Top + ((this.tbNewPassword.Height - this.lblNewPassword.Height) >> 1);
					this.tbConfirmNewPassword.Top = this.tbNewPassword.Bottom + VERTICAL_OFFSET;
					this.lblConfirmNewPassword.Top = this.tbConfirmNewPassword.Top + ((this.tbConfirmNewPassword.Height - this.lblConfirmNewPassword.Height) >> 1);
                } 
                else if(this.eve.LoggedUser.Level < this.eve.CurrentUser.Level)
				{
					this.tbCurrentPassword.Visible = false;
					this.lblCurrentPassword.Visible = false;
					this.tbNewPassword.Top = this.tbCurrentPassword.Top;
					this.lblNewPassword.Top = this.tbNewPassword.Top + ((this.tbNewPassword.Height - this.lblNewPassword.Height) >> 1);
					this.tbConfirmNewPassword.Top = this.tbNewPassword.Bottom + VERTICAL_OFFSET;
					this.lblConfirmNewPassword.Top = this.tbConfirmNewPassword.Top + ((this.tbConfirmNewPassword.Height - this.lblConfirmNewPassword.Height) >> 1);
				}
            }
        }
        /// <summary>
        /// Restituisce la password del componente
        /// </summary>
        public string UIPassword
        {
            // Returns the stored password, the default, or the value confirmed in btnOk_Click.
            // Cancelling after a confirmed change still leaves the changed value here.
            get
            {
                return this.currentPassword;
            }
        }
		/// <summary>
		/// Evento generato dalla pressione del tasto 'Ok'
		/// Qui verificheremo i dati inseriti
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only an empty name is refused; a name of spaces passes. MaxLength limits the name to
			// 20 characters.
			if(this.tbName.Text == null || "".Equals(this.tbName.Text))
			{
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1013") != null ? LANGUAGES.GetTranslation("1013") : "Invalid component name!", WhiteHorn.Dialog.Message.MessageButtons.OK);
				this.tbName.Focus();
				return;
			}
            // Control.Visible reads false while the parent panel is hidden, so a component without
            // a password panel takes the else branch below.
            if(this.tbCurrentPassword.Visible)
            {
                // A change needs all three to agree: new not empty, new equal to confirm, and
                // current equal to currentPassword. For example, with stored "abc", entering
                // current "abc", new "x" and confirm "x" sets "x".
                if(this.tbCurrentPassword.Text != null && !"".Equals(this.tbCurrentPassword.Text)) 
                {
                    if(this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) &&
                        this.tbNewPassword.Text.Equals(this.tbConfirmNewPassword.Text) && 
                        this.tbCurrentPassword.Text.Equals(this.currentPassword))
                    {
                        WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1014") != null ? LANGUAGES.GetTranslation("1014") : "New password has been set!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                        this.currentPassword = this.tbNewPassword.Text;
                    } 
                    else 
                    {
                        WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1015") != null ? LANGUAGES.GetTranslation("1015") : "Password doesn't match!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                        this.tbCurrentPassword.Focus();
                        return;
                    }
                } 
                else if((this.tbNewPassword.Text == null || !"".Equals(this.tbNewPassword.Text) ||
                    this.tbConfirmNewPassword.Text == null || !"".Equals(this.tbConfirmNewPassword.Text)) && 
                    (this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) ||
                    this.tbConfirmNewPassword.Text != null && !"".Equals(this.tbConfirmNewPassword.Text)))
                {
                    WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1016") != null ? LANGUAGES.GetTranslation("1016") : "To change password you must specify 'current password'!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                    this.tbCurrentPassword.Focus();
                    return;
                }
			} 
            else 
            {
				// Without a current-password check, any text in new or confirm must form a
				// matching non-empty pair, or the dialog stays open. If both boxes are empty, the
				// password is left as it is.
				if(this.tbNewPassword.Text == null || !"".Equals(this.tbNewPassword.Text)||
                    this.tbConfirmNewPassword.Text == null || !"".Equals(this.tbConfirmNewPassword.Text)) 
                {
					if(this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) &&
                        this.tbNewPassword.Text.Equals(this.tbConfirmNewPassword.Text)) 
					{
						this.currentPassword = this.tbNewPassword.Text;
                        WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1014") != null ? LANGUAGES.GetTranslation("1014") : "New password has been set!", WhiteHorn.Dialog.Message.MessageButtons.OK);
					} 
					else 
					{
                        WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1015") != null ? LANGUAGES.GetTranslation("1015") : "Password doesn't match!", WhiteHorn.Dialog.Message.MessageButtons.OK);
						this.tbCurrentPassword.Focus();
						return;
					}
				}
			}
            // Reached only after every check passed; setting OK before Close is what tells the
            // caller to read the edited values.
            this.DialogResult = DialogResult.OK;
            this.Close();
		}
		/// <summary>
		/// Evento generato nella chiusura della form
		/// </summary>
		private void FormIcon_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{	
			// Makes the form invisible as soon as closing starts.
			this.Opacity = 0.0;
        }
		/// <summary>
		/// Evento generato dalla pressione del tasto 'Cancel' 
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
        }
        /// <summary>
        /// Evento generato dalla pressione di un tasto
        /// </summary>
        private void tbIconDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the name box submits at once when there is no password panel; otherwise it
            // moves focus to the first visible password box.
            if(e.KeyChar.Equals('\r'))
            {
                if(!this.pnlPassword.Visible) 
                {
                    // Passing null event args works because btnOk_Click never reads its arguments.
                    this.btnOk_Click(sender, null);
                } 
                else 
                {
                    if(this.tbCurrentPassword.Visible) 
                    {
                        this.tbCurrentPassword.Focus();
                    } 
                    else 
                    {
                        this.tbNewPassword.Focus();
                    }
                }
            }
        }
		/// <summary>
		/// Evento generato dalla pressione di un tasto su tbCurrentPassword
		/// </summary>
		private void tbCurrentPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if(e.KeyChar.Equals('\r'))
            {
				this.tbNewPassword.Focus();
            }
		}
		/// <summary>
		/// Evento generato dalla pressione di un tasto su tbNewPassword
		/// </summary>
		private void tbNewPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if(e.KeyChar.Equals('\r'))
            {
				this.tbConfirmNewPassword.Focus();
            }
		}
		/// <summary>
		/// Evento generato dalla pressione di un tasto su tbConfirmNewPassword
		/// </summary>
		private void tbConfirmNewPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if(e.KeyChar.Equals('\r'))
            {
				// Enter in the last password box submits, completing the Enter chain current → new
				// → confirm → Ok.
				this.btnOk_Click(sender, null);
            }
		}
        /// <summary>
        /// Restituisce una copia del bitmap indicato
        /// </summary>
        private Bitmap CreateBitmap(Bitmap bmp)
        {
            // A null source gives a blank 1×1 bitmap instead of throwing, so the caller always has
            // an image to assign.
            if(bmp == null)	
				return new Bitmap(1, 1);
            Bitmap _Bmp = new Bitmap(bmp.Width, bmp.Height);
            try
            {
                Graphics g = Graphics.FromImage(_Bmp);
                // Draws the whole source at its own size into a new bitmap, making an independent
                // pixel copy.
                g.DrawImage(bmp, new Rectangle(0, 0, _Bmp.Width, _Bmp.Height), 0, 0, _Bmp.Width, _Bmp.Height, GraphicsUnit.Pixel);
                g.Dispose();
                g = null;
            }
            catch{}
            return _Bmp;
        }
        #region IUIComponentData Membri di

        /// <summary>
        /// Restituisce i dati dell'icona
        /// </summary>
        public CyneDex.Component.ICON UIComponentIcon
        {
            get
            {
                // Holds the component's Icon as read in the constructor; the dialog never changes
                // it, and it stays at its default value when no component was given.
                return this.iconData;
            }
        }

        public string UIComponentName
        {
            get
            {
                // Reads the text box directly, so the caller gets whatever is typed at the time,
                // whether or not Ok was pressed.
                return this.tbName.Text;
            }
            set
            {
                this.tbName.Text = value;
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
		    // Releases the form background image loaded from resources before the designer
		    // components and the base form are disposed.
		    if(this.BackgroundImage != null)
	        {
			    this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
	        }
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComponent));
			this.lblName = new System.Windows.Forms.Label();
			this.pIcon = new System.Windows.Forms.PictureBox();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblTechName = new System.Windows.Forms.Label();
			this.lblTechNamelbl = new System.Windows.Forms.Label();
			this.btnOk = new vCommonTools.vButton();
			this.btnCancel = new vCommonTools.vButton();
			this.pnlPassword = new System.Windows.Forms.Panel();
			this.lblCurrentPassword = new System.Windows.Forms.Label();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.lblConfirmNewPassword = new System.Windows.Forms.Label();
			this.tbConfirmNewPassword = new System.Windows.Forms.TextBox();
			this.tbNewPassword = new System.Windows.Forms.TextBox();
			this.tbCurrentPassword = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pIcon)).BeginInit();
			this.pnlPassword.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(120, 17);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 4;
			this.lblName.Tag = "23";
			this.lblName.Text = "Name";
			// 
			// pIcon
			// 
			this.pIcon.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(65)), ((System.Byte)(69)));
			this.pIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pIcon.Location = new System.Drawing.Point(10, 14);
			this.pIcon.Name = "pIcon";
			this.pIcon.Size = new System.Drawing.Size(100, 102);
			this.pIcon.TabIndex = 1;
			this.pIcon.TabStop = false;
			// 
			// tbName
			// 
			this.tbName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbName.Location = new System.Drawing.Point(193, 14);
			this.tbName.MaxLength = 20;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(216, 20);
			this.tbName.TabIndex = 0;
			this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIconDescription_KeyPress);
			// 
			// lblTechName
			// 
			this.lblTechName.BackColor = System.Drawing.Color.Transparent;
			this.lblTechName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTechName.ForeColor = System.Drawing.Color.Black;
			this.lblTechName.Location = new System.Drawing.Point(9, 142);
			this.lblTechName.Name = "lblTechName";
			this.lblTechName.Size = new System.Drawing.Size(213, 27);
			this.lblTechName.TabIndex = 11;
			this.lblTechName.Tag = "";
			this.lblTechName.Text = "Tech Name";
			// 
			// lblTechNamelbl
			// 
			this.lblTechNamelbl.AutoSize = true;
			this.lblTechNamelbl.BackColor = System.Drawing.Color.Transparent;
			this.lblTechNamelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTechNamelbl.ForeColor = System.Drawing.Color.Black;
			this.lblTechNamelbl.Location = new System.Drawing.Point(9, 126);
			this.lblTechNamelbl.Name = "lblTechNamelbl";
			this.lblTechNamelbl.Size = new System.Drawing.Size(89, 12);
			this.lblTechNamelbl.TabIndex = 10;
			this.lblTechNamelbl.Tag = "27";
			this.lblTechNamelbl.Text = "Technical Reference";
			// 
			// btnOk
			// 
			this.btnOk.BackColor = System.Drawing.Color.White;
			this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
			this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
			this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
			this.btnOk.ClickColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOk.Icon = null;
			this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.CENTER;
			this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
			this.btnOk.Location = new System.Drawing.Point(334, 141);
			this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Name = "btnOk";
			this.btnOk.PreserveClickedStatus = false;
			this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 14;
			this.btnOk.Tag = "8";
			this.btnOk.Text = "Ok";
			this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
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
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = null;
			this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.CENTER;
			this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
			this.btnCancel.Location = new System.Drawing.Point(253, 141);
			this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.PreserveClickedStatus = false;
			this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Tag = "9";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MIDDLE_CENTER;
			this.btnCancel.Tooltip = null;
			this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlPassword
			// 
			this.pnlPassword.Controls.Add(this.lblCurrentPassword);
			this.pnlPassword.Controls.Add(this.lblNewPassword);
			this.pnlPassword.Controls.Add(this.lblConfirmNewPassword);
			this.pnlPassword.Controls.Add(this.tbConfirmNewPassword);
			this.pnlPassword.Controls.Add(this.tbNewPassword);
			this.pnlPassword.Controls.Add(this.tbCurrentPassword);
			this.pnlPassword.Location = new System.Drawing.Point(111, 37);
			this.pnlPassword.Name = "pnlPassword";
			this.pnlPassword.Size = new System.Drawing.Size(305, 87);
			this.pnlPassword.TabIndex = 15;
			// 
			// lblCurrentPassword
			// 
			this.lblCurrentPassword.AutoSize = true;
			this.lblCurrentPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrentPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurrentPassword.Location = new System.Drawing.Point(9, 7);
			this.lblCurrentPassword.Name = "lblCurrentPassword";
			this.lblCurrentPassword.Size = new System.Drawing.Size(89, 13);
			this.lblCurrentPassword.TabIndex = 5;
			this.lblCurrentPassword.Tag = "24";
			this.lblCurrentPassword.Text = "Current password";
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.AutoSize = true;
			this.lblNewPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNewPassword.Location = new System.Drawing.Point(9, 34);
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new System.Drawing.Size(77, 13);
			this.lblNewPassword.TabIndex = 6;
			this.lblNewPassword.Tag = "25";
			this.lblNewPassword.Text = "New password";
			// 
			// lblConfirmNewPassword
			// 
			this.lblConfirmNewPassword.AutoSize = true;
			this.lblConfirmNewPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblConfirmNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblConfirmNewPassword.Location = new System.Drawing.Point(9, 61);
			this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
			this.lblConfirmNewPassword.Size = new System.Drawing.Size(113, 13);
			this.lblConfirmNewPassword.TabIndex = 7;
			this.lblConfirmNewPassword.Tag = "26";
			this.lblConfirmNewPassword.Text = "Confirm new password";
			// 
			// tbConfirmNewPassword
			// 
			this.tbConfirmNewPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbConfirmNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbConfirmNewPassword.Location = new System.Drawing.Point(161, 58);
			this.tbConfirmNewPassword.MaxLength = 60;
			this.tbConfirmNewPassword.Name = "tbConfirmNewPassword";
			this.tbConfirmNewPassword.Size = new System.Drawing.Size(137, 20);
			this.tbConfirmNewPassword.TabIndex = 3;
			this.tbConfirmNewPassword.UseSystemPasswordChar = true;
			this.tbConfirmNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbConfirmNewPassword_KeyPress);
			// 
			// tbNewPassword
			// 
			this.tbNewPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbNewPassword.Location = new System.Drawing.Point(161, 31);
			this.tbNewPassword.MaxLength = 60;
			this.tbNewPassword.Name = "tbNewPassword";
			this.tbNewPassword.Size = new System.Drawing.Size(137, 20);
			this.tbNewPassword.TabIndex = 2;
			this.tbNewPassword.UseSystemPasswordChar = true;
			this.tbNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewPassword_KeyPress);
			// 
			// tbCurrentPassword
			// 
			this.tbCurrentPassword.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbCurrentPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbCurrentPassword.Location = new System.Drawing.Point(161, 4);
			this.tbCurrentPassword.MaxLength = 60;
			this.tbCurrentPassword.Name = "tbCurrentPassword";
			this.tbCurrentPassword.Size = new System.Drawing.Size(137, 20);
			this.tbCurrentPassword.TabIndex = 1;
			this.tbCurrentPassword.UseSystemPasswordChar = true;
			this.tbCurrentPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCurrentPassword_KeyPress);
			// 
			// FormComponent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(194)), ((System.Byte)(198)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(421, 177);
			this.Controls.Add(this.pnlPassword);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblTechName);
			this.Controls.Add(this.lblTechNamelbl);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.pIcon);
			this.Controls.Add(this.lblName);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormComponent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " Component data";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIcon_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pIcon)).EndInit();
			this.pnlPassword.ResumeLayout(false);
			this.pnlPassword.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
