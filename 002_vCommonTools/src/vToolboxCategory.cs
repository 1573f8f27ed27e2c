/*
 * Models one collapsible category header in a toolbox. It keeps its items in a SortedList keyed by
 * item ID, so layout, painting and hit testing all walk the items in key order. The header size
 * comes from measuring the name in the current font, and items are laid out in a grid just below
 * the header. Setting Bounds, Columns or VerticalScrollBarWidth, or calling BoundsOffset, re-runs
 * that layout, while adding or removing an item raises Redraw. The category owns its brushes, pen,
 * font and bitmaps, and Dispose releases them along with every item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace vCommonTools
{
	/// <summary>
	/// Summary description for vToolboxCategory.
	/// </summary>
	public class vToolboxCategory
	{
		private string name;
		private string id;
		/// <summary>
		/// Keyed by vToolboxItem.ID; the sorted key order, not insertion order, decides the grid
		/// position of each item.
		/// </summary>
		private SortedList items;
		private bool expanded;
		private Rectangle bounds;
		/// <summary>
		/// Right x of the name text as last painted; it stays -1 until the first Paint, so
		/// NeedToolTip returns false for any non-negative width before then.
		/// </summary>
		private int textRightCorner=-1;
		private Color foreColor = Color.Black;
		private SolidBrush catForebrush;
		private Color backColor = Color.Gray;
		private SolidBrush catBackbrush;
		private Color borderColor = Color.Black;
		private SolidBrush catBorderbrush;
		private Color selectedColor = Color.LightGray;
		private bool selected;
		private bool showSelection;		
		private Color fillColor = Color.Gray;
		private SolidBrush catFillbrush;
		
		private Font font = new Font("verdana", 9);
		
		private bool visible = true;
		private Pen catBorderPen;

		
		/// <summary>
		/// Paint skips items whose bottom lies above clipArea.Y; the default starts at the origin.
		/// </summary>
		private Rectangle clipArea;
		/// <summary>
		/// Taken off the header width before that width is split among the columns.
		/// </summary>
		private int vScrollBarWidth;
		private Bitmap pinOpen;
		private Bitmap pinClose;
		
		// for drawing icon
		private Bitmap icon;
		
		//Drawing Spaces
		private const int TOP_PADDING = 2;
		private const int BOTTON_PADDING = 2;
		private const int LEFT_PADDING = 5;
		private const int RIGHT_PADDING = 2;		
		private const int MIDDLE_PADDING = 7;
		private const int DEFAULT_SENSITIVE_WITDH = 15;
		
		/// <summary>
		/// Used as a divisor and modulus in SetItemsPosition and ItemsHeight, so it must be at
		/// least 1.
		/// </summary>
		private int columns = 1;
		
		public vToolboxCategory(string cid, string cname)
		{
			id = cid;
			name = cname;
			items = new SortedList();
			catForebrush = new SolidBrush(foreColor);
			catBackbrush = new SolidBrush(backColor);
			catBorderbrush = new SolidBrush(borderColor);
			catFillbrush = new SolidBrush(fillColor);
			
			catBorderPen = new Pen(catBorderbrush);
			// Needs name and font already set, because SetBounds measures the name with the font.
			SetBounds();
			pinClose = RES.closed;
			pinOpen = RES.opened;
			clipArea = new Rectangle(0, 0, 2000, 1600);
		}
		
		/// <summary>
		/// Disposes the items first, then each drawing resource, nulling each one. Afterwards items
		/// is null, so members that touch items can no longer be used.
		/// </summary>
		public void Dispose()
		{		
			for (int i = 0; i<items.Count; i++)
			{
				if (items.GetByIndex(i) != null)
				{
					((vToolboxItem)items.GetByIndex(i)).Dispose();																		
				}
			}			
			items.Clear();
			items = null;

			if (catForebrush != null)
			{
				catForebrush.Dispose();
				catForebrush = null;
			}
			if (catFillbrush != null)
			{
				catFillbrush.Dispose();
				catFillbrush = null;
			}
			if (catBackbrush != null)
			{
				catBackbrush.Dispose();
				catBackbrush = null;
			}
			
			if (catBorderbrush != null)
			{
				catBorderbrush.Dispose();
				catBorderbrush = null;
			}
			
			if (catBorderPen != null)
			{
				catBorderPen.Dispose();
				catBorderPen = null;
			}
			
			if (font != null)
			{
				font.Dispose();
				font = null;								
			}
			
			if (pinOpen != null)
			{
				pinOpen.Dispose();
				pinOpen = null;
			}
			
			if (pinClose != null)
			{
				pinClose.Dispose();
				pinClose = null;
			}
			
			if (icon != null)
			{
				icon.Dispose();
				icon = null;
			}
		}
		
		/// <summary>
		/// Measures through a throwaway 1x1 bitmap because no control Graphics is at hand. A name
		/// measuring 80x14 gives a header of 80-1+5+2 = 86 by 14+2+2 = 18, placed at the origin.
		/// </summary>
		private void SetBounds()
		{
			Bitmap bmp = new Bitmap(1,1);
			Graphics g = Graphics.FromImage(bmp);
			Size s = g.MeasureString(name, font).ToSize();
			bounds = new Rectangle(0, 0, s.Width - 1 + LEFT_PADDING + RIGHT_PADDING, 
			                       s.Height + TOP_PADDING + BOTTON_PADDING);
			g.Dispose();
			g = null;
			bmp.Dispose();
			bmp = null;
		}
		
		#region Item Subject
		public void AddItem (vToolboxItem el)
		{
			// A duplicate ID is ignored without raising Redraw.
			if (items.Contains(el.ID))
				return;
			// X and Y are not set here; the item keeps this width and its old position until the
			// next SetItemsPosition call.
			el.Width = bounds.Width;
			items.Add(el.ID, el);			
			OnRedraw();
		}
		
		public void RemoveItem (string id)
		{
			// An unknown ID is ignored; a known item is disposed before it is removed.
			if (!items.Contains(id))
				return;
			((vToolboxItem)items[id]).Dispose();
			items.Remove(id);			
			OnRedraw();
		}
		
		public vToolboxItem GetItemByID(string id)
		{
			// Needed because SortedList throws on a null key.
			if (id == null)
				return null;
			
			if (items.ContainsKey(id))
				return ((vToolboxItem)(items[id]));
			return null;
		}
		
		public vToolboxItem[] GetItems()
		{
			vToolboxItem[] arr = new vToolboxItem [items.Count];
			// The array follows the sorted key order.
			items.Values.CopyTo(arr, 0);
			return arr;
		}
		#endregion
		
		
		#region Properties
		//-------------------------------
		
		public string Name
		{
			get
			{
				return name;
			}
			// The header is not re-measured here, so the bounds keep the size of the previous
			// name.
			set
			{
				name = value;
			}						
		}

		
		public string ID
		{
			get
			{
				return id;
			}
		}
		
		
		public bool Visible		
		{
			get
			{
				return visible;
			}
			set
			{
				visible = value;
			}
		}
		
		
		public bool Expanded
		{
			get
			{
				return expanded;
			}
			set
			{
				expanded = value;
			}
		}
		
		public int Columns
		{
			get
			{
				return columns;
			}
			set
			{
				// Layout runs only when the value really changes.
				if (value != columns)
				{
					columns = value;
					SetItemsPosition();
				}
			}
		}
		
		public int VerticalScrollBarWidth
		{
			set
			{
				vScrollBarWidth = value;
				SetItemsPosition();
			}
		}
		
		public Rectangle Bounds
		{
			get
			{
				return bounds;
			}			
			set
			{				
				bounds = value;
				SetItemsPosition();
			}
		}
		
		/// <param name="dx">horizontal offset.</param>
		/// <param name="dy">vertical offset.</param>
		public void BoundsOffset(int dx, int dy)
		{
			// Rectangle is a struct, so Offset changes the stored field itself.
			bounds.Offset(dx, dy);
			SetItemsPosition();			
		}
		
		public void SetItemsPosition()
		{
			if (visible)
			{
				// Items start one pixel below the header. For example, with width 200, scrollbar
				// 16 and 2 columns, each item is 92 wide: item 0 goes to X=0 and item 1 to X=92.
				// The row then advances by item 1's height plus 1, and item 2 starts the next row
				// at X=0. Hidden categories leave positions untouched.
				int y = bounds.Bottom + 1;
				int _cidx = 0;
				int _ridx = 0;
				
				foreach (vToolboxItem item in items.Values)
				{
					((vToolboxItem)items[item.ID]).Y = y;
					((vToolboxItem)items[item.ID]).Width = (bounds.Width - vScrollBarWidth) / columns;
					_cidx = _ridx % columns;
					((vToolboxItem)items[item.ID]).X = _cidx * (bounds.Width - vScrollBarWidth) / columns;
					if (_cidx == columns - 1)
						y += ((vToolboxItem)items[item.ID]).Height + 1;
					_ridx++;
				}		
			}
		}
		
		
		public int ItemsHeight
		{
			get
			{
				int _sum = 0;
				if (visible)
				{
					for (int i = 0; i < items.Count; i++)
					{
						// Counts only the first item of each row (indices 0, columns, 2*columns,
						// ...), adding its height plus 1. Returns 0 when the category is hidden.
						if (i%columns == 0)
							_sum += ((vToolboxItem)items.GetByIndex(i)).Bounds.Height + 1;
					}
				}
				return _sum;
			}			
		}
		
		
		public int Count
		{
			get
			{
				return items.Count;
			}
		}
		
		
		public Font Font
		{
			get
			{ 
				return font;
			}
			set
			{
				// Clones the value so the caller keeps its own font. SetBounds then resets the
				// bounds to the origin with the new size, without repositioning the items.
				Font newFont = value != null ? (Font)value.Clone() : null;
				if (font != null)
				{
					font.Dispose();
					font = null;
				}
				font = newFont;
				SetBounds();
			}
		}
						
		
		public Color ForeColor
		{
			get
			{
				return foreColor;
			}
			set
			{
				foreColor = value;
				// The existing brush is recoloured in place rather than replaced.
				catForebrush.Color = foreColor;
			}
		}
		
		public Color BackColor
		{
			get
			{
				return backColor;
			}
			set
			{
				backColor = value;
				catBackbrush.Color = backColor;
			}
		}
		
		public Color FillColor
		{
			get
			{
				return fillColor;
			}
			set
			{
				fillColor = value;
				catFillbrush.Color = fillColor;
			}
		}
		
		public Color SelectedColor
		{
			get
			{
				return selectedColor;
			}
			set
			{
				selectedColor = value;
			}
		}
		
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				borderColor = value;
				// The border colour drives both the pen and the brush.
				catBorderPen.Color = borderColor;
				catBorderbrush.Color = borderColor;
			}
		}
		
		public Bitmap PinOpen
		{
			get
			{
				return pinOpen;
			}
			set
			{
				if (pinOpen != null)
				{
					pinOpen.Dispose();
					pinOpen = null;
				}
				// Copies the image, so the caller keeps and disposes its own bitmap.
				pinOpen = new Bitmap(value);
			}
		}
		
		public Bitmap PinClose
		{
			get
			{
				return pinClose;
			}
			set
			{
				if (pinClose != null)
				{
					pinClose.Dispose();
					pinClose = null;
				}
				pinClose = new Bitmap(value);
			}
		}
		
		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
			}
		}
		
		public bool ShowSelection
		{
			get
			{
				return showSelection;
			}
			set
			{
				showSelection = value;
			}
		}
		
		public Bitmap Icon
		{
			get
			{
				return icon;
			}
			set
			{
				if (icon != null)
				{
					icon.Dispose();
					icon = null;
				}
				icon = new Bitmap(value);
			}
		}
		#endregion
		
		#region Event Subject
		
		/// <summary>
		/// catID is always this category's id; itID is null when no item was hit.
		/// </summary>
		public struct HIT_DATA
		{
			public string catID;
			public string itID;
		}
		
		public HIT_DATA ItemHitTest(Point p)
		{
			HIT_DATA d;
			// A collapsed category reports only itself, whatever the point.
			if (!expanded)
			{
				d.catID = id;
				d.itID = null;
				return d;
			}
							
			// The first item in key order whose bounds contain the point wins.
			foreach (vToolboxItem item in items.Values)
			{
				Rectangle r = item.Bounds;
				r = new Rectangle(r.X, item.Bounds.Y , item.Bounds.Width, item.Bounds.Height);
				if (r.Contains(p))
				{
					d.catID = id;
					d.itID = item.ID;
					return d;
				}
			}
			d.catID = id;
			d.itID = null;
			return d;
		}
		
		public bool ExpandCollapseHitTest(Point p)
		{
			// The sensitive strip starts at the header's left edge and is 5+15+7 = 27 pixels wide.
			// A 16-pixel icon widens it by 16+7 to 50.
			Rectangle r = new Rectangle(bounds.X, bounds.Y, LEFT_PADDING + DEFAULT_SENSITIVE_WITDH + MIDDLE_PADDING, bounds.Height);
			if (icon != null)
				r.Width += icon.Width + MIDDLE_PADDING;
			return r.Contains(p);
		}
		#endregion
		
		#region draw
		//------------------------
		// draw area
		//------------------------
		public Rectangle ClippingArea
		{
			get
			{
				return clipArea;
			}
			set
			{
				clipArea = value;
			}
		}
		
		
		
		public void Paint(Graphics g)
		{                                                                                                                                                                                                                                                                                                                         
			if (visible)
			{
				// The shared background brush is recoloured on every paint to show or hide the
				// selection.
				if (selected && showSelection)
				{
					catBackbrush.Color = selectedColor;
				}
				else
				{
					catBackbrush.Color = backColor;
				}
				
				g.FillRectangle(catBackbrush, bounds.X, bounds.Y, bounds.Width, bounds.Height);				
				g.DrawRectangle(catBorderPen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
				
				Size s = g.MeasureString(name, font).ToSize();
				// Shifting right by one halves the spare height, which centres the text
				// vertically.
				int offsetV = (bounds.Height - s.Height) >> 1;
				int offsetH = LEFT_PADDING;
				
				if (expanded)
				{
					if (pinOpen != null)
					{
						offsetV = (bounds.Height - pinOpen.Height) >> 1;
						// Horizontal positions start at LEFT_PADDING as absolute x, not relative
						// to bounds.X.
						g.DrawImageUnscaled(pinOpen, offsetH, bounds.Y + offsetV);
						offsetH += PinOpen.Width;
					}
					else
					{
						g.DrawString("-", font, catForebrush, offsetH, bounds.Y + offsetV);
						offsetH += g.MeasureString("-", font).ToSize().Width;
					}
				
				
					// Tracks the last painted item. Afterwards it is filled from that item's right
					// edge across the visible width on its row, covering the empty cells of a
					// partly filled last row.
					Rectangle rc = new Rectangle(0, 0, (int)g.VisibleClipBounds.Width, 0);
					for (int i = 0; i < items.Count; i ++)
					{
						Rectangle ir = ((vToolboxItem)items.GetByIndex(i)).Bounds;
						// Items entirely above the clip top are skipped; items below it are still
						// painted.
						if (ir.Bottom >= clipArea.Y)
						{
							((vToolboxItem)items.GetByIndex(i)).Paint(g);
							rc.X = ((vToolboxItem)items.GetByIndex(i)).Bounds.X + ((vToolboxItem)items.GetByIndex(i)).Bounds.Width;
							rc.Y = ((vToolboxItem)items.GetByIndex(i)).Bounds.Y;
							rc.Height = ((vToolboxItem)items.GetByIndex(i)).Bounds.Height + 1;
						}
					}
					if (rc.Height != 0)
					{
						g.FillRectangle(catFillbrush, rc.X, rc.Y, rc.Width, rc.Height);
					}                                                       
				}
				else                                                                                                                                                                                                                                                                                                                         
				{
					if (pinClose != null)
					{
						offsetV = (bounds.Height - pinClose.Height) >> 1;
						g.DrawImageUnscaled(pinClose, offsetH, bounds.Y + offsetV);
						offsetH += pinClose.Width;
					}
					else
					{
						g.DrawString("+", font, catForebrush, LEFT_PADDING, bounds.Y + offsetV);
						offsetH += g.MeasureString("+", font).ToSize().Width;
					}
				}
				
				// draw icon
				offsetH += MIDDLE_PADDING;
				
				// The icon is centred vertically, then the text cursor moves past it plus another
				// padding.
				if (icon != null)
				{
					offsetV = (bounds.Height - icon.Height) >> 1;
					g.DrawImage(icon, offsetH, bounds.Y + offsetV);
					offsetH += icon.Width + MIDDLE_PADDING; 
				}

				// draw text
				offsetV = (bounds.Height - s.Height) >> 1;
				g.DrawString(name, font, catForebrush, offsetH, bounds.Y + offsetV);

				// Stored for NeedToolTip.
				textRightCorner = offsetH + s.Width;
			}
		}
		
		/// <summary>
		/// True when the painted name ends beyond maxWidth. For example, a right corner of 180 and
		/// maxWidth of 150 gives true.
		/// </summary>
		public bool NeedToolTip(int maxWidth)
		{
			return maxWidth < textRightCorner;
		}
		
		#endregion
		
		#region Redraw Event Subject
		public delegate void RedrawEvent(object sender);
		public event RedrawEvent Redraw;
		
		/// <summary>
		/// Raised only by AddItem and RemoveItem, with this category as sender.
		/// </summary>
		protected virtual void OnRedraw()
		{
			if (Redraw != null)
			{
				Redraw(this);
			}
		}
		#endregion
	}
}
