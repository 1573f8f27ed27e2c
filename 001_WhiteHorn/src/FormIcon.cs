/*
 * Borderless modal dialog that edits a component's display name, icon image and icon tint. The
 * constructor translates the captions, copies the icon and technical data from the component and
 * draws a tinted thumbnail. The untinted source is kept in originalBmp, and CreateBitmap redraws
 * the thumbnail from it whenever the colour or the icon changes. OK accepts only a non-blank name,
 * and callers read the edits back through UIComponentIcon, UIComponentName and IconColor.
 */
namespace WhiteHorn
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using vCommonTools;
	using System.Drawing.Drawing2D;

	using WhiteHorn.Dialog;

	/// <summary>
	/// Summary description for FormIcon.
	/// </summary>
	public class FormIcon : System.Windows.Forms.Form, WhiteHorn.Dialog.IUIComponentData
	{
		/// <summary>
		/// Scale passed to the texture lookup when the icon image is fetched.
		/// </summary>
		private const float PROPERTIES_FORM_ICON_SCALE_FACTOR = 1.5f;

		private CyneDex.IComponentTechData   techData;
		private CyneDex.Component.ICON		iconData;
		private CyneDex.Component comp;
		/// <summary>
		/// Untinted copy of the current icon, so each recolouring starts from the source pixels
		/// instead of tinting an already tinted image.
		/// </summary>
		private Bitmap originalBmp;

		#region windows designer
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.PictureBox pIcon;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.TextBox tbName;
		private ColorDialog dlgColor;
		private System.Windows.Forms.PictureBox pbIconColor;
		#endregion

		#region windows designer
		private vCommonTools.vButton btnOk;
		private vCommonTools.vButton btnCancel;
		#endregion
		
		#region windows designer
		private System.Windows.Forms.Label lblTechName;
		private System.Windows.Forms.Label lblTechNamelbl;
		#endregion
		
		/// <summary>
		/// When c is null the data fields stay null and the designer defaults are shown; catSuffix
		/// is put in front of the technical name.
		/// </summary>
		public FormIcon( CyneDex.Component c, string catSuffix)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Supporto multilingua
			
			if( LANGUAGES.GetTranslation( (string) this.lblName.Tag) != null)
				this.lblName.Text = LANGUAGES.GetTranslation( (string) this.lblName.Tag);

			if( LANGUAGES.GetTranslation( (string) this.lblColor.Tag) != null)
				this.lblColor.Text = LANGUAGES.GetTranslation( (string) this.lblColor.Tag);

			
			if( LANGUAGES.GetTranslation( (string) this.lblTechNamelbl.Tag) != null)
				this.lblTechNamelbl.Text = LANGUAGES.GetTranslation( (string) this.lblTechNamelbl.Tag);

			if( LANGUAGES.GetTranslation( (string) this.btnCancel.Tag) != null)
				this.btnCancel.Text = LANGUAGES.GetTranslation( (string) this.btnCancel.Tag);
			if( LANGUAGES.GetTranslation( (string) this.btnOk.Tag) != null)
				this.btnOk.Text = LANGUAGES.GetTranslation( (string) this.btnOk.Tag);
			
			// Each caption keeps its designer text when its Tag has no translation.
			this.comp = c;
			if( this.comp != null)
			{
				this.iconData = this.comp.Icon;
				this.CreateThumbnail( iconData); 
				this.techData = this.comp.TechData;
				if( this.techData != null)
				{
					// A SID of -1 is left out of the caption.
					if( this.techData.SID != -1)
						this.lblTechNamelbl.Text = this.lblTechNamelbl.Text + " (SID: " + this.techData.SID + ")";
                    // A suffix of "A " and a TechName of "X" display as "A X".
                    this.lblTechName.Text = (catSuffix != "" ? catSuffix : "") + this.techData.TechName;
				}
				this.tbName.Text = this.comp.UIName;
			}

			// Cancel is the default result; only btnOk_Click sets OK.
			this.DialogResult = DialogResult.Cancel;
		}

	
		/// <summary>
		/// Nothing changes when the texture id has no image. The swatch colour is set first because
		/// CreateBitmap reads the tint from pbIconColor.BackColor.
		/// </summary>
		private void CreateThumbnail( CyneDex.Component.ICON data)
		{
            if (Textures.ImageExists(data.id))
            {
                this.pbIconColor.BackColor = Color.FromArgb((int)data.color);

                // The old bitmaps are disposed before they are replaced, so their GDI resources
                // are released.
                if (this.originalBmp != null)
                {
                    this.originalBmp.Dispose();
                    this.originalBmp = null;
                }
                this.originalBmp = new Bitmap((Image)Textures.GetImage(data.id, data.index, PROPERTIES_FORM_ICON_SCALE_FACTOR));

                if (this.pIcon.BackgroundImage != null)
                {
                    this.pIcon.BackgroundImage.Dispose();
                    this.pIcon.BackgroundImage = null;
                }
                this.pIcon.BackgroundImage = this.CreateBitmap(this.originalBmp);
            }
		}
		public Color IconColor
		{
			get { return Color.FromArgb( (int)iconData.color);}
		}
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// A null, empty or whitespace-only name shows a message and keeps the dialog open.
			if( tbName.Text == null || tbName.Text.Trim().Equals(""))
			{
				WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1017") != null ? LANGUAGES.GetTranslation("1017") : "Invalid name!", WhiteHorn.Dialog.Message.MessageButtons.OK);
				tbName.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
			this.Close();
		}
	
		private void FormIcon_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Zero opacity hides the form at once while it closes.
			this.Opacity = 0.0;
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void pbIconColor_Click(object sender, System.EventArgs e)
		{
			this.dlgColor.Color = this.pbIconColor.BackColor; 
			if( this.dlgColor.ShowDialog() == DialogResult.OK)
			{
				// The picked colour is stored in iconData as an ARGB int, and the thumbnail is
				// rebuilt from the untinted originalBmp.
				this.iconData.color = this.dlgColor.Color.ToArgb();
				this.pbIconColor.BackColor = this.dlgColor.Color; 
				
				if( this.pIcon.BackgroundImage != null)
				{
					this.pIcon.BackgroundImage.Dispose();
					this.pIcon.BackgroundImage = null;
				}
				this.pIcon.BackgroundImage = this.CreateBitmap( this.originalBmp);
			}
		}
		/// <summary>
		/// The colour matrix starts as identity and scales R, G and B by the swatch's channels
		/// divided by 255, leaving alpha unchanged. For example, a swatch of (255,128,0) turns a
		/// white pixel into about (255,128,0). A null source yields a 1x1 bitmap, and any drawing
		/// exception is swallowed, which returns a possibly blank bitmap.
		/// </summary>
		private Bitmap CreateBitmap( Bitmap bmp)
		{// creo un nuovo BNMP colorandolo del colore scelto
			if( bmp == null)
				return new Bitmap(1,1);
			Bitmap bRes = new Bitmap( bmp.Width, bmp.Height);
			try
			{
				System.Drawing.Imaging.ImageAttributes imgAttributes = new System.Drawing.Imaging.ImageAttributes();
				System.Drawing.Imaging.ColorMatrix cMatrix = new System.Drawing.Imaging.ColorMatrix();
				cMatrix.Matrix00 = (float)this.pbIconColor.BackColor.R/255f; 
				cMatrix.Matrix11 = (float)this.pbIconColor.BackColor.G/255f; 
				cMatrix.Matrix22 = (float)this.pbIconColor.BackColor.B/255f;
				imgAttributes.SetColorMatrix( cMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default); 
				Graphics g = Graphics.FromImage( bRes);
				g.DrawImage( bmp, new Rectangle(0, 0, bRes.Width,bRes.Height), 0, 0,  bRes.Width,  bRes.Height, GraphicsUnit.Pixel, imgAttributes);
				g.Dispose();g=null;
				imgAttributes.Dispose(); imgAttributes =null;
			}
			catch{}
			return bRes;
		}

		private void tbIconDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the same validation as OK; the null event argument is not read.
			if( e.KeyChar.Equals('\r')) btnOk_Click( sender, null);
		}
		private void pIcon_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Point pLocation = this.Location;
			IconSelector selector = new IconSelector();
			// The form moves right by half the selector's width, and the selector is placed just
			// left of it and centred vertically. For example, a 200-wide selector shifts the form
			// 100 right and sits at the new Left minus 201. The original location is restored
			// afterwards.
			this.Left += selector.Width >> 1;
			int top = this.Top + (this.Height >> 1) - (selector.Height >> 1);
			selector.Location = new Point( this.Left - selector.Width - 1, top);
			this.Cursor = Cursors.Default;
			if( selector.ShowDialog() == DialogResult.OK)
			{
				// Only a confirmed selection replaces the texture and icon index; the colour is
				// kept.
				this.iconData.id = selector.GetIconData.textureID;
				this.iconData.index = selector.GetIconData.iconID;
				this.CreateThumbnail( this.iconData);
			}
			selector.Dispose();
			selector = null;
			this.Location = pLocation;
		}
		#region Implementattion of interface
		public CyneDex.Component.ICON UIComponentIcon { get{ return this.iconData;}}
		public string UIComponentName { get{ return tbName.Text;} set { tbName.Text = value;}}
		#endregion

		/// <summary>
		/// The form's background image is disposed on both disposal paths, while the designer
		/// components are disposed only when disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( this.BackgroundImage != null)
			{
				this.BackgroundImage.Dispose();
				this.BackgroundImage = null;
			}
			if( disposing )
				if (components != null) components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Each control's Tag string is the translation key that the constructor looks up.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhiteHorn.FormIcon));
            this.lblName = new System.Windows.Forms.Label();
            this.pIcon = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.pbIconColor = new System.Windows.Forms.PictureBox();
            this.btnOk = new vCommonTools.vButton();
            this.btnCancel = new vCommonTools.vButton();
            this.lblTechName = new System.Windows.Forms.Label();
            this.lblTechNamelbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(122, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "23";
            this.lblName.Text = "Name";
            // 
            // pIcon
            // 
            this.pIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(65)))), ((int)(((byte)(69)))));
            this.pIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pIcon.Location = new System.Drawing.Point(10, 14);
            this.pIcon.Name = "pIcon";
            this.pIcon.Size = new System.Drawing.Size(100, 102);
            this.pIcon.TabIndex = 1;
            this.pIcon.TabStop = false;
            this.pIcon.Click += new System.EventHandler(this.pIcon_Click);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.BackColor = System.Drawing.Color.Transparent;
            this.lblColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.ForeColor = System.Drawing.Color.Black;
            this.lblColor.Location = new System.Drawing.Point(122, 58);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(55, 13);
            this.lblColor.TabIndex = 2;
            this.lblColor.Tag = "29";
            this.lblColor.Text = "Icon Color";
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Location = new System.Drawing.Point(211, 14);
            this.tbName.MaxLength = 20;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(198, 20);
            this.tbName.TabIndex = 3;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIconDescription_KeyPress);
            // 
            // pbIconColor
            // 
            this.pbIconColor.BackColor = System.Drawing.Color.White;
            this.pbIconColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIconColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIconColor.Location = new System.Drawing.Point(211, 46);
            this.pbIconColor.Name = "pbIconColor";
            this.pbIconColor.Size = new System.Drawing.Size(40, 40);
            this.pbIconColor.TabIndex = 7;
            this.pbIconColor.TabStop = false;
            this.pbIconColor.Click += new System.EventHandler(this.pbIconColor_Click);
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
            this.btnOk.Location = new System.Drawing.Point(334, 141);
            this.btnOk.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.TabIndex = 16;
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
            this.btnCancel.Location = new System.Drawing.Point(253, 141);
            this.btnCancel.MouseDownColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = System.Drawing.Color.LightSteelBlue;
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
            this.btnCancel.Tooltip = null;
            this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTechName
            // 
            this.lblTechName.BackColor = System.Drawing.Color.Transparent;
            this.lblTechName.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechName.ForeColor = System.Drawing.Color.Black;
            this.lblTechName.Location = new System.Drawing.Point(9, 142);
            this.lblTechName.Name = "lblTechName";
            this.lblTechName.Size = new System.Drawing.Size(213, 27);
            this.lblTechName.TabIndex = 18;
            this.lblTechName.Tag = "";
            this.lblTechName.Text = "Tech Name";
            // 
            // lblTechNamelbl
            // 
            this.lblTechNamelbl.AutoSize = true;
            this.lblTechNamelbl.BackColor = System.Drawing.Color.Transparent;
            this.lblTechNamelbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechNamelbl.ForeColor = System.Drawing.Color.Black;
            this.lblTechNamelbl.Location = new System.Drawing.Point(9, 126);
            this.lblTechNamelbl.Name = "lblTechNamelbl";
            this.lblTechNamelbl.Size = new System.Drawing.Size(89, 12);
            this.lblTechNamelbl.TabIndex = 17;
            this.lblTechNamelbl.Tag = "27";
            this.lblTechNamelbl.Text = "Technical Reference";
            // 
            // FormIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(421, 177);
            this.Controls.Add(this.lblTechName);
            this.Controls.Add(this.lblTechNamelbl);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pbIconColor);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pIcon);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormIcon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Icon data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormIcon_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
