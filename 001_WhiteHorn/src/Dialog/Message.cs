/*
 * Shows a borderless skinned dialog that draws its own body text, sizes itself to that text and
 * offers up to three buttons whose meaning depends on the chosen MessageButtons layout. The static
 * Show overloads reuse one shared modal instance (mBox). They fill in %s placeholders through
 * InsertValues, assign Text, then set Buttons, whose setter reruns SetButtons and
 * CalculateNewHeightAndPosition. That order matters because assigning Text alone does not
 * re-layout the form. The layout step stores textBounding, which OnPaint uses to draw Text, and
 * the click handlers turn the pressed button and the stored layout into a DialogResult that ends
 * ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using vCommonTools;

namespace WhiteHorn.Dialog {
    public class Message:Form {
		#region Fileds
		/// <summary>
		/// Placeholder token that InsertValues replaces, in order of appearance, with the supplied
		/// values.
		/// </summary>
		private const string PARAM_ID = "%s";// parametro delle stringhe

        /// <summary>
        /// The verbatim string holds a backslash, r, backslash, n as four literal characters, not a
        /// real line break, so messages that carry escape text still break into lines when painted.
        /// </summary>
        private const string ENTER = "\\r\\n";//return carritge

        /// <summary>
        /// Used three times in the height formula: above the text, between text and buttons, and
        /// below the buttons.
        /// </summary>
        private const int VERTICAL_PADDING = 12;
        private const int HORIZONTAL_PADDING = 15;

        /// <summary>
        /// Shared modal instance reused by every Show call and by CreateCache, so a dialog is built
        /// only once.
        /// </summary>
        private static Message mBox;
        /// <summary>
        /// Separate modeless instance, so a progress-style notice can stay up while a modal message
        /// is shown.
        /// </summary>
        private static Message mBoxNotModal;
        
		/// <summary>
		/// The same StringFormat is used both to measure the text and to draw it, so the measured
		/// rectangle matches what OnPaint renders.
		/// </summary>
		private StringFormat format = new StringFormat();

        /// <summary>
        /// Built from ForeColor when the form is constructed.
        /// </summary>
        private SolidBrush brush;
        private Rectangle textBounding;

        /// <summary>
        /// Layout currently shown; the click handlers read it to decide which DialogResult each
        /// button means. The default matches the designer's Cancel and Ok buttons used by the
        /// constructor that takes no MessageButtons.
        /// </summary>
        private MessageButtons btn = MessageButtons.OKCancel;
        /// <summary>
        /// Starting at -1 guarantees that the first layout pass moves the skin pieces and buttons,
        /// because no real height equals it.
        /// </summary>
        private Int32 oldHeight = -1;

        private IContainer components;
        private vButton btn2;
        private vButton btn1;
        private vButton btn3;
        private PictureBox pictMiddleRight;
        private PictureBox pictMiddleLeft;
        private PictureBox pictTopCenter;
        private PictureBox pictBottomCenter;
        private PictureBox pictBottomRight;
        private PictureBox pictBottomLeft;
        private PictureBox pictTopRight;
        private PictureBox pictTopLeft;
		#endregion

		#region Constructors
        /// <summary>
        /// Keeps the designer buttons (btn1 Cancel, btn2 Ok) without translating them and only
        /// hides btn3, so the btn field's OKCancel default stays consistent with what is shown.
        /// </summary>
        public Message(String message,params Object[] vals) {
            InitializeComponent();

            this.Text = InsertValues(message, vals);
            btn3.Visible = false;

            // colore di disegno
            brush = new SolidBrush(ForeColor);

            // impostazione di allineamento
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word; 

            CalculateNewHeightAndPosition();
        }
        /// <summary>
        /// The null cannot bind to MessageButtons, so this calls the params constructor with no
        /// values and every %s is removed.
        /// </summary>
        public Message(String message) : this(message, null){ 
        }
        public Message(String message, MessageButtons buttons) : this(message, buttons, null) {
        }
        /// <summary>
        /// The text is set before SetButtons and the layout pass, because
        /// CalculateNewHeightAndPosition measures the current Text.
        /// </summary>
        public Message(String message, MessageButtons buttons, params Object[] vals) {
            InitializeComponent();

            this.Text = InsertValues(message, vals);

            // colore di disegno
            brush = new SolidBrush(ForeColor);

            // impostazione di allineamento
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;

            SetButtons(buttons);
            CalculateNewHeightAndPosition();
        }
		#endregion

		#region Private Methods
		/// <summary>
		/// Returns null for a null message. Example: "File %s of %s" with {3, 10} gives "File 3 of
		/// 10"; with {3} it gives "File 3 of ", since leftover tokens become empty; with null
		/// values every token is removed.
		/// </summary>
		private static String InsertValues(String message, Object[] vals) {
            // inserimento del valore nella stinga
            // ed eliminazione del tagghi
            if (message != null) {
                String tmp = "";
                Int32 i = message.IndexOf(PARAM_ID);
                Int32 count = 0;
                while (i != -1) {
                    
                    // Runs out of values: stop here and let the Replace below clear the remaining
                    // tokens.
                    if (vals == null || vals.Length <= count) {
                        break;
                    }

                    // inseriamo i primi x caratteri
                    tmp = message.Substring(0, i);
                    // ed il valore
                    tmp = tmp + vals[count++];
                    // e quanto resta
                    tmp += message.Substring(i + PARAM_ID.Length);
                    message = tmp;

                    // Searching resumes at the start of the inserted value rather than at the
                    // start of the message.
                    i = message.IndexOf(PARAM_ID, i);
                }
            }

            if (message != null) {
                // se abbiamo più parametri che valori, mettiamo tutti i parametri non rimpiazzati ad spazio vuoto
                message = message.Replace(PARAM_ID, "");

                // elimiamo i ritorni a capo non su file di testo
                message = message.Replace(ENTER, Environment.NewLine);
            }
            
            return message;
        }
        /// <summary>
        /// btn1 is the rightmost button, btn2 the middle one and btn3 the leftmost, so layouts fill
        /// from the right. Each label comes from a translation key, with an English fallback when
        /// the lookup returns null.
        /// </summary>
        private void SetButtons(MessageButtons buttons) {
            switch (buttons) {
                // non visualizziamo i pulsanti
                case MessageButtons.None:
                    btn1.Visible = 
                        btn2.Visible = 
                        btn3.Visible = false;
                    break;

                // abort, retry ed ignore
                case MessageButtons.AbortRetryIgnore:
                    btn3.Text = LANGUAGES.GetTranslation("2") != null ? LANGUAGES.GetTranslation("2") : "Abort";
                    btn2.Text = LANGUAGES.GetTranslation("3") != null ? LANGUAGES.GetTranslation("3") : "Retry";
                    btn1.Text = LANGUAGES.GetTranslation("4") != null ? LANGUAGES.GetTranslation("4") : "Ignore";

                    btn1.Visible = 
                        btn2.Visible = 
                        btn3.Visible = true;
                    break;

                // ok
                case MessageButtons.OK:
                    btn1.Text = LANGUAGES.GetTranslation("8") != null ? LANGUAGES.GetTranslation("8") : "Ok";
                    btn1.Visible = true;
                    btn2.Visible = 
                        btn3.Visible = false;
                    break;

                // ok, annulla
                case MessageButtons.OKCancel:
                    btn2.Text = LANGUAGES.GetTranslation("8") != null ? LANGUAGES.GetTranslation("8") : "Ok";
                    btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible =
                        btn2.Visible = true;
                    btn3.Visible = false;
                    break;

                // retry, annulla
                case MessageButtons.RetryCancel:
                    btn2.Text = LANGUAGES.GetTranslation("3") != null ? LANGUAGES.GetTranslation("3") : "Retry";
                    btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible =
                        btn2.Visible = true;
                    btn3.Visible = false;
                    break;

                // yes, no
                case MessageButtons.YesNo:
                    btn2.Text = LANGUAGES.GetTranslation("5") != null ? LANGUAGES.GetTranslation("5") : "Yes";
                    btn1.Text = LANGUAGES.GetTranslation("6") != null ? LANGUAGES.GetTranslation("6") : "No";

                    btn1.Visible =
                        btn2.Visible = true;
                    btn3.Visible = false;
                    break;

                // yes, no, cancel
                case MessageButtons.YesNoCancel:
                    btn3.Text = LANGUAGES.GetTranslation("5") != null ? LANGUAGES.GetTranslation("5") : "Yes";
                    btn2.Text = LANGUAGES.GetTranslation("6") != null ? LANGUAGES.GetTranslation("6") : "No";
                    btn1.Text = LANGUAGES.GetTranslation("9") != null ? LANGUAGES.GetTranslation("9") : "Cancel";

                    btn1.Visible = 
                        btn2.Visible = 
                        btn3.Visible = true;
                    break;
            }

            // Stored after the switch so the click handlers interpret the buttons the same way
            // they were just labelled.
            btn = buttons;
        }
        /// <summary>
        /// Fading to transparent first hides the window before it goes away; the Show methods set
        /// Opacity back when the cached instance is reused.
        /// </summary>
        private void Message_FormClosing(object sender,FormClosingEventArgs e) {
            // per evitare di vedere scomparire se stessa
            Opacity = 0;
        }
        /// <summary>
        /// Example: with text 26 pixels high and buttons 24 high, the height is 12+26+12+24+12 =
        /// 86. That is below the 100-pixel MinimumSize, so the form stays 100 high and the text is
        /// centred vertically in the space above the buttons.
        /// </summary>
        private void CalculateNewHeightAndPosition() {
            // calcolo lo spazio necessario per il testo
            Size textBounds = Size.Round(CreateGraphics().MeasureString(Text, Font, Width - (HORIZONTAL_PADDING + HORIZONTAL_PADDING), format));
            textBounds.Width += 5;

            // ed ilnewHeight
            Int32 newHeight = (VERTICAL_PADDING + textBounds.Height + VERTICAL_PADDING + btn1.Height + VERTICAL_PADDING);

            // ridimensiono la finestra
            if (oldHeight != newHeight) {
                // ridimensioinamo la finestra
                oldHeight = newHeight;
                // With MinimumSize set, a smaller value is raised to the minimum, so Height can
                // differ from newHeight.
                Height = newHeight;

                // distribuiamo le immagini di sfondo
                pictTopLeft.Location = new Point(0, 0);
                pictTopRight.Location = new Point(Width - pictTopRight.Width, 0);
                pictBottomLeft.Location = new Point(0, Height - pictBottomLeft.Height);
                pictBottomRight.Location = new Point(Width - pictBottomRight.Width, Height - pictBottomRight.Height);
                pictMiddleLeft.Location = new Point(pictTopLeft.Left, pictTopLeft.Bottom);
                pictMiddleLeft.Height = pictBottomLeft.Top - pictTopLeft.Bottom;
                pictMiddleRight.Location = new Point(pictTopRight.Left, pictTopRight.Bottom);
                pictMiddleRight.Height = pictBottomRight.Top - pictTopRight.Bottom;
                pictTopCenter.Location = new Point(pictTopLeft.Right, pictTopLeft.Top);
                pictTopCenter.Width = pictTopRight.Left - pictTopLeft.Right;
                pictBottomCenter.Location = new Point(pictBottomLeft.Right, pictBottomLeft.Top);
                pictBottomCenter.Width = pictBottomRight.Left - pictBottomLeft.Right;

                // posizionamento dei bottoni
                btn1.Top = Height - VERTICAL_PADDING - btn1.Height;
                btn2.Top = btn3.Top = btn1.Top;

                // vButton, per aggiornare le gestite per il disehno
                btn1.Size = new Size(btn1.Width, btn1.Height);
            }

            // ricalcoliamo il punto del testo
            Point textBoundingLocation = new Point(HORIZONTAL_PADDING, VERTICAL_PADDING);
            // Example: btn1.Top is 100-12-24 = 64, so Y = 12 + ((64-12-26) >> 1) = 25 for 26-pixel
            // text. Taller text keeps Y at the top padding.
            if (newHeight < MinimumSize.Height) {
                textBoundingLocation.Y = VERTICAL_PADDING + ((btn1.Top - VERTICAL_PADDING - textBounds.Height) >> 1);
            }
            else {
                textBoundingLocation.Y = VERTICAL_PADDING;
            }
            // Centres the text block horizontally: width 380 and text width 200 give X = 15 + (150
            // >> 1) = 90.
            textBoundingLocation.X = HORIZONTAL_PADDING + ((Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING - textBounds.Width) >> 1);

            // settiamo il boundin come rett
            textBounding = new Rectangle(textBoundingLocation, textBounds);
        }
        /// <summary>
        /// With no border the form shows no caption, so Text serves as the body and is drawn here
        /// into the rectangle from the last layout pass.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            // disegno la stringa
            e.Graphics.DrawString(Text, Font, brush, textBounding, format);

            base.OnPaint(e);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setter only; it is also the step that re-measures after Text changes, so callers must
        /// assign Text before Buttons.
        /// </summary>
        public MessageButtons Buttons {
            set {
                SetButtons(value);
                CalculateNewHeightAndPosition();
            }
        }
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds the shared dialog ahead of use, with two-line sample text, and keeps it invisible
		/// so a later Show only has to update and display it.
		/// </summary>
		public static void CreateCache() {
            // creiamo una msgBox di cache
            if (mBox == null) {
                mBox = new Message("testo di cache\r\nsu due righe");
            }

            // per nasconderla, senza mollarla
            mBox.Opacity = 0;
        }
        public static DialogResult Show(String message) {
            return Show(message, null);
        }
        /// <summary>
        /// Centred on the primary screen by hand, since it is not shown with an owner, and shown
        /// with no buttons, so only CloseNotModal takes it down.
        /// </summary>
        public static void ShowNotModal(String message) {
            if (mBoxNotModal == null || mBoxNotModal.IsDisposed) {
                mBoxNotModal = new Message(message, null);
                mBoxNotModal.Top = (Screen.PrimaryScreen.Bounds.Height - mBoxNotModal.Height) >> 1;
                mBoxNotModal.Left = (Screen.PrimaryScreen.Bounds.Width - mBoxNotModal.Width) >> 1;
                mBoxNotModal.Buttons = MessageButtons.None;
            }
            else {
                mBoxNotModal.Text = InsertValues(message, null);
                mBoxNotModal.Buttons = MessageButtons.None;
                mBoxNotModal.Opacity = 100;
            }

            mBoxNotModal.BringToFront();
            // Show is modeless and returns at once, so the caller keeps running while the notice
            // is up.
            mBoxNotModal.Show();
        }
        public static void CloseNotModal() {
            if (mBoxNotModal != null) {
                mBoxNotModal.Opacity = 0;
                // Closing a modeless form disposes it, so the field is cleared and the next
                // ShowNotModal builds a fresh instance.
                mBoxNotModal.Close();
                mBoxNotModal = null;
            }
        }
        /// <summary>
        /// Always resets the cached dialog to OK and Cancel, whatever layout it showed last.
        /// </summary>
        public static DialogResult Show(String message, params Object[] vals) {
            if (mBox == null) {
                mBox = new Message(message, vals);
            }
            else {
                mBox.Text = InsertValues(message, vals);
                mBox.Buttons = MessageButtons.OKCancel;
                mBox.Opacity = 100;
            }

            // Closing a form shown with ShowDialog hides it rather than disposing it, which is
            // what lets mBox be reused.
            DialogResult res = mBox.ShowDialog();

            return res;
        }
        public static DialogResult Show(String message, MessageButtons buttons) {
            return Show(message, buttons, null);
        }
        public static DialogResult Show(String message, MessageButtons buttons, params Object[] vals) {
            if (mBox == null) {
                mBox = new Message(message, buttons, vals);
            }
            else {
                mBox.Text = InsertValues(message, vals);
                mBox.Buttons = buttons;
                mBox.Opacity = 100;
            }

            DialogResult res = mBox.ShowDialog();

            return res;
        }
        #endregion
        #region Events Callbacks
        /// <summary>
        /// Assigning DialogResult on a modal form closes it and becomes ShowDialog's return value.
        /// With None this button leaves the dialog open.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e) {
            switch (btn) {
                case MessageButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Ignore;
                    break;

                case MessageButtons.None:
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
        /// btn2 has no meaning for None or OK, where it is hidden, so those cases set nothing.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e) {
            switch (btn) {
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
        /// Only the two three-button layouts use btn3.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e) {
            switch (btn) {
                case MessageButtons.AbortRetryIgnore:
                    DialogResult = DialogResult.Abort;
                    break;

                case MessageButtons.YesNoCancel:
                    DialogResult = DialogResult.Yes;
                    break;
            }
        }
		#endregion

		#region vDispose
		/// <summary>
		/// Each resource is disposed and its field cleared, and the null checks let a second
		/// Dispose call pass through without touching released objects.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
            if (BackgroundImage != null) {
                BackgroundImage.Dispose();
                BackgroundImage = null;
            }

            if (format != null) {
                format.Dispose();
                format = null;
            }

            if (brush != null) {
                brush.Dispose();
                brush = null;
            }

            if (btn2 != null) {
                btn2.Dispose();
                btn2 = null;
            }

            if (btn1 != null) {
                btn1.Dispose();
                btn1 = null;
            }

            if (btn3 != null) {
                btn3.Dispose();
                btn3 = null;
            }

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The corner and strip positions and the button row set here are starting values;
        /// CalculateNewHeightAndPosition moves them to the real size. The button Tag values match
        /// the translation keys SetButtons uses for their default labels.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Message));
            this.btn3 = new vButton();
            this.btn1 = new vButton();
            this.btn2 = new vButton();
            this.pictMiddleRight = new PictureBox();
            this.pictMiddleLeft = new PictureBox();
            this.pictTopCenter = new PictureBox();
            this.pictBottomCenter = new PictureBox();
            this.pictBottomRight = new PictureBox();
            this.pictBottomLeft = new PictureBox();
            this.pictTopRight = new PictureBox();
            this.pictTopLeft = new PictureBox();
            ((ISupportInitialize)(this.pictMiddleRight)).BeginInit();
            ((ISupportInitialize)(this.pictMiddleLeft)).BeginInit();
            ((ISupportInitialize)(this.pictTopCenter)).BeginInit();
            ((ISupportInitialize)(this.pictBottomCenter)).BeginInit();
            ((ISupportInitialize)(this.pictBottomRight)).BeginInit();
            ((ISupportInitialize)(this.pictBottomLeft)).BeginInit();
            ((ISupportInitialize)(this.pictTopRight)).BeginInit();
            ((ISupportInitialize)(this.pictTopLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // btn3
            // 
            this.btn3.BackColor = Color.White;
            this.btn3.BodyCap = ((Bitmap)(resources.GetObject("btn3.BodyCap")));
            this.btn3.BodyLeftCap = ((Bitmap)(resources.GetObject("btn3.BodyLeftCap")));
            this.btn3.BodyRightCap = ((Bitmap)(resources.GetObject("btn3.BodyRightCap")));
            this.btn3.ClickColor = Color.FromArgb(213, 231, 255);
            this.btn3.Cursor = Cursors.Hand;
            this.btn3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Icon = null;
            this.btn3.IconAlign = vButton.ICON_ALIGN.LEFT;
            this.btn3.IconPadding = new Size(0, 0);
            this.btn3.Location = new Point(131, 64);
            this.btn3.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btn3.Name = "btn3";
            this.btn3.PreserveClickedStatus = false;
            this.btn3.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btn3.Size = new Size(75, 24);
            this.btn3.TabIndex = 12;
            this.btn3.Tag = "2";
            this.btn3.Text = "Abort";
            this.btn3.TextAlign = vButton.TEXT_ALIGN.CENTER;
            this.btn3.Tooltip = null;
            this.btn3.TooltipBackColor = SystemColors.Info;
            this.btn3.TooltipForeColor = SystemColors.InfoText;
            this.btn3.Click += new EventHandler(this.btn3_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = Color.White;
            this.btn1.BodyCap = ((Bitmap)(resources.GetObject("btn1.BodyCap")));
            this.btn1.BodyLeftCap = ((Bitmap)(resources.GetObject("btn1.BodyLeftCap")));
            this.btn1.BodyRightCap = ((Bitmap)(resources.GetObject("btn1.BodyRightCap")));
            this.btn1.ClickColor = Color.FromArgb(213, 231, 255);
            this.btn1.Cursor = Cursors.Hand;
            this.btn1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Icon = null;
            this.btn1.IconAlign = vButton.ICON_ALIGN.LEFT;
            this.btn1.IconPadding = new Size(0, 0);
            this.btn1.Location = new Point(293, 64);
            this.btn1.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btn1.Name = "btn1";
            this.btn1.PreserveClickedStatus = false;
            this.btn1.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btn1.Size = new Size(75, 24);
            this.btn1.TabIndex = 11;
            this.btn1.Tag = "9";
            this.btn1.Text = "Cancel";
            this.btn1.TextAlign = vButton.TEXT_ALIGN.CENTER;
            this.btn1.Tooltip = null;
            this.btn1.TooltipBackColor = SystemColors.Info;
            this.btn1.TooltipForeColor = SystemColors.InfoText;
            this.btn1.Click += new EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = Color.White;
            this.btn2.BodyCap = ((Bitmap)(resources.GetObject("btn2.BodyCap")));
            this.btn2.BodyLeftCap = ((Bitmap)(resources.GetObject("btn2.BodyLeftCap")));
            this.btn2.BodyRightCap = ((Bitmap)(resources.GetObject("btn2.BodyRightCap")));
            this.btn2.ClickColor = Color.FromArgb(213, 231, 255);
            this.btn2.Cursor = Cursors.Hand;
            this.btn2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Icon = null;
            this.btn2.IconAlign = vButton.ICON_ALIGN.LEFT;
            this.btn2.IconPadding = new Size(0, 0);
            this.btn2.Location = new Point(212, 64);
            this.btn2.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btn2.Name = "btn2";
            this.btn2.PreserveClickedStatus = false;
            this.btn2.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btn2.Size = new Size(75, 24);
            this.btn2.TabIndex = 10;
            this.btn2.Tag = "8";
            this.btn2.Text = "Ok";
            this.btn2.TextAlign = vButton.TEXT_ALIGN.CENTER;
            this.btn2.Tooltip = null;
            this.btn2.TooltipBackColor = SystemColors.Info;
            this.btn2.TooltipForeColor = SystemColors.InfoText;
            this.btn2.Click += new EventHandler(this.btn2_Click);
            // 
            // pictMiddleRight
            // 
            this.pictMiddleRight.BackColor = Color.Transparent;
            this.pictMiddleRight.BackgroundImage = RES.dialog_middle_dx;
            this.pictMiddleRight.Location = new Point(275, 20);
            this.pictMiddleRight.Name = "pictMiddleRight";
            this.pictMiddleRight.Size = new Size(4, 32);
            this.pictMiddleRight.TabIndex = 28;
            this.pictMiddleRight.TabStop = false;
            // 
            // pictMiddleLeft
            // 
            this.pictMiddleLeft.BackColor = Color.Transparent;
            this.pictMiddleLeft.BackgroundImage = RES.dialog_middle_sx;
            this.pictMiddleLeft.Location = new Point(261, 20);
            this.pictMiddleLeft.Name = "pictMiddleLeft";
            this.pictMiddleLeft.Size = new Size(4, 32);
            this.pictMiddleLeft.TabIndex = 27;
            this.pictMiddleLeft.TabStop = false;
            // 
            // pictTopCenter
            // 
            this.pictTopCenter.BackColor = Color.Transparent;
            this.pictTopCenter.BackgroundImage = RES.dialog_top_center;
            this.pictTopCenter.Location = new Point(155, 20);
            this.pictTopCenter.Name = "pictTopCenter";
            this.pictTopCenter.Size = new Size(100, 4);
            this.pictTopCenter.TabIndex = 26;
            this.pictTopCenter.TabStop = false;
            // 
            // pictBottomCenter
            // 
            this.pictBottomCenter.BackColor = Color.Transparent;
            this.pictBottomCenter.BackgroundImage = RES.dialog_bottom_center;
            this.pictBottomCenter.Location = new Point(49, 20);
            this.pictBottomCenter.Name = "pictBottomCenter";
            this.pictBottomCenter.Size = new Size(100, 4);
            this.pictBottomCenter.TabIndex = 25;
            this.pictBottomCenter.TabStop = false;
            // 
            // pictBottomRight
            // 
            this.pictBottomRight.BackColor = Color.Transparent;
            this.pictBottomRight.BackgroundImage = RES.dialog_bottom_dx;
            this.pictBottomRight.BackgroundImageLayout = ImageLayout.None;
            this.pictBottomRight.Location = new Point(39, 20);
            this.pictBottomRight.Name = "pictBottomRight";
            this.pictBottomRight.Size = new Size(4, 4);
            this.pictBottomRight.TabIndex = 24;
            this.pictBottomRight.TabStop = false;
            // 
            // pictBottomLeft
            // 
            this.pictBottomLeft.BackColor = Color.Transparent;
            this.pictBottomLeft.BackgroundImage = RES.dialog_bottom_sx;
            this.pictBottomLeft.BackgroundImageLayout = ImageLayout.None;
            this.pictBottomLeft.Location = new Point(29, 20);
            this.pictBottomLeft.Name = "pictBottomLeft";
            this.pictBottomLeft.Size = new Size(4, 4);
            this.pictBottomLeft.TabIndex = 23;
            this.pictBottomLeft.TabStop = false;
            // 
            // pictTopRight
            // 
            this.pictTopRight.BackColor = Color.Transparent;
            this.pictTopRight.BackgroundImage = RES.dialog_top_dx;
            this.pictTopRight.BackgroundImageLayout = ImageLayout.None;
            this.pictTopRight.Location = new Point(19, 20);
            this.pictTopRight.Name = "pictTopRight";
            this.pictTopRight.Size = new Size(4, 4);
            this.pictTopRight.TabIndex = 22;
            this.pictTopRight.TabStop = false;
            // 
            // pictTopLeft
            // 
            this.pictTopLeft.BackColor = Color.Transparent;
            this.pictTopLeft.BackgroundImage = RES.dialog_top_sx;
            this.pictTopLeft.BackgroundImageLayout = ImageLayout.None;
            this.pictTopLeft.Location = new Point(9, 20);
            this.pictTopLeft.Name = "pictTopLeft";
            this.pictTopLeft.Size = new Size(4, 4);
            this.pictTopLeft.TabIndex = 21;
            this.pictTopLeft.TabStop = false;
            // 
            // Message
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(202, 204, 208);
            this.ClientSize = new Size(380, 100);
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
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(380, 100);
            this.Name = "Message";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Message";
            this.FormClosing += new FormClosingEventHandler(this.Message_FormClosing);
            ((ISupportInitialize)(this.pictMiddleRight)).EndInit();
            ((ISupportInitialize)(this.pictMiddleLeft)).EndInit();
            ((ISupportInitialize)(this.pictTopCenter)).EndInit();
            ((ISupportInitialize)(this.pictBottomCenter)).EndInit();
            ((ISupportInitialize)(this.pictBottomRight)).EndInit();
            ((ISupportInitialize)(this.pictBottomLeft)).EndInit();
            ((ISupportInitialize)(this.pictTopRight)).EndInit();
            ((ISupportInitialize)(this.pictTopLeft)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

		#region Enums
		/// <summary>
		/// Selects which buttons are shown and how their clicks map to DialogResult values; None
		/// shows no buttons at all.
		/// </summary>
		public enum MessageButtons {
            AbortRetryIgnore,
            OK,
            OKCancel,
            RetryCancel,
            YesNo,
            YesNoCancel,
            None
        }
		#endregion
	}
}
