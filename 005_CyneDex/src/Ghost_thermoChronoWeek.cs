/*
 * Settings panel for a thermoChronoWeek component with no controls. GetXmlUIDescription builds a
 * chrthermo element with iid, pid and sid attributes, a name tag, and a parameters tag holding
 * unit celsius and suffix °C. TestValues clears param and always returns null.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_thermoChronoWeek : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "chrthermo";
		
		private IComponentTechData techData;
        private System.ComponentModel.IContainer components;

		public Ghost_thermoChronoWeek()
		{
			this.InitializeComponent();
		}

		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null) { return(null); }
			string[] ids = new string[3]{"iid", "pid", "sid"};
			string[] attrs = new string[3]{iid.ToString(), pid.ToString(), tech.SID.ToString()};
			VXMLObjectDescriptor data = new VXMLObjectDescriptor(UI_NAME, ids, attrs);
			data.AddTag("name", descr, true);
			// Creates the empty parameters tag that the two AddTagTo calls then fill.
			data.SetTagValue("parameters", "");
			data.AddTagTo("unit", "celsius", "parameters", true);
			data.AddTagTo("suffix", "°C", "parameters", true);
			return(data.GetXmlData());
		}

		public static int GetNextServerID(int val)
		{
			return(val + 1);
		}

		/// <summary>
		/// Returns only whether param is non-null; the setter ignores the result.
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
				this.techData = value;
				this.ParseParameter(this.techData.Param);
			}
		}

		/// <summary>
		/// Confirming discards any param, so this component keeps no settings of its own.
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
			// Ghost_thermoChronoWeek
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.DoubleBuffered = true;
			this.Name = "Ghost_thermoChronoWeek";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
		}
	}
}
