/*
 * Editing panel for a slider's settings: a physical address, a group address, a functional block
 * and a value range of either 0-100 or 0-255. Setting TechData parses the stored parameter into
 * the fields, setting FunctionalBlocks binds the block list and preselects the id last read, and
 * TestValues validates the fields and writes a single knx element back as the new parameter, with
 * the range stored as the selected index. The fields fid and mid carry state between these calls,
 * so TechData must be set before TestValues.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class Melveto_slider : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		#region private consts
		private const int UNKNOWN_FID = 0;
		private const string UI_NAME = "slider";
		#endregion // private consts

		#region private data
		private FunctionalBlock[] fblocks;
		private IComponentTechData techData;
		/// <summary>
		/// Block id from the parameter or from TestValues, reused to preselect the list when
		/// FunctionalBlocks is set later.
		/// </summary>
		private int fid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblFuctionalBlock;
		private System.Windows.Forms.ComboBox cbFunctionalBlock;
		private System.Windows.Forms.TextBox tbGA;
		private System.Windows.Forms.Label lblGroupAddress;
		private System.Windows.Forms.TextBox tbPA;
		private System.Windows.Forms.Label lblPhysicalAddress;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbSliderRange;
		/// <summary>
		/// Only parameters whose knx mid matches this value are read; TestValues writes it back
		/// unchanged.
		/// </summary>
		private int mid = 1;
		#endregion // private data

		#region IJalrovexComponent inteface members
		/// <summary>
		/// Returns null without tech data; otherwise a slider element with iid, pid and SID
		/// attributes and descr as its text.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr,
		                                          IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null) return null;
			string[] names = { "iid", "pid", "sid" };
			string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString() };

			VXMLObjectDescriptor desc = new VXMLObjectDescriptor(UI_NAME, names, values);
			desc.SetTagValue(UI_NAME, descr, true); // encode html format by default
			return desc.GetXmlData();
		}
		public static Int32 GetNextServerID(Int32 val)
		{
			return val + 1;
		}
		public Melveto_slider()
		{
			InitializeComponent();

			// Lingua
			if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
			{
				lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag);
			}
			if (LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag) != null)
			{
				lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)lblPhysicalAddress.Tag);
			}
			if (LANGUAGES.GetTranslation((string)lblGroupAddress.Tag) != null)
			{
				lblGroupAddress.Text = LANGUAGES.GetTranslation((string)lblGroupAddress.Tag);
			}
			
			// Index 1 is "0-255", the range used until a parameter says otherwise.
			cbSliderRange.SelectedIndex = 1;
		}

		// parse parameters and update UI
		private bool ParseParameter(string param)
		{
			// A null parameter clears both addresses and returns false, leaving the range
			// selection unchanged.
			if (param == null)
			{
				tbPA.Text = "";
				tbGA.Text = "";
				
				return false;
			}
			VXMLObjectDescriptor xtd = new VXMLObjectDescriptor();
			
			// The parameter is the knx element written by TestValues, loaded under a root name.
			if (xtd.LoadDataFromString("root", param))
			{
				// sanity check
				if (xtd.GetTagValue("knx") != null &&
				    xtd.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
				{
					tbPA.Text = xtd.GetNodeAttributes("obj")["adr"].Value;
					tbGA.Text = xtd.GetNodeAttributes("val")["wrt"].Value;
					techData.PID = xtd.GetNodeAttributes("knx")["pid"].Value;
					fid = Convert.ToInt32(xtd.GetNodeAttributes("obj")["fid"].Value);
					SelectFunctionalBlock(fid);
					// data format
					mid = Convert.ToInt32(xtd.GetNodeAttributes("knx")["mid"].Value);
					// element range
					XmlAttribute rAttrib = xtd.GetNodeAttributes("val")["rng"];
					// A rng of 0 or 1 selects that range; any other number leaves the current
					// selection, and a missing rng falls back to index 1.
					if (rAttrib != null)
					{
						string range = rAttrib.Value;
						
						if(range != null)
						{
							int elementRange = Convert.ToInt32(range);
							if(-1 < elementRange && elementRange < 2) // min 0 + max 1
							{
								cbSliderRange.SelectedIndex = elementRange;
							}
						}
					}
					else // elementRange parameter doesn't exists
					{
						cbSliderRange.SelectedIndex = 1;
					}
				}
				else
				{
					// Wrong data format: addresses are cleared, while fid and the range keep their
					// current values.
					tbPA.Text = "";
					tbGA.Text = "";
				}
			}
			else
			{
				tbPA.Text = "";
				tbGA.Text = "";
			}
			return true;
		}

		public IComponentTechData TechData
		{
			get { return techData; }
			set
			{
				techData = value;
				ParseParameter(techData.Param);
			}
		}

		/// <summary>
		/// Same checks as the shutter panel minus the working time: physical and group address must
		/// parse as hex between 1 and FFFF, and a block must be chosen while the list is enabled;
		/// the first failing control is returned, and null means Param was rewritten.
		/// </summary>
		public Control TestValues()
		{
			try
			{
				if (Convert.ToInt32(tbPA.Text.Trim(), 16) < 0x0001 || Convert.ToInt32(tbPA.Text.Trim(), 16) > 0xffff)
				{
					throw new Exception();
				}
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") :
				             "Wrong 'physical address'.\r\nAccepted values 1..FFFF",
				             Message.MessageButtons.OK);
				return tbPA;
			}
			try
			{
				if (Convert.ToInt32(tbGA.Text.Trim(), 16) < 0x0001 || Convert.ToInt32(tbGA.Text.Trim(), 16) > 0xffff)
				{
					throw new Exception();
				}
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") :
				             "Wrong 'group address'.\r\nAccepted values 1..FFFF",
				             Message.MessageButtons.OK);
				return tbGA;
			}
			
			if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
			{
				Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") :
				             "An element must be selected!",
				             Message.MessageButtons.OK);
				return cbFunctionalBlock;
			}
			
			VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
			knx.SetTagAttribute("knx", "mid", mid.ToString());
			knx.SetTagAttribute("knx", "pid", techData.PID);
			
			VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
			obj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
			// An enabled list gives the selected id, a disabled list with exactly one block gives
			// that id, otherwise UNKNOWN_FID.
			if (cbFunctionalBlock.Enabled)
			{
				if (cbFunctionalBlock.SelectedIndex != -1)
				{
					fid = ((FunctionalBlock) cbFunctionalBlock.SelectedItem).ID;
				}
				else
				{
					fid = UNKNOWN_FID;
				}
			}
			else if (cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
			{
				fid = ((FunctionalBlock) cbFunctionalBlock.Items[0]).ID;
			}
			else
			{
				fid = UNKNOWN_FID;
			}
			obj.SetTagAttribute("obj", "fid", fid.ToString());
			
			VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
			// rng and wrt both go on the val element, which is where ParseParameter looks for
			// them; rng 0 stands for "0-100" and 1 for "0-255".
			grp.AddTag("val", "");
			// element range
			grp.SetTagAttribute("val", "rng", cbSliderRange.SelectedIndex.ToString());
			// group address
			grp.SetTagAttribute("val", "wrt", tbGA.Text.Trim());
			
			knx.AddNode(obj.GetXmlData());
			knx.AddNode(grp.GetXmlData());
			
			// Unlike the shutter panel there is no wh part, so the parameter is the knx element
			// alone.
			techData.Param = knx.ToString();
			
			grp = null;
			obj = null;
			knx = null;
			
			return null;
		}
		public FunctionalBlock[] FunctionalBlocks
		{
			get { return fblocks; }
			set
			{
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
		/// <summary>
		/// Picks the block with a matching ID, falling back to the first one; an empty list is
		/// deselected and disabled. For IDs 4 and 8, id 8 selects index 1.
		/// </summary>
		private void SelectFunctionalBlock(int id)
		{
			if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
			{
				cbFunctionalBlock.Enabled = true;
				for (int i = 0 ; i < cbFunctionalBlock.Items.Count ; i++)
				{
					if (((FunctionalBlock) cbFunctionalBlock.Items[i]).ID == id)
					{
						cbFunctionalBlock.SelectedIndex = i;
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
		public object CustomData
		{
			get { return null; }
			set
			{
				
			}
		}
		#endregion // IJalrovexComponent inteface members

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// cbSliderRange keeps the default DropDown style and lists "0-100" then "0-255", matching
		/// the indices stored as rng.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFuctionalBlock = new System.Windows.Forms.Label();
			this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
			this.tbGA = new System.Windows.Forms.TextBox();
			this.lblGroupAddress = new System.Windows.Forms.Label();
			this.tbPA = new System.Windows.Forms.TextBox();
			this.lblPhysicalAddress = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbSliderRange = new System.Windows.Forms.ComboBox();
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
			this.cbFunctionalBlock.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
			this.tbGA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbGA.Location = new System.Drawing.Point(130, 79);
			this.tbGA.MaxLength = 4;
			this.tbGA.Name = "tbGA";
			this.tbGA.Size = new System.Drawing.Size(53, 20);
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
			this.tbPA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbPA.Location = new System.Drawing.Point(130, 50);
			this.tbPA.MaxLength = 4;
			this.tbPA.Name = "tbPA";
			this.tbPA.Size = new System.Drawing.Size(53, 20);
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 24;
			this.label1.Text = "Range";
			// 
			// cbSliderRange
			// 
			this.cbSliderRange.FormattingEnabled = true;
			this.cbSliderRange.Items.AddRange(new object[] {
			                                  	"0-100",
			                                  	"0-255"});
			this.cbSliderRange.Location = new System.Drawing.Point(130, 120);
			this.cbSliderRange.Name = "cbSliderRange";
			this.cbSliderRange.Size = new System.Drawing.Size(182, 21);
			this.cbSliderRange.TabIndex = 25;
			// 
			// Melveto_slider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.cbSliderRange);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.cbFunctionalBlock);
			this.Controls.Add(this.tbGA);
			this.Controls.Add(this.lblGroupAddress);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblPhysicalAddress);
			this.DoubleBuffered = true;
			this.Name = "Melveto_slider";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	} // Melveto_slider
}
