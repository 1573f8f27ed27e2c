using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
	// WhiteHorn 4 Ghost Controller UI
	public class Ghost_power : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "power";
		
		private IComponentTechData techData;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox cbReversed;

		// Methodss =================================================================================
		public Ghost_power()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
						
			// The checkbox keeps its designer text unless there is a translation for the key in
			// its Tag.
			if (LANGUAGES.GetTranslation((String)cbReversed.Tag) != null) cbReversed.Text = LANGUAGES.GetTranslation((String)cbReversed.Tag);			
		}
		
		/// <summary>Generates the UI section relative to this control.</summary>
		/// <param name="iid">The Iliad ID.</param>
		/// <param name="pid">The Page ID.</param>
		/// <param name="descr">The description.</param>
		/// <param name="tech">The technical info relative to this control.</param>
		/// <param name="uiData">The UI info relative to this control.</param>
		/// <returns>The generated UI section.</returns>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null) return null;
			string[] attrs = new string[4] {"iid", "pid", "sid", "rev"};
			string[] attrvalues = null;
			VXMLObjectDescriptor data = new VXMLObjectDescriptor();
			// rev is 0 when the parameter does not load. A loaded parameter without a rev tag
			// gives null, which also becomes 0 below.
			string rev = "0";
			if (data.LoadDataFromString("root", tech.Param))
			{
				// Unlike ParseParameter, no ghost tag is required here, and any rev text is passed
				// through unchanged.
				rev = data.GetTagValue("rev");
			}
			data = null;
			attrvalues = new string[4] {iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0"};
			VXMLObjectDescriptor result = new VXMLObjectDescriptor(UI_NAME, attrs, attrvalues);
			result.SetTagValue(UI_NAME, descr, true);
			return result.GetXmlData();			
		}
		
		/// <summary>Generates a valid Server ID that can be assigned to devices managed by this component.</summary>
		/// <param name="val">The previous valid, if exists.</param>
		/// <returns>The generated address.</returns>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}
		#region IJalrovexComponent Members
		private bool ParseParameter(string param)
		{
			if (param == null)
			{
				this.cbReversed.Checked = false;
				// A null parameter returns false. Every other input returns true, even when
				// defaults were used.
				return false;
			}
			VXMLObjectDescriptor data = new VXMLObjectDescriptor();
			if (data.LoadDataFromString("root", param))
			{		
				if (data.GetTagValue("ghost") != null)
				{
					string tmp = data.GetTagValue("rev");
					// Only the exact string 1 counts as reversed. Any other value, including null,
					// means normal.
					this.cbReversed.Checked = (tmp != null && "1".Equals(tmp));
					tmp = null;
				}
				else //not a previous config
				{
					this.cbReversed.Checked = false;
				}
			}
			else //invalid xml format
			{
				this.cbReversed.Checked = false;
			}
			return true;
		}

		public IComponentTechData TechData
		{
			get {return this.techData;}
			set 
			{
				this.techData = value;
				ParseParameter(techData.Param);
				// The event type is forced to switch after the parameter has been read.
				techData.EveType = "switch";
			}
		}		
		
		public Control TestValues()
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("ghost");
			// rev is always written as 1 or 0, the values the UI description passes on.
			data.AddTag("rev", this.cbReversed.Checked ? "1" : "0");
			techData.Param = data.ToString();
			data = null;
			return null;
		}

		public FunctionalBlock[] FunctionalBlocks
		{
			get { return null;}
			set { } 
		}

		public object CustomData
		{
			get { return null;}
			set{ } 
		}
		

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			// cbReversed
			//
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(15, 23);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 22;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			//
			// Ghost_power
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.cbReversed);
			this.DoubleBuffered = true;
			this.Name = "Ghost_power";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
}
}
