using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace vCommonTools
{
	/// <summary>
	/// Plays a horizontal strip of equal frames, left to right, at FPS frames per second. With
	/// EnableRotation the frame also turns at RPM turns per minute, as RotationMode tells.
	/// </summary>
	public class Animation : System.Windows.Forms.Control
	{
		#region Declarations

		public enum ROTATION_MODE
		{
			HORIZONTAL						// Turns about the vertical axis: the frame narrows and widens
		}

		private System.Drawing.Bitmap bmpStrip = null;
		private System.Drawing.Bitmap bmpParentBackground = null;
		private Size frameSize = new Size(0, 0);
		private int frameCount = 0;
		private int frameIndex = 0;

		private byte fps = 25;
		private uint rpm = 30;
		private bool enableRotation = false;
		private ROTATION_MODE rotationMode = ROTATION_MODE.HORIZONTAL;

		/// <summary>
		/// A thread timer, because StartAnimation may be called from a worker thread and before
		/// the handle exists; each tick only advances the frame and asks the UI thread to repaint.
		/// </summary>
		private System.Threading.Timer timer = null;
		private readonly object timerLock = new object();
		private DateTime startTime = DateTime.Now;

		#endregion Declarations


		public Animation()
		{
			this.DoubleBuffered = true;
			this.Size = new Size(32, 32);
		}

		protected override void Dispose(bool disposing)
		{
			StopAnimation();

			if (bmpStrip != null)
			{
				bmpStrip.Dispose();
				bmpStrip = null;
			}

			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}

			base.Dispose(disposing);
		}


		#region P r o p e r t i e s

		public byte FPS
		{
			get { return fps; }
			set
			{
				fps = value;

				lock (timerLock)
				{
					if (timer != null)
						timer.Change(0, Period());
				}
			}
		}

		public uint RPM
		{
			get { return rpm; }
			set { rpm = value; }
		}

		public bool EnableRotation
		{
			get { return enableRotation; }
			set
			{
				enableRotation = value;
				startTime = DateTime.Now;
				Invalidate();
			}
		}

		public ROTATION_MODE RotationMode
		{
			get { return rotationMode; }
			set { rotationMode = value; }
		}

		#endregion P r o p e r t i e s


		#region M e m b e r s

		/// <summary>
		/// Keeps a copy of the strip; the number of frames is the strip width over the frame
		/// width. Example: a 270x27 strip with 27x27 frames gives 10 frames.
		/// </summary>
		public void SetFrameBitmap(Bitmap strip, Size frame)
		{
			if (bmpStrip != null)
			{
				bmpStrip.Dispose();
				bmpStrip = null;
			}

			bmpStrip = new Bitmap(strip);
			frameSize = frame;
			frameCount = (frame.Width > 0 ? strip.Width / frame.Width : 0);
			frameIndex = 0;

			Invalidate();
		}

		/// <summary>
		/// Caches the parent's back colour and the piece of its background image under the
		/// control, so the frames look drawn straight on the parent.
		/// </summary>
		public void CreateParentBitmap()
		{
			if (bmpParentBackground != null)
			{
				bmpParentBackground.Dispose();
				bmpParentBackground = null;
			}

			if (this.Width <= 0 || this.Height <= 0 || this.Parent == null)
				return;

			bmpParentBackground = new Bitmap(Width, Height);
			bmpParentBackground.SetResolution(96, 96);

			Graphics g = Graphics.FromImage(bmpParentBackground);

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

			g.Dispose();
			g = null;
			Invalidate();
		}

		public void StartAnimation()
		{
			lock (timerLock)
			{
				if (timer == null)
				{
					startTime = DateTime.Now;
					timer = new System.Threading.Timer(new System.Threading.TimerCallback(timer_Tick), null, 0, Period());
				}
			}
		}

		public void StopAnimation()
		{
			lock (timerLock)
			{
				if (timer != null)
				{
					timer.Dispose();
					timer = null;
				}
			}
		}

		/// <summary>
		/// Milliseconds between frames; an FPS of 0 holds the current frame.
		/// </summary>
		private int Period()
		{
			return (fps > 0 ? 1000 / fps : System.Threading.Timeout.Infinite);
		}

		private void timer_Tick(object state)
		{
			if (frameCount > 0)
				frameIndex = (frameIndex + 1) % frameCount;

			// Before the handle exists there is nothing to repaint yet.
			if (!this.IsHandleCreated || this.IsDisposed)
				return;

			try
			{
				this.BeginInvoke(new MethodInvoker(this.Invalidate));
			}
			catch (InvalidOperationException)
			{
				// The handle went away between the check and the call.
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (bmpParentBackground != null)
				pe.Graphics.DrawImageUnscaled(bmpParentBackground, 0, 0);

			if (bmpStrip != null && frameCount > 0)
			{
				int index = frameIndex % frameCount;
				Rectangle rSrc = new Rectangle(index * frameSize.Width, 0, frameSize.Width, frameSize.Height);

				// The frame is centred in the control.
				Rectangle rDest = new Rectangle((Width - frameSize.Width) >> 1, (Height - frameSize.Height) >> 1, frameSize.Width, frameSize.Height);

				if (enableRotation)
				{
					// Angle after the elapsed time: RPM 30 gives half a turn per second.
					double angle = (DateTime.Now - startTime).TotalMinutes * rpm * 2 * Math.PI;

					switch (rotationMode)
					{
						case ROTATION_MODE.HORIZONTAL:
						default:
							int w = (int)Math.Round(frameSize.Width * Math.Abs(Math.Cos(angle)));
							rDest = new Rectangle((Width - w) >> 1, rDest.Y, w, rDest.Height);
							break;
					}
				}

				if (rDest.Width > 0)
					pe.Graphics.DrawImage(bmpStrip, rDest, rSrc, GraphicsUnit.Pixel);
			}

			base.OnPaint(pe);
		}

		#endregion M e m b e r s
	}
}
