/*
 * Settings panel for an rgb component with no controls of its own. GetXmlUIDescription describes
 * it as an rgb element carrying a name tag and, when sub components exist, an onoff tag pointing
 * at the first one's SID. TestValues clears Param, SubComponent and Extra.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_rgb : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "rgb";
		
		private IComponentTechData techData;
		private System.ComponentModel.IContainer components;

		public Ghost_rgb()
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
			// A non-null SubComponent must have at least one entry, because element 0 is read
			// without a length check.
			if(tech.SubComponent != null)
			{
				data.AddTag("onoff", "", "sid", tech.SubComponent[0].SID.ToString(), false);
			}
			return(data.GetXmlData());
		}

		public static int GetNextServerID(int val)
		{
			return(val + 1);
		}

		/// <summary>
		/// This only reports whether param is null; nothing is read from it and the setter ignores
		/// the result.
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

		private bool ParseSubComponentParameter(string param)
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

		private bool ParseExtra(VXMLObjectDescriptor p)
		{
			return(true);
		}
		
		public IComponentTechData TechData
		{
			get { return(this.techData); }

			set
			{
				this.techData = value;
				this.ParseParameter(this.TechData.Param);
				// Only the first sub component's param is checked.
				if(this.TechData.SubComponent != null)
				{
					this.ParseSubComponentParameter(this.TechData.SubComponent[0].Param);
				}
			}
		}

		public Control TestValues()
		{
			// Confirming always succeeds and leaves the tech data with no param, sub components or
			// extra.
			techData.Param = null;
			techData.SubComponent = null;
			techData.Extra = null;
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
			// Ghost_rgb
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.DoubleBuffered = true;
			this.Name = "Ghost_rgb";
			this.Size = new System.Drawing.Size(330, 390);
			this.ResumeLayout(false);
		}
	}
}
