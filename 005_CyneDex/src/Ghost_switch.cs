/*
 * Settings panel for a switch component holding one reverse check box. Assigning TechData ticks
 * the box when param's ghost data has rev 1, and TestValues writes the box back into param as a
 * ghost element with rev 1 or 0. GetXmlUIDescription reads that same rev from param into the rev
 * attribute of the switch element.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
	public class Ghost_switch : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "switch";

		private IComponentTechData techData;
		private System.ComponentModel.IContainer components;
		private CheckBox cbReversed;

		public Ghost_switch()
		{
			this.InitializeComponent();
			// The designer text is kept when the Tag key has no translation.
			if(LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
			{
				this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);
			}
		}

		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null) { return(null); }
			string[] ids = new string[4]{"iid", "pid", "sid", "rev"};
			VXMLObjectDescriptor bs1 = new VXMLObjectDescriptor();
			string rev = "0";
			// A failed load or a missing rev tag gives rev 0, so the attribute is either 0 or the
			// stored text.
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
		/// A param that is null, fails to load, lacks a ghost tag or has a rev other than 1 leaves
		/// the box unticked; only null returns false.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if(param == null)
			{
				this.cbReversed.Checked = false;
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
					}
					else
					{
						this.cbReversed.Checked = false;
					}
				}
				else
				{
					this.cbReversed.Checked = false;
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
			// Nothing can fail here, so null is always returned after param is replaced.
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("ghost");
			data.AddTag("rev", (this.cbReversed.Checked ? "1" : "0"));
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

		private void InitializeComponent()
		{
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// cbReversed
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(15, 23);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 15;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			// Ghost_switch
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.cbReversed);
			this.DoubleBuffered = true;
			this.Name = "Ghost_switch";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
