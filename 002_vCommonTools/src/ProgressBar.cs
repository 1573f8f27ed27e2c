/*
 * Draws a horizontal progress bar from start, body and stop bitmap tiles laid over a tiled
 * background strip, with a formatted number drawn right-aligned above it. Setting Value clamps it,
 * turns it into a count of body tiles using the pixels-per-unit ratio that MaxValue computes,
 * formats the label according to NumberStyle, and repaints. ProgressBar_SizeChanged also runs on
 * location changes and after every image setter. It fits the height to the label and caps,
 * rebuilds the background strip, recomputes ratio and label, and drops the cached parent snapshot.
 * OnPaint rebuilds that snapshot when it is missing, then paints snapshot, strip, bar and label in
 * that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace vCommonTools
{
	public class ProgressBar : System.Windows.Forms.Control
	{
		#region Declarations

		#region Constants

		private const byte INTERLEAVES = 1;

		#endregion Constants


		#region M e n b e r s



		#region Class Members

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Bar tiles: the start cap, the body drawn once per tile, and the stop cap drawn right
		/// after the last body tile.
		/// </summary>
		private System.Drawing.Bitmap bmpStart = global::vCommonTools.RES.progressMSG_inizio,
									  bmpBody = global::vCommonTools.RES.progressMSG_centro,
									  bmpStop = global::vCommonTools.RES.progressMSG_fine;

		/// <summary>
		/// Background tiles, composed by ProgressBar_SizeChanged into bmpBackground across the full
		/// width.
		/// </summary>
		private System.Drawing.Bitmap bmpStartBackground = global::vCommonTools.RES.progressSOTTO_inizio,
									  bmpBodyBackground = global::vCommonTools.RES.progressSOTTO_centro,
									  bmpStopBackground = global::vCommonTools.RES.progressSOTTO_fine;

		/// <summary>
		/// Cached full-width background strip, rebuilt on every size or location change.
		/// </summary>
		private System.Drawing.Bitmap bmpBackground = null;
		/// <summary>
		/// Snapshot of the parent's colour and background image under this control, built lazily by
		/// OnPaint and discarded whenever size or location changes.
		/// </summary>
		private System.Drawing.Bitmap bmpParentBackground = null;

        private NUMBER_STYLE numStyle = NUMBER_STYLE.PERCENTUAL;

        private SolidBrush brush = new SolidBrush(Color.Black);

		/// <summary>
		/// Number of body tiles painted; set by Value and reset to zero by MaxValue.
		/// </summary>
		private int iBmpBodyRepetition = 0;
		/// <summary>
		/// Divisor for the tile count; only the ProgressBodyCap setter updates it, to the body
		/// image width.
		/// </summary>
		private int bmpBodyWidth = 1;

		private int maxValue = 100;
		private int value = 0;

		private string text = null;

		/// <summary>
		/// Pixels of bar per unit of value, computed by MaxValue from the width left between the
		/// caps.
		/// </summary>
		private float ratio = 1.0f;

        #endregion Class Members

        //
        // E N U M E R A Z I O N I
        //

        public enum NUMBER_STYLE
        {
            DEFAULT = 0,                        // Numero così com'è...
            TIME,                               // Stile orologio
            PERCENTUAL,                         // In percentuale rispetto al massimo
            NONE,                               // Niente...
            NUM_SLASH_NUM                       // Valore e massimo, "n/m"
        }

		#endregion M e n b e r s


		#endregion   //   Declarations

		

		/// <summary>
		/// Assigning the fields back through their properties fills in ratio, tile count and label.
		/// NumberStyle comes last so Value runs again once ratio exists. Setting Size raises
		/// SizeChanged, which builds the background strip and fixes the height.
		/// </summary>
		public ProgressBar()
		{
			InitializeComponent();


			this.DoubleBuffered =	true;

			this.Value =			this.value;
			this.MaxValue =			this.maxValue;
            this.NumberStyle =      this.numStyle;

			this.Size =				new Size(100,10);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			if (disposing)
			{
				// Every bitmap field, including those still holding the defaults, is disposed
				// along with the brush, and then nulled so a later call skips them.
				foreach (IDisposable d in new IDisposable[] { bmpStart, bmpBody, bmpStop, bmpStartBackground, bmpBodyBackground, bmpStopBackground, bmpBackground, bmpParentBackground, brush })
					if (d != null)
						d.Dispose();
				bmpStart = bmpBody = bmpStop = bmpStartBackground = bmpBodyBackground = bmpStopBackground = bmpBackground = bmpParentBackground = null;
				brush = null;
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Location changes are wired to the same rebuild as size changes because the parent
		/// snapshot depends on where the control sits.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ProgressBar
			// 
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LocationChanged += new System.EventHandler(this.ProgressBar_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.ProgressBar_SizeChanged);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Releases the bitmaps and brush itself, then base.Dispose() calls Dispose(true); by then
		/// the fields are null, so the null checks there skip them.
		/// </summary>
		public void Dispose()
		{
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
			
			if (brush != null)
			{
				brush.Dispose();
				brush = null;
			}

			base.Dispose();
		}


        #region P r o p e r t i e s

		public int MaxValue
		{
			get
			{
				return this.maxValue;
			}

			set
			{
				this.maxValue = value;

				// The ratio spreads the width between the caps over the range. Example: width 100
				// with 5-pixel caps and maxValue 100 gives 90 / 100 = 0.9. A zero maximum divides
				// by 100 instead, avoiding a division by zero.
				if (value != 0)
					ratio = (float)(this.Width - bmpStart.Width - bmpStop.Width) / (float)maxValue;
				else
					ratio = (this.Width - bmpStart.Width - bmpStop.Width)/100f;


				// The tile count no longer matches the new ratio, so it is zeroed until Value is
				// assigned again; ProgressBar_SizeChanged does that through NumberStyle.
				iBmpBodyRepetition = 0;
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
				// Values above MaxValue are clamped to it; lower values are stored as given.
				if (value > this.maxValue)
					this.value = this.maxValue;
				else
					this.value = value;

				// Tile count is ratio times value divided by body width. Example: 0.9 × 50 / 1 = 45
				// tiles.
				this.iBmpBodyRepetition = (int)(this.ratio * this.value / this.bmpBodyWidth);


                // Imposta il testo da visualizzare. 
                //
                switch (this.NumberStyle)
                {
                    case NUMBER_STYLE.DEFAULT:
				        this.text = this.value.ToString();
                        break;
                    case NUMBER_STYLE.TIME :
                        // Only the minutes and seconds components are shown: 125 gives 02:05, and
                        // 3725 also gives 02:05 because the hour is dropped.
                        this.text = (System.TimeSpan.FromSeconds(this.value)).Minutes.ToString("00") + ":" +
                                    (System.TimeSpan.FromSeconds(this.value)).Seconds.ToString("00");
                        break;
                    case NUMBER_STYLE.NONE :
                        // OnPaint measures "0" in place of empty text, so the bar keeps the same
                        // vertical offset.
                        this.text = "";
                        break;
                    case NUMBER_STYLE.NUM_SLASH_NUM :
                        // For example value 30 with maximum 100 gives 30/100.
                        this.text = this.value.ToString() + "/" + this.maxValue.ToString();
                        break;
                    default:
                        // PERCENTUAL and any other style land here. Integer division truncates:
                        // value 45 with maximum 200 gives 4500 / 200 = 22, shown as 22%. A zero
                        // maximum shows 100%.
                        this.text = (this.maxValue == 0 ? 100 : (this.value * 100 / this.maxValue)).ToString() + "%";
                        break;
                }

                this.Invalidate();
			}
		}

        public NUMBER_STYLE NumberStyle
        {
            get
            {
                return this.numStyle;
            }

            set
            {
                  this.numStyle = value;
                  // Re-assigning Value reformats the label in the new style and recomputes the
                  // tile count.
                  this.Value =  this.value;
            }
        }
		
		#region B a c k g r o u n d   I m a g e s
//
// Le bitmap per lo sfondo della barra. 
// 
// Ogni bitmap viene copiata per evitare che viziino quelle di default. 
//

		[Category("Images")]
		public Image ProgressBackgroundStartCap { 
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
				// The image is copied into a new bitmap of the same size, so the control disposes
				// only its own copy and the caller's image is left untouched.
				bmpStartBackground = new Bitmap(value.Width, value.Height);
				
				Graphics g = Graphics.FromImage(bmpStartBackground);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;

				// Rebuilds the background strip, height, ratio and label for the new cap size.
				ProgressBar_SizeChanged(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image ProgressBackgroundBodyCap { 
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
				bmpBodyBackground = new Bitmap(value.Width, value.Height);
				
				Graphics g = Graphics.FromImage(bmpBodyBackground);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;

				ProgressBar_SizeChanged(this, new System.EventArgs());
			} 
		}

		[Category("Images")]
		public Image ProgressBackgroundStopCap { 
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
				bmpStopBackground = new Bitmap(value.Width, value.Height);
				
				Graphics g = Graphics.FromImage(bmpStopBackground);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;

				ProgressBar_SizeChanged(this, new System.EventArgs());
			}
		}

		#endregion B a c k g r o u n d   I m a g e s


        #region M o d a l i t à   1

		[Category("Images")]
		public Image	 ProgressStartCap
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
				bmpStart = new Bitmap(value.Width, value.Height);

				Graphics g = Graphics.FromImage(bmpStart);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;

				ProgressBar_SizeChanged(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 ProgressBodyCap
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
				bmpBody = new Bitmap(value.Width, value.Height);

				Graphics g = Graphics.FromImage(bmpBody);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;

				// The next Value assignment uses the new tile width; that assignment happens
				// inside the ProgressBar_SizeChanged call that follows.
				bmpBodyWidth = bmpBody.Width;
				ProgressBar_SizeChanged(this, new System.EventArgs());
			}
		}

		[Category("Images")]
		public Image	 ProgressStopCap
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
				bmpStop = new Bitmap(value.Width, value.Height);

				Graphics g = Graphics.FromImage(bmpStop);
				g.DrawImageUnscaled(value, 0, 0);
				g.Dispose();
				g = null;
				ProgressBar_SizeChanged(this, new System.EventArgs());
			}
		}

        #endregion M o d a l i t à   1


        #endregion   P r o p e r t i e s


        #region M e n b e r s


        /// <summary>
        /// Fakes transparency. The parent's BackColor fills the bitmap, then the part of the
        /// parent's BackgroundImage under the control's bounds (parent coordinates, pixels) is
        /// copied on top. An existing snapshot returns early, so it is rebuilt only after
        /// ProgressBar_SizeChanged disposes it; a zero-sized control gets none.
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
			bmpParentBackground = new Bitmap(Width, Height);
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
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Size sTextSize;

			// Empty text is measured as "0" so the bar keeps the one-line offset that
			// ProgressBar_SizeChanged reserved in Height.
			if ("".Equals(this.text))
				sTextSize = Size.Round(pe.Graphics.MeasureString("0", Font));
			else
				sTextSize = Size.Round(pe.Graphics.MeasureString(this.text, Font));

			
			CreateParentBackgroundBitmap();
			if (bmpParentBackground != null)
				pe.Graphics.DrawImageUnscaled(bmpParentBackground, 0, 0);

			// Everything below the label starts one pixel under the measured text height.
			pe.Graphics.DrawImageUnscaled(bmpBackground, 0, sTextSize.Height + 1);


			// iCurrentWidth is the x of the next tile. Body tiles follow the start cap and the
			// stop cap lands where they end, so it moves with progress. Example: a 5-pixel start
			// cap and 45 one-pixel tiles put the stop cap at x = 50.
			int iCurrentWidth = bmpStart.Width;
			pe.Graphics.DrawImageUnscaled(bmpStart, 0, sTextSize.Height + 1);

			for (int i = 0; i < this.iBmpBodyRepetition; i++)
			{
				pe.Graphics.DrawImageUnscaled(bmpBody, iCurrentWidth, sTextSize.Height + 1);
				iCurrentWidth += bmpBody.Width;
			}

			pe.Graphics.DrawImageUnscaled(bmpStop, iCurrentWidth, sTextSize.Height + 1);

			brush.Color = this.ForeColor;
			// The label is right-aligned by starting it its own width from the right edge.
			pe.Graphics.DrawString(this.text, Font, brush, this.Width-sTextSize.Width, 0);


			base.OnPaint(pe);
		}

		private void ProgressBar_SizeChanged(object sender, System.EventArgs e)
		{
			// The current value as plain digits is used here only to measure a line height; the
			// NumberStyle assignment further down replaces it with the formatted text.
			text = value.ToString();

			Graphics g = this.CreateGraphics();

			Size sTextSize = Size.Round(g.MeasureString(this.text, Font));

			g.Dispose();
			g = null;

			
			// Height fits one text line, the one-pixel gap and the bar; the width is never allowed
			// below the two background caps.
			Height = bmpStart.Height + sTextSize.Height + 1;

			if (this.Width < (bmpStartBackground.Width + bmpStopBackground.Width))
				this.Width = bmpStartBackground.Width + bmpStopBackground.Width;
			


			if (bmpBackground != null)
			{
				bmpBackground.Dispose();
				bmpBackground = null;
			}

			bmpBackground = new Bitmap(Width, Height);
			bmpBackground.SetResolution(96, 96);

			g = Graphics.FromImage(bmpBackground);

			// Only whole body tiles fit between the background caps, and the stop cap follows the
			// last one. Example: width 100, 5-pixel caps and a 4-pixel body give 90 / 4 = 22
			// tiles, with the stop cap at x = 93.
			int iBgBodyRepetitions = (int)((Width - bmpStartBackground.Width - bmpStopBackground.Width) / bmpBodyBackground.Width);

			int iCurrentBgWidth = bmpStartBackground.Width;
			g.DrawImageUnscaled(bmpStartBackground, 0, 0);

			for (int i = 0; i < iBgBodyRepetitions; i++)
			{
				g.DrawImageUnscaled(bmpBodyBackground, iCurrentBgWidth, 0);
				iCurrentBgWidth += bmpBodyBackground.Width;
			}

			g.DrawImageUnscaled(bmpStopBackground, iCurrentBgWidth, 0);


			g.Dispose();
			g = null;

			// The width may have changed, so ratio is recomputed first. The NumberStyle assignment
			// then re-runs Value to rebuild the tile count and label. This order matters because
			// MaxValue zeroes the tile count.
			this.MaxValue = this.maxValue;
            this.NumberStyle = numStyle;

			// The parent snapshot no longer matches the new bounds; OnPaint rebuilds it.
			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}

			Invalidate();
		}

		private void ProgressBar_LocationChanged(object sender, System.EventArgs e)
		{
			ProgressBar_SizeChanged(this, new System.EventArgs());
		}

		#endregion M e n b e r s
	}
}
