/*
 * Shows a borderless modal message box: the text has its "%s" placeholders filled from arguments,
 * is painted straight onto the form, and sits above one to three buttons. The static Show
 * overloads share one cached instance in mBox. The first call constructs it, and later calls
 * assign Text and then Buttons, whose setter relabels the buttons and recomputes the layout.
 * CalculateNewHeightAndPosition measures the text, sets the form height, stretches eight picture
 * boxes into a frame and fills textBounding, which OnPaint uses to draw the text. Each click
 * handler turns the pressed button and the current mode into a DialogResult, which closes the
 * modal form; closing only makes it transparent, so it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using vCommonTools;

namespace CyneDex.Dialog
{
	/// <summary>
	/// Descrizione di riepilogo per Message.
	/// </summary>
	public class Message : System.Windows.Forms.Form
	{
		#region "Members"
		/// <summary>
		/// Placeholder that InsertValues replaces, in order, with the supplied values; any left
		/// over are removed.
		/// </summary>
		const string PARAM_ID = "%s";
		/// <summary>
		/// Verbatim string, so it is the four characters backslash, r, backslash, n; InsertValues
		/// turns that text into a real line break.
		/// </summary>
		const string ENTER = @"\r\n";
		/// <summary>
		/// Pixel gaps: the vertical one separates the top, the text, the button row and the bottom;
		/// the horizontal one sits on each side of the text.
		/// </summary>
		const int VERTICAL_PADDING = 12;
		const int HORIZONTAL_PADDING = 15;
	    /// <summary>
	    /// Shared instance used by CreateCache and every static Show; created on first need and
	    /// then reused.
	    /// </summary>
	    static Message mBox;
		private System.Drawing.SolidBrush brush;
		private System.Drawing.StringFormat format = new System.Drawing.StringFormat();
		private System.Drawing.Rectangle textBounding;
		/// <summary>
		/// Mode last applied, read by the click handlers to pick a DialogResult; its OKCancel
		/// default matches the designer labels "Cancel" and "Ok" for the constructor that never
		/// calls SetButtons.
		/// </summary>
		MessageButtons btn = MessageButtons.OKCancel;
		/// <summary>
		/// Last computed height; -1 forces the first layout pass to place the frame and buttons.
		/// </summary>
		private int oldHeight = -1;

		private System.ComponentModel.IContainer components;
		private vCommonTools.vButton btn2;
		private vCommonTools.vButton btn1;
		private vCommonTools.vButton btn3;
		private System.Windows.Forms.PictureBox pictMiddleRight;
		private System.Windows.Forms.PictureBox pictMiddleLeft;
		private System.Windows.Forms.PictureBox pictTopCenter;
		private System.Windows.Forms.PictureBox pictBottomCenter;
		private System.Windows.Forms.PictureBox pictBottomRight;
		private System.Windows.Forms.PictureBox pictBottomLeft;
		private System.Windows.Forms.PictureBox pictTopRight;
		private System.Windows.Forms.PictureBox pictTopLeft;
		#endregion

		#region "Enums"
		public enum MessageButtons
		{
			AbortRetryIgnore = 0,
			OK = 1,
			OKCancel = 2,
			RetryCancel = 3,
			YesNo = 4,
			YesNoCancel = 5
		}
		#endregion

		#region "Constructors"
        /// <summary>
        /// Skips SetButtons: btn3 is hidden, btn1 and btn2 keep their designer labels, and btn
        /// stays OKCancel. The brush captures ForeColor once, so a later ForeColor change does not
        /// reach the painted text.
        /// </summary>
        public Message( string message, params Object[] vals )
		{
			InitializeComponent();

            Text = InsertValues(message, vals);
			btn3.Visible = false;

			brush = new System.Drawing.SolidBrush(ForeColor);
			format.Alignment = System.Drawing.StringAlignment.Near;
			format.LineAlignment = System.Drawing.StringAlignment.Near;
            format.Trimming = System.Drawing.StringTrimming.Word;

			// Must follow setting Text and format, since the measurement uses both.
			CalculateNewHeightAndPosition();
		}

        public Message(string message)
            : this(message, null)
        {
        }

        public Message( string message, MessageButtons buttons ) : this( message, buttons, null )
        {
        }

        public Message(string message, MessageButtons buttons, params Object[] vals)
        {
            InitializeComponent();

            Text = InsertValues(message, vals);
            brush = new System.Drawing.SolidBrush(this.ForeColor);
            format.Alignment = System.Drawing.StringAlignment.Near;
            format.LineAlignment = System.Drawing.StringAlignment.Near;
            format.Trimming = System.Drawing.StringTrimming.Word;
            SetButtons(buttons);
            CalculateNewHeightAndPosition();
        }
		#endregion

        #region "Supporto"
        /// <summary>
        /// Fills each "%s" from left to right with the next value, searching on from where the last
        /// value went in. For "A %s B %s" with the single value 7, the first pass gives "A 7 B %s",
        /// the loop stops because no values remain, and the Replace below drops the extra
        /// placeholder, returning "A 7 B ". A null vals fills nothing, a null value adds nothing,
        /// and a null message comes back as null.
        /// </summary>
        private static string InsertValues(string message, Object[] vals)
        {
            if (message != null)
            {
                string msg = "";
                int end = message.IndexOf(PARAM_ID);
                int index = 0;
                while (end != -1)
                {
                    if ((vals == null) || (vals.Length <= index))
                        break;
                    msg = message.Substring(0, end);
                    msg += vals[index++];
                    msg += message.Substring(end + PARAM_ID.Length);
                    message = msg;
                    end = message.IndexOf(PARAM_ID, end);
                }

                message = message.Replace(PARAM_ID, "");
                message = message.Replace(ENTER, "\r\n");
            }
            
            return message;
        }

		/// <summary>
		/// btn1 is the rightmost button, btn2 the middle and btn3 the left, so the last choice
		/// (Cancel, No, Ignore or the lone Ok) always lands on btn1. Each label asks
		/// LANGUAGES.GetTranslation for a numbered key and falls back to the English text when that
		/// returns null. An unlisted value changes no button but is still stored in btn.
		/// </summary>
		private void SetButtons(MessageButtons buttons) 
		{
			switch( buttons )
			{
				case MessageButtons.AbortRetryIgnore:
					btn3.Text = LANGUAGES.GetTranslation("2") != null ? LANGUAGES.GetTranslation("2") : "Abort";
					btn2.Text = LANGUAGES.GetTranslation("3") != null ? LANGUAGES.GetTranslation("3") : "Retry";
					btn1.Text = LANGUAGES.GetTranslation("4") != null ? LANGUAGES.GetTranslation("4") : "Ignore";

                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = true;
					break;
				case MessageButtons.OK:
					btn1.Text = LANGUAGES.GetTranslation("8") != null ? LANGUAGES.GetTranslation("8") : "Ok";
					
					btn1.Visible = true;
                    btn2.Visible = false;
                    btn3.Visible = false;
					break;
				case MessageButtons.OKCancel:
					btn2.Text = LANGUAGES.GetTranslation("8") != null ? LANGUAGES.GetTranslation("8") : "Ok";
					btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = false;
					break;
				case MessageButtons.RetryCancel:
					btn2.Text = LANGUAGES.GetTranslation("3") != null ? LANGUAGES.GetTranslation("3") : "Retry";
					btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = false;
					break;
				case MessageButtons.YesNo:
					btn2.Text = LANGUAGES.GetTranslation("5") != null ? LANGUAGES.GetTranslation("5") : "Yes";
					btn1.Text = LANGUAGES.GetTranslation("6") != null ? LANGUAGES.GetTranslation("6") : "No";

                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = false;
					break;
				case MessageButtons.YesNoCancel:
					btn3.Text = LANGUAGES.GetTranslation("5") != null ? LANGUAGES.GetTranslation("5") : "Yes";
					btn2.Text = LANGUAGES.GetTranslation("6") != null ? LANGUAGES.GetTranslation("6") : "No";
					btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible = true;
                    btn2.Visible = true;
                    btn3.Visible = true;
					break;
			}

			btn = buttons;
		}

		/// <summary>
		/// Hides the form by transparency rather than disposing it; Show restores the opacity
		/// before the next ShowDialog.
		/// </summary>
		private void Message_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Opacity = 0;
		}

		private void CalculateNewHeightAndPosition()
		{
			// Wraps the text at the form width minus both horizontal paddings.
			var size = System.Drawing.Size.Round( CreateGraphics().MeasureString( Text, this.Font, Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING, format ) );
			
			size.Width += 5;

			// Stack of padding, text, padding, button row, padding.
			int height = VERTICAL_PADDING + size.Height + VERTICAL_PADDING + btn1.Height + VERTICAL_PADDING;

			var point = new Point( HORIZONTAL_PADDING, VERTICAL_PADDING );

			// Below the minimum the form stays at MinimumSize, so the text is centred in the space
			// above the buttons: text 32 and buttons 24 give 92 < 100, and Y = 12 + ((100 - 12 -
			// 24 - 12 - 32) >> 1) = 22.
			if( height < this.MinimumSize.Height )
				point.Y = VERTICAL_PADDING + ( ( this.MinimumSize.Height - VERTICAL_PADDING - btn1.Height - VERTICAL_PADDING - size.Height ) >> 1 );
			else
				point.Y = VERTICAL_PADDING;

			// Centres horizontally: a width of 326 and a text width of 205 give X = 15 + (91 >> 1)
			// = 60.
			point.X = HORIZONTAL_PADDING + ( ( Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING - size.Width ) >> 1 );

			textBounding = new Rectangle( point, size );
			
			// Frame and buttons move only when the computed height changes; widths are never
			// touched here, so horizontal positions from the designer stay.
			if( oldHeight != height )
			{
				oldHeight = height;

				// The form keeps to MinimumSize, so the actual Height can exceed height; the lines
				// below read the actual Height.
				this.Height = height;

				// Corners are pinned first because the edge pieces then span the gaps between
				// them.
				pictTopLeft.Location = new Point(0, 0);
				pictTopRight.Location = new Point( Width - pictTopRight.Width, 0 );
				pictBottomLeft.Location = new Point(0, Height - pictBottomLeft.Height);
				pictBottomRight.Location = new Point( Width - pictBottomRight.Width, Height - pictBottomRight.Height );

				pictMiddleLeft.Location = new Point( pictTopLeft.Left, pictTopLeft.Bottom );
				pictMiddleLeft.Height = pictBottomLeft.Top - pictTopLeft.Bottom;

				pictMiddleRight.Location = new Point( pictTopRight.Left, pictTopRight.Bottom );
				pictMiddleRight.Height = pictBottomRight.Top - pictTopRight.Bottom;

				pictTopCenter.Location = new Point(pictTopLeft.Right, pictTopLeft.Top);
				pictTopCenter.Width = pictTopRight.Left - pictTopLeft.Right;

				pictBottomCenter.Location = new Point( pictBottomLeft.Right, pictBottomLeft.Top );
				pictBottomCenter.Width = pictBottomRight.Left - pictBottomLeft.Right;

				// All three buttons share one row, one padding above the lower edge.
				btn1.Top = Height - VERTICAL_PADDING - btn1.Height;
				btn2.Top = btn1.Top;
				btn3.Top = btn1.Top;

				// aggiungo una piccola larghezza perchè vButton per un bug (non debuggato) non ricalcolava nuovamente la posizione dell'icona e
				// del testo all'interno del pulsante.
				btn1.Size = new System.Drawing.Size( btn1.Width + 1, btn1.Height );
			}
		}

		/// <summary>
		/// The text is not a control; it is drawn into textBounding with the brush and format set
		/// up in the constructor.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawString(this.Text, this.Font, this.brush, this.textBounding, this.format);
			base.OnPaint (e);
		}
		#endregion

		#region "Properties"
		/// <summary>
		/// Controlla la visualizzazione dei pulsanti che sono visualizzati all'utente.
		/// Richiama in automatico i metodi di corretta inizializzazione.
		/// </summary>
		public MessageButtons Buttons
		{
			// Recalculation measures the current Text, so Text must be assigned before this
			// setter, as Show does.
			set 
			{ 
				SetButtons( value );
				CalculateNewHeightAndPosition();
			}
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Builds the shared dialog in advance with a two-line sample text and leaves it
		/// transparent, so the first Show only reassigns the text and buttons.
		/// </summary>
		public static void CreateCache() 
		{
            if (mBox == null)
                mBox = new Message("testo di cache\r\nsu due righe");

            mBox.Opacity = 0;
		}

        public static DialogResult Show(string message) 
		{
            return Show(message, null);
		}

        /// <summary>
        /// On reuse the mode is reset to OKCancel, matching a freshly built instance. Form clamps
        /// the Opacity of 100 to fully opaque, and ShowDialog hides rather than disposes the form
        /// on close, which keeps the cache usable.
        /// </summary>
        public static DialogResult Show(string message, params Object[] vals)
        {
            if (mBox == null)
            {
                mBox = new Message(message, vals);
            }
            else
            {
                mBox.Text = InsertValues(message, vals);
                mBox.Buttons = MessageButtons.OKCancel;
                mBox.Opacity = 100;
            }

            DialogResult retVal = mBox.ShowDialog();
            
            return retVal;
        }

        public static DialogResult Show(string message, MessageButtons buttons)
        {
            return Show(message, buttons, null);
        }

        /// <summary>
        /// Same order as the other overload: Text, then Buttons, then Opacity.
        /// </summary>
        public static DialogResult Show(string message, MessageButtons buttons, params Object[] vals)
        {
            if (mBox == null)
            {
                mBox = new Message(message, buttons, vals);
            }
            else
            {
                mBox.Text = InsertValues(message, vals);
                mBox.Buttons = buttons;
                mBox.Opacity = 100;
            }

            DialogResult retVal = mBox.ShowDialog();
            
            return retVal;
		}
		#endregion

		#region "Events"
		/// <summary>
		/// Maps the rightmost button to Ignore, OK, Cancel or No depending on the mode.
		/// </summary>
		private void btn1_Click(object sender, System.EventArgs e)
		{
			switch ( btn )
			{
                case MessageButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Ignore;
					break;
				case MessageButtons.OK:
                    DialogResult = DialogResult.OK;
					break;
				case MessageButtons.OKCancel:
				case MessageButtons.RetryCancel:
				case MessageButtons.YesNoCancel:
                    DialogResult = DialogResult.Cancel;
					break;
				case MessageButtons.YesNo:
                    DialogResult = DialogResult.No;
					break;
			}
		}

		/// <summary>
		/// In OK mode this button is hidden, so no case is needed; an unset DialogResult would
		/// leave the dialog open.
		/// </summary>
		private void btn2_Click(object sender, System.EventArgs e)
		{
			switch ( btn )
			{
				case MessageButtons.AbortRetryIgnore:
				case MessageButtons.RetryCancel:
                    DialogResult = DialogResult.Retry;
					break;
				case MessageButtons.OKCancel:
                    DialogResult = DialogResult.OK;
					break;
				case MessageButtons.YesNo:
					DialogResult = DialogResult.Yes;
					break;
				case MessageButtons.YesNoCancel:
					DialogResult = DialogResult.No;
					break;
			}
		}

		/// <summary>
		/// The left button is shown only in AbortRetryIgnore and YesNoCancel; a non-None
		/// DialogResult closes the modal form.
		/// </summary>
		private void btn3_Click(object sender, System.EventArgs e)
		{
			switch ( btn )
			{
				case MessageButtons.AbortRetryIgnore:
					DialogResult = DialogResult.Abort;
					break;
				case MessageButtons.YesNoCancel:
					DialogResult = DialogResult.Yes;
					break;
			}
	
		}
		#endregion

		#region "Dispose"
		/// <summary>
		/// Releases the background image, string format, brush and the three buttons whether or not
		/// disposing is true, nulling each so a second call skips it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (BackgroundImage != null)
			{
				BackgroundImage.Dispose();
				BackgroundImage = null;
			}

			if (format != null)
			{
				this.format.Dispose();
				this.format = null;
			}

			if (brush != null) 
			{ 
				brush.Dispose();
				brush = null;
			}

			if( btn2 != null )
			{
				btn2.Dispose();
				btn2 = null;
			}

			if( btn1 != null )
			{
				btn1.Dispose();
				btn1 = null;
			}

			if( btn3 != null )
			{
				btn3.Dispose();
				btn3 = null;
			}

			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}

			// Chiamare sempre il secondo!
			base.Dispose( disposing );
		}
		#endregion

		#region "Designer"
		/// <summary>
		/// Picture box positions and sizes set here are replaced by CalculateNewHeightAndPosition,
		/// which each constructor runs right after this.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Message));
			this.btn3 = new vCommonTools.vButton();
			this.btn1 = new vCommonTools.vButton();
			this.btn2 = new vCommonTools.vButton();
			this.pictMiddleRight = new System.Windows.Forms.PictureBox();
			this.pictMiddleLeft = new System.Windows.Forms.PictureBox();
			this.pictTopCenter = new System.Windows.Forms.PictureBox();
			this.pictBottomCenter = new System.Windows.Forms.PictureBox();
			this.pictBottomRight = new System.Windows.Forms.PictureBox();
			this.pictBottomLeft = new System.Windows.Forms.PictureBox();
			this.pictTopRight = new System.Windows.Forms.PictureBox();
			this.pictTopLeft = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// btn3
			// 
			this.btn3.BackColor = System.Drawing.Color.White;
			this.btn3.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btn3.BodyCap")));
			this.btn3.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btn3.BodyLeftCap")));
			this.btn3.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btn3.BodyRightCap")));
			this.btn3.ClickColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn3.Icon = null;
			this.btn3.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btn3.IconPadding = new System.Drawing.Size(0, 0);
			this.btn3.Location = new System.Drawing.Point(78, 64);
			this.btn3.MouseDownColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn3.Name = "btn3";
			this.btn3.PreserveClickedStatus = false;
			this.btn3.RolloverColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn3.Size = new System.Drawing.Size(75, 24);
			this.btn3.TabIndex = 12;
			this.btn3.Text = "Abort";
			this.btn3.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btn3.Tooltip = null;
			this.btn3.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btn3.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btn3.Click += new System.EventHandler(this.btn3_Click);
			// 
			// btn1
			// 
			this.btn1.BackColor = System.Drawing.Color.White;
			this.btn1.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btn1.BodyCap")));
			this.btn1.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btn1.BodyLeftCap")));
			this.btn1.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btn1.BodyRightCap")));
			this.btn1.ClickColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn1.Icon = null;
			this.btn1.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btn1.IconPadding = new System.Drawing.Size(0, 0);
			this.btn1.Location = new System.Drawing.Point(240, 64);
			this.btn1.MouseDownColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn1.Name = "btn1";
			this.btn1.PreserveClickedStatus = false;
			this.btn1.RolloverColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn1.Size = new System.Drawing.Size(75, 24);
			this.btn1.TabIndex = 11;
			this.btn1.Text = "Cancel";
			this.btn1.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btn1.Tooltip = null;
			this.btn1.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btn1.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btn1.Click += new System.EventHandler(this.btn1_Click);
			// 
			// btn2
			// 
			this.btn2.BackColor = System.Drawing.Color.White;
			this.btn2.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btn2.BodyCap")));
			this.btn2.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btn2.BodyLeftCap")));
			this.btn2.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btn2.BodyRightCap")));
			this.btn2.ClickColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn2.Icon = null;
			this.btn2.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btn2.IconPadding = new System.Drawing.Size(0, 0);
			this.btn2.Location = new System.Drawing.Point(159, 64);
			this.btn2.MouseDownColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn2.Name = "btn2";
			this.btn2.PreserveClickedStatus = false;
			this.btn2.RolloverColor = System.Drawing.Color.FromArgb(213, 231, 255);
			this.btn2.Size = new System.Drawing.Size(75, 24);
			this.btn2.TabIndex = 10;
			this.btn2.Text = "Ok";
			this.btn2.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btn2.Tooltip = null;
			this.btn2.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btn2.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btn2.Click += new System.EventHandler(this.btn2_Click);
			// 
			// pictMiddleRight
			// 
			this.pictMiddleRight.BackColor = System.Drawing.Color.Transparent;
			this.pictMiddleRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictMiddleRight.BackgroundImage")));
			this.pictMiddleRight.Location = new System.Drawing.Point(275, 42);
			this.pictMiddleRight.Name = "pictMiddleRight";
			this.pictMiddleRight.Size = new System.Drawing.Size(3, 16);
			this.pictMiddleRight.TabIndex = 84;
			this.pictMiddleRight.TabStop = false;
			// 
			// pictMiddleLeft
			// 
			this.pictMiddleLeft.BackColor = System.Drawing.Color.Transparent;
			this.pictMiddleLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictMiddleLeft.BackgroundImage")));
			this.pictMiddleLeft.Location = new System.Drawing.Point(263, 42);
			this.pictMiddleLeft.Name = "pictMiddleLeft";
			this.pictMiddleLeft.Size = new System.Drawing.Size(3, 16);
			this.pictMiddleLeft.TabIndex = 83;
			this.pictMiddleLeft.TabStop = false;
			// 
			// pictTopCenter
			// 
			this.pictTopCenter.BackColor = System.Drawing.Color.Transparent;
			this.pictTopCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopCenter.BackgroundImage")));
			this.pictTopCenter.Location = new System.Drawing.Point(172, 42);
			this.pictTopCenter.Name = "pictTopCenter";
			this.pictTopCenter.Size = new System.Drawing.Size(86, 4);
			this.pictTopCenter.TabIndex = 82;
			this.pictTopCenter.TabStop = false;
			// 
			// pictBottomCenter
			// 
			this.pictBottomCenter.BackColor = System.Drawing.Color.Transparent;
			this.pictBottomCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomCenter.BackgroundImage")));
			this.pictBottomCenter.Location = new System.Drawing.Point(81, 42);
			this.pictBottomCenter.Name = "pictBottomCenter";
			this.pictBottomCenter.Size = new System.Drawing.Size(86, 4);
			this.pictBottomCenter.TabIndex = 81;
			this.pictBottomCenter.TabStop = false;
			// 
			// pictBottomRight
			// 
			this.pictBottomRight.BackColor = System.Drawing.Color.Transparent;
			this.pictBottomRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomRight.BackgroundImage")));
			this.pictBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictBottomRight.Location = new System.Drawing.Point(73, 42);
			this.pictBottomRight.Name = "pictBottomRight";
			this.pictBottomRight.Size = new System.Drawing.Size(3, 4);
			this.pictBottomRight.TabIndex = 80;
			this.pictBottomRight.TabStop = false;
			// 
			// pictBottomLeft
			// 
			this.pictBottomLeft.BackColor = System.Drawing.Color.Transparent;
			this.pictBottomLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictBottomLeft.BackgroundImage")));
			this.pictBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictBottomLeft.Location = new System.Drawing.Point(64, 42);
			this.pictBottomLeft.Name = "pictBottomLeft";
			this.pictBottomLeft.Size = new System.Drawing.Size(3, 4);
			this.pictBottomLeft.TabIndex = 79;
			this.pictBottomLeft.TabStop = false;
			// 
			// pictTopRight
			// 
			this.pictTopRight.BackColor = System.Drawing.Color.Transparent;
			this.pictTopRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopRight.BackgroundImage")));
			this.pictTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictTopRight.Location = new System.Drawing.Point(56, 42);
			this.pictTopRight.Name = "pictTopRight";
			this.pictTopRight.Size = new System.Drawing.Size(3, 4);
			this.pictTopRight.TabIndex = 78;
			this.pictTopRight.TabStop = false;
			// 
			// pictTopLeft
			// 
			this.pictTopLeft.BackColor = System.Drawing.Color.Transparent;
			this.pictTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictTopLeft.BackgroundImage")));
			this.pictTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictTopLeft.Location = new System.Drawing.Point(47, 42);
			this.pictTopLeft.Name = "pictTopLeft";
			this.pictTopLeft.Size = new System.Drawing.Size(3, 4);
			this.pictTopLeft.TabIndex = 77;
			this.pictTopLeft.TabStop = false;
			// 
			// Message
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(202, 204, 208);
			this.ClientSize = new System.Drawing.Size(326, 100);
			this.Controls.Add(this.pictMiddleRight);
			this.Controls.Add(this.pictMiddleLeft);
			this.Controls.Add(this.pictTopCenter);
			this.Controls.Add(this.pictBottomCenter);
			this.Controls.Add(this.pictBottomRight);
			this.Controls.Add(this.pictBottomLeft);
			this.Controls.Add(this.pictTopRight);
			this.Controls.Add(this.pictTopLeft);
			this.Controls.Add(this.btn3);
			this.Controls.Add(this.btn1);
			this.Controls.Add(this.btn2);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(326, 100);
			this.Name = "Message";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Message_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictMiddleRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictMiddleLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopCenter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomCenter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictBottomLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictTopLeft)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
