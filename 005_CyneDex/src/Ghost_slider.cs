/*
 * Settings panel for a slider component with no controls. GetXmlUIDescription emits a slider
 * element with iid, pid and sid attributes and the description as its value. Assigning TechData
 * only checks param for null, and TestValues clears param and always returns null.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_slider : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "slider";

		private IComponentTechData techData;
		private System.ComponentModel.IContainer components;

		public Ghost_slider()
		{
			this.InitializeComponent();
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
		/// Returns whether param is non-null; the setter discards the answer.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if(param == null)
			{
				return(false);
			}
			else
			{
				return(true);
			}
		}
		
		public IComponentTechData TechData
		{
			get { return(this.techData); }

			set
			{
				// value must be non-null, because its Param is read straight after.
				this.techData = value;
				this.ParseParameter(this.techData.Param);
			}
		}

		/// <summary>
		/// Confirming always succeeds and leaves the component with no stored param.
		/// </summary>
		public Control TestValues()
		{
			this.techData.Param = null;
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// Ghost_slider
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.DoubleBuffered = true;
			this.Name = "Ghost_slider";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
		}
	}
}
