/*
 * Models a draggable range slider that a host paints onto its own Graphics and hit-tests against
 * mouse points. It keeps a start and a stop marker as pixel positions along one axis, offset by
 * padding. The setters for position, value, size, parent height and side all end in
 * CalculateBoundingBox, which rebuilds the rectangle that Paint and HitTest share. When the stop
 * would pass the maximum length, the range wraps to the beginning and is flagged as flipped; it is
 * then drawn as two segments, and the rectangle covers the gap between them. Marker and fill
 * bitmaps are held as private copies per orientation and copied into the active fields when the
 * orientation changes, and Dispose releases them along with the pens, brushes and font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace vCommonTools
{
	/// <summary>
	/// TrackSlider, a custom UI control.
	/// </summary>
	public class TrackSlider :IDisposable
	{
		/// <summary>
		/// Result of HitTest: NONE misses the slider, START and STOP are within the padding of a
		/// marker, and INSIDE is on the slider body.
		/// </summary>
		public enum HIT_POINT{NONE,START,STOP,INSIDE};
		/// <summary>
		/// Side the slider sits on. Horizontal layout only checks TOP, and anything else is treated
		/// as bottom; vertical layout only checks LEFT, and anything else is treated as right.
		/// </summary>
		public enum SLIDER_POSITION{TOP,BOTTOM,LEFT,RIGHT};
		/// <summary>
		/// Fallback grab half-width in pixels, used as padding when no marker bitmap is set.
		/// </summary>
		private const int HIT_POINT_DELTA=4;
		/// <summary>
		/// Half the start marker's extent along the movement axis. Stored positions are offset by
		/// it, so a marker image centred on a logical position of 0 starts at pixel 0.
		/// </summary>
		private int START_POINT_PADDING=HIT_POINT_DELTA;
		private int STOP_POINT_PADDING=HIT_POINT_DELTA;

		private SLIDER_POSITION sliderPosition=SLIDER_POSITION.BOTTOM;

		#region Private Variables
		
		/// <summary>
		/// Width is the signed length along the movement axis (stop minus start, negative when
		/// flipped); Height is the thickness across it, in both orientations.
		/// </summary>
		private Size size;                  
		/// <summary>
		/// Internal pixel positions that include padding; the public StartPosition and StopPosition
		/// strip it off.
		/// </summary>
		private int startPosition;			
		private int stopPosition;			
		private Pen startPen, stopPen;		
		private SolidBrush startBrush, stopBrush, fillBrush,fontBrush; 
		
		/// <summary>
		/// Rectangle shared by Paint and HitTest; when flipped, it covers the gap between the two
		/// wrapped segments rather than the slider itself.
		/// </summary>
		private Rectangle bounding;			
		/// <summary>
		/// True when the start lies after the stop because the range wrapped past the maximum
		/// length.
		/// </summary>
		private bool flipSlider=false;
		
		private bool verticalMovement=false;
		
		/// <summary>
		/// Active marker and fill images used by Paint; the orientation-specific copies below are
		/// copied into these.
		/// </summary>
		private Bitmap startBmp;
		private Bitmap stopBmp;
		private Bitmap fillBmp;

		private Bitmap fillBmpHorizontal;
		private Bitmap fillBmpVertical;
		
		private Bitmap startBmpHorizontal;
		private Bitmap stopBmpHorizontal;

		private Bitmap startBmpVertical;
		private Bitmap stopBmpVertical;
		
		private Font innerTextFont=null;
		private string innerText=null;
		
		/// <summary>
		/// Parent extent, used to place a BOTTOM or RIGHT slider against the far edge.
		/// </summary>
		private int parentHeight;
		private int maxSliderLength;
		private float startValue;
		private float stopValue;
		/// <summary>
		/// Set by the drag and update methods so that StartValue and StopValue are computed from
		/// pixels; cleared whenever a value is assigned.
		/// </summary>
		private bool moveSlider=false;
		/// <summary>
		/// Pixels per value unit: a value of 10 with a ratio of 2 gives position 20.
		/// </summary>
		private float pixelRatio=1.0f;
		
		private StringFormat horizontalStringFormat=new StringFormat( StringFormatFlags.NoWrap );
		private StringFormat verticalStringFormat=new StringFormat( StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap );
		
		private string id;
		
		#endregion
		#region Constructor
		/// <summary>
		/// Starts as a 100 by 10 slider spanning the whole default length of 100, with solid
		/// colours and no bitmaps, so padding falls back to HIT_POINT_DELTA.
		/// </summary>
		public TrackSlider(string id)
		{
			this.id=id;
			
			size =new Size( 100, 10);
			parentHeight=size.Height;
			maxSliderLength=size.Width;
			
			startPosition=0;
			stopPosition=startPosition + size.Width;
			
			startBrush =new SolidBrush( System.Drawing.Color.Black);
			startPen=new Pen( startBrush );
			
			stopBrush =new SolidBrush( System.Drawing.Color.Black);
			stopPen=new Pen( stopBrush );
			
			fillBrush =new SolidBrush( System.Drawing.Color.White);
			fontBrush=new SolidBrush( System.Drawing.Color.White);
			
			innerTextFont=new Font("Arial",8.5f,FontStyle.Regular);
			
			bounding=new Rectangle( 0, 0, size.Width, size.Height);
			CalculatePadding();
			CreateFillBitmap();
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Tiles the current orientation's fill image along maxSliderLength into fillBmp; for
		/// example, a 16-pixel tile over 100 pixels is drawn at 0, 16, … 96 and clipped at the end.
		/// With no source image, fillBmp stays null and Paint falls back to fillBrush.
		/// </summary>
		private void CreateFillBitmap()
		{
			if (fillBmp != null)
			{
				fillBmp.Dispose();
				fillBmp=null;
			}
			
			if (verticalMovement)
			{
				if (fillBmpVertical != null)
				{
					fillBmp=new Bitmap( fillBmpVertical.Width, maxSliderLength);
					Graphics g=Graphics.FromImage( fillBmp );
					for (int y=0; y <fillBmp.Height; y=y+fillBmpVertical.Height)
					{
						g.DrawImageUnscaled( fillBmpVertical, 0, y);
					}
				}
			}
			else
			{
				if (fillBmpHorizontal != null)
				{
					fillBmp=new Bitmap( maxSliderLength, fillBmpHorizontal.Height);
					Graphics g=Graphics.FromImage( fillBmp );
					for (int x=0; x <fillBmp.Width; x=x+fillBmpHorizontal.Width)
					{
						g.DrawImageUnscaled( fillBmpHorizontal, x, 0);
					}
				}
			}
		}
		
		/// <summary>
		/// Padding is half the marker bitmap's height in vertical mode or its width in horizontal
		/// mode; for example, a 9-pixel marker gives 9&gt;&gt;1 = 4. Call this again whenever the
		/// active markers or the orientation change.
		/// </summary>
		private void CalculatePadding()
		{
			if (verticalMovement)
			{
					if (startBmp != null)
					{
						START_POINT_PADDING=startBmp.Height >>1;
					}
					else
						START_POINT_PADDING= HIT_POINT_DELTA;
					
					if (stopBmp != null)
					{
						STOP_POINT_PADDING=stopBmp.Height >>1;
					}
					else
						STOP_POINT_PADDING= HIT_POINT_DELTA;
			}
			else
			{
				if (startBmp != null)
				{
					START_POINT_PADDING=startBmp.Width >>1;
				}
				else
					START_POINT_PADDING= HIT_POINT_DELTA;
				
				if (stopBmp != null)
				{
					STOP_POINT_PADDING=stopBmp.Width >>1;
				}
				else
					STOP_POINT_PADDING= HIT_POINT_DELTA;
			}
		}
		#endregion
		/// <summary>
		/// Releases the pens, brushes, bitmaps and font and nulls each one, so a second call does
		/// nothing.
		/// </summary>
		public void Dispose()
		{
			if (startPen != null)
			{
				startPen.Dispose();
				startPen=null;
			}
			if (stopPen != null)
			{
				stopPen.Dispose();
				stopPen=null;
			}
			if (startBrush != null)
			{
				startBrush.Dispose();
				startBrush=null;
			}
			if (stopBrush != null)
			{
				stopBrush.Dispose();
				stopBrush=null;
			}
			if (fillBrush != null)
			{
				fillBrush.Dispose();
				fillBrush=null;
			}
			if (startBmp != null)
			{
				startBmp.Dispose();
				startBmp=null;
			}
			if (stopBmp != null)
			{
				stopBmp.Dispose();
				stopBmp=null;
			}
			if (fillBmp != null)
			{
				fillBmp.Dispose();
				fillBmp=null;
			}
			
			if (fillBmpHorizontal != null)
			{
				fillBmpHorizontal.Dispose();
				fillBmpHorizontal=null;
			}
			
			if (fillBmpVertical != null)
			{
				fillBmpVertical.Dispose();
				fillBmpVertical=null;
			}
			
			
			if (startBmpHorizontal != null)
			{
				startBmpHorizontal.Dispose();
				startBmpHorizontal=null;
			}
			if (stopBmpHorizontal != null)
			{
				stopBmpHorizontal.Dispose();
				stopBmpHorizontal=null;
			}
			
			if (startBmpVertical != null)
			{
				startBmpVertical.Dispose();
				startBmpVertical=null;
			}
			if (stopBmpVertical != null)
			{
				stopBmpVertical.Dispose();
				stopBmpVertical=null;
			}
			
			
			if (innerTextFont != null)
			{
				innerTextFont.Dispose();
				innerTextFont=null;
			}
			
			if (fontBrush != null)
			{
				fontBrush.Dispose();
				fontBrush=null;
			}
		}
		
		/// <summary>
		/// Paints the fill, then optional centred text, then the two markers, so the markers sit on
		/// top of the fill.
		/// </summary>
		public virtual void Paint(Graphics g)
		{
			// Flipped: draws two segments, one from the start padding up to the stop and one from
			// the start to the track end less the stop padding. For example, max 100, padding 4,
			// start 84 and stop 22 give 4..22 and 84..96.
			if (flipSlider)
			{
				if (verticalMovement)
				{
					if (fillBmp == null)
					{
						g.FillRectangle( fillBrush, bounding.X, START_POINT_PADDING , bounding.Width, stopPosition-START_POINT_PADDING);
						g.FillRectangle( fillBrush, bounding.X, startPosition, bounding.Width, maxSliderLength-startPosition-STOP_POINT_PADDING);
					}
					else
					{
						// bounding.Width - bounding.X equals the thickness on both sides, because
						// a RIGHT box has X = parentHeight - Height and Width = parentHeight. The
						// whole fill image is stretched into the segment rectangle.
						Rectangle rect=new Rectangle( bounding.X, START_POINT_PADDING, bounding.Width-bounding.X, stopPosition-START_POINT_PADDING);
						g.DrawImage( fillBmp, rect, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
						
						rect=new Rectangle( bounding.X, startPosition, bounding.Width-bounding.X, maxSliderLength-startPosition-STOP_POINT_PADDING);
						g.DrawImage( fillBmp, rect, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
					}
					
					// Text is drawn only when it is non-blank after trimming, once per segment,
					// and is skipped for any segment of zero length.
					if (innerText != null && !"".Equals( innerText.Trim()))
					{
						Size textSize=g.MeasureString( innerText, innerTextFont).ToSize();
						// Vertical text is centred across the track using the measured height,
						// because DirectionVertical turns the text sideways.
						RectangleF textBounds=new RectangleF( bounding.X + ((bounding.Width- textSize.Height) >> 1),
							START_POINT_PADDING,
							bounding.Width,
							stopPosition-START_POINT_PADDING);
						if (textBounds.Height != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, verticalStringFormat);
						
						textBounds=new RectangleF( bounding.X + ((bounding.Width- textSize.Height) >> 1),
							startPosition+START_POINT_PADDING,
							bounding.Width,
							maxSliderLength-startPosition-STOP_POINT_PADDING-START_POINT_PADDING);
						if (textBounds.Height != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, verticalStringFormat);
					}
				}
				else
				{
					if (fillBmp == null)
					{
						g.FillRectangle( fillBrush, START_POINT_PADDING, bounding.Y, stopPosition-START_POINT_PADDING, bounding.Height);
						g.FillRectangle( fillBrush, startPosition, bounding.Y, maxSliderLength-startPosition-STOP_POINT_PADDING, bounding.Height);
					}
					else
					{
						Rectangle rect=new Rectangle( START_POINT_PADDING, bounding.Y, stopPosition-START_POINT_PADDING, bounding.Height);
						g.DrawImage( fillBmp, rect, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
						
						rect=new Rectangle( startPosition, bounding.Y, maxSliderLength-startPosition - START_POINT_PADDING, bounding.Height);
						g.DrawImage( fillBmp, rect, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
					}
					
					if (innerText != null && !"".Equals( innerText.Trim()))
					{
						Size textSize=g.MeasureString( innerText, innerTextFont).ToSize();
						
						RectangleF textBounds=new RectangleF( START_POINT_PADDING,
							bounding.Y +((bounding.Height- textSize.Height) >> 1),
							stopPosition-START_POINT_PADDING,
							bounding.Height);
						if (textBounds.Width != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, horizontalStringFormat);
						
						textBounds=new RectangleF( startPosition+START_POINT_PADDING,
							bounding.Y +((bounding.Height- textSize.Height) >> 1),
							maxSliderLength-startPosition-STOP_POINT_PADDING-START_POINT_PADDING,
							bounding.Height);
						if (textBounds.Width != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, horizontalStringFormat);
					}
				}
			}
			else
			{
				//Paint the region between slider markers
				if (fillBmp == null)
				{
					// Unflipped: the fill covers the bounding rectangle, which is the span between
					// the markers.
					g.FillRectangle( fillBrush, bounding);
				}
				else
				{
					if (verticalMovement)
					{
						Rectangle rect=new Rectangle( bounding.X, bounding.Y, bounding.Width-bounding.X, bounding.Height);
						g.DrawImage( fillBmp, rect, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
					}
					else
					{
						g.DrawImage( fillBmp, bounding, 0, 0, fillBmp.Width, fillBmp.Height, GraphicsUnit.Pixel);
					}
				}
				
				if (innerText != null && !"".Equals( innerText.Trim()))
				{
					
					if (verticalMovement)
					{
						Size textSize=g.MeasureString( innerText, innerTextFont).ToSize();
						
						// The text box starts past the start padding and is shortened by the stop
						// padding, keeping it clear of the markers.
						RectangleF textBounds=new RectangleF( bounding.X + ((bounding.Width- textSize.Height) >> 1),
							bounding.Y + START_POINT_PADDING,
							bounding.Width,
							bounding.Height - STOP_POINT_PADDING);
						if (textBounds.Height != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, verticalStringFormat);
					}
					else
					{
						Size textSize=g.MeasureString( innerText, innerTextFont).ToSize();
						
						RectangleF textBounds=new RectangleF( bounding.X + START_POINT_PADDING,
							bounding.Y +((bounding.Height- textSize.Height) >> 1),
							bounding.Width-STOP_POINT_PADDING,
							bounding.Height);
						if (textBounds.Width != 0.0f)
							g.DrawString( innerText, innerTextFont, fontBrush, textBounds, horizontalStringFormat);
					}
				}
			}
			
			//Paint markers
			if (verticalMovement)
			{
				// In vertical mode, a LEFT slider's marker image is right-aligned to
				// bounding.Width; otherwise it is drawn at bounding.X. Each image is shifted back
				// by its padding so that it is centred on the position.
				if (sliderPosition == SLIDER_POSITION.LEFT)
				{
					//Start Slider
					if ( startBmp == null)
					{
						g.DrawLine( startPen, 0, startPosition, size.Height-1, startPosition);
					}
					else
					{
						g.DrawImageUnscaled( startBmp, bounding.Width-startBmp.Width, startPosition-START_POINT_PADDING);
					}
				}
				else
				{
					//Start Slider
					if ( startBmp == null)
					{
						g.DrawLine( startPen, bounding.X, startPosition, bounding.X + size.Height-1, startPosition);
					}
					else
					{
						g.DrawImageUnscaled( startBmp, bounding.X, startPosition-START_POINT_PADDING);
					}
				}

				if (sliderPosition == SLIDER_POSITION.LEFT)
				{
					//Stop Slider
					if ( stopBmp == null)
					{
						g.DrawLine( stopPen, 0, stopPosition, this.size.Height-1, stopPosition);
					}
					else
					{
						g.DrawImageUnscaled( stopBmp, bounding.Width-stopBmp.Width, stopPosition-STOP_POINT_PADDING);
					}
				}
				else
				{
					//Stop Slider
					if ( stopBmp == null)
					{
						g.DrawLine( stopPen, bounding.X, stopPosition, bounding.X + this.size.Height-1, stopPosition);
					}
					else
					{
						g.DrawImageUnscaled( stopBmp, bounding.X, stopPosition-STOP_POINT_PADDING);
					}
				}
				
			}
			else
			{
				

				// Horizontal marker images are bottom-aligned within the slider height; Height
				// here is the property, i.e. size.Height. Without an image, a line spanning the
				// thickness is drawn instead.
				if (sliderPosition == SLIDER_POSITION.TOP)
				{
					// Start slider
					if ( startBmp == null)
					{
						g.DrawLine( startPen, startPosition, 0, startPosition, this.size.Height-1);
					}
					else
					{
						g.DrawImageUnscaled( startBmp, startPosition-START_POINT_PADDING, this.size.Height-startBmp.Height );
					}
				}
				else
				{
					// Start slider
					if ( startBmp == null)
					{
						g.DrawLine( startPen, startPosition, bounding.Y, startPosition, bounding.Bottom);
					}
					else
					{
						g.DrawImageUnscaled( startBmp, startPosition-START_POINT_PADDING, bounding.Y + Height-startBmp.Height );
					}
				}

				if (sliderPosition == SLIDER_POSITION.TOP)
				{
					//Stop Slider
					if ( stopBmp == null)
					{
						g.DrawLine( stopPen, stopPosition, 0, stopPosition, this.size.Height-1);

					}
					else
					{
						g.DrawImageUnscaled( stopBmp, stopPosition-STOP_POINT_PADDING, this.size.Height-stopBmp.Height );
					}
				}
				else
				{
					//Stop Slider
					if ( stopBmp == null)
					{
						g.DrawLine( stopPen, stopPosition, bounding.Y, stopPosition,bounding.Bottom );
					}
					else
					{
						g.DrawImageUnscaled( stopBmp, stopPosition-STOP_POINT_PADDING, bounding.Y + Height-stopBmp.Height );
					}
				}
			}
		}
		
		#region Public Properties
		
		public string ID
		{
			get{ return id;}
			set{id=value;}
		}
		
		public float PixelRatio
		{
			get{ return pixelRatio;}
			set{ pixelRatio=value;}
		}
		
		/// <summary>
		/// The getter returns the logical position without padding. The setter keeps the current
		/// width and wraps a stop that would pass maxSliderLength minus the stop padding. For
		/// example, max 100, paddings of 4, width 30 and value 80 give start 84 and stop 114, which
		/// becomes 114-100+8 = 22, so the slider flips and Width becomes -62.
		/// </summary>
		public int StartPosition
		{
			
			get{ return startPosition-START_POINT_PADDING;}
			set

			{
				startPosition=value + START_POINT_PADDING;
				stopPosition=startPosition + size.Width;
				
				if (stopPosition > maxSliderLength-STOP_POINT_PADDING)
					stopPosition=stopPosition-maxSliderLength+STOP_POINT_PADDING+START_POINT_PADDING;
				
				if (startPosition > stopPosition)
					flipSlider=true;
				else
					flipSlider=false;
					
				size.Width=stopPosition-startPosition;
			
				CalculateBoundingBox();
			}
		}
		
		/// <summary>
		/// Returns the pixel-derived value after a drag, otherwise the value last assigned. Setting
		/// it rounds value × ratio by adding 0.5 and truncating (2.36 at ratio 10 gives 24), and
		/// the stop moves with it, so set StartValue before StopValue.
		/// </summary>
		public float StartValue
		{
			
			get{
				if (moveSlider)
				{
					return StartPosition / pixelRatio;
				}
				else
				{
					return startValue;
				}
			}
			set
			{
				startValue=value;
				moveSlider=false;
				
				StartPosition=(int)(( startValue * pixelRatio )+0.5);
			}
		}
		
		/// <summary>
		/// Moves only the stop; the width and flip state follow from the new stop, with no
		/// wrapping.
		/// </summary>
		public int StopPosition
		{
			get{ return stopPosition-STOP_POINT_PADDING;}
			set
			{
				stopPosition=value + STOP_POINT_PADDING;
				if (startPosition > stopPosition)
					flipSlider=true;
				else
					flipSlider=false;
					
				size.Width=stopPosition-startPosition;
				CalculateBoundingBox();
			}
		}
		
		public float StopValue
		{
			get{
				if (moveSlider)
				{
					return StopPosition / pixelRatio;
				}
				else
				{
					return stopValue;
				}
			}
			set
			{
				stopValue=value;
				moveSlider=false;
				StopPosition=(int)((stopValue * pixelRatio)+0.5 );
			}
		}
		
		/// <summary>
		/// Setting the width puts the stop at start + width without wrap or flip checks, then
		/// rebuilds the fill image.
		/// </summary>
		public int Width
		{
			get
			{
				return size.Width;
			}
			set
			{
				size.Width=value;
				stopPosition=startPosition + size.Width;
				CalculateBoundingBox();
				CreateFillBitmap();
			}
		}
		
		public int Height
		{
			get
			{
				return size.Height;
			}
			set
			{
				size.Height=value;
				CalculateBoundingBox();
				CreateFillBitmap();
			}
		}
		
		/// <summary>
		/// Write-only; needed for BOTTOM and RIGHT placement.
		/// </summary>
		public int ParentHeight
		{
			set
			{
				parentHeight=value;
				CalculateBoundingBox();
			}
		}
		
		/// <summary>
		/// Track length used for wrapping and fill tiling; setting it does not rebuild the bounding
		/// box.
		/// </summary>
		public int MaxLengthInPixel
		{
			set
			{
				maxSliderLength=value;
				CreateFillBitmap();
			}
		}

		public string Text
		{
			get{ return innerText;}
			set{ innerText=value;}
		}
		
		/// <summary>
		/// Shifts both markers by delta without wrapping; a negative delta moves them toward the
		/// origin.
		/// </summary>
		public void UpdateDragPosition( int delta)
		{
			startPosition=startPosition+delta;
			stopPosition=stopPosition+delta;
			moveSlider=true;
			CalculateBoundingBox();
		}
		
		/// <summary>
		/// Moves only the start marker; the width shrinks by the same delta, so the stop stays
		/// where it is.
		/// </summary>
		public void UpdateStartPosition( int delta)
		{
			startPosition=startPosition+delta;
			size.Width=size.Width-delta;
			moveSlider=true;
			
			CalculateBoundingBox();

			if (startPosition > stopPosition)
				flipSlider=true;
			else
				flipSlider=false;
		}
		
		public void UpdateStopPosition( int delta)
		{
			stopPosition=stopPosition+delta;
			size.Width=size.Width+delta;
			moveSlider=true;
			
			if (startPosition > stopPosition)
				flipSlider=true;
			else
				flipSlider=false;
				
			CalculateBoundingBox();
		}
		
		/// <summary>
		/// Switching orientation replaces the active marker and fill images with the copies for the
		/// chosen orientation. A missing copy leaves that marker null, so a line and the default
		/// padding are used instead.
		/// </summary>
		public bool MoveInVertical
		{
			get
			{
				return verticalMovement;
			}
			set
			{
				int logicalStart=StartPosition;
				verticalMovement=value;
				if (value == true)
				{
					CopyBitmap( startBmpVertical, ref startBmp);
					CopyBitmap( stopBmpVertical, ref stopBmp);
					CopyBitmap( fillBmpVertical, ref fillBmp);
					CalculatePadding();
					CreateFillBitmap();
				}
				else
				{
					CopyBitmap( startBmpHorizontal, ref startBmp);
					CopyBitmap( stopBmpHorizontal, ref stopBmp);
					CopyBitmap( fillBmpHorizontal, ref fillBmp);
					CalculatePadding();
					CreateFillBitmap();
				}
				
				// The logical start taken before the padding change goes back through the setter. Since
				// padding may have changed, this re-applies wrap and flip and rebuilds the box.
				StartPosition=logicalStart;
			}
		}
		
		public SLIDER_POSITION SliderPosition
		{
			set
			{
				sliderPosition=value;
				CalculateBoundingBox();
			}
			
			get
			{
				return sliderPosition;
			}
			
		}
		public bool SliderFlipped
		{
			get{ return flipSlider;}
		
		}
		
		/// <summary>
		/// Replaces dest with a fresh same-size copy of source drawn onto a new bitmap, disposing
		/// the old dest first; a null source leaves dest null.
		/// </summary>
		void CopyBitmap( Bitmap source, ref Bitmap dest)
		{
			if (dest != null)
			{
				dest.Dispose();
				dest=null;
			}
			
			if (source == null)
			{
				return;
			}
			else
			{
				dest=new Bitmap( source.Width, source.Height);
				Graphics g=Graphics.FromImage( dest);
				g.DrawImageUnscaled( source, 0, 0 );
				g.Dispose();
				g=null;
			}
		}
		
		/// <summary>
		/// Builds bounding along the movement axis from startPosition and the signed width. When
		/// flipped, start + width equals stopPosition and the negated width is positive, so the box
		/// spans the gap from stop to start. In vertical mode, X and Width take the thickness, and
		/// Y and Height take the length.
		/// </summary>
		void CalculateBoundingBox()
		{
			if (verticalMovement)
			{
				// Vertical Orientation
				if (sliderPosition == SLIDER_POSITION.LEFT)
				{
					//Position on left
					if (!flipSlider)
					{
						bounding=new Rectangle(
							0,
							startPosition,
							size.Height,
							size.Width);
					}
					else
					{
						bounding=new Rectangle(
							0,
							startPosition+size.Width,
							size.Height,
							-size.Width );
					}
				}
				else
				{
					//Position on right
					if (!flipSlider)
					{
						bounding=new Rectangle(
							this.parentHeight-size.Height,
							startPosition,
							this.parentHeight,
							size.Width);
					}
					else
					{
						bounding=new Rectangle(
							parentHeight - size.Height,
							startPosition+size.Width,
							this.parentHeight,
							-size.Width );
					}
				}
			}
			else
			{
				//Horizontal Orientation
				if (sliderPosition== SLIDER_POSITION.TOP)
				{
					// Position on top
					if (!flipSlider)
					{
						bounding=new Rectangle(
							startPosition,
							0,
							size.Width,
							size.Height);
					}
					else
					{
						bounding=new Rectangle(
							startPosition+size.Width,
							0,
							-size.Width,
							size.Height);
					}
				}
				else
				{
					//Position on Bottom
					if (!flipSlider)
					{
						bounding=new Rectangle(
							startPosition,
							this.parentHeight-size.Height,
							size.Width,
							size.Height);
					}
					else
					{
						bounding=new Rectangle(
							startPosition+size.Width,
							this.parentHeight-size.Height,
							-size.Width,
							size.Height);
					}
				}
			}
		}
		
		public Color StartSliderColor
		{
			get{ return startBrush.Color;}
			set
			{
				startBrush.Color=value;
			}
		}
		
		public Color StopSliderColor
		{
			get{ return stopBrush.Color;}
			set{stopBrush.Color=value;}
		}
		
		public Color FillColor
		{
			get{ return fillBrush.Color;}
			set{fillBrush.Color=value;}
			
		}

		/// <summary>
		/// A null value is ignored, so a marker image cannot be cleared here. The private copy also
		/// becomes the active start marker, and its half-width becomes the padding.
		/// </summary>
		public Bitmap StartSliderHBitmap
		{
			get{ return startBmpHorizontal;}
			set
			{
				if (value == null)
					return;
					
				CopyBitmap( value, ref startBmpHorizontal);
				CopyBitmap( startBmpHorizontal, ref startBmp);
				CalculatePadding();
			}
		}
		
		public Bitmap StopSliderHBitmap
		{
			get{ return stopBmpHorizontal;}
			set
			{
				if (value == null)
					return;
				
				CopyBitmap( value, ref stopBmpHorizontal);
				CopyBitmap( stopBmpHorizontal, ref stopBmp);
				CalculatePadding();
			}
		}
		
		public Bitmap StartSliderVBitmap
		{
			get{ return startBmpVertical;}
			set
			{
				if (value == null)
					return;
				
				CopyBitmap( value, ref startBmpVertical);
				CopyBitmap( startBmpVertical, ref startBmp);
				CalculatePadding();
			}
		}
		
		public Bitmap StopSliderVBitmap
		{
			get{ return stopBmpVertical;}
			set
			{
				if (value == null)
					return;
				
				CopyBitmap( value, ref stopBmpVertical);
				CopyBitmap( stopBmpVertical, ref stopBmp);
				CalculatePadding();
			}
		}
		
		/// <summary>
		/// The fill in use is replaced by an untiled copy; tiling happens on the next
		/// CreateFillBitmap call, made from Width, Height, MaxLengthInPixel or MoveInVertical.
		/// </summary>
		public Bitmap FillHBitmap
		{
			get{ return fillBmpHorizontal;}
			set
			{
				if (value == null)
					return;
				
				CopyBitmap( value, ref fillBmpHorizontal);
				CopyBitmap( value, ref fillBmp);
			}
		}
		
		public Bitmap FillVBitmap
		{
			get{ return fillBmpVertical;}
			set
			{
				if (value == null)
					return;
				
				CopyBitmap( value, ref fillBmpVertical);
				CopyBitmap( value, ref fillBmp);
			}
		}
		
		/// <summary>
		/// Stores a clone and disposes the previous font, so callers keep ownership of the font
		/// they pass in.
		/// </summary>
		public Font Font
		{
			get{ return innerTextFont;}
			set
			{
				Font old=innerTextFont;
				innerTextFont=(value == null) ? null : (Font)value.Clone();
				if (old != null)
					old.Dispose();
			}
		}
		
		public Color FontColor
		{
			get{ return fontBrush.Color;}
			set{fontBrush.Color=value;}
		}
		#endregion
		
		/// <summary>
		/// Widens bounding by each marker's padding when that marker has an image; when flipped,
		/// FLIP = -1 shrinks the gap instead.
		/// </summary>
		public HIT_POINT HitTest( Point p)
		{
			int FLIP=1;
			
			if (flipSlider)
				FLIP=-1;
				
			Rectangle dragControl=bounding;
			
			if (verticalMovement)
			{	
				//For Vertical Movement, slinding in Y direction
				
				if (startBmp != null)
				{
					dragControl.Y-=( FLIP* START_POINT_PADDING);
					dragControl.Height+=( FLIP* START_POINT_PADDING);
				}
				
				if (stopBmp != null)
				{
					dragControl.Height+=( FLIP* STOP_POINT_PADDING);
				}
			}
			else
			{
				//For horizontal movement, sliding in X-direction
				
				if (startBmp != null)
				{
					dragControl.X-=(FLIP*START_POINT_PADDING);
					dragControl.Width+=(FLIP*START_POINT_PADDING);
				}
				
				if (stopBmp != null)
				{
					dragControl.Width+=(FLIP*STOP_POINT_PADDING);
				}
			}
			
			// When Flip is false

			if (flipSlider == false)
			{
				if (dragControl.Contains( p))
				{
					//Determine whether we are touching a marker or inside the slider
					int diffStart=0;
					int diffStop=0;
					
					if (MoveInVertical)
					{
						diffStart=p.Y-startPosition;
						diffStop=stopPosition-p.Y;
					}
					else
					{
						diffStart=p.X-startPosition;
						diffStop=stopPosition-p.X;
					}

					// Start is tested first and also matches points before it within the widened
					// box. For example, with start 24, stop 54 and padding 4, x 26 gives START, 52
					// gives STOP and 40 gives INSIDE.
					if (diffStart <= START_POINT_PADDING)
						return HIT_POINT.START;
					else if (diffStop <= STOP_POINT_PADDING)
						return HIT_POINT.STOP;
					else
						return HIT_POINT.INSIDE;
				}
				else
				{
					return HIT_POINT.NONE;
				}
			}
			// When flip is true
			else
			{
				// Flipped: bounding is the gap, so a point outside it is on the slider. A point
				// within the padding on either side of a marker's position selects that marker.
				if (dragControl.Contains( p) == false)
				{
					//Determine whether we are touching a marker or inside the slider
					int diffStart=0;
					int diffStop=0;
					
					if (MoveInVertical)
					{
						diffStart=p.Y-startPosition;
						diffStop=stopPosition-p.Y;
					}
					else
					{
						diffStart=p.X-startPosition;
						diffStop=stopPosition-p.X;
					}


					if ((diffStart <= START_POINT_PADDING) && ( diffStart >= -START_POINT_PADDING))
						return HIT_POINT.START;
					else if ((diffStop <= STOP_POINT_PADDING) && ( diffStop >= -STOP_POINT_PADDING))
						return HIT_POINT.STOP;
					else
						return HIT_POINT.INSIDE;
				}
				else
				{
					return HIT_POINT.NONE;
				}
			}
		}

		/// <summary>
		/// Convenience overload that wraps the coordinates in a Point.
		/// </summary>
		public HIT_POINT HitTest(int x, int y)
		{
			return HitTest(new Point(x, y));
		}
	}
	
	/// <summary>
	/// Static copy helper with the same dispose-then-copy behaviour as CopyBitmap.
	/// </summary>
	class BitmapUtil
	{
		public static void Clone( Bitmap source, ref Bitmap dest)
		{
			if (dest != null)
			{
				dest.Dispose();
				dest=null;
			}
			
			if (source == null)
				return;

			dest=new Bitmap( source.Width, source.Height);
			Graphics g=Graphics.FromImage( dest);
			g.DrawImageUnscaled(source, 0, 0);
			g.Dispose();
			g=null;
		}
	}
}
