/*
 * Settings panel for a pulse component. Assigning TechData fills the reverse check box and the
 * auto-release seconds box from param and sets EveType to switchrelease. TestValues validates the
 * entries and writes them back to param as a ghost element with rev and ms_time. The box shows
 * whole seconds while param stores milliseconds, so reading drops three trailing digits and
 * writing appends 000.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_pulse : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "pulse";

		/// <summary>
		/// Seconds written into the box whenever auto release is switched on.
		/// </summary>
		private const string DEFAULT_WAITING_TIME = "5";

		private IComponentTechData techData;
		private System.ComponentModel.IContainer components;
		private Label lblWaiting;
		private TextBox tbWaitingSeconds;
		private CheckBox cbSafeRelease;
		private CheckBox cbReversed;

		public Ghost_pulse()
		{
			this.InitializeComponent();
			// Each text is replaced only when the control's Tag key has a translation, so the
			// designer text stays as the fallback.
			if(LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
			{
				this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);
			}
			if(LANGUAGES.GetTranslation((string)this.cbSafeRelease.Tag) != null)
			{
				this.cbSafeRelease.Text = LANGUAGES.GetTranslation((string)this.cbSafeRelease.Tag);
			}
			if(LANGUAGES.GetTranslation((string)this.lblWaiting.Tag) != null)
			{
				this.lblWaiting.Text = LANGUAGES.GetTranslation((string)this.lblWaiting.Tag);
			}
		}

		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null) { return(null); }
			string[] ids = new string[4]{"iid", "pid", "sid", "rev"};
			VXMLObjectDescriptor bs1 = new VXMLObjectDescriptor();
			string rev = "0";
			// rev falls back to 0 when param fails to load or has no rev tag, so the attribute is
			// never null.
			if(bs1.LoadDataFromString("root", tech.Param) == true)
			{
				rev = bs1.GetTagValue(ids[3]);
			}
			bs1 = null;
			string[] attrs = new string[4]{iid.ToString(), pid.ToString(), tech.SID.ToString(), (rev == null ? "0" : rev)};
			VXMLObjectDescriptor data = new VXMLObjectDescriptor(UI_NAME, ids, attrs);
			data.SetTagValue(UI_NAME, descr, true);
			return(data.GetXmlData());
		}

		public static int GetNextServerID(int val)
		{
			return(val + 1);
		}

		/// <summary>
		/// Returns false only for a null param, after putting the panel in its disabled state.
		/// Every other input returns true, and any unreadable part resets the controls.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if(param == null)
			{
				this.tbWaitingSeconds.Text = "0";
				this.tbWaitingSeconds.Enabled = false;
				this.cbSafeRelease.Checked = false;
				return(false);
			}
			else
			{
				VXMLObjectDescriptor p = new VXMLObjectDescriptor();
				if(p.LoadDataFromString("root", param) == true)
				{
					if(p.GetTagValue("ghost") != null)
					{
						string rev = p.GetTagValue("rev");
						this.cbReversed.Checked = (rev != null && "1".Equals(rev));
						rev = null;
						string time = p.GetTagValue("ms_time");
						if(time != null && "0".Equals(time))
						{
							this.tbWaitingSeconds.Text = "0";
							this.tbWaitingSeconds.Enabled = false;
							this.cbSafeRelease.Checked = false;
						}
						else
						{
							this.tbWaitingSeconds.Enabled = true;
							try
							{
								// Dropping the last three characters turns milliseconds into
								// seconds, so 5000 gives 5. A null ms_time, or one shorter than
								// three characters, throws and lands in the catch, which turns
								// auto release off.
								string seconds = time.Substring(0, (time.Length - 3));
								// Checked must be set before Text, because checking fires
								// cbSafeRelease_CheckedChanged, which writes the default 5 and
								// would otherwise overwrite the parsed seconds.
								this.cbSafeRelease.Checked = true;
								this.tbWaitingSeconds.Text = seconds;
							}
							catch
							{
								this.tbWaitingSeconds.Text = "0";
								this.tbWaitingSeconds.Enabled = false;
								this.cbSafeRelease.Checked = false;
							}
						}
						time = null;
					}
					else
					{
						this.cbReversed.Checked = false;
						this.tbWaitingSeconds.Text = "0";
						this.tbWaitingSeconds.Enabled = false;
						this.cbSafeRelease.Checked = false;
					}
				}
				else
				{
					this.cbReversed.Checked = false;
					this.tbWaitingSeconds.Text = "0";
					this.tbWaitingSeconds.Enabled = false;
					this.cbSafeRelease.Checked = false;
				}
				return(true);
			}
		}
		
		public IComponentTechData TechData
		{
			get { return(this.techData); }

			// value must be non-null, since its Param is read at once.
			set
			{
				this.techData = value;
				this.ParseParameter(this.techData.Param);
				this.techData.EveType = "switchrelease";
			}
		}

		public Control TestValues()
		{
			// The seconds are checked only when auto release is on. Convert.ToInt16 throws on
			// empty or non-numeric text, and the range check rejects 0 and anything above 9999.
			// Each failure shows the message and returns the text box, while null means the values
			// were accepted and stored.
			if(this.cbSafeRelease.Checked == true)
			{
				try
				{
					int time = Convert.ToInt16(this.tbWaitingSeconds.Text);
					if(time < 1 || time > 9999)
					{
						throw new Exception();
					}
				}
				catch
				{
					Dialog.Message.Show((LANGUAGES.GetTranslation("1177") != null ? LANGUAGES.GetTranslation("1177") : "Wrong \'auto release\' value.\r\nAccepted values 1..9999"), Dialog.Message.MessageButtons.OK);
					return(this.tbWaitingSeconds);
				}
			}
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("ghost");
			data.AddTag("rev", (this.cbReversed.Checked ? "1" : "0"));
			// Seconds become milliseconds by appending 000, so 12 gives 12000; with auto release
			// off, ms_time is 0.
			data.AddTag("ms_time", (this.cbSafeRelease.Checked ? this.tbWaitingSeconds.Text + "000" : "0"));
			this.techData.Param = data.ToString();
			data = null;
            return (null);
        }

		// IJalrovexComponent
		public FunctionalBlock[] FunctionalBlocks { get { return(null); } set{} }
		public object CustomData { get { return(null); } set{} }



		/// <summary>
		/// This also runs when ParseParameter sets Checked, so any code setting Checked must write
		/// the box text afterwards.
		/// </summary>
		private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
		{
			if(this.cbSafeRelease.Checked == true)
			{
				this.tbWaitingSeconds.Enabled = true;
				this.tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
			}
			else
			{
				this.tbWaitingSeconds.Text = "0";
				this.tbWaitingSeconds.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Tag strings are the translation keys the constructor looks up, and the
		/// CheckedChanged hookup here keeps the seconds box in step with cbSafeRelease.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblWaiting = new System.Windows.Forms.Label();
			this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
			this.cbSafeRelease = new System.Windows.Forms.CheckBox();
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// lblWaiting
			this.lblWaiting.AutoSize = true;
			this.lblWaiting.Location = new System.Drawing.Point(59, 79);
			this.lblWaiting.Name = "lblWaiting";
			this.lblWaiting.Size = new System.Drawing.Size(47, 13);
			this.lblWaiting.TabIndex = 21;
			this.lblWaiting.Tag = "87";
			this.lblWaiting.Text = "seconds";
			// tbWaitingSeconds
			this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbWaitingSeconds.Location = new System.Drawing.Point(15, 76);
			this.tbWaitingSeconds.MaxLength = 4;
			this.tbWaitingSeconds.Name = "tbWaitingSeconds";
			this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
			this.tbWaitingSeconds.TabIndex = 20;
			this.tbWaitingSeconds.Text = "0";
			this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbWaitingSeconds.WordWrap = false;
			// cbSafeRelease
			this.cbSafeRelease.AutoSize = true;
			this.cbSafeRelease.Location = new System.Drawing.Point(15, 50);
			this.cbSafeRelease.Name = "cbSafeRelease";
			this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
			this.cbSafeRelease.TabIndex = 19;
			this.cbSafeRelease.Tag = "86";
			this.cbSafeRelease.Text = "Activate \"auto release\" function";
			this.cbSafeRelease.UseVisualStyleBackColor = true;
			this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
			// cbReversed
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(15, 23);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 29;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			// Ghost_pulse
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.cbReversed);
			this.Controls.Add(this.lblWaiting);
			this.Controls.Add(this.tbWaitingSeconds);
			this.Controls.Add(this.cbSafeRelease);
			this.DoubleBuffered = true;
			this.Name = "Ghost_pulse";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
