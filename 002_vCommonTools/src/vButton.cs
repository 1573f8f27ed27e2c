/*
 * Draws a push button from three cap images (left, tiled centre, right), an optional background
 * image, an icon and a caption, and paints it as one of five prebuilt bitmaps chosen by mouse
 * state and Enabled. Each property setter and most change events first recalculate the icon
 * position, then the text bounds that depend on it, and then call CreateButtonBitmap.
 * CreateButtonBitmap redraws all five bitmaps through CreateTmpButtonBitmap, each with its own
 * colour matrix, and then invalidates. The mouse handlers only move mouseState among OUT, OVER,
 * DOWN and CLICK and invalidate, so OnPaint just copies the matching bitmap. Behind the button
 * art, each bitmap holds the parent's back colour and the slice of its background image under the
 * control, so transparent cap pixels show the parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace vCommonTools
{
	/// <summary>
	/// Summary description for vButton.
	/// </summary>
	public class vButton : System.Windows.Forms.Control
	{
		#region Declarations
		/// <summary>
		/// Alpha multiplier for the disabled bitmap. Set as Matrix33, it scales every pixel's alpha
		/// to 36%, and CreateTmpButtonBitmap turns it into a caption alpha of (int)(255*0.36) = 91.
		/// </summary>
		private const float		DISABLED_ALPHA_VALUE = 0.36f;
		/// <summary>
		/// Pixel insets shared by the icon position and the caption rectangle; the byte values
		/// widen to int in the arithmetic.
		/// </summary>
		private const byte		H_MARGIN = 3;
		private const byte		V_MARGIN = 3;
		/// <summary>
		/// Owns the ToolTip, so disposing the control with disposing true also disposes the
		/// tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip;

		private Bitmap	bmpBodyRightCap = RES.button_dx_default;
		private Bitmap	bmpBodyLeftCap = RES.button_sx_default;
		private Bitmap	bmpBodyCap = RES.button_center_default;
		/// <summary>
		/// A 96-DPI copy made by the Icon setter; while it is null, no icon is drawn and the text
		/// is not narrowed for one.
		/// </summary>
		private System.Drawing.Bitmap icon;
		/// <summary>
		/// Width is counted on both sides of the icon horizontally; Height is added before halving,
		/// so it moves the icon down by half its value.
		/// </summary>
		private System.Drawing.Size iconPadding = new System.Drawing.Size(0, 0);

		/// <summary>
		/// Five full-size images, one per look: normal, disabled, rollover, click and mouse down.
		/// CreateButtonBitmap replaces all of them together, and OnPaint copies one at (0,0).
		/// </summary>
		private System.Drawing.Bitmap buttonBmp;
		private System.Drawing.Bitmap disabledButtonBmp;
		private System.Drawing.Bitmap buttonRolloverBmp;
		private System.Drawing.Bitmap buttonClickBitmap;
		private System.Drawing.Bitmap buttonMouseDownBitmap;
		/// <summary>
		/// Private copy of the image given to BackgroundImage, drawn over the caps by
		/// CreateBackgroundBitmap with the same colour matrix as the caps.
		/// </summary>
		private System.Drawing.Bitmap backgroundBitmap;

		/// <summary>
		/// Caption brush shared by all five bitmaps and kept in step with ForeColor.
		/// CreateTmpButtonBitmap changes its alpha briefly for the disabled image and then puts it
		/// back.
		/// </summary>
		private System.Drawing.SolidBrush fontBrush;

		/// <summary>
		/// Tint colours. Each channel divided by 255 becomes a multiplier on the matching image
		/// channel, so LightGray (211,211,211) scales red, green and blue by about 0.83.
		/// </summary>
		private System.Drawing.Color rolloverColor = System.Drawing.Color.LightGray;
		private System.Drawing.Color clickColor = System.Drawing.Color.LightGray;
		private System.Drawing.Color mouseDownColor = System.Drawing.Color.LightGray;

		/// <summary>
		/// Built by CalculateTextLocation and passed with textStringFormat to DrawString, which
		/// places the caption inside it.
		/// </summary>
		private System.Drawing.Rectangle textBounds;
		private System.Drawing.StringFormat textStringFormat;
		private TEXT_ALIGN captionAlign = TEXT_ALIGN.MIDDLE_CENTER;
		/// <summary>
		/// Top-left point for DrawImageUnscaled; it is read only while icon is not null.
		/// </summary>
		private System.Drawing.Point iconLocation;

		/// <summary>
		/// CLICK is entered from the Click event, which follows mouse-up. A normal click therefore
		/// runs OUT, OVER, DOWN, CLICK, and leaving the control returns the state to OUT.
		/// </summary>
		private enum MOUSE_STATE			{OVER, OUT, DOWN, CLICK};
		private MOUSE_STATE					mouseState = MOUSE_STATE.OUT;
		/// <summary>
		/// Normal-state colour transform, built from BackColor in the constructor and again on
		/// BackColorChanged.
		/// </summary>
		private System.Drawing.Imaging.ColorMatrix colorMatrix;
		private System.Drawing.Imaging.ImageAttributes imgAttr;

		/// <summary>
		/// When true, a CLICK state ignores enter, leave and mouse-down until RestoreNormalStatus
		/// writes another state.
		/// </summary>
		private bool						preserveClickedStatus = false;

		/// <summary>
		/// Starts true and is cleared by the first OnPaint, which rebuilds the bitmaps at that
		/// point. The constructor runs before any Parent exists, so it could not copy the parent's
		/// colour or image.
		/// </summary>
		private bool						forceRecalcParentBackground = true;
		#endregion


		#region Designer generated code
		/// <summary>
		/// Required by the Windows Form Designer
		/// </summary>
		public vButton()
		{
			// The chosen bitmap is composed off screen, so each state-change invalidation repaints
			// without flicker.
			DoubleBuffered = true;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set string format
			textStringFormat = new StringFormat();
			// Starting values only; CalculateTextLocation overwrites both alignments from
			// captionAlign.
			textStringFormat.Alignment = StringAlignment.Center;
			textStringFormat.LineAlignment = StringAlignment.Center;

			// Calculate Text location and bounds rectangle
			textBounds = new Rectangle(H_MARGIN, V_MARGIN, Width - H_MARGIN, Height - V_MARGIN);

			// Create font brush
			fontBrush = new SolidBrush(this.ForeColor);

			// Set default text
			this.Text = "vButton";

			// create and prepare image attribute for disabled image
			imgAttr = new ImageAttributes();
			// The diagonal terms scale R, G and B by the back colour; with the default White all
			// three are 1, so the caps draw unchanged. For example, BackColor (255,128,0) gives 1,
			// about 0.502 and 0, removing all blue.
			colorMatrix = new ColorMatrix();
			colorMatrix.Matrix00 = (float)BackColor.R/255;
			colorMatrix.Matrix11 = (float)BackColor.G/255;
			colorMatrix.Matrix22 = (float)BackColor.B/255;
			imgAttr.SetColorMatrix(colorMatrix);
			
			// calculate icon location
			CalculateIconLocation();

			// calculate text location
			CalculateTextLocation();

			// create button bitmap
			CreateButtonBitmap();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// clean up resources
			if (buttonBmp!=null)
			{
				// The normal bitmap and the icon copy are released on both the explicit and the
				// finalizer path; the ToolTip goes with components only when disposing is true.
				buttonBmp.Dispose();
				buttonBmp = null;
			}
			if (icon!=null)
			{
				icon.Dispose();
				icon = null;
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// BackColor and Size are assigned before the change handlers are attached, so those first
		/// assignments trigger no bitmap rebuild.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// vButton
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Size = new System.Drawing.Size(100, 24);
			this.BackColorChanged += new System.EventHandler(this.vButton_BackColorChanged);
			this.TextChanged += new System.EventHandler(this.vButton_TextChanged);
			this.MouseLeave += new System.EventHandler(this.vButton_MouseLeave);
			this.Click += new System.EventHandler(this.vButton_Click);
			this.FontChanged += new System.EventHandler(this.vButton_FontChanged);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vButton_MouseDown);
			this.Resize += new System.EventHandler(this.vButton_Resize);
			this.ForeColorChanged += new System.EventHandler(this.vButton_ForeColorChanged);
			this.EnabledChanged += new System.EventHandler(this.vButton_EnabledChanged);
			this.MouseEnter += new System.EventHandler(this.vButton_MouseEnter);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Rebuilds the normal-state matrix from the new back colour. The other looks use their own
		/// colours and are redrawn alongside it by CreateButtonBitmap.
		/// </summary>
		private void vButton_BackColorChanged(object sender, System.EventArgs e)
		{
			colorMatrix.Matrix00 = (float)BackColor.R/255;
			colorMatrix.Matrix11 = (float)BackColor.G/255;
			colorMatrix.Matrix22 = (float)BackColor.B/255;
			imgAttr.SetColorMatrix(colorMatrix);

			// redraw button image
			CreateButtonBitmap();
		}

		/// <summary>
		/// The bitmaps are drawn at the new size from the icon point and the text rectangle, so
		/// both are recalculated before CreateButtonBitmap.
		/// </summary>
		private void vButton_Resize(object sender, System.EventArgs e)
		{
			// recalculate icn location
			CalculateIconLocation();

			// recalculate text location and bounds
			CalculateTextLocation();

			// recreate button bitmap
			CreateButtonBitmap();
		}

		private void vButton_ForeColorChanged(object sender, System.EventArgs e)
		{
			// One brush serves all five bitmaps, so updating its colour once is enough before the
			// rebuild.
			this.fontBrush.Color = this.ForeColor;

			// redraw button image
			CreateButtonBitmap();
		}

		private void vButton_FontChanged(object sender, System.EventArgs e)
		{
			// recalculate text location
			CalculateTextLocation();

			// redraw button image
			CreateButtonBitmap();
		}

		/// <summary>
		/// Both the enabled and disabled bitmaps already exist. The rebuild ends with Invalidate,
		/// which lets OnPaint switch to the other one.
		/// </summary>
		private void vButton_EnabledChanged(object sender, System.EventArgs e)
		{
			CreateButtonBitmap();
		}

		/// <summary>
		/// Setting this does not repaint; it only changes how the enter, leave and mouse-down
		/// handlers treat a CLICK state from then on.
		/// </summary>
		[Browsable(true)]
		public bool PreserveClickedStatus
		{
			get{return this.preserveClickedStatus;}
			set{this.preserveClickedStatus = value;}
		}

		/// <summary>
		/// Writes OUT directly, bypassing the preserve check in the mouse handlers, so it is the
		/// way out of a preserved click; the redraw uses the existing normal bitmap.
		/// </summary>
		public void RestoreNormalStatus()
		{
			mouseState = MOUSE_STATE.OUT;

			// force redraw
			Invalidate();
		}

		/// <summary>
		/// Sets CLICK from code. With PreserveClickedStatus true, the state then stays until
		/// RestoreNormalStatus, because the Click handler also keeps CLICK.
		/// </summary>
		public void ForceClickedStatus()
		{
			mouseState = MOUSE_STATE.CLICK;

			// force redraw
			Invalidate();
		}

		/// <summary>
		/// A null value is ignored. The image is copied, and the control height becomes the image
		/// height, so whichever cap is set last decides the height. A height change raises Resize,
		/// which runs the same recalculation before the calls below.
		/// </summary>
		[Browsable(true)]
		public Bitmap BodyRightCap
		{
			get{return bmpBodyRightCap;}
			set
			{
				if (value!=null)
				{
					if (bmpBodyRightCap!=null)
					{
						bmpBodyRightCap.Dispose();
						bmpBodyRightCap = null;
					}
					// create bitmap copy
					bmpBodyRightCap = new Bitmap(value);

					// update control height
					this.Height = value.Height;

					// recalculate icon maximum position
					CalculateIconLocation();

					// recalculate text maximum position
					CalculateTextLocation();

					// redraw button image
					CreateButtonBitmap();
				}
			}
		}

		/// <summary>
		/// Same rules as BodyRightCap. This image is repeated across the width between the two
		/// caps, each copy stretched to the control height.
		/// </summary>
		[Browsable(true)]
		public Bitmap BodyCap
		{
			get{return bmpBodyCap;}
			set
			{
				if (value!=null)
				{
					if (bmpBodyCap!=null)
					{
						bmpBodyCap.Dispose();
						bmpBodyCap = null;
					}
					// create bitmap copy
					bmpBodyCap = new Bitmap(value);

					// update control height
					this.Height = value.Height;

					// recalculate icon maximum position
					CalculateIconLocation();

					// recalculate text maximum position
					CalculateTextLocation();

					// redraw button image
					CreateButtonBitmap();
				}
			}
		}

		/// <summary>
		/// Same rules as BodyRightCap; the left cap's width also sets where the centre tiles begin.
		/// </summary>
		[Browsable(true)]
		public Bitmap BodyLeftCap
		{
			get{return bmpBodyLeftCap;}
			set
			{
				if (value!=null)
				{
					if (bmpBodyLeftCap!=null)
					{
						bmpBodyLeftCap.Dispose();
						bmpBodyLeftCap = null;
					}
					// create bitmap copy
					bmpBodyLeftCap = new Bitmap(value);

					// update control height
					this.Height = value.Height;

					// recalculate icon maximum position
					CalculateIconLocation();

					// recalculate text maximum position
					CalculateTextLocation();

					// redraw button image
					CreateButtonBitmap();
				}
			}
		}

		/// <summary>
		/// Used only for the rollover bitmap, but the setter rebuilds all five.
		/// </summary>
		[Browsable(true)]
		public Color RolloverColor
		{
			get{return rolloverColor;}
			set
			{
				rolloverColor = value;

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Tint for the bitmap shown after Click, which stays while the pointer remains over the
		/// control or while the click is preserved.
		/// </summary>
		[Browsable(true)]
		public Color ClickColor
		{
			get{return clickColor;}
			set
			{
				clickColor = value;

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Tint for the bitmap shown between mouse-down and the following Click.
		/// </summary>
		[Browsable(true)]
		public Color MouseDownColor
		{
			get{return mouseDownColor;}
			set
			{
				mouseDownColor = value;

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Overridden so a layout change is applied to the stored bitmaps; OnPaint covers the whole
		/// control with one of them.
		/// </summary>
		[Browsable(true)]
		public override ImageLayout BackgroundImageLayout
		{
			get{return base.BackgroundImageLayout;}
			set
			{
				base.BackgroundImageLayout = value;

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Declared with new, so the base class never receives the image. A copy goes into
		/// backgroundBitmap, and null clears it. Code that reads the property through a Control
		/// reference gets the base property instead.
		/// </summary>
		[Browsable(true)]
		public new Image BackgroundImage
		{
			get{return backgroundBitmap;}
			set
			{
				if (backgroundBitmap!=null)
				{
					backgroundBitmap.Dispose();
					backgroundBitmap = null;
				}
				if (backgroundBitmap!=null)
				{
					backgroundBitmap.Dispose();
					backgroundBitmap = null;
				}

				if (value!=null)
				{
					backgroundBitmap = new Bitmap(value);
				}

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// The caption is drawn into the bitmaps, so new text appears only after a rebuild.
		/// </summary>
		private void vButton_TextChanged(object sender, System.EventArgs e)
		{
			// recalculate text location
			CalculateTextLocation();

			// redraw button image
			CreateButtonBitmap();
		}

		/// <summary>
		/// Stored in captionAlign and turned into StringFormat alignments by CalculateTextLocation.
		/// </summary>
		[Browsable(true),
		TypeConverterAttribute(typeof(EnumConverter))]
		public TEXT_ALIGN TextAlign
		{
			get{return captionAlign;}
			set
			{
				captionAlign = value;

				// recalculate text location
				CalculateTextLocation();

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Starts from the margins, narrows the span horizontally when an icon is present, then
		/// sets the alignments. The rectangle's third and fourth arguments are width and height.
		/// Without an icon, a 100×24 control gives Rectangle(3, 3, 94, 18), spanning x 3 to 97 and
		/// y 3 to 21.
		/// </summary>
		private void CalculateTextLocation()
		{
			int leftTextPos = V_MARGIN;
			int rightTextPos = this.Width - H_MARGIN - H_MARGIN;
			int topTextPos = V_MARGIN;
			int bottomTextPos = this.Height - V_MARGIN - V_MARGIN;

			// --------
			// align text considering icon position
			// --------
			if(icon!=null)
			{
				if(iconAlign == ICON_ALIGN.RIGHT)
				{
					// With the icon on the right, the text width loses the icon plus padding and
					// margin on both sides. At width 100 with a 16 px icon and no padding: 100 -
					// (2*3 + 16) = 78.
					rightTextPos = this.Width - (2 * (this.iconPadding.Width + H_MARGIN) + icon.Width);
				}
				else // LEFT
				{
					// With the icon on the left, the text starts after the icon plus twice its
					// padding and margin. A 16 px icon with no padding gives 22, and a width of
					// 100 - 22 - 3 = 75.
					leftTextPos = 2 * (this.iconPadding.Width + H_MARGIN) + icon.Width;
					rightTextPos = this.Width - leftTextPos - H_MARGIN;
				}
			}

			// --------
			// align text
			// --------
			switch(captionAlign)
			{
				// LineAlignment sets top, middle or bottom and Alignment sets left, centre or
				// right, with Near, Center and Far each time. The alias names share these values,
				// so they land in the same cases.
				case TEXT_ALIGN.BOTTOM_CENTER:
					textStringFormat.LineAlignment = StringAlignment.Far;
					textStringFormat.Alignment = StringAlignment.Center;
					break;
				case TEXT_ALIGN.MIDDLE_CENTER:
					textStringFormat.LineAlignment = StringAlignment.Center;
					textStringFormat.Alignment = StringAlignment.Center;
					break;
				case TEXT_ALIGN.TOP_CENTER:
					textStringFormat.LineAlignment = StringAlignment.Near;
					textStringFormat.Alignment = StringAlignment.Center;
					break;
				case TEXT_ALIGN.BOTTOM_LEFT:
					textStringFormat.LineAlignment = StringAlignment.Far;
					textStringFormat.Alignment = StringAlignment.Near;
					break;
				case TEXT_ALIGN.MIDDLE_LEFT:
					textStringFormat.LineAlignment = StringAlignment.Center;
					textStringFormat.Alignment = StringAlignment.Near;
					break;
				case TEXT_ALIGN.TOP_LEFT:
					textStringFormat.LineAlignment = StringAlignment.Near;
					textStringFormat.Alignment = StringAlignment.Near;
					break;
				case TEXT_ALIGN.BOTTOM_RIGHT:
					textStringFormat.LineAlignment = StringAlignment.Far;
					textStringFormat.Alignment = StringAlignment.Far;
					break;
				case TEXT_ALIGN.MIDDLE_RIGHT:
					textStringFormat.LineAlignment = StringAlignment.Center;
					textStringFormat.Alignment = StringAlignment.Far;
					break;
				case TEXT_ALIGN.TOP_RIGHT:
					textStringFormat.LineAlignment = StringAlignment.Near;
					textStringFormat.Alignment = StringAlignment.Far;
					break;
			}

			textBounds = new Rectangle(leftTextPos, topTextPos, rightTextPos, bottomTextPos);
		}

		[Browsable(true)]
		public new System.Drawing.Image Icon
		{
			get
			{
				return icon;
			}
			set
			{
				// remove icon
				if (icon!=null)
				{
					icon.Dispose();
					icon = null;
				}

				// store a copy and not a reference
				// see MSDN help
				if (value!=null)
				{
					// Drawing into a new bitmap of the same pixel size detaches the control from
					// the caller's image, which may then be disposed or changed. Drawing at an
					// explicit size keeps the pixel size whatever the source resolution.
					icon = new Bitmap(value.Width, value.Height);
					// DrawImageUnscaled sizes an image from its resolution, so a fixed 96 DPI
					// keeps the icon at its pixel size on a 96-DPI surface.
					icon.SetResolution(96, 96);
					Graphics g = Graphics.FromImage(icon);
					g.DrawImage(value, 0, 0, icon.Width, icon.Height);
					g.Dispose();
					g = null;
				}

				// calculate icon location
				CalculateIconLocation();

				// calculate text location
				CalculateTextLocation();

				// redraw button image
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Only LEFT and RIGHT are distinct values; every alias maps to one of them.
		/// </summary>
		[Browsable(true)]
		public ICON_ALIGN IconAlign
		{
			get{return this.iconAlign;}
			set
			{
				this.iconAlign = value;

				CalculateIconLocation();
				CalculateTextLocation();
				CreateButtonBitmap();

			}
		}

		/// <summary>
		/// Example: padding (2,4) with a 16 px icon on the left of a 24 px high control puts the
		/// icon at (5, 6) and starts the text at 2*(2+3)+16 = 26.
		/// </summary>
		[Browsable(true)]
		public Size IconPadding
		{
			get{return this.iconPadding;}
			set
			{
				iconPadding = value;

				CalculateIconLocation();
				CalculateTextLocation();
				CreateButtonBitmap();
			}
		}

		/// <summary>
		/// Centres the icon vertically, offset by half the padding height. With height 24, a 16 px
		/// icon and padding (0,0), y = (24-16+0)&gt;&gt;1 = 4. LEFT gives x = 3; RIGHT at width 100
		/// gives x = 100-0-16-3 = 81. With no icon, iconLocation is left as it was.
		/// </summary>
		private void CalculateIconLocation()
		{
			if (icon!=null)
			{
				switch(this.iconAlign)
				{
					case ICON_ALIGN.LEFT:
						this.iconLocation = new Point(H_MARGIN + this.iconPadding.Width, ((this.Height-this.icon.Height + this.iconPadding.Height) >> 1));
						break;

					case ICON_ALIGN.RIGHT:
						this.iconLocation = new Point(this.Width-this.iconPadding.Width-icon.Width-H_MARGIN, ((this.Height-this.icon.Height + this.iconPadding.Height) >> 1));
						break;
				}
			}
		}

		/// <summary>
		/// Draws the stored background image over the caps, following BackgroundImageLayout. It
		/// uses the same ImageAttributes as the caps, so it is tinted or faded like them, and does
		/// nothing when there is no image.
		/// </summary>
		private void CreateBackgroundBitmap(Graphics g, ImageAttributes ia)
		{
			if (this.backgroundBitmap!=null)
			{
				int x, y;
				int bw, bh;
				int cx, cy;
				Rectangle destRect;

				switch(this.BackgroundImageLayout)
				{
					// Natural size at the top-left; anything beyond the bitmap is clipped.
					case ImageLayout.None:
						g.DrawImage(
							this.backgroundBitmap, 
							new Rectangle(0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height),
							0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height,
							GraphicsUnit.Pixel, ia);
						break;

					case ImageLayout.Center:
						// The arithmetic shift halves and rounds down, so an image larger than the
						// control gets a negative offset, such as (100-105)>>1 = -3, and is cut on
						// both sides.
						x = ((this.Width-this.backgroundBitmap.Width) >> 1);
						y = ((this.Height-this.backgroundBitmap.Height) >> 1);
						g.DrawImage(
							this.backgroundBitmap, 
							new Rectangle(x, y, backgroundBitmap.Width, this.backgroundBitmap.Height),
							0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height,
							GraphicsUnit.Pixel, ia);
						break;

					case ImageLayout.Stretch:
						g.DrawImage(
							this.backgroundBitmap, 
							new Rectangle(0, 0, this.Width, this.Height),
							0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height,
							GraphicsUnit.Pixel, ia);
						break;

					case ImageLayout.Tile:
						bw = backgroundBitmap.Width;
						bh = backgroundBitmap.Height;
						// One extra column and row make sure the last partial tile is drawn. Width
						// 100 with 30 px tiles gives 4 columns covering 120, and the excess is
						// clipped.
						cx = (this.Width/bw)+1;
						cy = (this.Height/bh)+1;
						for(y=0; y<cy; y++)
						{
							for(x=0; x<cx; x++)
							{
								g.DrawImage(
									this.backgroundBitmap, 
									new Rectangle(x*bw, y*bh, bw, bh),
									0, 0, bw, bh,
									GraphicsUnit.Pixel, ia);
							}
						}
						break;

					case ImageLayout.Zoom:
						bw = backgroundBitmap.Width;
						bh = backgroundBitmap.Height;
						// Example: a 200×100 image (ratio 2) on a 100×24 control (ratio about
						// 4.17) takes the first branch: height 24, width 48, X = (100-48)>>1 = 26.
						float bwh = (float)bw/(float)bh;
						destRect = new Rectangle();
						// When the image ratio is below the control's ratio the image fills the
						// height and is centred horizontally; otherwise it fills the width and is
						// centred vertically.
						if (bwh < (float)this.Bounds.Width/(float)this.Bounds.Height)
						{
							// landscape
							destRect.Height = this.Bounds.Height;
							// The int cast truncates the scaled width.
							destRect.Width = (int)(destRect.Height*bwh);
							destRect.Y = 0;
							destRect.X = (this.Bounds.Width-destRect.Width) >> 1;
						}
						else
						{
							// portrait
							destRect.Width = this.Bounds.Width;
							// Example: a 500×100 image (ratio 5) on a 100×24 control gives width
							// 100, height 20, and Y = (24-20)>>1 = 2.
							destRect.Height = (int)(destRect.Width/bwh);
							destRect.X = 0;
							destRect.Y = (this.Bounds.Height-destRect.Height) >> 1;
						}
						g.DrawImage(
							this.backgroundBitmap, 
							destRect,
							0, 0, bw, bh,
							GraphicsUnit.Pixel, ia);
						break;

					// Any other layout is drawn like None.
					default:
						g.DrawImage(
							this.backgroundBitmap, 
							new Rectangle(0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height),
							0, 0, backgroundBitmap.Width, this.backgroundBitmap.Height,
							GraphicsUnit.Pixel, ia);
						break;
				}

			}
		}

		/// <summary>
		/// Paints the button in layers onto g: left cap, centre tiles, right cap, background image,
		/// icon, then caption. Each cap is stretched to the full height and colour-transformed by
		/// ia. cm is passed only for the disabled image, and g is disposed at the end.
		/// </summary>
		private void CreateTmpButtonBitmap(Graphics g, ImageAttributes ia, ColorMatrix cm)
		{
			// draw left cap
			Rectangle destRect = new Rectangle(0, 0, bmpBodyLeftCap.Width, this.Height);
			g.DrawImage(bmpBodyLeftCap, destRect, 0, 0, bmpBodyLeftCap.Width, bmpBodyLeftCap.Height, GraphicsUnit.Pixel, ia);

			// draw mid cap tiling
			int tileNumber = (this.Width-bmpBodyLeftCap.Width-bmpBodyRightCap.Width) / bmpBodyCap.Width;
			// Integer division drops a partial tile. At width 100 with 10 px caps and a 7 px
			// centre, 80/7 = 11 tiles run from x 10 to 87. A width smaller than both caps together
			// gives zero or fewer tiles, and the loop does not run.
			int destx = bmpBodyLeftCap.Width;
			for(int i=0; i<tileNumber; i++)
			{
				destRect = new Rectangle(destx, 0, bmpBodyCap.Width, this.Height);
				g.DrawImage(bmpBodyCap, destRect, 0, 0, bmpBodyCap.Width, bmpBodyCap.Height, GraphicsUnit.Pixel, ia);
				destx += bmpBodyCap.Width;
			}

			// draw right cap
			destRect = new Rectangle(this.Width-bmpBodyRightCap.Width, 0, bmpBodyRightCap.Width, this.Height);
			// The right cap is drawn last among the caps, at Width minus its own width, so it
			// covers any centre tile that reaches that far.
			g.DrawImage(bmpBodyRightCap, destRect, 0, 0, bmpBodyRightCap.Width, bmpBodyRightCap.Height, GraphicsUnit.Pixel, ia);
			
			// draw background
			this.CreateBackgroundBitmap(g, ia);

			// draw icon
			if (icon!=null)
			{
				// The icon is drawn without the colour matrix, so it keeps its own colours in
				// every look, including disabled.
				g.DrawImageUnscaled(icon, this.iconLocation.X, this.iconLocation.Y);		// FASTER THAN g.DrawImage
			}
			
			// draw text
			if (this.Text!=null)
			{
				if (!this.Text.Equals(""))
				{
					// DrawString ignores ImageAttributes. The fade is therefore applied to the
					// caption by giving the shared brush alpha 255*Matrix33 (91 for 0.36) and
					// restoring the saved ARGB afterwards, so later bitmaps get the normal colour.
					// The caption is never tinted in any look.
					int oldAlpha=0, brushRed=0, brushGreen=0, brushBlue=0;
					if (cm!=null)
					{
						// fake alpha on indexed colors...
						oldAlpha=this.fontBrush.Color.A;
						brushRed=this.fontBrush.Color.R;
						brushGreen=this.fontBrush.Color.G;
						brushBlue=this.fontBrush.Color.B;
						int newAlpha=(int)(255*cm.Matrix33);
						this.fontBrush.Color = Color.FromArgb(newAlpha, brushRed, brushGreen, brushBlue);
					}
					g.DrawString(this.Text, this.Font, this.fontBrush, this.textBounds, this.textStringFormat);
					if (cm!=null)
					{
						// fake alpha on indexed colors...
						this.fontBrush.Color = Color.FromArgb(oldAlpha, brushRed, brushGreen, brushBlue);
					}
				}
			}

			g.Dispose();
			g = null;
		}

		/// <summary>
		/// Rebuilds the normal, disabled, rollover, mouse-down and click bitmaps in that order,
		/// each on a fresh bitmap over a copy of the parent backdrop, then invalidates. It is
		/// public, so outside code can force a rebuild, for example after the parent's background
		/// changes.
		/// </summary>
		public void CreateButtonBitmap()
		{
			SolidBrush solidBrush = null;
			Graphics g2;
			ColorMatrix cm;
			ImageAttributes ia;

			// dump resource
			if (this.buttonBmp!=null)
			{
				this.buttonBmp.Dispose();
				this.buttonBmp = null;
			}

			// A zero Width or Height makes the Bitmap constructor throw.
			this.buttonBmp = new Bitmap(this.Width,this.Height);
			Graphics g = Graphics.FromImage(this.buttonBmp);

			// With no Parent, as during construction, the area behind the button art stays
			// transparent in all five bitmaps.
			if (this.Parent!=null)
			{
				// disegna sfondo con nuovo colore
				solidBrush = new SolidBrush(this.Parent.BackColor);
			}

			// fill unused background
			if (this.Parent!=null)
			{
				if (solidBrush != null)
				{
					g.FillRectangle(solidBrush, 0, 0, Width, Height);
				}

				// copy BACKGROUND of the parent composited on alpha blending bitmap
				if (Parent.BackgroundImage!=null)
				{
					// Copies the part of the parent's image under the control. The variable named
					// srcRect is the destination at the bitmap origin, and destRect is the source
					// in parent coordinates. A 100×24 control at (40,10) takes parent pixels x
					// 40–140, y 10–34.
					Rectangle destRect = Rectangle.FromLTRB(this.Left, this.Top, this.Right, this.Bottom);
					Rectangle srcRect = Rectangle.FromLTRB(0, 0, this.Width, this.Height);
					g.DrawImage(Parent.BackgroundImage, srcRect, destRect, GraphicsUnit.Pixel);
				}
			}


			// on secondo piano, copio il bottone
			this.CreateTmpButtonBitmap(g, this.imgAttr, null);

			// dump memory
			g.Dispose();
			g = null;

			// dump resource
			if (this.disabledButtonBmp!=null)
			{
				this.disabledButtonBmp.Dispose();
				this.disabledButtonBmp = null;
			}
			// The disabled look only scales alpha, with no BackColor tint, so a faded button shows
			// over the opaque parent backdrop.
			this.disabledButtonBmp = new Bitmap(this.Width,this.Height);
			// create and prepare image attribute for disabled image
			ImageAttributes imgAttr2 = new ImageAttributes();
			ColorMatrix colorMatrix2 = new ColorMatrix();
			// Matrix33 multiplies alpha; the default identity leaves R, G and B unchanged.
			colorMatrix2.Matrix33 = DISABLED_ALPHA_VALUE;
			imgAttr2.SetColorMatrix(colorMatrix2);

			g = Graphics.FromImage(this.disabledButtonBmp);
			if (this.Parent!=null)
			{
				
				// disegna sfondo con nuovo colore
				if (solidBrush != null)
				{
					g.FillRectangle(solidBrush, 0, 0, Width, Height);
				}

				// copy BACKGROUND of the parent composited on alpha blending bitmap
				if (Parent.BackgroundImage!=null)
				{
					Rectangle destRect = Rectangle.FromLTRB(this.Left, this.Top, this.Right, this.Bottom);
					Rectangle srcRect = Rectangle.FromLTRB(0, 0, this.Width, this.Height);
					g.DrawImage(Parent.BackgroundImage, srcRect, destRect, GraphicsUnit.Pixel);
				}
			}

			this.CreateTmpButtonBitmap(g, imgAttr2, colorMatrix2);

			// dump memory
			imgAttr2.Dispose();
			imgAttr2 = null;
			g.Dispose();
			g = null;

			// dump resource
			if (this.buttonRolloverBmp!=null)
			{
				this.buttonRolloverBmp.Dispose();
				this.buttonRolloverBmp = null;
			}
			
			this.buttonRolloverBmp = new Bitmap(this.Width,this.Height);
			imgAttr2 = new ImageAttributes();
			colorMatrix2 = new ColorMatrix();
			// Same build as the normal bitmap, but tinted by rolloverColor instead of BackColor.
			colorMatrix2.Matrix00 = (float)(this.rolloverColor.R)/255;
			colorMatrix2.Matrix11 = (float)(this.rolloverColor.G)/255;
			colorMatrix2.Matrix22 = (float)(this.rolloverColor.B)/255;
			imgAttr2.SetColorMatrix(colorMatrix2);

			g = Graphics.FromImage(this.buttonRolloverBmp);
			if (this.Parent!=null)
			{
				// disegna sfondo con nuovo colore
				if (solidBrush != null)
				{
					g.FillRectangle(solidBrush, 0, 0, Width, Height);
				}

				// copy BACKGROUND of the parent composited on alpha blending bitmap
				if (Parent.BackgroundImage!=null)
				{
					Rectangle destRect = Rectangle.FromLTRB(this.Left, this.Top, this.Right, this.Bottom);
					Rectangle srcRect = Rectangle.FromLTRB(0, 0, this.Width, this.Height);
					g.DrawImage(Parent.BackgroundImage, srcRect, destRect, GraphicsUnit.Pixel);
				}
			}
			
			this.CreateTmpButtonBitmap(g, imgAttr2, null);

			// dump memory
			imgAttr2.Dispose();
			imgAttr2 = null;
			g.Dispose();
			g = null;
		
			// dump resource
			if (this.buttonMouseDownBitmap!=null)
			{
				this.buttonMouseDownBitmap.Dispose();
				this.buttonMouseDownBitmap = null;
			}
			this.buttonMouseDownBitmap = new Bitmap(this.Width,this.Height);
			imgAttr2 = new ImageAttributes();
			colorMatrix2 = new ColorMatrix();
			// Tinted by mouseDownColor for the pressed look.
			colorMatrix2.Matrix00 = (float)(this.mouseDownColor.R)/255;
			colorMatrix2.Matrix11 = (float)(this.mouseDownColor.G)/255;
			colorMatrix2.Matrix22 = (float)(this.mouseDownColor.B)/255;
			imgAttr2.SetColorMatrix(colorMatrix2);

			g = Graphics.FromImage(this.buttonMouseDownBitmap);
			if (this.Parent!=null)
			{
				// disegna sfondo con nuovo colore
				if (solidBrush != null)
				{
					g.FillRectangle(solidBrush, 0, 0, Width, Height);
				}

				// copy BACKGROUND of the parent composited on alpha blending bitmap
				if (Parent.BackgroundImage!=null)
				{
					Rectangle destRect = Rectangle.FromLTRB(this.Left, this.Top, this.Right, this.Bottom);
					Rectangle srcRect = Rectangle.FromLTRB(0, 0, this.Width, this.Height);
					g.DrawImage(Parent.BackgroundImage, srcRect, destRect, GraphicsUnit.Pixel);
				}
			}

			this.CreateTmpButtonBitmap(g, imgAttr2, null);

			// dump memory
			imgAttr2.Dispose();
			imgAttr2 = null;
			g.Dispose();
			g = null;

			// dump resource
			if (this.buttonClickBitmap!=null)
			{
				this.buttonClickBitmap.Dispose();
				this.buttonClickBitmap = null;
			}
			this.buttonClickBitmap = new Bitmap(this.Width,this.Height);
			imgAttr2 = new ImageAttributes();
			colorMatrix2 = new ColorMatrix();
			// Tinted by clickColor for the look held after Click.
			colorMatrix2.Matrix00 = (float)(this.clickColor.R)/255;
			colorMatrix2.Matrix11 = (float)(this.clickColor.G)/255;
			colorMatrix2.Matrix22 = (float)(this.clickColor.B)/255;
			imgAttr2.SetColorMatrix(colorMatrix2);

			g = Graphics.FromImage(this.buttonClickBitmap);
			if (this.Parent!=null)
			{
				// disegna sfondo con nuovo colore
				if (solidBrush != null)
				{
					g.FillRectangle(solidBrush, 0, 0, Width, Height);
				}

				// copy BACKGROUND of the parent composited on alpha blending bitmap
				if (Parent.BackgroundImage!=null)
				{
					Rectangle destRect = Rectangle.FromLTRB(this.Left, this.Top, this.Right, this.Bottom);
					Rectangle srcRect = Rectangle.FromLTRB(0, 0, this.Width, this.Height);
					g.DrawImage(Parent.BackgroundImage, srcRect, destRect, GraphicsUnit.Pixel);
				}
			}

			this.CreateTmpButtonBitmap(g, imgAttr2, null);

			// dump memory
			imgAttr2.Dispose();
			imgAttr2 = null;
			g.Dispose();
			g = null;

			// dump memory
			if (solidBrush != null)
			{
				// The single parent-colour brush filled all five bitmaps and is released only
				// after the last one.
				solidBrush.Dispose();
				solidBrush = null;
			}

			// force redraw
			Invalidate();
		}

		private void CreateButtonRegion(Bitmap mask)
		{
			int x;
			int y;

			if (Region == null)
			{
				Region = new Region();
			}

			Region.MakeInfinite();

			for (x=0; x<mask.Width; x++)
			{
				for (y=0; y<mask.Height; y++)
				{
					Color c = mask.GetPixel(x, y);
					if (c.ToArgb()==0)
					{
						Region.Exclude(Rectangle.FromLTRB(x, y, x+1, y+1));
					}
				}
			}
		}

		/// <summary>
		/// Once the first-paint rebuild is done, painting only copies a prebuilt bitmap. While
		/// Enabled is false the disabled bitmap wins whatever mouseState holds, so state changes
		/// made meanwhile show after re-enabling.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// This auto-recalculates transparency on Parent changes
			if (this.forceRecalcParentBackground)
			{
				// recalculate icon location
				CalculateIconLocation();

				// recalculate text location
				CalculateTextLocation();

				// redraw button image
				CreateButtonBitmap();

				this.forceRecalcParentBackground = false;
			}

			if(Enabled)
			{
				switch (mouseState)
				{
					// rollover image
					case MOUSE_STATE.OVER:
						if (buttonRolloverBmp!=null)
						{
							pe.Graphics.DrawImageUnscaled(buttonRolloverBmp, 0, 0);
						}
						break;
					
					// click image
					case MOUSE_STATE.CLICK:
						if (buttonClickBitmap!=null)
						{
							pe.Graphics.DrawImageUnscaled(buttonClickBitmap, 0, 0);
						}
						break;

					// press image
					case MOUSE_STATE.DOWN:
						if (buttonMouseDownBitmap!=null)
						{
							pe.Graphics.DrawImageUnscaled(buttonMouseDownBitmap, 0, 0);
						}
						break;
						
					// normal image
					case MOUSE_STATE.OUT:
					default:
						if (buttonBmp!=null)
						{
							pe.Graphics.DrawImageUnscaled(buttonBmp, 0, 0);
						}
						break;
				}
			}
			else
			{
				// disabled image
				if (disabledButtonBmp!=null)
				{
					pe.Graphics.DrawImageUnscaled(disabledButtonBmp, 0, 0);
				}
			}
		}

		private void vButton_MouseEnter(object sender, System.EventArgs e)
		{
			// A preserved click keeps its look through enter, leave and press; the same guard
			// opens the next two handlers.
			if ((this.mouseState==MOUSE_STATE.CLICK)&&(this.preserveClickedStatus))
			{
				return;
			}
			
			// Invalidates only on a real change, so repeated events do not repaint.
			if (mouseState!=MOUSE_STATE.OVER)
			{
				mouseState = MOUSE_STATE.OVER;

				// force redraw
				Invalidate();
			}
		}

		private void vButton_MouseLeave(object sender, System.EventArgs e)
		{
			if ((this.mouseState==MOUSE_STATE.CLICK)&&(this.preserveClickedStatus))
			{
				return;
			}
			
			if (mouseState!=MOUSE_STATE.OUT)
			{
				mouseState = MOUSE_STATE.OUT;
				// force redraw
				Invalidate();
			}
		}
		
		private void vButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ((this.mouseState==MOUSE_STATE.CLICK)&&(this.preserveClickedStatus))
			{
				return;
			}
			
			if (mouseState!=MOUSE_STATE.DOWN)
			{
				mouseState = MOUSE_STATE.DOWN;

				// force redraw
				Invalidate();
			}
		}

		/// <summary>
		/// Click does not check preserveClickedStatus, so a click always ends in CLICK; with
		/// preserve on, that state then sticks.
		/// </summary>
		private void vButton_Click(object sender, System.EventArgs e)
		{
			if (mouseState!=MOUSE_STATE.CLICK)
			{
				mouseState = MOUSE_STATE.CLICK;
				// force redraw
				this.Invalidate();
			}
		}

		/// <summary>
		/// Keeps the last string for the getter; SetToolTip registers it with the ToolTip for this
		/// control.
		/// </summary>
		private string tooltip;
		[Browsable(true)]
		public string Tooltip
		{
			get{return this.tooltip;}
			set
			{
				this.tooltip = value;
				this.toolTip.SetToolTip(this, this.tooltip);
			}
		}

		/// <summary>
		/// Reads and writes the ToolTip's own colour, with no local copy.
		/// </summary>
		[Browsable(true)]
		public Color TooltipBackColor
		{
			get{return toolTip.BackColor;}
			set{this.toolTip.BackColor = value;}
		}

		[Browsable(true)]
		public Color TooltipForeColor
		{
			get{return toolTip.ForeColor;}
			set{this.toolTip.ForeColor = value;}
		}

		/// <summary>
		/// CENTER, TextCenter, MiddleCenter, MIDDLE and ALIGN_CENTER have the same value as
		/// MIDDLE_CENTER, LEFT as MIDDLE_LEFT and RIGHT as MIDDLE_RIGHT, so only nine distinct
		/// layouts exist.
		/// </summary>
		public enum TEXT_ALIGN 
		{
			MIDDLE_LEFT,
			MIDDLE_CENTER, 
			MIDDLE_RIGHT, 
			TOP_LEFT, 
			TOP_CENTER,
			TOP_RIGHT, 
			BOTTOM_LEFT, 
			BOTTOM_CENTER, 
			BOTTOM_RIGHT,
			CENTER = MIDDLE_CENTER, TextCenter = MIDDLE_CENTER, MiddleCenter = MIDDLE_CENTER, MIDDLE = MIDDLE_CENTER, ALIGN_CENTER = MIDDLE_CENTER,
			LEFT = MIDDLE_LEFT, RIGHT = MIDDLE_RIGHT
		};

		/// <summary>
		/// The icon goes only left or right of the caption; the names that ask for no right-hand
		/// place (CENTER, OVER_TEXT) get the left one, like any value other than RIGHT.
		/// </summary>
		public enum ICON_ALIGN
		{
			LEFT,
			RIGHT,
			IconToLeftOfText = LEFT, MiddleLeft = LEFT, BEFORE_TEXT = LEFT, BEFORE = LEFT, ALIGN_LEFT = LEFT,
			FAR = RIGHT, OVER_TEXT = LEFT, CENTER = LEFT
		}
		/// <summary>
		/// Never assigned before use, so it starts at LEFT (0) until IconAlign is set.
		/// </summary>
		private ICON_ALIGN iconAlign;
		#endregion
	}
}
