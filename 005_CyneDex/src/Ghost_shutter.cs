/*
 * Settings panel for a shutter component with a single working-time box in milliseconds. Assigning
 * TechData fills the box from the ms_time tag of param, falling back to 20000. TestValues checks
 * the range and stores the trimmed value back into param as a ghost element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_shutter : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "shutter";

		private const string DEFAULT_TIME = "20000";

		private IComponentTechData techData;
		private System.ComponentModel.IContainer components;
		private TextBox tbTime;
		private Label lblTime;

		public Ghost_shutter()
		{
			this.InitializeComponent();
			if(LANGUAGES.GetTranslation((string)this.lblTime.Tag) != null)
			{
				this.lblTime.Text = LANGUAGES.GetTranslation((string)this.lblTime.Tag);
			}
		}

		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null) { return(null); }
			string[] ids = new string[3]{"iid", "pid", "sid"};
			string[] attrs = new string[3]{iid.ToString(), pid.ToString(), tech.SID.ToString()};
			VXMLObjectDescriptor data = new VXMLObjectDescriptor(UI_NAME, ids, attrs);
			data.SetTagValue(UI_NAME, descr, true);
			return(data.GetXmlData());
		}

		public static int GetNextServerID(int val)
		{
			return(val + 1);
		}

		/// <summary>
		/// A null param, one that fails to load, or one without a ghost tag all show 20000; only
		/// null returns false.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if(param == null)
			{
				this.tbTime.Text = DEFAULT_TIME;
				return(false);
			}
			else
			{
				VXMLObjectDescriptor p = new VXMLObjectDescriptor();
				if(p.LoadDataFromString("root", param) == true)
				{
					if(p.GetTagValue("ghost") != null)
					{
						string time = p.GetTagValue("ms_time");
						this.tbTime.Text = (time != null ? time : DEFAULT_TIME);
						time = null;
					}
					else
					{
						this.tbTime.Text = DEFAULT_TIME;
					}
				}
				else
				{
					this.tbTime.Text = DEFAULT_TIME;
				}
				return(true);
			}
		}

		public IComponentTechData TechData
		{
			get { return(this.techData); }

			set
			{
				this.techData = value;
				this.ParseParameter(this.techData.Param);
			}
		}

		public Control TestValues()
		{
			// Convert.ToInt32 throws on empty, non-numeric or out-of-range text, and values under
			// 1000 or over 86400000 are rejected too. Every failure shows the message and returns
			// tbTime instead of saving.
			try
			{
				int a = Convert.ToInt32(this.tbTime.Text.Trim());
				if(a < 1000 || a > 86400000)
				{
					throw new Exception();
				}
			}
			catch
			{
				Dialog.Message.Show((LANGUAGES.GetTranslation("1178") != null ? LANGUAGES.GetTranslation("1178") : "Wrong \'working time\' value.\r\nAccepted values 1000..86400000"), Dialog.Message.MessageButtons.OK);
				return(this.tbTime);
			}
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("ghost");
			// The trimmed text is stored as typed, so " 30000 " becomes 30000.
			data.AddTag("ms_time", this.tbTime.Text.Trim());
			this.techData.Param = data.ToString();
			data = null;
            return (null);
        }

		// IJalrovexComponent
		public FunctionalBlock[] FunctionalBlocks { get { return(null); } set{} }
		public object CustomData { get { return(null); } set{} }


		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// MaxLength 8 lets the box hold up to 99999999, so the 86400000 upper limit is enforced
		/// only in TestValues; lblTime's Tag is its translation key.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbTime = new System.Windows.Forms.TextBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// tbTime
			this.tbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbTime.Location = new System.Drawing.Point(112, 23);
			this.tbTime.MaxLength = 8;
			this.tbTime.Name = "tbTime";
			this.tbTime.Size = new System.Drawing.Size(78, 20);
			this.tbTime.TabIndex = 29;
			this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbTime.WordWrap = false;
			// lblTime
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(15, 26);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(91, 13);
			this.lblTime.TabIndex = 30;
			this.lblTime.Tag = "88";
			this.lblTime.Text = "Working time (ms)";
			// Ghost_shutter
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.tbTime);
			this.Controls.Add(this.lblTime);
			this.DoubleBuffered = true;
			this.Name = "Ghost_shutter";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
