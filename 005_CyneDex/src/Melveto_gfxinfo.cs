/*
 * Editor panel for a two-state item, with a physical address, a group address, an optional element
 * chosen from a list of functional blocks, and two colours for values 0 and 1. Setting TechData
 * parses its Param string into the controls. Setting FunctionalBlocks fills the element list and
 * reselects the stored fid, so the selection ends up correct in either order. TestValues checks
 * the inputs and, on success, writes them back into TechData.Param as a knx element followed by a
 * wh element holding the colours. The static GetXmlUIDescription turns the same Param into a
 * gfxinfo node with the colours as 0xRRGGBB strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyneDex
{
	public class Melveto_gfxinfo : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		/// <summary>
		/// Fid recorded when no functional block can be taken from the combo box.
		/// </summary>
		const int UNKNOWN_FID = 0;
		/// <summary>
		/// Index of the group fid read from the first block's GetGroupFIDs when building the grp
		/// element.
		/// </summary>
		const byte DEFAULT_GROUP_FID_INDEX = 0;
		const string UI_NAME = "gfxinfo";

		/// <summary>
		/// Expected mid: ParseParameter loads addresses only when the stored knx mid equals this
		/// value, and TestValues writes it back out.
		/// </summary>
		int mid = 1;
		FunctionalBlock[] fblocks = null;
		IComponentTechData techData = null;
		/// <summary>
		/// Fid of the chosen block, kept so it can be reselected when FunctionalBlocks is set after
		/// the parameter was parsed.
		/// </summary>
		int fid;
		int gfid;



		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblFuctionalBlock;
		private System.Windows.Forms.ComboBox cbFunctionalBlock;
		private System.Windows.Forms.TextBox tbGA;
		private System.Windows.Forms.Label lblGroupAddress;
		private System.Windows.Forms.TextBox tbPA;
		private System.Windows.Forms.Label lblPhysicalAddress;
		private System.Windows.Forms.PictureBox pbColor1;
		private System.Windows.Forms.PictureBox pbColor0;
		private System.Windows.Forms.ColorDialog color;
		private System.Windows.Forms.Label lblWhen1;
		private System.Windows.Forms.Label lblWhen0;
		private System.Windows.Forms.Label lblColor;

		public Melveto_gfxinfo()
		{
			// Each label's Tag holds a translation key; the label text is replaced only when a
			// translation is found, otherwise the designer text stays.
			InitializeComponent();
			// update text and tooltips
			if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
				lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
			if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
				lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
			if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
				lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
			if (LANGUAGES.GetTranslation((string)lblColor.Tag) != null)
				lblColor.Text = LANGUAGES.GetTranslation((string)lblColor.Tag);
			if (LANGUAGES.GetTranslation((string)lblWhen0.Tag) != null)
				lblWhen0.Text = LANGUAGES.GetTranslation((string)lblWhen0.Tag);
			if (LANGUAGES.GetTranslation((string)lblWhen1.Tag) != null)
				lblWhen1.Text = LANGUAGES.GetTranslation((string)lblWhen1.Tag);
		}

		#region UI generator
		public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			// Without tech data there is nothing to describe, so callers receive null.
			if (tech == null)
				return null;

			string[] attributesNames = { "iid", "pid", "sid", "color0", "color1" };
			vXML.VXMLObjectDescriptor formMan = new vXML.VXMLObjectDescriptor(); // custom data for gfxinfo component
			// These defaults stay when Param cannot be loaded, has no colour tag, or holds a value
			// that fails to convert.
			string sColor0 = "0xFF0000";
			string sColor1 = "0x00FF00";
			if (formMan.LoadDataFromString("root", tech.Param))
			{
				try
				{
					if (formMan.GetTagValue("color0") != null && !formMan.GetTagValue("color0").Equals(""))
					{
						// Stored colours are signed ARGB integers as written by TestValues, and
						// alpha is dropped, so -65536 (Color.Red) becomes "0xFF0000".
						Color c = Color.FromArgb(Convert.ToInt32(formMan.GetTagValue("color0")));
						sColor0 = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
					}
				}
				catch { sColor0 = "0xFF0000"; }
				try
				{
					if (formMan.GetTagValue("color1") != null && !formMan.GetTagValue("color1").Equals(""))
					{
						Color c = Color.FromArgb(Convert.ToInt32(formMan.GetTagValue("color1")));
						sColor1 = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
					}
				}
				catch { sColor1 = "0x00FF00"; }
			}
			// Value order must match attributesNames one for one.
			string[] attributesValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), sColor0, sColor1 };
			formMan = null;
			sColor0 = null;
			sColor1 = null;

			vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor(
				UI_NAME, attributesNames, attributesValues);
			xml.SetTagValue(UI_NAME, descr, true);

			return xml.GetXmlData();
		}

		/// <summary>
		/// Server IDs are handed out one after another, so 5 gives 6.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}
		#endregion // UI generator

		// load parameter to into control elements
		bool ParseParameter(string param)
		{
			// A null parameter clears both addresses and is the only case that returns false; text
			// that fails to load also clears them but returns true.
			if (param == null)
			{
				tbPA.Text = "";
				tbGA.Text = "";
				return false;
			}

			vXML.VXMLObjectDescriptor xml = new vXML.VXMLObjectDescriptor(); // read that options from parameter
			if (xml.LoadDataFromString("root", param))
			{
				// Addresses, pid, fid and group fid are read only when a knx element exists whose
				// mid equals the current one; otherwise the address boxes are emptied.
				if (xml.GetTagValue("knx") != null &&
						xml.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
				{
					tbPA.Text = xml.GetNodeAttributes("obj")["adr"].Value;
					tbGA.Text = xml.GetNodeAttributes("val")["wrt"].Value;
					// techData must already be assigned here, which is why the TechData setter
					// stores the value before parsing.
					techData.PID = xml.GetNodeAttributes("knx")["pid"].Value;
					fid = Convert.ToInt32(xml.GetNodeAttributes("obj")["fid"].Value);
					// If the combo box is still empty this disables it, and the FunctionalBlocks
					// setter later reselects the stored fid.
					SelectFunctionalBlock(fid);
					mid = Convert.ToInt32(xml.GetNodeAttributes("knx")["mid"].Value);
					// A missing grp fid attribute resets gfid to 0.
					if (xml.GetNodeAttributes("grp")["fid"] != null)
						gfid = Convert.ToInt32(xml.GetNodeAttributes("grp")["fid"].Value);
					else
						gfid = 0;
				}
				else
				{
					tbPA.Text = "";
					tbGA.Text = "";
				}
				try
				{
					// Colours are read first as decimal ARGB integers, the form TestValues writes,
					// and missing tags fall back to red and green.
					pbColor0.BackColor = xml.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0"))) : Color.Red;
					pbColor1.BackColor = xml.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1"))) : Color.Green;
				}
				catch
				{
					// If decimal conversion fails the values are tried again as hexadecimal, and
					// any further failure resets both colours to red and green.
					try
					{
						pbColor0.BackColor = xml.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color0"), 16)) : Color.Red;
						pbColor1.BackColor = xml.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xml.GetTagValue("color1"), 16)) : Color.Green;
					}
					catch
					{
						pbColor0.BackColor = Color.Red;
						pbColor1.BackColor = Color.Green;
					}
				}
			}
			else
			{
				tbPA.Text = "";
				tbGA.Text = "";
			}
			return true;
		}

		#region IJalrovexComponent Membri di

		public IComponentTechData TechData
		{
			get
			{
				return techData;
			}
			set
			{
				// The value is stored before ParseParameter runs because parsing writes
				// techData.PID; EveType is then set to "switch" whatever Param held.
				techData = value;
				ParseParameter(techData.Param);
				techData.EveType = "switch";
			}
		}

		/// <summary>
		/// After showing a message, returns the first control with bad input; returns null once
		/// every check passes and Param has been rewritten.
		/// </summary>
		public Control TestValues()
		{
			int dummy;
			try
			{
				// Addresses are hexadecimal: "1A2B" parses to 6699 and passes, while "0", non-hex
				// text or an empty box shows the message and returns this box.
				dummy = Convert.ToInt32(tbPA.Text.Trim(), 16);
				if (dummy < 1 || dummy > 65535) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
				return this.tbPA;
			}
			try
			{
				dummy = Convert.ToInt32(tbGA.Text.Trim(), 16);
				if (dummy < 1 || dummy > 65535)
					throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Dialog.Message.MessageButtons.OK);
				return this.tbGA;
			}
			// A selection is required only while the combo box is enabled.
			if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
				return this.cbFunctionalBlock;
			}
			vXML.VXMLObjectDescriptor xmlResult = new vXML.VXMLObjectDescriptor("knx");
			xmlResult.SetTagAttribute("knx", "mid", mid.ToString());
			xmlResult.SetTagAttribute("knx", "pid", techData.PID);

			vXML.VXMLObjectDescriptor xmlPart = new vXML.VXMLObjectDescriptor("obj");
			xmlPart.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
			// An enabled combo uses its selection, a disabled one with exactly one item uses that
			// item, and any other case records UNKNOWN_FID.
			if (cbFunctionalBlock.Enabled)
			{
				if (cbFunctionalBlock.SelectedIndex != -1)
					fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
				else
					fid = UNKNOWN_FID;
			}
			else
			{
				if (cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
					fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
				else
					fid = UNKNOWN_FID;
			}
			xmlPart.SetTagAttribute("obj", "fid", fid.ToString());

			vXML.VXMLObjectDescriptor xmlGroup = new vXML.VXMLObjectDescriptor("grp");
			xmlGroup.AddTag("val", "");
			xmlGroup.SetTagAttribute("val", "wrt", tbGA.Text.Trim());
			// The group fid always comes from the first item in the list, not the selected one,
			// and is left out when that item has no group fids.
			if (cbFunctionalBlock.Items.Count > 0 &&
				((FunctionalBlock)cbFunctionalBlock.Items[0]).GetGroupFIDs() != null &&
				((FunctionalBlock)cbFunctionalBlock.Items[0]).GetGroupFIDs().Length > 0 &&
				((FunctionalBlock)cbFunctionalBlock.Items[0]).GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX] != null)
			{
				xmlGroup.SetTagAttribute("grp", "fid", ((FunctionalBlock)cbFunctionalBlock.Items[0])
					.GetGroupFIDs()[DEFAULT_GROUP_FID_INDEX].ID.ToString());
			}
			xmlResult.AddNode((XmlNode)xmlPart.GetXmlData());
			xmlResult.AddNode((XmlNode)xmlGroup.GetXmlData());

			xmlPart = new vXML.VXMLObjectDescriptor("wh");
			xmlPart.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
			xmlPart.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());

			// Param is the knx element text directly followed by the wh colour element, the layout
			// that ParseParameter and GetXmlUIDescription read.
			techData.Param = xmlResult.ToString() + xmlPart.ToString();

			xmlPart = null;
			xmlGroup = null;
			xmlResult = null;

			return null;
		}

		public FunctionalBlock[] FunctionalBlocks
		{
			get
			{
				return fblocks;
			}
			set
			{
				// Binding with Description as display text and then reselecting fid handles the
				// case where TechData was set first; a null list clears and disables the combo.
				fblocks = value;
				if (fblocks != null)
				{
					cbFunctionalBlock.DataSource = fblocks;
					cbFunctionalBlock.DisplayMember = "Description";
					SelectFunctionalBlock(fid);
				}
				else
				{
					cbFunctionalBlock.SelectedIndex = -1;
					cbFunctionalBlock.Enabled = false;
				}
			}
		}

		void SelectFunctionalBlock(int id)
		{
			// Selects the item whose ID equals id and falls back to the first item when none
			// matches; an empty combo box is disabled instead.
			if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null &&
				cbFunctionalBlock.Items.Count > 0)
			{
				cbFunctionalBlock.Enabled = true;
				for (int ctr = 0; ctr < cbFunctionalBlock.Items.Count; ++ctr)
				{
					if (((FunctionalBlock)cbFunctionalBlock.Items[ctr]).ID == id)
					{
						cbFunctionalBlock.SelectedIndex = ctr;
						return;
					}
				}
				cbFunctionalBlock.SelectedIndex = 0;
			}
			else
			{
				cbFunctionalBlock.SelectedIndex = -1;
				cbFunctionalBlock.Enabled = false;
			}
		}

		/// <summary>
		/// Some special data which is individual for each kind of component.
		/// </summary>
		public object CustomData
		{
			get { return null; }
			set { /* we do not use such info here */ }
		}

		/// <summary>
		/// Both colour boxes share this handler, and sender decides which one gets the chosen
		/// colour; cancelling the dialog leaves it unchanged.
		/// </summary>
		private void pbColor_DoubleClick(object sender, EventArgs e)
		{
			if (color.ShowDialog() == DialogResult.OK)
				((PictureBox)sender).BackColor = color.Color;
		}

		#endregion

		#region windows form generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The label Tag values set here are the translation keys that the constructor looks up.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFuctionalBlock = new System.Windows.Forms.Label();
			this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
			this.tbGA = new System.Windows.Forms.TextBox();
			this.lblGroupAddress = new System.Windows.Forms.Label();
			this.tbPA = new System.Windows.Forms.TextBox();
			this.lblPhysicalAddress = new System.Windows.Forms.Label();
			this.pbColor1 = new System.Windows.Forms.PictureBox();
			this.pbColor0 = new System.Windows.Forms.PictureBox();
			this.color = new System.Windows.Forms.ColorDialog();
			this.lblWhen1 = new System.Windows.Forms.Label();
			this.lblWhen0 = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFuctionalBlock
			// 
			this.lblFuctionalBlock.AutoSize = true;
			this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
			this.lblFuctionalBlock.Name = "lblFuctionalBlock";
			this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
			this.lblFuctionalBlock.TabIndex = 23;
			this.lblFuctionalBlock.Tag = "110";
			this.lblFuctionalBlock.Text = "Element";
			// 
			// cbFunctionalBlock
			// 
			this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.cbFunctionalBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFunctionalBlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbFunctionalBlock.FormattingEnabled = true;
			this.cbFunctionalBlock.Location = new System.Drawing.Point(130, 20);
			this.cbFunctionalBlock.Name = "cbFunctionalBlock";
			this.cbFunctionalBlock.Size = new System.Drawing.Size(182, 21);
			this.cbFunctionalBlock.TabIndex = 22;
			// 
			// tbGA
			// 
			this.tbGA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbGA.Location = new System.Drawing.Point(129, 79);
			this.tbGA.MaxLength = 4;
			this.tbGA.Name = "tbGA";
			this.tbGA.Size = new System.Drawing.Size(54, 20);
			this.tbGA.TabIndex = 20;
			this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbGA.WordWrap = false;
			// 
			// lblGroupAddress
			// 
			this.lblGroupAddress.AutoSize = true;
			this.lblGroupAddress.Location = new System.Drawing.Point(12, 82);
			this.lblGroupAddress.Name = "lblGroupAddress";
			this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
			this.lblGroupAddress.TabIndex = 21;
			this.lblGroupAddress.Tag = "112";
			this.lblGroupAddress.Text = "Group address";
			// 
			// tbPA
			// 
			this.tbPA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbPA.Location = new System.Drawing.Point(129, 50);
			this.tbPA.MaxLength = 4;
			this.tbPA.Name = "tbPA";
			this.tbPA.Size = new System.Drawing.Size(54, 20);
			this.tbPA.TabIndex = 18;
			this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbPA.WordWrap = false;
			// 
			// lblPhysicalAddress
			// 
			this.lblPhysicalAddress.AutoSize = true;
			this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 53);
			this.lblPhysicalAddress.Name = "lblPhysicalAddress";
			this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
			this.lblPhysicalAddress.TabIndex = 19;
			this.lblPhysicalAddress.Tag = "111";
			this.lblPhysicalAddress.Text = "Physical address";
			// 
			// pbColor1
			// 
			this.pbColor1.BackColor = System.Drawing.Color.Green;
			this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor1.Location = new System.Drawing.Point(200, 143);
			this.pbColor1.Name = "pbColor1";
			this.pbColor1.Size = new System.Drawing.Size(100, 50);
			this.pbColor1.TabIndex = 56;
			this.pbColor1.TabStop = false;
			this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			// 
			// pbColor0
			// 
			this.pbColor0.BackColor = System.Drawing.Color.Red;
			this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor0.Location = new System.Drawing.Point(59, 143);
			this.pbColor0.Name = "pbColor0";
			this.pbColor0.Size = new System.Drawing.Size(100, 50);
			this.pbColor0.TabIndex = 54;
			this.pbColor0.TabStop = false;
			this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			// 
			// lblWhen1
			// 
			this.lblWhen1.AutoSize = true;
			this.lblWhen1.Location = new System.Drawing.Point(213, 119);
			this.lblWhen1.Name = "lblWhen1";
			this.lblWhen1.Size = new System.Drawing.Size(84, 13);
			this.lblWhen1.TabIndex = 66;
			this.lblWhen1.Tag = "83";
			this.lblWhen1.Text = "When value is 1";
			// 
			// lblWhen0
			// 
			this.lblWhen0.AutoSize = true;
			this.lblWhen0.Location = new System.Drawing.Point(69, 119);
			this.lblWhen0.Name = "lblWhen0";
			this.lblWhen0.Size = new System.Drawing.Size(84, 13);
			this.lblWhen0.TabIndex = 65;
			this.lblWhen0.Tag = "82";
			this.lblWhen0.Text = "When value is 0";
			// 
			// lblColor
			// 
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(12, 159);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(31, 13);
			this.lblColor.TabIndex = 64;
			this.lblColor.Tag = "81";
			this.lblColor.Text = "Color";
			// 
			// Melveto_gfxinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.lblWhen1);
			this.Controls.Add(this.lblWhen0);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pbColor1);
			this.Controls.Add(this.pbColor0);
			this.Controls.Add(this.cbFunctionalBlock);
			this.Controls.Add(this.tbGA);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.lblGroupAddress);
			this.Controls.Add(this.lblPhysicalAddress);
			this.DoubleBuffered = true;
			this.Name = "Melveto_gfxinfo";
			this.Size = new System.Drawing.Size(330, 300);
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
