using System;
using System.Drawing;

namespace vCommonTools
{
	/// <summary>
	/// One entry of a vToolboxCategory: an icon with an optional caption. It is not a control;
	/// the category places it (X, Y, Width) and paints it.
	/// </summary>
	public class vToolboxItem
	{
		private string id;
		private string name;
		private object data;
		private Bitmap icon;
		private Rectangle bounds;
		private int textRightCorner = -1;
		private Color foreColor = Color.Black;
		private SolidBrush itemForebrush;
		private Color backColor = Color.Gray;
		private SolidBrush itemBackbrush;
		private Color borderColor = Color.Black;
		private Pen itemBorderPen;
		private Color selectedColor = Color.LightGray;
		private Color rolloverBackColor = Color.LightGray;
		private bool selected;
		private bool rollover;

		private Font font = new Font("verdana", 8);

		//Drawing Spaces
		private const int TOP_PADDING = 2;
		private const int BOTTON_PADDING = 2;
		private const int LEFT_PADDING = 5;
		private const int RIGHT_PADDING = 2;
		private const int MIDDLE_PADDING = 7;

		/// <summary>
		/// The item keeps the icon it is given and disposes it with itself.
		/// </summary>
		public vToolboxItem(string iid, string iname, Bitmap iicon)
		{
			id = iid;
			name = (iname != null ? iname : "");
			icon = iicon;
			itemForebrush = new SolidBrush(foreColor);
			itemBackbrush = new SolidBrush(backColor);
			itemBorderPen = new Pen(borderColor);
			SetBounds();
		}

		public void Dispose()
		{
			if (itemForebrush != null)
			{
				itemForebrush.Dispose();
				itemForebrush = null;
			}
			if (itemBackbrush != null)
			{
				itemBackbrush.Dispose();
				itemBackbrush = null;
			}
			if (itemBorderPen != null)
			{
				itemBorderPen.Dispose();
				itemBorderPen = null;
			}
			if (font != null)
			{
				font.Dispose();
				font = null;
			}
			if (icon != null)
			{
				icon.Dispose();
				icon = null;
			}
		}

		/// <summary>
		/// A copy with its own icon bitmap, since every category disposes the items it holds.
		/// </summary>
		public vToolboxItem Clone()
		{
			vToolboxItem it = new vToolboxItem(id, name, (icon != null ? new Bitmap(icon) : null));
			it.Data = data;
			it.ForeColor = foreColor;
			it.BackColor = backColor;
			it.BorderColor = borderColor;
			it.SelectedColor = selectedColor;
			it.RolloverBackColor = rolloverBackColor;
			it.Width = bounds.Width;
			return it;
		}

		/// <summary>
		/// The height fits the taller of the icon and the caption, plus the paddings.
		/// </summary>
		private void SetBounds()
		{
			Bitmap bmp = new Bitmap(1,1);
			Graphics g = Graphics.FromImage(bmp);
			Size s = g.MeasureString(name, font).ToSize();
			int h = (icon != null && icon.Height > s.Height) ? icon.Height : s.Height;
			bounds.Height = h + TOP_PADDING + BOTTON_PADDING;
			g.Dispose();
			g = null;
			bmp.Dispose();
			bmp = null;
		}

		#region Properties

		public string ID
		{
			get
			{
				return id;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = (value != null ? value : "");
				SetBounds();
			}
		}

		/// <summary>
		/// Payload handed to DoDragDrop when the item is dragged out of the toolbox.
		/// </summary>
		public object Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public int X
		{
			get
			{
				return bounds.X;
			}
			set
			{
				bounds.X = value;
			}
		}

		public int Y
		{
			get
			{
				return bounds.Y;
			}
			set
			{
				bounds.Y = value;
			}
		}

		public int Width
		{
			get
			{
				return bounds.Width;
			}
			set
			{
				bounds.Width = value;
			}
		}

		public int Height
		{
			get
			{
				return bounds.Height;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return bounds;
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
				itemForebrush.Color = foreColor;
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
				itemBorderPen.Color = borderColor;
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

		public Color RolloverBackColor
		{
			get
			{
				return rolloverBackColor;
			}
			set
			{
				rolloverBackColor = value;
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

		public bool Rollover
		{
			get
			{
				return rollover;
			}
			set
			{
				rollover = value;
			}
		}
		#endregion

		#region draw

		public void Paint(Graphics g)
		{
			// The selection colour wins over the rollover colour, which wins over the back colour.
			if (selected)
				itemBackbrush.Color = selectedColor;
			else if (rollover)
				itemBackbrush.Color = rolloverBackColor;
			else
				itemBackbrush.Color = backColor;

			g.FillRectangle(itemBackbrush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
			g.DrawRectangle(itemBorderPen, bounds.X, bounds.Y, bounds.Width, bounds.Height);

			int offsetH = bounds.X + LEFT_PADDING;
			int offsetV;

			// draw icon: alone it is centred in the cell, with a caption it goes before it
			if (icon != null)
			{
				offsetV = (bounds.Height - icon.Height) >> 1;
				if (name.Length == 0)
					offsetH = bounds.X + ((bounds.Width - icon.Width) >> 1);
				g.DrawImageUnscaled(icon, offsetH, bounds.Y + offsetV);
				offsetH += icon.Width + MIDDLE_PADDING;
			}

			// draw text
			if (name.Length > 0)
			{
				Size s = g.MeasureString(name, font).ToSize();
				offsetV = (bounds.Height - s.Height) >> 1;
				g.DrawString(name, font, itemForebrush, offsetH, bounds.Y + offsetV);

				// Right edge of the caption in toolbox coordinates; -1 until the first Paint.
				textRightCorner = offsetH + s.Width + RIGHT_PADDING;
			}
		}

		public bool NeedToolTip(int maxWidth)
		{
			return maxWidth < textRightCorner;
		}

		#endregion
	}
}
