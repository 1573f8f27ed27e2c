/*
 * A borderless progress dialog that runs a caller-supplied Work delegate on a BackgroundWorker
 * once the form is shown. It draws a wrapped message, a progress bar, a spinning animation and an
 * abort button. The caller sets WorkProcedure and WorkProcedureParameters before showing it;
 * ProgressDialog_Shown starts the worker, and bkw_RunWorkerCompleted sets canClose, turns the
 * delegate's return value into DialogResult OK or No, and closes the form. Any close request
 * before that is cancelled in FormClosing. Setting Message re-measures the text, resizes the form
 * and moves the border pictures, the progress bar and the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WhiteHorn.Dialog
{
    public class ProgressDialog : Form, IDisposable
    {
        #region Delegates...
        /// <summary>
        /// Lets ShowAnimation re-invoke itself on the UI thread when it is called from another
        /// thread.
        /// </summary>
        private delegate void VisibleCallback(bool visible);
        #endregion

        #region Variables and properties...
        private SolidBrush brush;
        private string message = "";
        private Work myWork;
        /// <summary>
        /// Rectangle that OnPaint draws the message into; only CalculateNewHeightAndPosition sets
        /// it.
        /// </summary>
        private Rectangle textBounding;
        private object[] param;
        private StringFormat format = new StringFormat();
        /// <summary>
        /// canClose gates FormClosing and is set only when the worker completes; abort is set only
        /// by a confirmed click on the abort button; enableAbortButton is read once, in the
        /// constructor.
        /// </summary>
        private bool abort, canClose, enableAbortButton;
        private BackgroundWorker bkw = new BackgroundWorker();
        /// <summary>
        /// Starts at -1, so the first layout pass always resizes, because the computed height is at
        /// least 107.
        /// </summary>
        private int oldHeight = -1;
        #endregion

        #region Gestione form...
        public ProgressDialog()
            : this(" ")
        {
        }
        public ProgressDialog(string message)
        {
            // Must run first, since every line below uses the designer-created controls.
            InitializeComponent();

            this.canClose = false;
            this.abort = false;
            this.animation1.SetFrameBitmap(RES.gira_nero_strip, new Size(27, 27));

            // Stays No unless the worker completes and returns true.
            this.DialogResult = DialogResult.No;

            this.message = message;

            // Built from ForeColor at construction, so a later ForeColor change does not reach the
            // painted message.
            this.brush = new SolidBrush(this.ForeColor);

            // -------------------------------
            // Details for the drawing text...
            // -------------------------------
            this.format.Alignment = StringAlignment.Near;
            this.format.LineAlignment = StringAlignment.Near;
            this.format.Trimming = StringTrimming.Word;

            // -----------------------------------
            // La misteriosa progress bar 1...
            // -----------------------------------
            this.progressBar1.Width = this.Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING;
            // The progress bar width is set first: 400 - 15 - 15 = 370 with the designer width.
            CalculateNewHeightAndPosition();

            // The button is pinned to the bottom padding, and the bar sits one padding above it;
            // the height has to be final before this runs.
            this.btnAbort.Top = this.Height - VERTICAL_PADDING - this.btnAbort.Height;
            this.btnAbort.Enabled = this.enableAbortButton;
            this.progressBar1.Location = new Point(HORIZONTAL_PADDING, this.btnAbort.Top - VERTICAL_PADDING - this.progressBar1.Height);

            // The button's Tag is the translation key; with no translation the designer text
            // stays.
            if (LANGUAGES.GetTranslation((string)this.btnAbort.Tag) != null)
            {
                this.btnAbort.Text = LANGUAGES.GetTranslation((string)this.btnAbort.Tag);
            }
        }
        /// <summary>
        /// Measures the message wrapped to the inner width, derives the form height from the
        /// stacked rows, and re-lays out the border pictures only when that height changes.
        /// </summary>
        private void CalculateNewHeightAndPosition()
        {
            // Wraps at Width minus both paddings, 370 pixels for a 400-wide form.
            Size sz = Size.Round(this.CreateGraphics().MeasureString(this.message, this.Font, this.Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING, this.format));
            sz.Width += 5;
            // Example: a 13-pixel text line gives 15+13+15+23+15+24+15 = 120.
            int newHeight =
                VERTICAL_PADDING + sz.Height +
                VERTICAL_PADDING + this.progressBar1.Height +
                VERTICAL_PADDING + this.btnAbort.Height +
                VERTICAL_PADDING;
            Point pt = new Point(HORIZONTAL_PADDING, VERTICAL_PADDING);
            // When the stacked height is below MinimumSize, the text is centred vertically in the
            // space left above the bar and the button.
            if (newHeight < MinimumSize.Height)
            {
                // Calcolo il centro.
                pt.Y = VERTICAL_PADDING + ((this.Height - this.progressBar1.Height - VERTICAL_PADDING - this.btnAbort.Height - VERTICAL_PADDING - VERTICAL_PADDING - sz.Height) >> 1);
            }
            else
            {
                pt.Y = VERTICAL_PADDING;
            }
            // Centres horizontally. A 200-wide box gives 15 + (370-200)>>1 = 100; a full-width
            // text is 375 after the +5, giving -5>>1 = -3 and X = 12.
            pt.X = HORIZONTAL_PADDING + ((this.Width - HORIZONTAL_PADDING - HORIZONTAL_PADDING - sz.Width) >> 1);
            this.textBounding = new Rectangle(pt, sz);

            // Adatto la dimensione della mia form.
            if (this.oldHeight != newHeight)
            {
                this.oldHeight = newHeight;
                // The form enforces MinimumSize, so the corners below are placed from the Height
                // actually applied.
                Height = newHeight;

                // The four corner pictures go to the form's corners and the four edge pictures are
                // stretched to fill the gaps between them.
                this.pictTopLeft.Location = new Point(0, 0);
                this.pictTopRight.Location = new Point(this.Width - this.pictTopRight.Width, 0);
                this.pictBottomLeft.Location = new Point(0, this.Height - this.pictBottomLeft.Height);
                this.pictBottomRight.Location = new Point(this.Width - this.pictBottomRight.Width, this.Height - this.pictBottomRight.Height);

                this.pictMiddleLeft.Location = new Point(pictTopLeft.Left, pictTopLeft.Bottom);
                this.pictMiddleLeft.Height = this.pictBottomLeft.Top - this.pictTopLeft.Bottom;

                this.pictMiddleRight.Location = new Point(pictTopRight.Left, pictTopRight.Bottom);
                this.pictMiddleRight.Height = pictBottomRight.Top - pictTopRight.Bottom;

                this.pictTopCenter.Location = new Point(pictTopLeft.Right, pictTopLeft.Top);
                this.pictTopCenter.Width = pictTopRight.Left - pictTopLeft.Right;

                this.pictBottomCenter.Location = new Point(pictBottomLeft.Right, pictBottomLeft.Top);
                this.pictBottomCenter.Width = pictBottomRight.Left - pictBottomLeft.Right;
            }
        }
        public string Message
        {
            set
            {
                // A message set from the worker is measured and laid out on the UI thread, as
                // ShowAnimation does.
                if (InvokeRequired)
                {
                    // Invoke blocks the calling worker until the layout and repaint below have
                    // finished.
                    Invoke((MethodInvoker)delegate { Message = value; });
                    return;
                }
                this.message = value;

                CalculateNewHeightAndPosition();

                this.btnAbort.Top = this.Height - VERTICAL_PADDING - this.btnAbort.Height;
                this.progressBar1.Location = new Point(HORIZONTAL_PADDING, btnAbort.Top - VERTICAL_PADDING - this.progressBar1.Height);
                Invalidate();
            }
            get
            {
                return this.message;
            }
        }
        public StringAlignment MessageAlignment
        {
            set
            {
                this.format.Alignment = value;
                // Reassigning the same text reruns the measurement and repaint with the new
                // alignment.
                Message = this.message;
            }
            get
            {
                return this.format.Alignment;
            }
        }
        /// <summary>
        /// If this is left null, Shown starts no worker, so canClose is never set and the form
        /// refuses to close.
        /// </summary>
        public Work WorkProcedure
        {
            set
            {
                this.myWork = value;
            }
        }
        public object[] WorkProcedureParameters
        {
            set
            {
                this.param = value;
            }
        }
        /// <summary>
        /// Only a flag: the work procedure has to read it and stop by itself.
        /// </summary>
        public bool AbortOperation
        {
            get
            {
                return this.abort;
            }
        }
        /// <summary>
        /// Writes the button directly; the enableAbortButton field is not updated.
        /// </summary>
        public bool EnableAbortButton
        {
            set
            {
                this.btnAbort.Enabled = value;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The message is painted on the form surface itself, into the rectangle from the last
            // layout pass.
            e.Graphics.DrawString(this.message, this.Font, brush, this.textBounding, this.format);
            base.OnPaint(e);
        }
        #endregion

        #region Quelle strane e misteriose handle/proprietà...
        /// <summary>
        /// These pass straight through to the progress bar control.
        /// </summary>
        public int ProgressMaxValue
        {
            get { return this.progressBar1.MaxValue; }
            set { this.progressBar1.MaxValue = value; }
        }
        public int ProgressValue
        {
            get { return this.progressBar1.Value; }
            set { this.progressBar1.Value = value; }
        }
        public vCommonTools.ProgressBar.NUMBER_STYLE NumberStyle
        {
            get { return this.progressBar1.NumberStyle; }
            set { this.progressBar1.NumberStyle = value; }
        }
        #endregion

        #region Delegates per le gestioni sulla form...
        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Until the worker has completed, every close request is cancelled.
            if (this.canClose)
            {
                // Finalmente! Lo caccio!
                this.animation1.EnableRotation = false;
                this.animation1.StopAnimation();

                // Faccio scomparire la mia form...
                Opacity = 0;

                // E' finita!
                if (this.abort)
                {
                    // An abort overrides the OK that completion may have set just before Close.
                    this.DialogResult = DialogResult.No;
                }
            }
            else
            {
                // Grazie, ma devo interrompere l'operazione prima!
                e.Cancel = true;
            }
        }
        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            if (this.myWork != null)
            {
                // Pumps pending messages and pauses SLEEP (125 ms) so the dialog can paint before
                // the work starts.
                Application.DoEvents();
                System.Threading.Thread.Sleep(SLEEP);

                this.bkw = new BackgroundWorker();
                bkw.DoWork += new DoWorkEventHandler(bkw_DoWork);
                bkw.WorkerReportsProgress = false;
                // Needed by Dispose: CancelAsync throws InvalidOperationException when
                // cancellation is not supported.
                bkw.WorkerSupportsCancellation = true;
                bkw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkw_RunWorkerCompleted);
                bkw.RunWorkerAsync();
            }
        }

        private void bkw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before Close so that FormClosing lets the form close.
            this.canClose = true;
            // The value returned by the work procedure is read as a bool. True gives OK, anything
            // else gives No.
            DialogResult = (e.Error == null && !e.Cancelled && e.Result is bool && (bool)e.Result) ? DialogResult.OK : DialogResult.No;
            Close();
        }
        private void bkw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. An exception from the delegate lands in e.Error, which the
            // completion handler maps to No.
            e.Result = myWork(this.param);
        }
        /// <summary>
        /// Start or stop runs on the calling thread before the check; a call from another thread
        /// then runs again, marshalled, to change Visible on the UI thread.
        /// </summary>
        public void ShowAnimation(bool show)
        {
            if (show)
            {
                animation1.StartAnimation();
            }
            else
            {
                animation1.StopAnimation();
            }

            if (animation1.InvokeRequired)
            {
                VisibleCallback d = new VisibleCallback(ShowAnimation);
                Invoke(d, new object[] { show });
            }
            else
            {
                this.animation1.Visible = show;
            }
        }
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Visualizzo un messaggetto di avviso.
            this.btnAbort.Enabled = false;
            // Asks for confirmation with translation key 1029, falling back to the English text;
            // the button stays disabled only on Yes.
            if (WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1029") ?? "Warning!\r\nIf you cancel the update, eve system may not work properly.\r\nWould you like to continue?", WhiteHorn.Dialog.Message.MessageButtons.YesNo) == DialogResult.Yes)
            {
                this.abort = true;
            }
            else
            {
                this.btnAbort.Enabled = true;
            }
        }
        #endregion

        #region IDisposable custom...
        protected override void Dispose(bool disposing)
        {
            // From the finalizer the controls are not touched (their windows belong to the UI thread).
            if (!disposing)
            {
                base.Dispose(disposing);
                return;
            }
            #region In-house disposings...
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            // swwemme il backgroundworker!
            if (this.bkw != null)
            {
                // CancelAsync only sets CancellationPending. IsBusy clears when the completion
                // message is processed on the UI thread, so the loop pumps messages while it
                // waits.
                if (this.bkw.IsBusy) this.bkw.CancelAsync();
                while (this.bkw.IsBusy)
                {
                    System.Threading.Thread.Sleep(15);
                    System.Windows.Forms.Application.DoEvents();
                }
                this.bkw.Dispose();
                this.bkw = null;
            }
            // La merda in fase di chiusura...
            if (this.animation1 != null)
            {
                this.animation1.Dispose();
                this.animation1 = null;
            }
            if (this.format != null)
            {
                this.format.Dispose();
                this.format = null;
            }
            if (this.brush != null)
            {
                this.brush.Dispose();
                this.brush = null;
            }
            if (myWork != null)
            {
                myWork = null;
            }
            #endregion
            // disposing is always true here, because the finalizer path returned above.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Inizializzazione componenti...
        #region Costanti...
        /// <summary>
        /// Gap in pixels kept around the text, the bar, the button and the form edges.
        /// </summary>
        private const int VERTICAL_PADDING = 15;
        private const int HORIZONTAL_PADDING = 15;
        /// <summary>
        /// Milliseconds waited in Shown before the worker starts.
        /// </summary>
        private const int SLEEP = 125;
        #endregion
        private IContainer components;

        /// <summary>
        /// The designer locations of these controls are overwritten at run time by the layout code.
        /// </summary>
        private vCommonTools.ProgressBar progressBar1;
        private vCommonTools.Animation animation1;
        private vCommonTools.vButton btnAbort;
        private PictureBox pictMiddleRight;
        private PictureBox pictMiddleLeft;
        private PictureBox pictTopCenter;
        private PictureBox pictBottomCenter;
        private PictureBox pictBottomRight;
        private PictureBox pictBottomLeft;
        private PictureBox pictTopRight;
        private PictureBox pictTopLeft;

        /// <summary>
        /// Designer layout: a 400x114 borderless form with a 400x85 minimum. The constructor and
        /// CalculateNewHeightAndPosition then replace the picture and bar positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this.progressBar1 = new vCommonTools.ProgressBar();
            this.animation1 = new vCommonTools.Animation();
            this.btnAbort = new vCommonTools.vButton();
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
            // animation1
            // 
            this.animation1.EnableRotation = false;
            this.animation1.FPS = ((byte)(25));
            this.animation1.Location = new System.Drawing.Point(361, 8);
            this.animation1.Name = "animation1";
            this.animation1.RotationMode = vCommonTools.Animation.ROTATION_MODE.HORIZONTAL;
            this.animation1.RPM = ((uint)(30u));
            this.animation1.Size = new System.Drawing.Size(27, 32);
            this.animation1.TabIndex = 1;
            this.animation1.Text = "animation1";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.progressBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBar1.Location = new System.Drawing.Point(10, 46);
            this.progressBar1.MaxValue = 100;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.NumberStyle = vCommonTools.ProgressBar.NUMBER_STYLE.NUM_SLASH_NUM;
            this.progressBar1.ProgressBackgroundBodyCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressBackgroundBodyCap")));
            this.progressBar1.ProgressBackgroundStartCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressBackgroundStartCap")));
            this.progressBar1.ProgressBackgroundStopCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressBackgroundStopCap")));
            this.progressBar1.ProgressBodyCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressBodyCap")));
            this.progressBar1.ProgressStartCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressStartCap")));
            this.progressBar1.ProgressStopCap = ((System.Drawing.Image)(resources.GetObject("progressBar1.ProgressStopCap")));
            this.progressBar1.Size = new System.Drawing.Size(378, 23);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Text = "progressBar1";
            this.progressBar1.Value = 0;
            // 
            // btnAbort
            // 
            this.btnAbort.BackColor = System.Drawing.Color.White;
            this.btnAbort.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAbort.BodyCap")));
            this.btnAbort.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAbort.BodyLeftCap")));
            this.btnAbort.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAbort.BodyRightCap")));
            this.btnAbort.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnAbort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbort.Icon = null;
            this.btnAbort.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnAbort.IconPadding = new System.Drawing.Size(0, 0);
            this.btnAbort.Location = new System.Drawing.Point(295, 78);
            this.btnAbort.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.PreserveClickedStatus = false;
            this.btnAbort.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
            this.btnAbort.Size = new System.Drawing.Size(93, 24);
            this.btnAbort.TabIndex = 13;
            this.btnAbort.Tag = "2";
            this.btnAbort.Text = "Abort";
            this.btnAbort.TextAlign = vCommonTools.vButton.TEXT_ALIGN.RIGHT;
            this.btnAbort.Tooltip = null;
            this.btnAbort.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnAbort.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // pictMiddleRight
            // 
            this.pictMiddleRight.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleRight.BackgroundImage = RES.dialog_middle_dx;
            this.pictMiddleRight.Location = new System.Drawing.Point(280, 12);
            this.pictMiddleRight.Name = "pictMiddleRight";
            this.pictMiddleRight.Size = new System.Drawing.Size(4, 32);
            this.pictMiddleRight.TabIndex = 36;
            this.pictMiddleRight.TabStop = false;
            // 
            // pictMiddleLeft
            // 
            this.pictMiddleLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictMiddleLeft.BackgroundImage = RES.dialog_middle_sx;
            this.pictMiddleLeft.Location = new System.Drawing.Point(266, 12);
            this.pictMiddleLeft.Name = "pictMiddleLeft";
            this.pictMiddleLeft.Size = new System.Drawing.Size(4, 32);
            this.pictMiddleLeft.TabIndex = 35;
            this.pictMiddleLeft.TabStop = false;
            // 
            // pictTopCenter
            // 
            this.pictTopCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictTopCenter.BackgroundImage = RES.dialog_top_center;
            this.pictTopCenter.Location = new System.Drawing.Point(160, 12);
            this.pictTopCenter.Name = "pictTopCenter";
            this.pictTopCenter.Size = new System.Drawing.Size(100, 4);
            this.pictTopCenter.TabIndex = 34;
            this.pictTopCenter.TabStop = false;
            // 
            // pictBottomCenter
            // 
            this.pictBottomCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomCenter.BackgroundImage = RES.dialog_bottom_center;
            this.pictBottomCenter.Location = new System.Drawing.Point(54, 12);
            this.pictBottomCenter.Name = "pictBottomCenter";
            this.pictBottomCenter.Size = new System.Drawing.Size(100, 4);
            this.pictBottomCenter.TabIndex = 33;
            this.pictBottomCenter.TabStop = false;
            // 
            // pictBottomRight
            // 
            this.pictBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomRight.BackgroundImage = RES.dialog_bottom_dx;
            this.pictBottomRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomRight.Location = new System.Drawing.Point(44, 12);
            this.pictBottomRight.Name = "pictBottomRight";
            this.pictBottomRight.Size = new System.Drawing.Size(4, 4);
            this.pictBottomRight.TabIndex = 32;
            this.pictBottomRight.TabStop = false;
            // 
            // pictBottomLeft
            // 
            this.pictBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictBottomLeft.BackgroundImage = RES.dialog_bottom_sx;
            this.pictBottomLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictBottomLeft.Location = new System.Drawing.Point(34, 12);
            this.pictBottomLeft.Name = "pictBottomLeft";
            this.pictBottomLeft.Size = new System.Drawing.Size(4, 4);
            this.pictBottomLeft.TabIndex = 31;
            this.pictBottomLeft.TabStop = false;
            // 
            // pictTopRight
            // 
            this.pictTopRight.BackColor = System.Drawing.Color.Transparent;
            this.pictTopRight.BackgroundImage = RES.dialog_top_dx;
            this.pictTopRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopRight.Location = new System.Drawing.Point(24, 12);
            this.pictTopRight.Name = "pictTopRight";
            this.pictTopRight.Size = new System.Drawing.Size(4, 4);
            this.pictTopRight.TabIndex = 30;
            this.pictTopRight.TabStop = false;
            // 
            // pictTopLeft
            // 
            this.pictTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.pictTopLeft.BackgroundImage = RES.dialog_top_sx;
            this.pictTopLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictTopLeft.Location = new System.Drawing.Point(14, 12);
            this.pictTopLeft.Name = "pictTopLeft";
            this.pictTopLeft.Size = new System.Drawing.Size(4, 4);
            this.pictTopLeft.TabIndex = 29;
            this.pictTopLeft.TabStop = false;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.ClientSize = new System.Drawing.Size(400, 114);
            this.Controls.Add(this.pictMiddleRight);
            this.Controls.Add(this.pictMiddleLeft);
            this.Controls.Add(this.pictTopCenter);
            this.Controls.Add(this.pictBottomCenter);
            this.Controls.Add(this.pictBottomRight);
            this.Controls.Add(this.pictBottomLeft);
            this.Controls.Add(this.pictTopRight);
            this.Controls.Add(this.pictTopLeft);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.animation1);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 85);
            this.Name = "ProgressDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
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
