/*
 * Provides a horizontal scroll bar drawn entirely from bitmaps: an optional start, body and stop
 * background strip, and a slider assembled from its own start, body and stop images. The range
 * from minimum to maximum is treated as content and the control width as the visible part, and
 * ratio converts between value and slider pixel position in both directions. CreateSliderBitmap
 * sizes the slider and computes ratio. vHScrollBar_Resize, also run on location changes and by
 * every image setter, rebuilds background and slider and re-applies Value. Mouse drags and clicks
 * on the track move the slider and raise Scroll.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;




namespace vCommonTools
{
	public class vHScrollBar : System.Windows.Forms.Control
	{
        #region S t r u c t u r e s

        /// <summary>
        /// Signature of the Scroll event; the int is the scroll value after the move.
        /// </summary>
        public delegate void ScrollEvent(object sender, int value);

        #endregion S t r u c t u r e s

        #region M e n b e r s

		#region Declarations

		private System.ComponentModel.IContainer components = null;


		private System.Drawing.Bitmap bmpStart =	global::vCommonTools.RES.Hscrollbar_slider_start,
									  bmpBody =		global::vCommonTools.RES.Hscrollbar_slider_body,
									  bmpStop =		global::vCommonTools.RES.Hscrollbar_slider_stop;

		/// <summary>
		/// Background caps start as null; the body alone then tiles the full width.
		/// </summary>
		private System.Drawing.Bitmap bmpStartBackground =null,
									  bmpBodyBackground =	global::vCommonTools.RES.Hscrollbar_bg_body,
									  bmpStopBackground =null;

		/// <summary>
		/// Pre-composed slider image, rebuilt by CreateSliderBitmap whenever range, width or images
		/// change.
		/// </summary>
		private System.Drawing.Bitmap bmpSlider;
		private Bitmap bmpBackground = null;
		private System.Drawing.Bitmap bmpParentBackground = null;

		/// <summary>
		/// Whether the slider is drawn and reacts to the mouse; CreateSliderBitmap sets it false
		/// when the range fits within the width.
		/// </summary>
		private bool sliderVisible = false;
		/// <summary>
		/// True from a left-button press on the slider until the next mouse release.
		/// </summary>
		private bool sliderDrag = false;

		/// <summary>
		/// Slider position and size in control pixels; only X changes while scrolling.
		/// </summary>
		private Rectangle sliderBounds = new Rectangle();

		/// <summary>
		/// Last pointer position, used as the origin for the next drag offset.
		/// </summary>
		private Point mdPoint;


		private int maximum = 100;
		private int minimum = 0;
		private int value = 0;

		/// <summary>
		/// Value units per slider pixel, computed by CreateSliderBitmap.
		/// </summary>
		private float ratio = 1.0f;

        #endregion Declarations


        #endregion M e n b e r s


        #region C o n s t r u c t o r s

        /// <summary>
        /// Setting Size raises Resize, which builds the background and slider bitmaps for the
        /// default range.
        /// </summary>
        public vHScrollBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.DoubleBuffered = true;

            this.Value = this.value;
            this.Maximum = this.maximum;
            this.Size = new Size(100, 10);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// Bitmaps are released whether or not disposing is true, including the default
			// resource images.
			if (bmpStart != null)
			{
				bmpStart.Dispose();
				bmpStart = null;
			}

			if (bmpBody != null)
			{
				bmpBody.Dispose();
				bmpBody = null;
			}

			if (bmpStop != null)
			{
				bmpStop.Dispose();
				bmpStop = null;
			}

			if (bmpStartBackground != null)
			{
				bmpStartBackground.Dispose();
				bmpStartBackground = null;
			}

			if (bmpBodyBackground != null)
			{
				bmpBodyBackground.Dispose();
				bmpBodyBackground = null;
			}

			if (bmpStopBackground != null)
			{
				bmpStopBackground.Dispose();
				bmpStopBackground = null;
			}

			if (bmpBackground !=  null)
			{
				bmpBackground.Dispose();
				bmpBackground = null;
			}

			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}
			
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// vHScrollBar
			// 
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LocationChanged += new System.EventHandler(this.vHScrollBar_LocationChanged);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.vHScrollBar_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vHScrollBar_MouseDown);
			this.Resize += new System.EventHandler(this.vHScrollBar_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vHScrollBar_MouseUp);
			this.ResumeLayout(false);

		}

        #endregion C o n s t r u c t o r s

        #region P r o p e r t i e s

        public int Maximum
		{
			get
			{
				return this.maximum;
			}

			set
			{
                // A maximum below minimum is raised to minimum + 1. Example: minimum 0 and value
                // -5 give 1.
                if (value < this.minimum)
                    this.maximum = this.minimum + 1;
                else
                    this.maximum = value;

                // Slider width and ratio depend on the range, so the slider is rebuilt.
                // Application.DoEvents then processes pending window messages, including paints,
                // before returning.
                this.CreateSliderBitmap();
				Application.DoEvents();
			}
		}


		public int Value
		{
			get
			{
				return this.value;
			}

			set
			{	
				// Value is the offset of a Width-wide view into the range, so its upper end is
				// maximum minus minimum minus Width. Example: maximum 500, minimum 0 and width 100
				// allow at most 400.
				if (value > (this.maximum - minimum - this.Width))
					this.value = (this.maximum - minimum - this.Width);
				else if (value < this.minimum)
					this.value = this.minimum;
				else
					this.value = value;

				// Dividing by ratio turns the value into a slider x. In the same example with a
				// 20-pixel slider, ratio is 5, so value 400 puts the slider at x = 80, flush with
				// the right edge.
				this.sliderBounds.X = (int)(this.value/ratio);

				Invalidate();
				Application.DoEvents();
			}
		}

		#region B a c k g r o u n d 	I m a g e s


		[Category("Images")]
		public Image	 BackgroundStartCapImage
		{ 
			get
			{
				return bmpStartBackground;
			} 

			set
			{
				if (bmpStartBackground != null)
				{
					bmpStartBackground.Dispose();
					bmpStartBackground = null;
				}

                // A null image clears this cap, and the strip is laid out without it. A non-null
                // image is copied into a bitmap the control owns, so disposing it here leaves the
                // caller's image intact.
                if (value != null)
                {
                    bmpStartBackground = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpStartBackground);
                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 BackgroundBodyCapImage
		{ 
			get
			{
				return bmpBodyBackground;
			} 

			set
			{
				if (bmpBodyBackground != null)
				{
					bmpBodyBackground.Dispose();
					bmpBodyBackground = null;
				}

                if (value != null)
                {
                    bmpBodyBackground = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpBodyBackground);
                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 BackgroundStopCapImage
		{ 
			get
			{
				return bmpStopBackground;
			} 

			set
			{
				if (bmpStopBackground != null)
				{
					bmpStopBackground.Dispose();
					bmpStopBackground = null;
				}

                if (value != null)
                {
                    bmpStopBackground = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpStopBackground);
                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

		#endregion B a c k g r o u n d 	I m a g e s


		#region S l i d e r 	I m a g e s	

		[Category("Images")]
		public Image	 StartCapImage
		{ 
			get
			{
				return bmpStart;
			} 

			set
			{
				if (bmpStart != null)
				{
					bmpStart.Dispose();
					bmpStart = null;
				}

                // A null slider cap makes CreateSliderBitmap hide the slider.
                if (value != null)
                {
                    bmpStart = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpStart);

                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 BodyCapImage
		{ 
			get
			{
				return bmpBody;
			} 

			set
			{
				if (bmpBody != null)
				{
					bmpBody.Dispose();
					bmpBody = null;
				}

                if (value != null)
                {
                    bmpBody = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpBody);
                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 StopCapImage
		{ 
			get
			{
				return bmpStop;
			} 

			set
			{
				if (bmpStop != null)
				{
					bmpStop.Dispose();
					bmpStop = null;
				}

                if (value != null)
                {
                    bmpStop = new Bitmap(value.Width, value.Height);

                    Graphics g = Graphics.FromImage(bmpStop);
                    g.DrawImageUnscaled(value, 0, 0);
                    g.Dispose();
                    g = null;
                }

				this.vHScrollBar_Resize(this, new System.EventArgs());
			}
		}

        #endregion S l i d e r 	I m a g e s	

        /// <summary>
        /// Hides the inherited Control.Visible. It only decides whether the slider is painted and
        /// accepts presses, and CreateSliderBitmap overwrites it on the next rebuild.
        /// </summary>
        public bool Visible
        {
            get { return sliderVisible; }
            set
            {
                this.sliderVisible = value;
                this.Invalidate();
            }
        }

        #endregion P r o p e r t i e s

        #region M e n b e r s


        #region Private Members

        /// <summary>
        /// Range over width gives value units per view width. Example: range 500 over width 100
        /// gives 5. A slider appears only when this exceeds 1 and both slider caps exist.
        /// </summary>
        private void CreateSliderBitmap()
		{
			int iDistance = this.maximum - this.minimum;
			float fRatio = ((float)iDistance / this.Width);

			if (fRatio <= 1.0f || bmpStart == null || bmpStop == null)
			{
				sliderVisible = false;
				return;
			}

			int iSliderLen = this.bmpStart.Width + this.bmpStop.Width;

			sliderVisible = true;

			if (bmpSlider != null)
			{
				bmpSlider.Dispose();
				bmpSlider = null;
			}

			// The slider takes the width's share of the range but is never narrower than its two
			// caps. Example: width 100 and factor 5 give 20 pixels, or the caps' total if that is
			// larger.
			int iW = (int)(Width / fRatio);

			// Recreating sliderBounds puts X back at 0; vHScrollBar_Resize re-applies Value
			// afterwards to restore the position.
			if (iW < iSliderLen)
				sliderBounds = new Rectangle(0, 0, iSliderLen, bmpBody.Height);
			else
				sliderBounds = new Rectangle(0, 0, iW, bmpBody.Height);

			// è utile calcolare anche qui il ratio per l'adeguamento alla barra di scorrimento e evitare piccoli errori. 
			ratio = (float)(iDistance - Width) / (float)(Width - sliderBounds.Width);

			// Body tiles fill from the end of the start cap until the position reaches the slider
			// width minus the stop cap; the stop cap is drawn where tiling stopped.
			bmpSlider = new Bitmap(sliderBounds.Width, sliderBounds.Height);
			Graphics g = Graphics.FromImage(bmpSlider);

			g.DrawImageUnscaled(bmpStart, 0, 0);
			
			int iCurrentPosition = 0;
			iCurrentPosition = bmpStart.Width;

			while (iCurrentPosition < (sliderBounds.Width - this.bmpStop.Width))
			{
				g.DrawImageUnscaled(bmpBody, iCurrentPosition, 0);
				iCurrentPosition += bmpBody.Width;
			}

			g.DrawImageUnscaled(bmpStop, iCurrentPosition, 0);

			g.Dispose();
			g = null;
		}

		/// <summary>
		/// Fakes transparency. The parent's BackColor fills the bitmap, then the part of the
		/// parent's BackgroundImage under the control's bounds is copied on top. The snapshot is
		/// reused until vHScrollBar_Resize discards it; a zero-sized control gets none.
		/// </summary>
		private void CreateParentBackgroundBitmap()
		{
			if (this.Width <= 0 || this.Height <= 0 || bmpParentBackground != null)
				return;

			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}
			bmpParentBackground = new Bitmap(this.Width, this.Height);
			bmpParentBackground.SetResolution(96, 96);

			Graphics g = Graphics.FromImage(bmpParentBackground);

			if (this.Parent != null)
			{
				SolidBrush sb = new SolidBrush(this.Parent.BackColor);
				g.FillRectangle(sb, 0, 0, Width, Height);
				sb.Dispose();
				sb = null;

				if (Parent.BackgroundImage != null)
				{
					Rectangle rSrc = Rectangle.FromLTRB(Left, Top, Right, Bottom);
					Rectangle rDest = Rectangle.FromLTRB(0, 0, Width, Height);

					g.DrawImage(Parent.BackgroundImage, rDest, rSrc, System.Drawing.GraphicsUnit.Pixel);
				}
			}
			g.Dispose();
			g = null;
			Invalidate();
			Application.DoEvents();
		}

		#endregion Private Members


		#region Overriders

		/// <summary>
		/// Layers are painted back to front: parent snapshot, background strip, then the slider at
		/// its current x.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			CreateParentBackgroundBitmap();
			if (bmpParentBackground != null)
				pe.Graphics.DrawImageUnscaled(bmpParentBackground, 0, 0);
			


			pe.Graphics.DrawImageUnscaled(bmpBackground, 0, 0);


			if (this.sliderVisible)
			{
                pe.Graphics.DrawImageUnscaled(bmpSlider, this.sliderBounds.X, this.sliderBounds.Y);
			}

			base.OnPaint(pe);
		}


		#endregion Overriders


        #region E v e n t s

        #region #-\  P U B L I C   S E C T I O N   E V E N T S  /-#


        public event ScrollEvent Scroll;

        #endregion #-\  P U B L I C   S E C T I O N   E V E N T S  /-#


        #region #-\  P R O T E C T E D   E V E N T S  /-#

        /// <summary>
        /// Handlers receive the field value, which is the same number every caller passes in.
        /// </summary>
        protected virtual void OnScroll(int value)
        {
            if (Scroll != null)
            {
                Scroll(this, this.value);
            }
        }
        #endregion #-\  P R O T E C T E D   E V E N T S  /-#

        #region #-\  P R I V A T E   E V E N T S   H A N D L E R S  /-#

		/// <summary>
		/// Only a left-button press inside the visible slider starts a drag and records the anchor
		/// point.
		/// </summary>
		private void vHScrollBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
                if (this.sliderVisible)
                {
                    if (this.sliderBounds.Contains(e.Location))
                    {
                        this.sliderDrag = true;
                        this.mdPoint = e.Location;
                    }
                }
            }
		}

		private void vHScrollBar_MouseUp(object sender, MouseEventArgs e)
		{
			// Without a drag, a release on the track jumps the slider so its nearer edge meets the
			// pointer. Left of the slider it moves the left edge there; otherwise it moves the
			// right edge. Example: slider at x = 40, 20 wide, release at 90 gives x = 70.
			if (!sliderDrag)
			{
                if (this.sliderVisible)
                {
                    if (e.Location.X < this.sliderBounds.X)
                        this.sliderBounds.X = e.Location.X;
                    else
                        this.sliderBounds.X = e.Location.X - this.sliderBounds.Width;

                    // Multiplying by ratio inverts the Value setter's division; the field is
                    // written directly, so no clamping runs.
                    this.value = (int)(sliderBounds.X * ratio);
                    this.Invalidate();
                    Application.DoEvents();
                    OnScroll(this.value);
                }

			}

			// Any release ends a drag.
			this.sliderDrag = false;
		}

		private void vHScrollBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.sliderDrag)
			{
                if (this.sliderVisible)
                {
                    // The slider moves by the pointer's offset from the anchor. When it is pinned
                    // at either end the anchor is kept, so the slider follows again only once the
                    // pointer returns to where the pin happened.
                    int iDistance = e.Location.X - this.mdPoint.X;

                    // The left limit compares the pixel position with minimum; the right limit
                    // keeps the slider's right edge inside Width.
                    if ((sliderBounds.X + iDistance) < this.minimum)
                        sliderBounds.X = this.minimum;
                    else if ((sliderBounds.Right + iDistance) > Width)
                        sliderBounds.X = Width - sliderBounds.Width;
                    else
                    {
                        sliderBounds.X = sliderBounds.X + iDistance;
                        mdPoint = e.Location;
                    }

                    // Value is derived from the new slider x through ratio, and Scroll is raised
                    // on every mouse move during a drag.
                    value = (int)(sliderBounds.X * ratio);
                    Invalidate();

                    Application.DoEvents();
                    OnScroll(value);

                }
			}
		}

		/// <summary>
		/// Height follows the background body image. The width is kept above the caps' total, using
		/// the background caps when both exist and the slider caps otherwise.
		/// </summary>
		private void vHScrollBar_Resize(object sender, System.EventArgs e)
		{
			if (bmpBodyBackground != null)
				Height =  bmpBodyBackground.Height;

			if ((bmpStartBackground != null) && (bmpStopBackground != null))
			{
				if (Width < bmpStartBackground.Width + bmpStopBackground.Width)
					Width = bmpStartBackground.Width + bmpStopBackground.Width;
			}
			else
			{
				if ((bmpStart != null) && (bmpStop != null) && (Width <= bmpStart.Width + bmpStop.Width))
					Width = bmpStart.Width + bmpStop.Width + 1;
			}

			// The range is never narrower than the width.
			if (maximum < Width)
				maximum = Width;

			if (bmpBackground != null)
			{
				bmpBackground.Dispose();
				bmpBackground = null;
			}

			bmpBackground = new Bitmap(Width, Height);
			bmpBackground.SetResolution(96, 96);

			Graphics g = Graphics.FromImage(bmpBackground);

			int iRepetitions = 0;

			// With all three background images the body fills the space between the caps; with
			// only the body, it tiles from x = 0 across the whole width. Example: width 100,
			// 5-pixel caps and a 4-pixel body give 22 tiles, with the stop cap at x = 93.
			if ((bmpStartBackground != null) && (bmpStopBackground != null) && (bmpBodyBackground != null))
				iRepetitions = (int)((this.Width - bmpStartBackground.Width - bmpStopBackground.Width) / bmpBodyBackground.Width);
			else if (bmpBodyBackground != null)
				iRepetitions = (int)(this.Width / bmpBodyBackground.Width);


			int iCurrentPosition = 0;
			if (bmpStartBackground != null)
			{
				iCurrentPosition = bmpStartBackground.Width;
				g.DrawImageUnscaled(bmpStartBackground, 0, 0);
			}


			for (int i = 0; i < iRepetitions; i++)
			{
				g.DrawImageUnscaled(bmpBodyBackground, iCurrentPosition, 0);
				iCurrentPosition += bmpBodyBackground.Width;
			}

			if (bmpStopBackground != null)
				g.DrawImageUnscaled(bmpStopBackground, iCurrentPosition, 0);

			g.Dispose();
			g = null;


			// The parent snapshot is discarded because the bounds may have moved; OnPaint rebuilds
			// it.
			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}

			// Rebuilding the slider resets its x, so a positive Value is re-applied to clamp it to
			// the new width and restore the slider position; a zero value already matches x = 0.
			CreateSliderBitmap();

			if (this.value > 0)
				Value = this.value;

			Invalidate();
			Application.DoEvents();
		}

		/// <summary>
		/// Location affects the parent snapshot, so a move runs the full Resize rebuild.
		/// </summary>
		private void vHScrollBar_LocationChanged(object sender, System.EventArgs e)
		{
			vHScrollBar_Resize(this, new System.EventArgs());
		}


        #endregion #-\  P R I V A T E   E V E N T S   H A N D L E R S  /-#

        #endregion E v e n t s
        #endregion M e n b e r s
    }
}
