/*
 * Draws a fixed-size tile from a background colour, a tinted background image laid out in one of
 * several modes, and a centred one-line caption, and caches the result in bitmaps. Most setters
 * store their value and then call RenderizeGraphics, which rebuilds gfx in local coordinates and
 * then calls CreateAlphaBitmap to build gfxAlpha with the current opacity and the caption drawn
 * in. Paint copies gfx and draws the caption live at full opacity, or copies only gfxAlpha below
 * full opacity. The constructors set defaults and text bounds but render nothing, so no bitmap
 * exists until a re-rendering setter runs. GetBitmap builds a separate scaled image that the
 * caller then owns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;
using vCommonTools;


namespace WhiteHorn
{
	public class vControl
	{

        private Color FORE_COLOR = Color.White;       

        private const string FONT_FAMILY = "Helvetica";
        private const float FONT_SIZE = 8.5f;

        /// <summary>
        /// Default size for new instances; these are public static fields, so changing them affects
        /// only controls constructed afterwards.
        /// </summary>
        public static int WIDTH = 84;
        public static int HEIGHT = 133;
        /// <summary>
        /// Distance in pixels from the control's top edge to the caption band; GetBitmap scales it,
        /// so 74 at scale 0.5 becomes 37.
        /// </summary>
        public static int TEXT_Y_POSITION = 74;


        /// <summary>
        /// Caption rectangle in parent coordinates, offset by location, so Paint can draw into it
        /// directly while CreateAlphaBitmap subtracts location to get local coordinates.
        /// </summary>
        private Rectangle textBounds;
		
        private Size padding;

        /// <summary>
        /// Full-opacity render without the caption, sized to bounds; null until RenderizeGraphics
        /// first runs.
        /// </summary>
        private Bitmap gfx;
        /// <summary>
        /// Copy of gfx with opacity applied and the caption drawn in; Paint uses it only when
        /// opacity is below 255.
        /// </summary>
        private Bitmap gfxAlpha;
        private Bitmap bgImage;

        /// <summary>
        /// After construction only Width and Height of bounds are changed, so its origin stays at
        /// 0,0 and it doubles as the local rectangle of gfx, while location holds the position in
        /// the parent.
        /// </summary>
        private Rectangle bounds;
        private string id;
        private Point location;
        private Size size;
		
        private String text;
        private Font font;
        private Color foreColor;
        private SolidBrush foreBrush;
        private object data;

        private StringFormat textFormat = new StringFormat();
        private SolidBrush bgColor = new SolidBrush(Color.FromArgb(64,65,69)) ;

        /// <summary>
        /// 255 means fully opaque and makes Paint use gfx plus live text instead of gfxAlpha.
        /// </summary>
        private byte opacity = 255;

        /// <summary>
        /// Per-channel multiplier applied to the background image; white leaves the image
        /// unchanged.
        /// </summary>
        private Color mixingColor = Color.White;
        private bool visible = true;

        public enum BACK_MODE {Center, Tile, Stretch, Zoom, None}
        private BACK_MODE backgroundImageLayout = BACK_MODE.Tile;

		public vControl(string id, string txt)
		{
            this.id = id;
            this.text = txt;
            this.location = new Point(0, 0);
            this.size = new Size(WIDTH, HEIGHT);
            this.bounds = new Rectangle(this.location.X, this.location.Y, this.size.Width, this.size.Height);            

            this.font = new Font(FONT_FAMILY, FONT_SIZE);
            this.foreColor = FORE_COLOR ;
            this.foreBrush = new SolidBrush(this.foreColor);
            this.textFormat.Alignment = StringAlignment.Center;
            this.textFormat.LineAlignment = StringAlignment.Center;
            this.textFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Must run after font and location are set, since it measures the font and offsets the
            // band by location.
            this.CalcultateTextBounds();
        }

        /// <summary>
        /// A null text means no caption is drawn by Paint, CreateAlphaBitmap or GetBitmap.
        /// </summary>
        public vControl(string id) : this(id, null)
        {
        }

        public virtual void Paint(Graphics g)
        {
            // Either bitmap may still be null, in which case only the caption (at full opacity) or
            // nothing is drawn.
            if (this.opacity != 255)
            {
                if (this.gfxAlpha != null)
                {
                    g.DrawImageUnscaled(this.gfxAlpha, this.location.X, this.location.Y);
                }
            }
            else
            {
                if (this.gfx != null)
                {
                    g.DrawImageUnscaled(this.gfx, this.location.X, this.location.Y);
                }
            }

            if (this.text != null && this.opacity == 255)
            {
                // Below full opacity the caption is already drawn, faded, into gfxAlpha.
                SolidBrush foreBrush = new SolidBrush(Color.FromArgb(this.opacity, this.foreColor.R, this.foreColor.G, this.foreColor.B));
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.DrawString(this.text, this.font, foreBrush, this.textBounds, this.textFormat);
                foreBrush.Dispose();
                foreBrush = null;
            }
        }

        /// <summary>
        /// Rebuilds gfxAlpha from gfx by scaling its alpha channel, then draws the caption with the
        /// same alpha; does nothing while gfx is null, so it must follow RenderizeGraphics.
        /// </summary>
        private void CreateAlphaBitmap(byte opacity)
        {
            if (gfx == null)
            {
                return;
            }

            if (this.gfxAlpha != null)
            {
                this.gfxAlpha.Dispose();
                this.gfxAlpha = null;
            }

            try
            {
                ColorMatrix matrix = new ColorMatrix();
                // Matrix33 scales alpha, so opacity 128 multiplies every pixel's alpha by about
                // 0.5.
                matrix.Matrix33 = ((float)opacity) / 255;
                ImageAttributes imageAttr = new ImageAttributes();
                imageAttr.SetColorMatrix(matrix);

                this.gfxAlpha = new Bitmap(this.bounds.Width, this.bounds.Height);
                Graphics g = Graphics.FromImage(this.gfxAlpha);
                // Because bounds has a 0,0 origin, the source and destination rectangles are the
                // same local rectangle.
                g.DrawImage(this.gfx, bounds, bounds.X, bounds.Y, bounds.Width, bounds.Height, GraphicsUnit.Pixel, imageAttr);

                if (this.text != null)
                {
                    SolidBrush foreBrush = new SolidBrush(Color.FromArgb(opacity, this.foreColor.R, this.foreColor.G, this.foreColor.B));
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    // textBounds is in parent coordinates; subtracting location moves it into the
                    // bitmap, so with location 10,20 the band lands at 0,74.
                    g.DrawString(this.text, this.font, foreBrush, new Rectangle(this.textBounds.X - this.location.X, this.textBounds.Y - this.location.Y, this.textBounds.Width, this.textBounds.Height), this.textFormat);
                    foreBrush.Dispose();
                    foreBrush = null;
                }

                imageAttr.Dispose();
                imageAttr = null;

                g.Dispose();
                g = null;
            }
            catch (System.Exception ex)
            {
                // On failure gfxAlpha can be left null or partly drawn, and the error only goes to
                // the console.
                Console.WriteLine("CreateAlphaBitmap:\r\n" + ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n" + ex.TargetSite);
            }
        }

        /// <summary>
        /// Releases the cached bitmaps and drawing objects; the control cannot render afterwards,
        /// because textFormat and bgColor are set to null.
        /// </summary>
        public virtual void Dispose()
        {
            if (this.textFormat != null) { this.textFormat.Dispose(); this.textFormat = null; }
            if (this.gfx != null) { this.gfx.Dispose(); this.gfx = null; }
            if (this.gfxAlpha != null) { this.gfxAlpha.Dispose(); this.gfxAlpha = null; }
            if (this.bgImage != null) { this.bgImage.Dispose(); this.bgImage = null; }
            if (this.bgColor != null) { this.bgColor.Dispose(); this.bgColor = null; }
        }

        /// <summary>
        /// Returns a new bitmap scaled by scaleFactor with the given opacity, independent of the
        /// control's own Opacity; returns null if nothing has been rendered yet or drawing fails.
        /// </summary>
        public Bitmap GetBitmap(float scaleFactor, byte opacity)
        {
            if (this.gfx != null)
            {
                try
                {
                    Color fore = this.foreColor;

                    ColorMatrix matrix = new ColorMatrix();
                    matrix.Matrix33 = ((float)opacity) / 255;
                    ImageAttributes imageAttr = new ImageAttributes();
                    imageAttr.SetColorMatrix(matrix);

                    // Sizes are truncated: the default 84x133 at scale 0.5 gives 42x66.
                    Bitmap gfxScaled = new Bitmap((int)(this.bounds.Width * scaleFactor), (int)(this.bounds.Height * scaleFactor));
                    Graphics g = Graphics.FromImage(gfxScaled);
                    // Destination rectangle starts at bounds' 0,0 origin and has the scaled size,
                    // so the whole of gfx is resampled into the new image.
                    Rectangle a = new Rectangle(this.bounds.X, this.bounds.Y, (int)(this.bounds.Width * scaleFactor), (int)(this.bounds.Height * scaleFactor));
                    g.DrawImage(this.gfx, a, bounds.X, bounds.Y, bounds.Width, bounds.Height, GraphicsUnit.Pixel, imageAttr);

                    if (this.text != null)
                    {
                        SolidBrush foreBrush = new SolidBrush(Color.FromArgb(opacity, fore.R, fore.G, fore.B));

                        // Font size scales with the image, so 8.5 at scale 2 becomes 17.
                        Font fontScaled = new Font(this.font.Name, this.font.Size * scaleFactor);

                        // Built in local coordinates from TEXT_Y_POSITION rather than from
                        // textBounds.Y, which carries the parent offset.
                        Rectangle textBoundScaled = new Rectangle(0, (int)(TEXT_Y_POSITION * scaleFactor), (int)(this.textBounds.Width * scaleFactor), (int)(this.textBounds.Height * scaleFactor));
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        g.DrawString(this.text, fontScaled, foreBrush, textBoundScaled, this.textFormat);

                        foreBrush.Dispose();
                        foreBrush = null;

                        fontScaled.Dispose();
                        fontScaled = null;
                    }

                    imageAttr.Dispose();
                    imageAttr = null;

                    g.Dispose();
                    g = null;

                    // The caller owns the returned bitmap and must dispose it.
                    return gfxScaled;
                }
                catch(Exception ex)
                {
                    System.Console.WriteLine("GetBitmap:\r\n" + ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n" + ex.TargetSite);
                }
            }
            return null;
        }

		/// <summary>
		/// Sets textBounds to a band as wide as the control and one text line high, starting
		/// TEXT_Y_POSITION below the control's top in parent coordinates.
		/// </summary>
		private void CalcultateTextBounds()
		{
			// A 1x1 bitmap exists only to obtain a Graphics for measuring.
			Bitmap b = new Bitmap(1, 1);
			Graphics g = Graphics.FromImage(b);
			// The height of a single tall glyph plus 2 pixels of slack sets the band height.
			int textH = g.MeasureString("|", this.font).ToSize().Height + 2;
            g.Dispose();
            g = null;
            b.Dispose();
            b = null;

            this.textBounds = new Rectangle(this.location.X, this.location.Y + TEXT_Y_POSITION, this.Width, textH);
        }

        public Bitmap BackgroundImage
        {
            get { return bgImage; }
            set
            {
                if (this.bgImage != null)
                {
                    this.bgImage.Dispose();
                    this.bgImage = null;
                }
                // Stores a copy, so the caller keeps ownership of the bitmap it passed in.
                bgImage = new Bitmap(value);
                this.RenderizeGraphics();
            }
        }

        public Color BackgroundColor
        {
            get { return bgColor.Color; }
            set
            {
                // Re-renders only on an actual change; the existing brush is recoloured rather
                // than replaced.
                if (this.bgColor.Color != value)
                {
                    bgColor.Color = value;
                    this.RenderizeGraphics();
                }
            }
        }

        public Color MixingColor
        {
            get { return mixingColor; }
            set
            {
                if (mixingColor != value)
                {
                    mixingColor = value;
                    this.RenderizeGraphics();
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    this.RenderizeGraphics();
                }
            }
        }

        public BACK_MODE BackgroundImageLayout
        {
            get { return backgroundImageLayout; }
            set
            {
                if (backgroundImageLayout != value)
                {
                    backgroundImageLayout = value;
                    this.RenderizeGraphics();
                }
            }
        }
		
        public byte Opacity
		{
			get
			{
                return this.opacity;
			}
			// CreateAlphaBitmap runs even when the value is unchanged, rebuilding gfxAlpha from
			// the current gfx without re-rendering gfx.
			set
			{
                if (this.opacity != value)
                {
                    this.opacity = value;
                }
                CreateAlphaBitmap(this.opacity);
			}
		}
		
        public Rectangle Bounds
		{
            get
            {
                // Combines the position from location with the size from bounds.
                return new Rectangle(this.location.X, this.location.Y, this.bounds.Width, this.bounds.Height);
            }
            set
            {
                // The comparison is against the internal rectangle, whose origin is 0,0, so any
                // value with a non-zero position counts as a change and re-renders.
                if (this.bounds != value)
                {
                    this.bounds.Width = value.Width;
                    this.bounds.Height = value.Height;
                    this.location.X = value.X;
                    this.location.Y = value.Y;
                    this.size.Width = this.bounds.Width;
                    this.size.Height = this.bounds.Height;
                    this.CalcultateTextBounds();
                    this.RenderizeGraphics();
                }
            }
        }

        public Size Size
        {
            get { return this.size; }
            set
            {
                if (this.size != value)
                {
                    this.size = value;
                    this.bounds.Width = value.Width;
                    this.bounds.Height = value.Height;
                    this.CalcultateTextBounds();
                    this.RenderizeGraphics();
                }
            }
        }

        public int Width
        {
            get { return this.size.Width; }
            set
            {
                if (this.size.Width != value)
                {
                    this.size.Width = value;
                    this.bounds.Width = value;
                    // The caption band width follows Width, so it is recalculated before
                    // rendering.
                    this.CalcultateTextBounds();
                    this.RenderizeGraphics();
                }
            }
        }

        public int Height
        {
            get { return this.size.Height; }
            set
            {
                if (this.size.Height != value)
                {
                    this.size.Height = value;
                    this.bounds.Height = value;
                    this.CalcultateTextBounds();
                    this.RenderizeGraphics();
                }
            }
        }

        public Point Location
        {
            get { return this.location; }
            set
            {
                if (this.location != value)
                {
                    this.location.X = value.X;
                    this.location.Y = value.Y;
                    this.CalcultateTextBounds();
                    // Moving does not change gfx content, but re-rendering also rebuilds gfxAlpha,
                    // whose caption position depends on location.
                    this.RenderizeGraphics();
                }
            }
        }

        /// <summary>
        /// Uses parent coordinates; Rectangle.Contains includes the left and top edges but excludes
        /// the right and bottom, so at location 10,20 with size 84x133 it hits for x 10 to 93 and y
        /// 20 to 152.
        /// </summary>
        public bool HitTest(Point p)
        {
            return Rectangle.FromLTRB(this.location.X, this.location.Y, this.location.X + this.size.Width, this.location.Y + this.size.Height).Contains(p);
        }

        public bool HitTest(int x, int y)
        {
            return this.HitTest(new Point(x, y));
        }

		public string ID
		{
			get { return this.id; }
		}

        /// <summary>
        /// Re-renders on every assignment, even the same value, because the caption is baked into
        /// gfxAlpha.
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.RenderizeGraphics();
            }
        }

        public object Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        /// <summary>
        /// Offsets the image only in the None layout and the default case; the other layouts ignore
        /// it.
        /// </summary>
        public Size Padding
        {
            get { return this.padding; }
            set
            {
                this.padding = value;
                this.RenderizeGraphics();
            }
        }

        /// <summary>
        /// Rebuilds gfx from scratch: fills it with the background colour, draws the tinted image
        /// in the selected layout, then refreshes gfxAlpha.
        /// </summary>
        protected virtual void RenderizeGraphics()
		{
			if(this.gfx != null)
			{
				this.gfx.Dispose();
				this.gfx = null;				
			}

            this.gfx = new Bitmap(this.bounds.Width, this.bounds.Height);
			Graphics g = Graphics.FromImage(this.gfx);			
			g.FillRectangle(this.bgColor, this.bounds);			

			ImageAttributes attBack = new ImageAttributes();

			// CREA LA MATRICE DEL COLORE			
			ColorMatrix colorMat = new ColorMatrix();
			// Each colour channel is multiplied by the matching mixing channel, so mixing colour
			// 255,128,0 keeps red, roughly halves green and removes blue.
			colorMat.Matrix00 = this.mixingColor.R / 255f;
			colorMat.Matrix11 = this.mixingColor.G / 255f;
			colorMat.Matrix22 = this.mixingColor.B / 255f;				
			attBack.SetColorMatrix(colorMat, ColorMatrixFlag.Default);

			// DISEGNA L'IMMAGINE DI BACKGROUND
            if (this.bgImage != null)
            {
                switch (this.backgroundImageLayout)
                {
                    case BACK_MODE.None:
                        g.DrawImage(this.bgImage, new Rectangle(this.padding.Width, this.padding.Height, this.bgImage.Width, this.bgImage.Height), 0, 0, this.bgImage.Width, this.bgImage.Height, GraphicsUnit.Pixel, attBack);
                        break;
                    case BACK_MODE.Center:
                        // Arithmetic shift halves the spare room; an image 100 wide in an 84-wide
                        // control gives x = -16 >> 1 = -8, so it overhangs both sides equally and
                        // is clipped.
                        int x = (this.bounds.Width - this.bgImage.Width) >> 1;
                        int y = (this.bounds.Height - this.bgImage.Height) >> 1;
                        g.DrawImage(this.bgImage, new Rectangle(x, y, this.bgImage.Width, this.bgImage.Height), 0, 0, this.bgImage.Width, this.bgImage.Height, GraphicsUnit.Pixel, attBack);
                        break;
                    case BACK_MODE.Stretch:
                        // Ignores the aspect ratio and fills the whole bitmap.
                        g.DrawImage(this.bgImage, this.bounds, 0, 0, this.bgImage.Width, this.bgImage.Height, GraphicsUnit.Pixel, attBack);
                        break;
                    case BACK_MODE.Tile:
                        int w = this.bgImage.Width;
                        int h = this.bgImage.Height;
                        // One extra tile per axis covers the remainder; with a 32-pixel tile, 84 /
                        // 32 + 1 = 3 tiles span 96 pixels, and the bitmap edge clips the overflow.
                        int howManyX = this.bounds.Width / w + 1;
                        int howManyY = this.bounds.Height / h + 1;
                        for (int dy = 0; dy < howManyY; dy++)
                            for (int dx = 0; dx < howManyX; dx++)
                                g.DrawImage(this.bgImage, new Rectangle(dx * w, dy * h, w, h), 0, 0, w, h, GraphicsUnit.Pixel, attBack);
                        break;
                    case BACK_MODE.Zoom:
                        {
                            w = this.bgImage.Width;
                            h = this.bgImage.Height;
                            float imgRatio = (float)w / (float)h;
                            Rectangle dest = new Rectangle();

                            // This fits by height when the image is relatively taller than the
                            // control, and otherwise fits by width. Example: control 84x133, image 200x100
                            // (ratio 2) gives 84x42 at Y = (133 - 42) >> 1 = 45.
                            if (imgRatio < (float)this.bounds.Width / (float)this.bounds.Height)
                            {
                                dest.Height = this.bounds.Height;
                                dest.Width = (int)(dest.Height * imgRatio);
                                dest.Y = 0;
                                dest.X = (this.bounds.Width - dest.Width) >> 1;
                            }
                            else
                            {
                                dest.Width = this.bounds.Width;
                                dest.Height = (int)(dest.Width / imgRatio);
                                dest.X = 0;
                                dest.Y = (this.bounds.Height - dest.Height) >> 1;
                            }
                            g.DrawImage(this.bgImage, dest, 0, 0, w, h, GraphicsUnit.Pixel, attBack);
                            break;
                        }

                    // Same drawing as None, placed at the padding offset with the image's own
                    // size.
                    default:
                        g.DrawImage(this.bgImage, new Rectangle(this.padding.Width, this.padding.Height, this.bgImage.Width, this.bgImage.Height), 0, 0, this.bgImage.Width, this.bgImage.Height, GraphicsUnit.Pixel, attBack);
                        break;
                }
            }

            attBack.Dispose();
            attBack = null;
            g.Dispose();
            g = null;
            
            // Keeps gfxAlpha in step with the new gfx at the current opacity.
            this.CreateAlphaBitmap(this.opacity);
		}				
	}
}
