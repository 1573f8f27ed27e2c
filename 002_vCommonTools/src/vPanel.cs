using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace vCommonTools
{
	/// <summary>
	/// Summary description for vPanel.
	/// </summary>
	public class vPanel : System.Windows.Forms.Panel
	{
		#region Declarations
		private System.ComponentModel.IContainer components;
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required by the Windows Form Designer
		/// </summary>
		public vPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Painting
		/// <summary>
		/// Background painting is skipped here and done in OnPaint, so the background is drawn only
		/// once per paint, which reduces flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// DO NOT CALL BASE CLASS
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.BackgroundImage!=null)
			{
				// paint background image
				e.Graphics.DrawImage(this.BackgroundImage, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);
			}
			else
			{
				// or paint back color
				SolidBrush brush = new SolidBrush(this.BackColor);
				e.Graphics.FillRectangle(brush, e.ClipRectangle);
				brush.Dispose();
				brush = null;
			}
		}

		private const int WM_PAINT = 0xf;
		private const int WM_ERASEBKGND = 0x14;
		private const int WM_NCPAINT = 0x85;

		protected override void WndProc(ref Message m)
		{
			// update invalidated rect (used by buttons, checks, radios, and selects)
			int Msg = m.Msg;
			switch(Msg)
			{
				case WM_PAINT:
				case WM_ERASEBKGND:
					// Flushes pending invalidated areas before the paint or erase message is
					// handled, so regions invalidated by child controls are repainted together.
					this.Update();
					break;
			}

			base.WndProc (ref m);
			return;
		}

		#endregion
	}
}
