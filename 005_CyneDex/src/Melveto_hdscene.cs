/*
 * A WinForms panel edits one scene entry: a group address, a scenario number and a comma-separated
 * list of physical addresses, all typed as hex. Setting TechData parses the stored Param XML into
 * the three text boxes. TestValues checks the boxes in order and, when all pass, writes a fresh
 * "knx" XML back into techData.Param. The static GetXmlUIDescription builds the interface node
 * without any instance. TechData must be set before TestValues, which reads techData.PID, and the
 * mid field is both the mid a parsed document must carry and the mid written on save.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
	public class Melveto_hdscene : UserControl, IJalrovexComponent
	{
		#region CONSTANTS

		/// <summary>
		/// Upper bound for the scenario box; since input is hex, "20" (32) passes and "21" (33) is
		/// rejected.
		/// </summary>
		private const Int32 MAX_SCENARIUOS = 32;

		/// <summary>
		/// Element name used when scenarios are not added as components; UI_NAME_BIS is used when
		/// they are.
		/// </summary>
		private const String UI_NAME = "icon";
		private const String UI_NAME_BIS = "scene";

		#endregion CONSTANTS

		#region FIELDS
		// Additional fields
		private IComponentTechData techData = null;
		/// <summary>
		/// Written as the knx pid only when techData.PID is null.
		/// </summary>
		private Int32 pid;
		/// <summary>
		/// Starts at 1; ParseParameter accepts only XML whose knx mid matches it, then copies that
		/// mid back.
		/// </summary>
		private Int32 mid = 1;

		#endregion FIELDS

		#region DESIGNER CONSTRUCTOR

		public Melveto_hdscene()
		{
			InitializeComponent();

			// Each label's Tag holds a translation key; the designer text stays when no
			// translation is found.
			if (LANGUAGES.GetTranslation((String)lblGroupAddress.Tag) != null)
				lblGroupAddress.Text = LANGUAGES.GetTranslation((String)lblGroupAddress.Tag);

			if (LANGUAGES.GetTranslation((String)lblScenarioValue.Tag) != null)
				lblScenarioValue.Text = LANGUAGES.GetTranslation((String)lblScenarioValue.Tag);

			if (LANGUAGES.GetTranslation((String)lblPhysicalAddressesList.Tag) != null)
				lblPhysicalAddressesList.Text = LANGUAGES.GetTranslation((String)lblPhysicalAddressesList.Tag);
		}

		#endregion DESIGNER CONSTRUCTOR

		#region PUBLIC METHODS TO BE IMPLEMENTED

		/// <summary>
		/// Without scenarios as components it returns null for a null tech, else an "icon" element
		/// with index, color and mode attributes, a name child and a parameters child holding value
		/// 0; otherwise a "scene" element with descr as its text.
		/// </summary>
		public static XmlNode GetXmlUIDescription(Int32 iid, Int32 pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (!uiData.isScenariosAddedAsComponent)
			{
				if (tech == null) return null;
				String[] names = new string[6] { "iid", "pid", "sid", "index", "color", "mode" };
				System.Drawing.Color c = System.Drawing.Color.FromArgb((int)uiData.icon.color);

				// Alpha is dropped: an icon color of 0xFF3366CC gives R=0x33, G=0x66, B=0xCC and
				// so "0x3366CC".
				String hexValue = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

				String[] values = new string[6] { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), hexValue, "1" };

				VXMLObjectDescriptor UI = new VXMLObjectDescriptor(Melveto_hdscene.UI_NAME, names, values);
				UI.AddTag("name", descr, true);
				UI.AddTag("parameters", "");
				UI.AddTagTo("value", "0", "parameters");

				return UI.GetXmlData();
			}
			else
			{
				String[] names = new string[4] { "iid", "pid", "sid", "color" };
				System.Drawing.Color c = System.Drawing.Color.FromArgb((int)uiData.icon.color);

				String hexValue = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

					String[] values = new string[4] { iid.ToString(), pid.ToString(), tech.SID.ToString(), hexValue };

					VXMLObjectDescriptor UI = new VXMLObjectDescriptor(Melveto_hdscene.UI_NAME_BIS, names, values);
					UI.SetTagValue(Melveto_hdscene.UI_NAME_BIS, descr, true);

					return UI.GetXmlData();
			}
		}

		/// <summary>
		/// Server ids are issued consecutively, e.g. 7 gives 8.
		/// </summary>
		public static Int32 GetNextServerID(Int32 val)
		{
			return (Int32)(val + 1);
		}

		#endregion PUBLIC METHODS TO BE IMPLEMENTED

		public IComponentTechData TechData
		{
			set
			{
				this.techData = value;
				// Assigning fills the boxes at once from the stored parameter string.
				ParseParameter(techData.Param);
			}
			get
			{
				return techData;
			}
		}

		/// <summary>
		/// Returns the first invalid box after showing its message, so nothing is saved on failure;
		/// returns null once Param has been rewritten.
		/// </summary>
		public Control TestValues()
		{
			// Group address
			try
			{
				// Parse failures and the explicit range throw both land in the catch; "1A01"
				// (6657) passes, "0" does not.
				Int32 u16 = Convert.ToInt32(tbGA.Text.Trim(), 16);
				if (u16 < 1 || u16 > 65535) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF",
					Dialog.Message.MessageButtons.OK
					);
				return tbGA;
			}

			// Scenario
			try
			{
				Int32 u16 = Convert.ToInt32(tbScenarioValue.Text.Trim(), 16);
				if (u16 < 0 || u16 > Melveto_hdscene.MAX_SCENARIUOS) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(
					(LANGUAGES.GetTranslation("1227") != null ? LANGUAGES.GetTranslation("1227") : "Wrong 'scenario'.\r\nAccepted values 0..") + Melveto_hdscene.MAX_SCENARIUOS,
					Dialog.Message.MessageButtons.OK
					);
				return tbScenarioValue;
			}

			// Physical addresses list
			try
			{
				// Each comma-separated entry must be hex in 1..FFFF; a trailing comma leaves an
				// empty entry that fails to parse and rejects the list.
				String[] paList = tbPA.Text.Split(',');
				foreach (String el in paList)
				{
					Int32 u16 = Convert.ToInt32(el.Trim(), 16);
					if (u16 < 1 || u16 > 65535) throw new Exception();
				}
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical addresses list'.\r\nCheck input values.",
					Dialog.Message.MessageButtons.OK
					);
				return tbPA;
			}

			// Data
			VXMLObjectDescriptor xmlData = new VXMLObjectDescriptor("knx");
			xmlData.SetTagAttribute("knx", "mid", mid.ToString());
			xmlData.SetTagAttribute("knx", "pid", techData.PID != null ? techData.PID : pid.ToString());

			VXMLObjectDescriptor xmlRoot = new VXMLObjectDescriptor("grp");

			// dispositivo attuatore scenario
			xmlRoot.SetTagAttribute("grp", "ref", tbPA.Text.Trim());
			// The stored strings are the trimmed text as typed, so ParseParameter can put them
			// back into the boxes unchanged.
			xmlRoot.AddTag("val", tbScenarioValue.Text.Trim());
			xmlRoot.SetTagAttribute("val", "wrt", tbGA.Text.Trim());

			xmlData.AddNode(xmlRoot.GetXmlData());
			techData.Param = xmlData.ToString();
			// Blob and Extra are cleared on every successful save.
			techData.Blob = null;
			techData.Extra = null;
			xmlRoot = null;
			xmlData = null;




			return null;
		}


		#region PUBLIC ADDITIONAL CLASS METHODS

		public FunctionalBlock[] FunctionalBlocks
		{
			set { }
			get { return null; }
		}

		public Object CustomData
		{
			set { }
			get { return null; }
		}

		#endregion PUBLIC ADDITIONAL CLASS METHODS

		#region PRIVATE METHODES

		/// <summary>
		/// Returns false only for a null parameter; a string that does not load or carries a
		/// different mid still returns true after clearing the boxes.
		/// </summary>
		private Boolean ParseParameter(String param)
		{
			if (param == null)
			{
				tbScenarioValue.Text = "";
				tbGA.Text = "";
				tbPA.Text = "";
				return false;
			}

			VXMLObjectDescriptor chData = new VXMLObjectDescriptor();

			if (chData.LoadDataFromString("root", param))
			{
				// On a match the boxes are filled from val's text, its wrt attribute and grp's
				// ref, and PID and mid are taken from the document.
				if (chData.GetTagValue("knx") != null && chData.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
				{
					tbGA.Text = chData.GetNodeAttributes("val")["wrt"].Value;
					tbScenarioValue.Text = chData.GetTagValue("val");
					techData.PID = chData.GetNodeAttributes("knx")["pid"].Value;
					mid = Convert.ToInt32(chData.GetNodeAttributes("knx")["mid"].Value);

					tbPA.Text = chData.GetNodeAttributes("grp")["ref"].Value;

				}
				else
				{
					tbScenarioValue.Text = "";
					tbGA.Text = "";
					tbPA.Text = "";
				}
			}
			else
			{
				tbScenarioValue.Text = "";
				tbGA.Text = "";
				tbPA.Text = "";
			}

			return true;
		}

		#endregion PRIVATE METHODES

		#region COMPONENT DESIGNER

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox tbGA;
		private System.Windows.Forms.Label lblGroupAddress;
		private System.Windows.Forms.TextBox tbPA;
		private System.Windows.Forms.Label lblPhysicalAddressesList;
		private System.Windows.Forms.TextBox tbScenarioValue;
		private System.Windows.Forms.Label lblScenarioValue;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tbGA = new System.Windows.Forms.TextBox();
			this.lblGroupAddress = new System.Windows.Forms.Label();
			this.tbPA = new System.Windows.Forms.TextBox();
			this.lblPhysicalAddressesList = new System.Windows.Forms.Label();
			this.tbScenarioValue = new System.Windows.Forms.TextBox();
			this.lblScenarioValue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbGA
			// 
			this.tbGA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbGA.Location = new System.Drawing.Point(130, 20);
			this.tbGA.MaxLength = 4;
			this.tbGA.Name = "tbGA";
			this.tbGA.Size = new System.Drawing.Size(78, 20);
			this.tbGA.TabIndex = 20;
			this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbGA.WordWrap = false;
			// 
			// lblGroupAddress
			// 
			this.lblGroupAddress.AutoSize = true;
			this.lblGroupAddress.Location = new System.Drawing.Point(12, 23);
			this.lblGroupAddress.Name = "lblGroupAddress";
			this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
			this.lblGroupAddress.TabIndex = 21;
			this.lblGroupAddress.Tag = "112";
			this.lblGroupAddress.Text = "Group address";
			// 
			// tbPA
			// 
			this.tbPA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbPA.Location = new System.Drawing.Point(15, 102);
			this.tbPA.MaxLength = 1000;
			this.tbPA.Multiline = true;
			this.tbPA.Name = "tbPA";
			this.tbPA.Size = new System.Drawing.Size(299, 115);
			this.tbPA.TabIndex = 18;
			// 
			// lblPhysicalAddressesList
			// 
			this.lblPhysicalAddressesList.AutoSize = true;
			this.lblPhysicalAddressesList.Location = new System.Drawing.Point(12, 82);
			this.lblPhysicalAddressesList.Name = "lblPhysicalAddressesList";
			this.lblPhysicalAddressesList.Size = new System.Drawing.Size(205, 13);
			this.lblPhysicalAddressesList.TabIndex = 19;
			this.lblPhysicalAddressesList.Tag = "114";
			this.lblPhysicalAddressesList.Text = "Physical addresses list (comma separated)";
			// 
			// tbScenarioValue
			// 
			this.tbScenarioValue.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbScenarioValue.Location = new System.Drawing.Point(130, 50);
			this.tbScenarioValue.MaxLength = 2;
			this.tbScenarioValue.Name = "tbScenarioValue";
			this.tbScenarioValue.Size = new System.Drawing.Size(78, 20);
			this.tbScenarioValue.TabIndex = 22;
			this.tbScenarioValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScenarioValue.WordWrap = false;
			// 
			// lblScenarioValue
			// 
			this.lblScenarioValue.AutoSize = true;
			this.lblScenarioValue.Location = new System.Drawing.Point(12, 53);
			this.lblScenarioValue.Name = "lblScenarioValue";
			this.lblScenarioValue.Size = new System.Drawing.Size(49, 13);
			this.lblScenarioValue.TabIndex = 23;
			this.lblScenarioValue.Tag = "113";
			this.lblScenarioValue.Text = "Scenario";
			// 
			// Melveto_hdscene
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.tbScenarioValue);
			this.Controls.Add(this.lblScenarioValue);
			this.Controls.Add(this.tbGA);
			this.Controls.Add(this.lblGroupAddress);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblPhysicalAddressesList);
			this.DoubleBuffered = true;
			this.Name = "Melveto_hdscene";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion COMPONENT DESIGNER
	}
}
