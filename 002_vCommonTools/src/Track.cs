using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace vCommonTools
{
	/// <summary>
	/// Track control is a special control for representing a double range on a track. The ranges can be edited with mouse. 
	/// The track can be oriented in horizontal and vertical direction. The rulers can be placed left,right,up,down and 
	/// absent of the control.
	/// </summary>
	public class Track :  System.Windows.Forms.Control
	{
		#region DESIGN
		private const int CONTROL_PADDING = 5;

		/// <summary>
		/// Creates a horizontal track with the ruler placed up.
		/// </summary>
		public Track()
		{
			InitializeComponent();
			// Double buffering avoids flicker, because every mouse move triggers a full repaint.
			DoubleBuffered = true;
			LostFocus += new System.EventHandler(Track_LostFocus);

			trackBackColor = BackColor;
			rulerBackColor = BackColor;

			bkTrackBrush = new SolidBrush(BackColor);
			bkRulerBrush = new SolidBrush(BackColor);
			foreBrush = new SolidBrush(ForeColor);

			tooltipBkBrush = new SolidBrush(Color.FromArgb(225,236,248));
			tooltipBorderBrush = new SolidBrush(Color.FromArgb(150,181,214));
			tooltipBrush = new SolidBrush(Color.FromArgb(31,104,178));

			innerTextBrush = new SolidBrush(ForeColor);
			focusPen = new Pen(new SolidBrush(Color.FromArgb(84,117,150)));
			tooltipFont = new Font("Verdana",8.5F,FontStyle.Regular);

			orientation = Orientation.Horizontal;
			rulerPosition = RULER_POSITION.UP;
			// Layout is computed once before any resize, so pixelRatio and the start points are
			// valid from the start.
			Track_Resize(this,null);
			sliderHeight = Height;
		}
		/// <summary>
		/// Overrided DISPOSE method
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Control's own initialization procedure
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrTooltip = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// tmrTooltip
			// 
			this.tmrTooltip.Interval = 1500;
			this.tmrTooltip.Tick += new System.EventHandler(this.tmrTooltip_Tick);
			// 
			// Track
			// 
			this.Font = new System.Drawing.Font("Arial", 7.25F);
			this.Size = new System.Drawing.Size(200, 30);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Track_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Track_MouseMove);
			this.Resize += new System.EventHandler(this.Track_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Track_MouseUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Track_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion

		#region Eventhandler

		public delegate void DeleteSliderEvent(object sender,string id);
		public event DeleteSliderEvent DeleteSlider;
		#endregion

		#region enums
		/// <summary>
		/// Ruler positions where they can be placed on the control. The default position is RULER_POSITION.UP
		/// </summary>
		public enum RULER_POSITION 
		{
			/// <summary>
			/// No ruler,the control has none
			/// </summary>
			NONE,

			/// <summary>
			/// Ruler positioned RIGHT
			/// </summary>
			RIGHT,		

			/// <summary>
			/// Ruler positioned LEFT
			/// </summary>
			LEFT,		

			/// <summary>
			/// Ruler positioned UP
			/// </summary>
			UP,		

			/// <summary>
			/// Ruler positioned DOWN
			/// </summary>
			DOWN	
		};
		#endregion

		#region Properties

		/// <summary>
		/// Minimum value that can be set on the Track.
		/// </summary>
		[CategoryAttribute("Mode")]
		public int Minimum 
		{
			get
			{
				return min;
			}
			set
			{
				// A minimum above the current maximum is ignored silently, and the old value
				// stays.
				if(value>max)
					return;

				min = value;
				rulerSize=CalculateRulerMaxSize(min,max,Font);
				trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);

				// if orientation is VERTICAL use Width,use Height otherwise
				if(orientation==Orientation.Horizontal)
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Width); 
				else
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Height); 
				
				Invalidate();
				return;
			}
		}
		/// <summary>
		/// Maximum value that can be set on the Track.
		/// </summary>
		[CategoryAttribute("Mode")]
		public int Maximum
		{
			get
			{
				return max;
			}
			set
			{
				// A maximum below the current minimum is ignored silently.
				if(value<min)
					return;
				max = value;

				rulerSize=CalculateRulerMaxSize(min,max,Font);
				trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);

				// if orientation is VERTICAL use Width,use Height otherwise
				if(orientation==Orientation.Horizontal)
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Width); 
				else
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Height); 
				Invalidate();
				return;
			}
		}		
		/// <summary>
		/// Define the ruler position on the control. To generate a control with no ruler - the control is still called Track - use 
		/// RULER_POSITION.NONE.
		/// </summary>
		[CategoryAttribute("Mode")]
		public RULER_POSITION RulerPosition
		{
			get
			{
				return rulerPosition;
			}
			set
			{
				// Ruler positions that do not fit the orientation are ignored silently. A vertical
				// track accepts only LEFT, RIGHT or NONE.
				if(orientation==Orientation.Vertical)
					if(value==RULER_POSITION.DOWN || value==RULER_POSITION.UP)
						return;
				if(orientation==Orientation.Horizontal)
				if(value==RULER_POSITION.LEFT || value==RULER_POSITION.RIGHT)
					return;

				rulerPosition = value;

				// if ruler is positioned DOWN,it needs to be at the bottom of the control and the track is on the ruler
				// other rulerpositions are all similar
				switch(rulerPosition) 
				{
					// position ruler down
					case RULER_POSITION.DOWN:
						rulerStartPoint.X = 0;
						rulerStartPoint.Y = Height-rulerSize.Height;
						trackStartPoint.Y = 0;
						trackStartPoint.X = CONTROL_PADDING;
						trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);
						break;
					// position ruler up
					case RULER_POSITION.UP:
						rulerStartPoint.X = 0;
						rulerStartPoint.Y = 0;
						trackStartPoint.Y = rulerSize.Height;
						trackStartPoint.X = CONTROL_PADDING;
						trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);
						break;
					// position ruler left
					case RULER_POSITION.LEFT:
						rulerStartPoint.X = 0;
						rulerStartPoint.Y = 0;
						trackStartPoint.X = rulerSize.Width;
						trackStartPoint.Y = CONTROL_PADDING;						
						trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);
						break;
					// position ruler right
					case RULER_POSITION.RIGHT:						
						rulerStartPoint.X = Width-rulerSize.Width;
						rulerStartPoint.Y = 0;
						trackStartPoint.X = 0;
						trackStartPoint.Y = CONTROL_PADDING;
						trackSize = new Size(Width-rulerSize.Width,Height-rulerSize.Height);
						break;
					// no ruler available, track covers control area
					case RULER_POSITION.NONE:
						trackStartPoint = new Point(0,0);
						trackSize = new Size(Width,Height);
						break;
				}

				if(orientation==Orientation.Horizontal)
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Width); 
				else
					pixelRatio = CalculatePixelRatio(min,max,trackSize.Height); 

				Invalidate();
				return ;
			}
		}

		/// <summary>
		///  Ruler can draw numeric values on representative points. RulerFrequency sets the distance between the labeling points.
		/// </summary>
		[CategoryAttribute("Mode")]
		public int RulerFrequency
		{
			get
			{
				return rulerFreq;
			}
			set
			{
				if(value<1)
					value = 1;			// to not have faults
				rulerFreq = value;
				Invalidate();
				return ;
			}
		}
	

		/// <summary>
		/// If track is placed in the control then this will set that rulers' bk color.
		/// </summary>
		[CategoryAttribute("Mode")]
		public Color RulerBackColor
		{
			get
			{
				return rulerBackColor;
			}
			set
			{
				rulerBackColor = value;
				bkRulerBrush.Color = value;
				Invalidate();
				return;
			}
		}
		
		/// <summary>
		/// This is the track's bakground color.
		/// </summary>
		[CategoryAttribute("Mode")]
		public Color TrackBackColor
		{
			get
			{
				return trackBackColor;
			}
			set
			{
				trackBackColor = value;
				bkTrackBrush.Color = value;
 				Invalidate();
				return;
			}
		}
		/// <summary>
		/// Track can be either oriented in Horizontal and in Vertical direction
		/// </summary>
		[CategoryAttribute("Mode")]
		public Orientation Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				// if value is same then return straight forward
				if(orientation==value) 
					return;

				orientation = value;

				// swap ControlSize (Width,Height)
				int temp = Width;
				Width = Height;
				Height = temp;

				// set ruler position because Right and Left are not available for Horizontal track, Up/Down are not available
				// for Vertical track
				if(value==Orientation.Horizontal) 
				{
					// The field is written directly, not through the property, so the orientation
					// check in the setter is not applied. Track_Resize below recalculates the
					// layout.
					if(rulerPosition!=RULER_POSITION.UP && rulerPosition!=RULER_POSITION.DOWN && rulerPosition!=RULER_POSITION.NONE)
						rulerPosition = RULER_POSITION.UP;			
				} 
				else 
					if(rulerPosition!=RULER_POSITION.LEFT && rulerPosition!=RULER_POSITION.RIGHT && rulerPosition!=RULER_POSITION.NONE)
						rulerPosition = RULER_POSITION.LEFT;
					
				// This recomputes ruler size, track size, pixel ratio and start points for the new
				// orientation.
				Track_Resize(this,null);
				return;
			}
		}
		
		/// <summary>
		/// InnerText will be printed on the track-area with incremented pos. It will be rolled out on the whole track.
		/// </summary>
		[CategoryAttribute("Mode")]
		public String InnerText
		{
			get
			{
				return innerText;
			}
			set
			{
				innerText = value;
				Invalidate();
				return ;
			}
		}
		/// <summary>
		/// Font that will be used to write the text (InnerText)
		/// </summary>
		[CategoryAttribute("Mode")]
		public Font InnerTextFont
		{
			get
			{
				return innerTextFont;
			}
			set
			{
				innerTextFont = value;
				Invalidate();
				return ;
			}
		}
		/// <summary>
		/// Color that will be used to write the text (InnerText)
		/// </summary>
		[CategoryAttribute("Mode")]
		public Color InnerTextColor
		{
			get
			{
				return innerTextBrush.Color;
			}
			set
			{
				innerTextBrush.Color = value;
				Invalidate();
				return ;
			}
		}
		/// <summary>
		/// Sets start marker bitmap to a new value.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderStartVBitmap
		{
			get
			{
				return this.startBmpVertical;
			}
			set
			{
				startBmpVertical = value;
			}
		}
		/// <summary>
		/// Sets start marker to a new one.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderStartHBitmap
		{
			get
			{
				return this.startBmpHorizontal;
			}
			set
			{
				startBmpHorizontal = value;
			}
		}
		/// <summary>
		/// Sets stop marker to a new one.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderStopVBitmap
		{
			get
			{
				return this.stopBmpVertical;
			}
			set
			{
				stopBmpVertical = value;
			}
		}		
		/// <summary>
		/// Sets stop marker to a new one.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderStopHBitmap
		{
			get
			{
				return this.stopBmpHorizontal;
			}
			set
			{
				stopBmpHorizontal = value;
			}
		}
		/// <summary>
		/// Sets slider fill bitmap.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderFillingHBitmap
		{
			get
			{
				return this.fillBmpHorizontal;
			}
			set
			{
				fillBmpHorizontal = value;
			}
		}
		/// <summary>
		/// Sets slider fill bitmap.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Bitmap SliderFillingVBitmap
		{
			get
			{
				return this.fillBmpVertical;
			}
			set
			{
				fillBmpVertical = value;
			}
		}
		/// <summary>
		/// Sets the slider fill color to a new one.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public Color SliderFillingColor
		{
			get
			{
				return this.sliderFillColor;
			}
			set
			{
				this.sliderFillColor = value;
			}
		}
		/// <summary>
		/// Sets the slider height to a new use it when the slider is positioned on the side.
		/// </summary>
		[CategoryAttribute("Sliders")]
		public int SliderHeight
		{
			get
			{
				return sliderHeight;
			}
			set
			{
				sliderHeight = value;
			}
		}
		/// <summary>
		/// Returns with true if a slider is in selection state.
		/// </summary>
		public bool IsSliderSelected
		{
			get
			{
				return	!(selectedSliderIndex==-1);
			}
		}
		/// <summary>
		/// Returns the index of the selected slider
		/// </summary>
		public int SelectedSliderIndex
		{
			get
			{
				return selectedSliderIndex;
			}
		}
		/// <summary>
		/// Returns the id of the selected slider
		/// </summary>
		public string SelectedSliderID
		{
			get
			{
				// This requires a selection. With index -1 the ArrayList indexer throws.
				return ((TrackSlider)sliders[selectedSliderIndex]).ID;
			}
		}
		/// <summary>
		/// Returns the start value of the selected slider.
		/// </summary>
		public string StartValue
		{
			get
			{
				// These are the tooltip strings, and they are empty when no slider is selected.
				this.GetSliderValues();
				return toolTipStartText;
			}
		}
		/// <summary>
		/// Returns the stop value of the selected slider.
		/// </summary>		
		public string StopValue
		{
			get
			{
				this.GetSliderValues();
				return toolTipStopText;
			}
		}
		/// <summary>
		/// Sets whether user can delete a slider with a keypress.
		/// </summary>	
		public bool CanDeleteSlider
		{
			get
			{
				return canDeleteSlider;
			}
			set
			{
				canDeleteSlider = value;
			}
		}
		#endregion

		#region Non-Event Functions
		private void Track_Resize(object sender, System.EventArgs e)
		{
			// measure the upper rule(based on labels measurement) size if a ruler is present
			if(rulerPosition!=RULER_POSITION.NONE) 
			{
				rulerSize=CalculateRulerMaxSize(min,max,Font);
				trackSize =	new Size(Width-rulerSize.Width-CONTROL_PADDING-CONTROL_PADDING,Height-rulerSize.Height-CONTROL_PADDING-CONTROL_PADDING);
			}
			else
				trackSize = new Size(Width,Height);
			
			// if orientation is VERTICAL use Width,use Height otherwise
			if(orientation==Orientation.Horizontal) 
			{
				pixelRatio = CalculatePixelRatio(min,max,trackSize.Width); 
				sliderHeight = Height;
			}
			else 
			{
				sliderHeight = Width;
				pixelRatio = CalculatePixelRatio(min,max,trackSize.Height); 
			}

            
			// Assigning the property to itself reruns its setter, which places the ruler and track
			// start points and recomputes trackSize and pixelRatio for the current ruler position.
			// The trackSize computed above is therefore replaced before painting.
			RulerPosition = RulerPosition;	// this is necessary to calculate rulerstart points
			this.Invalidate();
		}
		// calculate pixels per unit ration used in transforming values into pixels
		private float CalculatePixelRatio(int minValue,int maxValue,int lengthInPixel) 
		{
			// Pixels per value unit. For example, min 0, max 24 and 240 pixels give 10 pixels per
			// unit. When max equals min the float division yields infinity rather than throwing.
			return (float)lengthInPixel / (float)(maxValue-minValue);
		}

		// calculate the maximal rectangle needed to draw min and max on the same track
		private Size CalculateRulerMaxSize(int minValue,int maxValue,Font font) 
		{
			// Widths are measured for both the min and the max label. The larger one sets the
			// ruler band size, so the longer end label fits.
			SizeF minSize=CreateGraphics().MeasureString(minValue.ToString(),font);
			SizeF maxSize=CreateGraphics().MeasureString(maxValue.ToString(),font);
			return new Size((int)Math.Max(minSize.Width,maxSize.Width),(int)Math.Max(minSize.Height,maxSize.Height));
		}

		private void tmrTooltip_Tick(object sender, EventArgs e)
		{
			// The repaint after the interval draws without tooltips, because hitPoint is NONE once
			// the button is up.
			this.Invalidate();

		}

		/// <summary>
		/// Add a range to the track. The method check whether the range can be placed on the Track i.e. there is an empty range
		/// on the track to fit it. The position inside the track is strictly determined from the min and max of the track so make sure that the
		/// range is inside the track. 
		/// </summary>
		/// <param name="start">Start value of the range</param>
		/// <param name="stop">Stop value of the range</param>
		/// <returns>If method returns true the range WAS inserted with success.</returns>
		public bool AddRange(string id,float start,float stop,string text)
		{
			// Both ends must lie within min..max inclusive. A rejected range is never added.
			if(start<min || start>max || stop<min || stop>max)
				return false;

			// create a new slider
			TrackSlider s = new TrackSlider(id);
			
			// sliders are placed on the side of the track opposite to the ruler
			switch(rulerPosition)
			{
				case RULER_POSITION.DOWN:
					s.SliderPosition = TrackSlider.SLIDER_POSITION.TOP;
					break;
				case RULER_POSITION.UP:
					s.SliderPosition = TrackSlider.SLIDER_POSITION.BOTTOM;
					break;
				case RULER_POSITION.LEFT:
					s.SliderPosition = TrackSlider.SLIDER_POSITION.RIGHT;
					break;
				case RULER_POSITION.RIGHT:
					s.SliderPosition = TrackSlider.SLIDER_POSITION.LEFT;
					break;
			}

			// set slider's attributes needed for painting itself
			if(orientation==Orientation.Horizontal) 
			{
				s.ParentHeight = this.Height;
				// In pixel terms, the slider may extend across the control's length less the
				// padding.
				s.MaxLengthInPixel = Width-CONTROL_PADDING;
			} 
			else 
			{
				s.ParentHeight = this.Width;
				s.MaxLengthInPixel = Height-CONTROL_PADDING;
			}

			// Slider thickness is taken from sliderHeight, which Track_Resize resets to the
			// control's cross size.
			s.Height = sliderHeight;
			s.StartSliderHBitmap  = startBmpHorizontal;
			s.StartSliderVBitmap  = startBmpVertical;

			s.StopSliderHBitmap = stopBmpHorizontal;
			s.StopSliderVBitmap = stopBmpVertical;

			s.FillHBitmap = fillBmpHorizontal;
			s.FillVBitmap = fillBmpVertical;
				
			s.FillColor = sliderFillColor;
			s.MoveInVertical = (orientation==Orientation.Vertical);

			// set pixel per unit ratio to determine slider position (pixelposition)
			s.PixelRatio = pixelRatio;

			// set start and stop to have initial slider position
			s.StartValue = start;
			s.StopValue = stop;

			// if text is given place it in every slider
			if(text!=null)
				s.Text = text;

			// if range can be inserted only then add to sliders
			if(CanInsert(s.StartPosition,s.StopPosition,s.SliderFlipped)) 				
				sliders.Add(s);
			else
				return false;
				
			this.Invalidate();
			return true;
		}

		public bool AddRange(string id,float start,float stop) 
		{
			return AddRange(id,start,stop,null);
		}

		// modify a range in the list of ranges
		/// <summary>
		/// This method modifies a selected slider. A slider must be selected at the moment of call - use the IsSliderSelected,SelectedSliderIndex properties.  
		/// If the range after the modification can be inserted then returns with true, false otherwise.
		/// </summary>
		/// <param name="start">New start value of the selected slider</param>
		/// <param name="stop">New stop value of the selected slider</param>
		/// <returns></returns>
		public bool ModifyRange(float start,float stop,string text,int skipIndex) 
		{
			// Only the selected slider is modified. With no selection, nothing changes and false
			// is returned.
			if(selectedSliderIndex==-1)
				return false;
			
			float old_start = ((TrackSlider)sliders[selectedSliderIndex]).StartValue;
			float old_stop = ((TrackSlider)sliders[selectedSliderIndex]).StopValue;
			string old_text = ((TrackSlider)sliders[selectedSliderIndex]).Text;

			((TrackSlider)sliders[selectedSliderIndex]).StartValue  = start;
			((TrackSlider)sliders[selectedSliderIndex]).StopValue = stop;

			if(text!=null)
				((TrackSlider)sliders[selectedSliderIndex]).Text = text;
			else
				((TrackSlider)sliders[selectedSliderIndex]).Text = old_text;

			// Positions were recomputed from the new values above, so the overlap test sees the
			// modified range. On rejection, values and text are restored so the slider stays
			// unchanged.
			if (!CanInsert(((TrackSlider)sliders[selectedSliderIndex]).StartPosition,((TrackSlider)sliders[selectedSliderIndex]).StopPosition,((TrackSlider)sliders[selectedSliderIndex]).SliderFlipped,skipIndex))	
			{				
				((TrackSlider)sliders[selectedSliderIndex]).StartValue = old_start;
				((TrackSlider)sliders[selectedSliderIndex]).StopValue = old_stop;				
				((TrackSlider)sliders[selectedSliderIndex]).Text = old_text;

				return false;
			}

			this.Invalidate();
			return true;
		}
		/// <summary>
		/// This method modifies a selected slider. A slider must be selected at the moment of call - use the IsSliderSelected,SelectedSliderIndex properties.  
		/// If the range after the modification can be inserted then returns with true, false otherwise.
		/// </summary>
		/// <param name="start">New start value of the selected slider</param>
		/// <param name="stop">New stop value of the selected slider</param>
		/// <returns></returns>
		public bool ModifyRange(float start,float stop,int skipIndex) 
		{
			return ModifyRange(start,stop,null,skipIndex);
		}
		/// <summary>
		/// Clear range method removes the slider with the given id from the list of sliders.
		/// </summary>
		public void ClearRange(string id) 
		{
			for(int i=0;i<sliders.Count;i++)
				if(id.Equals(((TrackSlider)sliders[i]).ID)) 
				{
					sliders.RemoveAt(i);
					// The selection is cleared even if the removed slider was not the selected
					// one, since indices shift after RemoveAt.
					selectedSliderIndex = -1;
					this.Invalidate();
					return;
				}
		}
		/// <summary>
		/// Clear range method removes all sliders within the list of sliders.
		/// </summary>
		public void ClearAllRange() 
		{
			sliders.Clear();
			// After clearing, no index may point into the empty list.
			selectedSliderIndex = -1;
			Invalidate();
		}
		/// <summary>
		/// Returns with an ID which is unique within the sliders i.e. you can call AddRange(GetUniqueId(),Start,Stop)
		/// </summary>
		/// <returns></returns>
		public string GetUniqueID() 
		{
			int maxID=1;	// start index
			int i=0;		// loop index
			bool unique;
			string id=null;

			// do while unique id is not found
			do 
			{
				// Candidates start at Count+1 and rise by one on every clash. For example, two
				// sliders with ids "3" and "4" give "3", then "4", then "5".
				id = (sliders.Count+maxID).ToString();
				unique = false;

				// search against all already used ids, if any match increment maxID
				for(i=0;i<sliders.Count;i++) 
				{
					if(id.Equals(((TrackSlider)sliders[i]).ID)) 
					{
						maxID++;
						break;
					}									
				}
				
				// if the whole range is searched then break the loop with true
				if(i==sliders.Count)
					unique = true;

			}while(!unique);

			return id;
		}

		// hit point indicates the place on a slider that is selected 
		// if a slider is break down to two pieces like:		[-----)    (----|----]
		// then implementation is not exact on hitpoints for mouse movement 

		// test for a selected slider the mouse movement direction and length - only allow insert if there is a place to move
		private bool TestMovement(int cstart,int cstop,bool cflip,int x,int y,int oldx,int oldy,ref int delta)
		{
			// calculate the movement offset
			if(orientation==Orientation.Horizontal) 
				delta = x-oldx;
			else
				delta = y-oldy;

			// search for all sliders and test whether the hitpoint vs.movement direction and length is allowed
			for(int i=0;i<sliders.Count;i++) 
			{																				
				if(i==selectedSliderIndex)
					continue;

				int istart = ((TrackSlider)sliders[i]).StartPosition;
				int istop = ((TrackSlider)sliders[i]).StopPosition;
				bool iflipped = ((TrackSlider)sliders[i]).SliderFlipped;
				
				

				// This handles a stop edge dragged back to or past its own start. The move is
				// refused when the neighbour is flipped or lies in the way.
				if((cstop+delta<=cstart) && (hitPoint==TrackSlider.HIT_POINT.STOP)) 
				{
					if(iflipped)
						return false;
					else
					{
						if((cstop+delta>istart) || (cstart<istart))
							return false;
					}
				} 
				else 
					if((cstart+delta >= cstop) && (hitPoint==TrackSlider.HIT_POINT.START))
					{
						if(iflipped)
							return false;
						else
						{
							if((cstop>istart) || (cstart+delta<istop))
								return false;
						}
				}


				// test for flipped sliders -move right direction is i comes first
				if(!cflip)
				{
					if(!iflipped) 
					{
						if((cstart+delta>istart) && (cstart+delta<istop))
						{
								// When the dragged start would land inside a neighbour, delta is
								// set so the start abuts that neighbour's stop.
								delta = istop-cstart;
								dragStartPoint = new Point(x,y);
								return true;
						}
						else
							if((cstop+delta>istart) && (cstop+delta<istop)) 
						{
							// This is the same for the stop edge, which is made to abut the
							// neighbour's start.
							delta = istart-cstop;
							dragStartPoint = new Point(x,y);
							return true;
						}
					}
					else 
					{
						if(cstart+delta<istop)
						{
							delta = istop-cstart;
							dragStartPoint = new Point(x,y);
							return true;
						}
						else
							if(cstop+delta>istart) 
						{
							delta = istart-cstop;
							dragStartPoint = new Point(x,y);
							return true;
						}
					}
				} 
				else 
				{
					if(!iflipped) 
					{
				
						if((istart < (cstop+delta) || istop > (cstart+delta))) 
						{
							if(!((cstop+delta>istart) && (hitPoint==TrackSlider.HIT_POINT.STOP)) && !((cstart+delta<istop) && (hitPoint==TrackSlider.HIT_POINT.START)))
								return false;
						}
								
						if((cstop+delta>istart) && (cstop+delta<istop))
							return false;
						if((cstart+delta>istart) && (cstart+delta<istop)) 
							return false;
					}
				}
			}
			// if we have reached until this point then the movement is allowed
			return true;			
		}
		// if flip is true the function tests difference from in bet. two values (cstart,cstop) but from the other's point of view 		
		private bool CanInsert(int cstart,int cstop,bool cflip,int skipIndex) 
		{
			for(int i=0;i<sliders.Count;i++) 
			{
				// skipIndex excludes one slider from the test. Pass the selected index when
				// modifying, so the slider is not compared with its own old position.
				if(i!=skipIndex) 
				{
					int istart = ((TrackSlider)sliders[i]).StartPosition;
					int istop = ((TrackSlider)sliders[i]).StopPosition;
					bool iflipped = ((TrackSlider)sliders[i]).SliderFlipped;
									
					if(!cflip)
					{
						if(!iflipped) 
						{
							// This is a half-open overlap test, so ranges that only touch are
							// allowed. For example, 10..20 and 20..30 do not collide because 20<20
							// is false.
							if((cstart < istop) && (cstop > istart))
								return false;					
						}
						else						
							if((cstart < istop) || (cstop > istart))
							return false;
					} 
					else 
					{
						if(!iflipped) 
						{
							if(istart < cstop || istop > cstart)
								return false;					
						} 
						else 
							return false;
					}

				}
			}
			return true;
		}
		// same thing but no skipindex included
		private bool CanInsert(int cstart,int cstop,bool cflip)
		{
			return CanInsert(cstart,cstop,cflip,-1);
		}

		private void Track_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// if the mouse button was NOT pressed (hitpoint is NONE) then leave out the procedure
			if(hitPoint==TrackSlider.HIT_POINT.NONE)
				return;
		
			
			int delta=0;

			// current selected sliders data
			int start = ((TrackSlider)sliders[selectedSliderIndex]).StartPosition;
			int stop = ((TrackSlider)sliders[selectedSliderIndex]).StopPosition;
			bool flipped = ((TrackSlider)sliders[selectedSliderIndex]).SliderFlipped;

			// check movement and retrieve valid movement offset
			
			if(!TestMovement(start,stop,flipped,e.X,e.Y,dragStartPoint.X,dragStartPoint.Y,ref delta))
				return;

			// move the slider that is selected, hitpoint indicates the type of move -start,stop or inside move
			if(orientation==Orientation.Horizontal) 
			{
				// The delta returned by TestMovement is replaced here by the raw mouse offset.
				// TestMovement only decides whether the move goes ahead. The cases below then zero
				// the delta if the moved edge or edges would leave the range 0 to trackSize.Width.
				delta = e.X-dragStartPoint.X;
				switch(hitPoint)
				{
					case TrackSlider.HIT_POINT.START:
						if(!(((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta>=0 && ((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta<=trackSize.Width))
							delta = 0;
						break;
					case TrackSlider.HIT_POINT.STOP:
						if(!(((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta<=trackSize.Width && ((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta>=0))
							delta = 0;
						break;
					case TrackSlider.HIT_POINT.INSIDE:
						if(!(((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta<=trackSize.Width && ((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta<=trackSize.Width && ((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta>=0 && ((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta>=0))
							delta = 0;
						break;
				}

			}
			else
			{
				delta = e.Y-dragStartPoint.Y;
				switch(hitPoint)
				{
						
					case TrackSlider.HIT_POINT.START:
						if((((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta<0 || ((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta>trackSize.Height))
							delta = 0;
						break;
					case TrackSlider.HIT_POINT.STOP:
						if((((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta>trackSize.Height || ((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta<0))
							delta = 0;
						break;
					case TrackSlider.HIT_POINT.INSIDE:
						if(( ((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta>trackSize.Height || ((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta>trackSize.Height ||((TrackSlider)sliders[selectedSliderIndex]).StartPosition+delta<0 || ((TrackSlider)sliders[selectedSliderIndex]).StopPosition+delta<0))
							delta = 0;
						break;
				}

			}
			

			// draw the new slider positions
			switch(hitPoint)	
			{
				case TrackSlider.HIT_POINT.INSIDE:
						((TrackSlider)sliders[selectedSliderIndex]).UpdateDragPosition(delta);
					break;
				case TrackSlider.HIT_POINT.START:
						((TrackSlider)sliders[selectedSliderIndex]).UpdateStartPosition(delta);
					break;
				case TrackSlider.HIT_POINT.STOP:
						((TrackSlider)sliders[selectedSliderIndex]).UpdateStopPosition(delta);
					break;
			}
			
			// The reference point advances on every move, so each delta is incremental and not
			// measured from the original press.
			dragStartPoint = new Point(e.X,e.Y);
			
			// retrieve values to draw in tooltip form
			GetSliderValues();

			// if there is statechange procedure define call it
			if(textboxAction!=null)
				textboxAction();

			this.Invalidate();
		}

		private void GetSliderValues()
		{
			if(selectedSliderIndex==-1)
			{
				toolTipStartText="";
				toolTipStopText="";
			}
			else
			{
				float start = ((TrackSlider)sliders[selectedSliderIndex]).StartValue;
				float stop = ((TrackSlider)sliders[selectedSliderIndex]).StopValue;

				// we display minutes and hours in every case
				toolTipStartText = TimeSpan.FromHours((double)start).Hours.ToString("00")+"."+TimeSpan.FromHours((double)start).Minutes.ToString("00");
				toolTipStopText = TimeSpan.FromHours((double)stop).Hours.ToString("00")+"."+TimeSpan.FromHours((double)stop).Minutes.ToString("00");
			}
			// The tooltip timer is halted while values change. MouseUp restarts it, and its tick
			// repaints after the mouse is released. hitPoint is then NONE, so the tips are no
			// longer drawn.
			tmrTooltip.Enabled=false;
		}

		
		// mousedown fills the selecteddata and the current hit point 
		private void Track_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// only selection is a legal inner operation
			if(e.Button==MouseButtons.Left)	
			{			

				int tmp = -1;

				// GetSliderIndex returns the first slider in list order whose HitTest is not NONE.
				if((tmp = GetSliderIndex(e.X,e.Y))!=-1)
				{												
					hitPoint = ((TrackSlider)sliders[tmp]).HitTest(e.X,e.Y);
					selectedSliderIndex = tmp;

					this.GetSliderValues();
				}
				else			// there is no selection on the track currently
				{
					selectedSliderIndex = -1;
				}
				dragStartPoint = new Point(e.X,e.Y);
			}
			else
			{
				selectedSliderIndex = -1;
				hitPoint = TrackSlider.HIT_POINT.NONE;
			}

			// Focus is taken so that KeyDown receives the Delete key.
			this.Focus();
			this.Invalidate();

			// The callback also fires when a press clears the selection, so bound text boxes can
			// empty themselves.
			if(textboxAction!=null)
				textboxAction();
		}

		private int GetSliderIndex(int x,int y)
		{
			return GetSliderIndex(x,y,0);
		}


		private int GetSliderIndex(int x,int y,int startIndex) 
		{
			for(int i=startIndex;i<sliders.Count;i++) 
				if(!((TrackSlider)sliders[i]).HitTest(x,y).Equals(TrackSlider.HIT_POINT.NONE)) 
					return i;

			return -1;
		}
		private void Track_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// no slider selected and hitpoint cleared
			hitPoint = TrackSlider.HIT_POINT.NONE;
			// Restarting the timer gives one more repaint after the release.
			this.tmrTooltip.Enabled=true;
		}
		private void Track_LostFocus(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		/// <summary>
		/// Slider can be deleted with a key press.
		/// </summary>
		private void Track_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			if(!canDeleteSlider)
				return;

			if(selectedSliderIndex!=-1)
				if(e.KeyData==Keys.Delete) 
				{
					// fake statechange
					this.hitPoint = TrackSlider.HIT_POINT.INSIDE;
					GetSliderValues();
					Invalidate();
					
					// remove the selected slider
					string id = ((TrackSlider)sliders[selectedSliderIndex]).ID;
					sliders.RemoveAt(selectedSliderIndex);
					selectedSliderIndex = -1;
					
					// again visibly make a difference in textboxes
					if(textboxAction!=null)
						textboxAction();

					Invalidate();

					// call eventhandler on delete
					OnDeleteSlider(id);

					// default hit point
					this.hitPoint = TrackSlider.HIT_POINT.NONE;
				}
		}

		protected virtual void OnDeleteSlider(string id) 
		{
			if(DeleteSlider!=null)
				DeleteSlider(this,id);
		}
		
		

		/// <summary>
		/// If a slider is selected or moved the textboxes that contain text from sliders must be updated.
		/// </summary>
		public delegate void onTextboxAction();
		public onTextboxAction TextBoxAction
		{
			set
			{
				textboxAction = value;
			}
		}
		#endregion
		#region Event handling Functions
		/// <summary>
		/// Onpaint method paints all the components of Track. (Text,Rulers,Track,Sliders)
		/// </summary>	
		protected override void OnPaint( PaintEventArgs pe )		
		{
			// if ruler is positioned then fill rect with rule's backcolor
			if(rulerPosition!=RULER_POSITION.NONE)
			{
				if(orientation==Orientation.Horizontal)
					pe.Graphics.FillRectangle(bkRulerBrush,rulerStartPoint.X,rulerStartPoint.Y,Width,rulerSize.Height);
				else
					pe.Graphics.FillRectangle(bkRulerBrush,rulerStartPoint.X,rulerStartPoint.Y,rulerSize.Width,Height);
			}

			// fill track rect with track's backcolor
			pe.Graphics.FillRectangle(bkTrackBrush,trackStartPoint.X,trackStartPoint.Y,trackSize.Width,trackSize.Height);

			// print innertext into track
			if(innerText!=null && innerText.Trim().Length>0) 
			{	
				Size txtSize = pe.Graphics.MeasureString(innerText,innerTextFont).ToSize();

				if(orientation==Orientation.Horizontal)
				{
					int x = 0;

					while(x<trackSize.Width) 
					{
						pe.Graphics.DrawString(innerText,innerTextFont,innerTextBrush,x,trackStartPoint.Y+((trackSize.Height-txtSize.Height)>>1));
						// The text is repeated every two text widths. For example, a width of 40
						// over 200 pixels draws at 0, 80 and 160.
						x=x+2*txtSize.Width;
					}
				} 
				else 
				{
					int y = 0;

					while(y<trackSize.Height) 
					{
						pe.Graphics.DrawString(innerText,innerTextFont,innerTextBrush,trackStartPoint.X+((trackSize.Width-txtSize.Height)>>1),y,verticalStringFormat);
						// For vertical text the step uses the measured width, which runs along the
						// track once the text is rotated.
						y=y+2*txtSize.Width;
					}
				}
			}

			// fill the slider positions
			for(int i=0;i<sliders.Count;i++)
				((TrackSlider)sliders[i]).Paint(pe.Graphics);
			
			// now draw the ruler
			if(rulerPosition!=RULER_POSITION.NONE)
			{
				if(orientation==Orientation.Horizontal)
				{	
					int txtWidth=0;	// width of text
					// Labels are drawn every rulerFreq units from min, but max is drawn separately
					// below. For example, min 0, max 24 and frequency 6 give 0, 6, 12, 18, then
					// 24.
					for(int i=0;i<max-min;i=i+rulerFreq) 
					{
						// measure one int
						SizeF minSize = pe.Graphics.MeasureString((min+i).ToString(),Font);
						txtWidth = (int)minSize.Width;
	
						// regardless of the text length print into the lefts of this pos
						pe.Graphics.DrawString((min+i).ToString(),Font,foreBrush,(i)*pixelRatio-(txtWidth>>1)+CONTROL_PADDING,rulerStartPoint.Y);
					}

					// measure max value
					SizeF maxSize = pe.Graphics.MeasureString(max.ToString(),Font);
					txtWidth = (int)maxSize.Width;

					// The max label is centred on the track's far end.
					pe.Graphics.DrawString(max.ToString(),Font,foreBrush,trackSize.Width-(txtWidth>>1)+CONTROL_PADDING,rulerStartPoint.Y);
				}
				else
				{
					int txtHeight=0;	// height of text
					for(int i=0;i<max-min;i=i+rulerFreq) 
					{
						// measure one int
						SizeF minSize = pe.Graphics.MeasureString((min+i).ToString(),Font);
						txtHeight = (int)minSize.Height;
	
						// regardless of the text length print into the lefts of this pos
						pe.Graphics.DrawString((min+i).ToString(),Font,foreBrush,rulerStartPoint.X,i*pixelRatio-(txtHeight>>1)+CONTROL_PADDING);
					}

					// measure max value
					SizeF maxSize = pe.Graphics.MeasureString(max.ToString(),Font);
					txtHeight = (int)maxSize.Height;

					pe.Graphics.DrawString(max.ToString(),Font,foreBrush,rulerStartPoint.X,trackSize.Height-(txtHeight>>1)+CONTROL_PADDING);
				}
			}
			
			// draw the tooltip showing the position of the slider for start-stop					
			if(hitPoint==TrackSlider.HIT_POINT.START || hitPoint==TrackSlider.HIT_POINT.INSIDE) 
			{
				if(selectedSliderIndex!=-1) 					
				{					
					// get current text size
					Size tooltipSize = pe.Graphics.MeasureString(this.toolTipStartText,this.tooltipFont).ToSize();
					// One extra pixel on each side leaves room for the border fill.
					tooltipSize.Width=tooltipSize.Width+1;
					tooltipSize.Height=tooltipSize.Height+1;
					int pos=0;

					if(orientation==Orientation.Horizontal)
					{												
						pos=((TrackSlider)sliders[selectedSliderIndex]).StartPosition-(tooltipSize.Width>>1);
						
						// The tip is centred on the edge but clamped so it stays inside the
						// control.
						if(pos<0)
							pos=0;
						else
							if(pos+tooltipSize.Width>Width-1)
								pos = Width-tooltipSize.Width-1;

						// Drawing the border rectangle first and the background one pixel inside
						// it leaves a 1-pixel frame.
						pe.Graphics.FillRectangle(tooltipBorderBrush,pos,0,tooltipSize.Width,tooltipSize.Height);
						pe.Graphics.FillRectangle(tooltipBkBrush,pos+1,1,tooltipSize.Width-2,tooltipSize.Height-2);
						pe.Graphics.DrawString(this.toolTipStartText,tooltipFont,tooltipBrush,pos+1,1);
					}
					else
					{
						pos=((TrackSlider)sliders[selectedSliderIndex]).StartPosition-(tooltipSize.Height>>1);
						
						if(pos<0)
							pos=0;
						else
							if(pos+tooltipSize.Height>Height-1)
							pos = Height-tooltipSize.Height-1;

						pe.Graphics.FillRectangle(tooltipBorderBrush,0,pos,tooltipSize.Width,tooltipSize.Height);
						pe.Graphics.FillRectangle(tooltipBkBrush,1,pos+1,tooltipSize.Width-2,tooltipSize.Height-2);
						pe.Graphics.DrawString(this.toolTipStartText,tooltipFont,tooltipBrush,1,pos+1);
					}
				}
			}

			// Both tips show while a whole range is dragged.
			if(hitPoint==TrackSlider.HIT_POINT.STOP || hitPoint==TrackSlider.HIT_POINT.INSIDE )			
			{	
				if(selectedSliderIndex!=-1) 
				{
					
					// get current text size
					Size tooltipSize = pe.Graphics.MeasureString(this.toolTipStopText,this.tooltipFont).ToSize();
					tooltipSize.Width=tooltipSize.Width+1;
					tooltipSize.Height=tooltipSize.Height+1;
					int pos=0;

					if(orientation==Orientation.Horizontal)
					{
						pos=((TrackSlider)sliders[selectedSliderIndex]).StopPosition-(tooltipSize.Width>>1);

						if(pos<0)
							pos=0;
						else
							if(pos+tooltipSize.Width>Width-1)
							pos = Width-tooltipSize.Width-1;

						pe.Graphics.FillRectangle(tooltipBorderBrush,pos,0,tooltipSize.Width,tooltipSize.Height);
						pe.Graphics.FillRectangle(tooltipBkBrush,pos+1,1,tooltipSize.Width-2,tooltipSize.Height-2);
						pe.Graphics.DrawString(this.toolTipStopText,tooltipFont,tooltipBrush,pos+1,1);
					}
					else
					{

						pos=((TrackSlider)sliders[selectedSliderIndex]).StopPosition-(tooltipSize.Height>>1);

						if(pos<0)
							pos=0;
						else
							if(pos+tooltipSize.Height>Height-1)
							pos = Height-tooltipSize.Height-1;

						pe.Graphics.FillRectangle(tooltipBorderBrush,0,pos,tooltipSize.Width,tooltipSize.Height);
						pe.Graphics.FillRectangle(tooltipBkBrush,1,pos+1,tooltipSize.Width-2,tooltipSize.Height-2);
						pe.Graphics.DrawString(this.toolTipStopText,tooltipFont,tooltipBrush,1,pos+1);
					}
			}
			}

			// if the control is focused the track's rectangle will contain a 'marker border'
			if(ContainsFocus)				
				pe.Graphics.DrawRectangle(focusPen,0,0,Width-1,Height-1);

			base.OnPaint (pe);

		}
		#endregion
		#region  Members Fields

		// trackbar,rulerbar,ranges
		private int min;
		private int max=100;

		// pixelratio; number of pixels / value
		private float pixelRatio=1;
		// font used to draw the inner text of the track
		private Font innerTextFont=new Font("Verdana",8.5F,FontStyle.Regular);
		// inner text of the track control
		private String innerText;

		// orientation is vertical or horizontal
		Orientation orientation;
		
		// frequency is number of numbers half overlapped on the control (e.g. rulerFrequency==1 => 0,1,2,3,4,5,6)
		private int rulerFreq=1;	
		// rulerPosition of the control
		private RULER_POSITION rulerPosition=RULER_POSITION.UP;
				
		// a list of ranges inserted into the track i.e. RangeList
		private ArrayList sliders = new ArrayList();

		/// <summary>
		/// -1 means no slider is selected. The selection checks throughout this class test for this
		/// value.
		/// </summary>
		private int selectedSliderIndex = -1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmrTooltip;

		// startbrush to draw stuff
		private SolidBrush bkTrackBrush;
		private SolidBrush bkRulerBrush;
		
		private SolidBrush tooltipBkBrush;
		private SolidBrush tooltipBorderBrush;
		private SolidBrush tooltipBrush;

		private SolidBrush foreBrush;
		private SolidBrush innerTextBrush;
		private Pen focusPen;
		
		private Color trackBackColor;
		private Color rulerBackColor;

		/// <summary>
		/// This format rotates the inner text for a vertical track and keeps it on one line.
		/// </summary>
		private StringFormat verticalStringFormat=new StringFormat(StringFormatFlags.DirectionVertical|StringFormatFlags.NoWrap);
		
		// current hit point
		TrackSlider.HIT_POINT hitPoint;
		// slider fill color
		private Color sliderFillColor=Color.White;
		
		// size&start locations of ruler and track
		private Size rulerSize;
		private Size trackSize;

		private Point rulerStartPoint;
		private Point trackStartPoint;
		
		private Point dragStartPoint;

		private Bitmap startBmpHorizontal;
		private Bitmap stopBmpHorizontal;
		private Bitmap startBmpVertical;
		private Bitmap stopBmpVertical;
		private Bitmap fillBmpHorizontal;
		private Bitmap fillBmpVertical;

		/// <summary>
		/// Recomputed in Track_Resize, so values set through the property last only until the next
		/// resize.
		/// </summary>
		private int sliderHeight;		// slider height (for sliders when it is positioned on the side of the track)

		private Font tooltipFont;
		private string toolTipStartText;
		private string toolTipStopText;
		
		private bool canDeleteSlider = true;

		private onTextboxAction textboxAction;
		#endregion
	}
}
