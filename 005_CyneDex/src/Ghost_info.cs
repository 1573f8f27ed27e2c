using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
	// WhiteHorn 4 Ghost Controller UI
	public class Ghost_info : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "info";
		
		private IComponentTechData techData;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// Methodss =================================================================================
		public Ghost_info()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			// Without tech data there is no SID, so no UI section is produced.
			if (tech == null) return null;
			// Names and values pair by position, so both arrays must keep the same order and
			// length. The info element carries only the three IDs, and uiData is unused.
			string[] attrs = new string[3] {"iid", "pid", "sid"};
			string[] attrvalues = new string[3] {iid.ToString(), pid.ToString(), tech.SID.ToString()};
			VXMLObjectDescriptor result = new VXMLObjectDescriptor(UI_NAME, attrs, attrvalues);
			result.SetTagValue(UI_NAME, descr, true);
			return result.GetXmlData();			
		}

		/// <summary>Generates a valid Server ID that can be assigned to devices managed by this component.</summary>
		/// <param name="val">The previous valid, if exists.</param>
		/// <returns>The generated address.</returns>
		public static int GetNextServerID(int val)
		{
			// The next ID is one past the previous value. In an unchecked context, int.MaxValue
			// wraps to int.MinValue.
			return val + 1;
		}
		#region IJalrovexComponent Members
		private bool ParseParameter(string param)
		{
			return true;
		}

		public IComponentTechData TechData
		{
			get { return this.techData; }
			set
			{
				this.techData = value;
				// The parameter is read as soon as TechData is set, so the value must not be null.
				ParseParameter(techData.Param);
			}
		}

		public Control TestValues()
		{
			// This panel stores no settings, so saving clears the parameter. Returning null means
			// no field failed the checks.
			techData.Param = null;
			return null;
		}

		public FunctionalBlock[] FunctionalBlocks
		{
			get { return null; }
			set { }
		}

		public object CustomData
		{
			get { return null; }
			set { }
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
			this.SuspendLayout();
			//
			// Ghost_info
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.DoubleBuffered = true;
			this.Name = "Ghost_info";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
		}
		#endregion
}
}
