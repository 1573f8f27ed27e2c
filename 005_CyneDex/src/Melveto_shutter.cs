/*
 * Editing panel for a shutter's settings: a physical address, a group address, a working time in
 * milliseconds and a functional block picked from a list. Setting TechData parses the stored
 * parameter into the fields, setting FunctionalBlocks binds the list and preselects the block id
 * last read, and TestValues validates the fields and, on success, writes a new parameter back into
 * the same tech data. The fields fid and mid carry state between these calls, and TechData must be
 * set before TestValues because TestValues reads and writes techData.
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
	public class Melveto_shutter : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		#region private consts
		private const int UNKNOWN_FID = 0;
		private const string UI_NAME = "shutter";
		/// <summary>
		/// Same value as DEFAULT_TIME in Melveto_TechData_shutter, so the panel and newly created
		/// tech data show the same default.
		/// </summary>
		private const string DEFAULT_TIME = "20000";
		#endregion // private consts

		#region private data
		private FunctionalBlock[] fblocks;
		private IComponentTechData techData;
		/// <summary>
		/// Block id read from the parameter or chosen in TestValues; FunctionalBlocks uses it to
		/// preselect the list when the blocks arrive after the tech data.
		/// </summary>
		private int fid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbTime;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblFuctionalBlock;
		private System.Windows.Forms.ComboBox cbFunctionalBlock;
		private System.Windows.Forms.TextBox tbGA;
		private System.Windows.Forms.Label lblGroupAddress;
		private System.Windows.Forms.TextBox tbPA;
		private System.Windows.Forms.Label lblPhysicalAddress;
		/// <summary>
		/// Data format id: ParseParameter only reads a parameter whose knx mid equals this value,
		/// and TestValues writes it back into knx.
		/// </summary>
		private int mid = 1;
		#endregion // private data

		#region IJalrovexComponent inteface members
		/// <summary>
		/// Returns null when tech is null; otherwise a shutter element with iid, pid and the tech
		/// data's SID as attributes and descr as its text.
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
		/// <summary>
		/// Each label's Tag holds its translation key; the designer text stays as the fallback when
		/// no translation exists.
		/// </summary>
		public Melveto_shutter()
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
			if (LANGUAGES.GetTranslation((string)lblTime.Tag) != null)
			{
				lblTime.Text = LANGUAGES.GetTranslation((string)lblTime.Tag);
			}
		}
		
		// parse parameters and update UI
		private bool ParseParameter(string param)
		{
			// Returns false only for a null parameter; a parameter that fails to load or fails the
			// mid check also resets the fields to empty addresses and the default time, but still
			// returns true.
			if (param == null)
			{
				tbPA.Text = "";
				tbGA.Text = "";
				tbTime.Text = DEFAULT_TIME;
				
				return false;
			}
			VXMLObjectDescriptor xtd = new VXMLObjectDescriptor();
			
			// TestValues writes the parameter as two sibling elements, knx then wh, so it is
			// loaded under a root name.
			if (xtd.LoadDataFromString("root", param))
			{
				// sanity check
				if (xtd.GetTagValue("knx") != null &&
				    xtd.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
				{
					tbPA.Text = xtd.GetNodeAttributes("obj")["adr"].Value;
					tbGA.Text = xtd.GetNodeAttributes("val")["wrt"].Value;
					string timeVal = xtd.GetTagValue("ms_time");
					tbTime.Text = timeVal != null ? timeVal : DEFAULT_TIME;
					timeVal = null;
					// The PID is copied into the tech data so that TestValues writes the same pid
					// back into knx.
					techData.PID = xtd.GetNodeAttributes("knx")["pid"].Value;
					fid = Convert.ToInt32(xtd.GetNodeAttributes("obj")["fid"].Value);
					// If no blocks are bound yet this disables the list; the FunctionalBlocks
					// setter later repeats the selection with this fid.
					SelectFunctionalBlock(fid);
					// data format
					mid = Convert.ToInt32(xtd.GetNodeAttributes("knx")["mid"].Value);
				}
				else
				{
					tbPA.Text = "";
					tbGA.Text = "";
					tbTime.Text = DEFAULT_TIME;
				}
			}
			else
			{
				tbPA.Text = "";
				tbGA.Text = "";
				tbTime.Text = DEFAULT_TIME;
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
		/// Checks the physical address, group address, working time and block choice in that order;
		/// the first failure shows a message and returns that control so the caller can focus it,
		/// and null means all passed and Param was rebuilt. Addresses parse as hex, so "1A" gives
		/// 26 and passes, while "0" or text that is not hex fails.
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
			try
			{
				// Decimal milliseconds from 1000 to 86400000, that is one second to 24 hours.
				if (Convert.ToInt32(tbTime.Text.Trim()) < 1000 || Convert.ToInt32(tbTime.Text.Trim()) > 86400000)
				{
					throw new Exception();
				}
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1223") != null ? LANGUAGES.GetTranslation("1223") :
				             "Wrong 'working time' value.\r\nAccepted values 1000..86400000",
				             Message.MessageButtons.OK);
				return tbTime;
			}
			// A selection is only demanded while the list is enabled.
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
			// An enabled list gives the selected block's id; a disabled list holding exactly one
			// block gives that block's id; anything else gives UNKNOWN_FID.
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
			grp.AddTag("val", "");
			grp.SetTagAttribute("val", "wrt", tbGA.Text.Trim());
			
			knx.AddNode(obj.GetXmlData());
			knx.AddNode(grp.GetXmlData());
			
			// The wh part appended after knx is where ParseParameter here, and EveParamSettings in
			// the shutter tech data, read ms_time from.
			VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
			wh.AddTag("ms_time", tbTime.Text.Trim());
			// create final string
			techData.Param = knx.ToString() + wh.ToString();
			
			grp = null;
			obj = null;
			knx = null;
			wh = null;
			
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
		/// Selects the block whose ID equals id, else the first block, and enables the list; with
		/// no items it clears the selection and disables it. For IDs 3 and 7, id 7 selects index 1
		/// and id 9 selects index 0.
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
		/// <summary>
		/// Reads always give null and writes are ignored.
		/// </summary>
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
		/// Label Tags 109 to 112 are the translation keys read by the constructor; the address
		/// boxes allow four characters and the time box eight.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbTime = new System.Windows.Forms.TextBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblFuctionalBlock = new System.Windows.Forms.Label();
			this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
			this.tbGA = new System.Windows.Forms.TextBox();
			this.lblGroupAddress = new System.Windows.Forms.Label();
			this.tbPA = new System.Windows.Forms.TextBox();
			this.lblPhysicalAddress = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tbTime
			// 
			this.tbTime.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbTime.Location = new System.Drawing.Point(130, 111);
			this.tbTime.MaxLength = 8;
			this.tbTime.Name = "tbTime";
			this.tbTime.Size = new System.Drawing.Size(53, 20);
			this.tbTime.TabIndex = 29;
			this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbTime.WordWrap = false;
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(12, 114);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(91, 13);
			this.lblTime.TabIndex = 30;
			this.lblTime.Tag = "109";
			this.lblTime.Text = "Working time (ms)";
			// 
			// lblFuctionalBlock
			// 
			this.lblFuctionalBlock.AutoSize = true;
			this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
			this.lblFuctionalBlock.Name = "lblFuctionalBlock";
			this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
			this.lblFuctionalBlock.TabIndex = 36;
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
			this.cbFunctionalBlock.TabIndex = 35;
			// 
			// tbGA
			// 
			this.tbGA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbGA.Location = new System.Drawing.Point(130, 81);
			this.tbGA.MaxLength = 4;
			this.tbGA.Name = "tbGA";
			this.tbGA.Size = new System.Drawing.Size(53, 20);
			this.tbGA.TabIndex = 33;
			this.tbGA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbGA.WordWrap = false;
			// 
			// lblGroupAddress
			// 
			this.lblGroupAddress.AutoSize = true;
			this.lblGroupAddress.Location = new System.Drawing.Point(12, 84);
			this.lblGroupAddress.Name = "lblGroupAddress";
			this.lblGroupAddress.Size = new System.Drawing.Size(76, 13);
			this.lblGroupAddress.TabIndex = 34;
			this.lblGroupAddress.Tag = "112";
			this.lblGroupAddress.Text = "Group address";
			// 
			// tbPA
			// 
			this.tbPA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbPA.Location = new System.Drawing.Point(130, 51);
			this.tbPA.MaxLength = 4;
			this.tbPA.Name = "tbPA";
			this.tbPA.Size = new System.Drawing.Size(53, 20);
			this.tbPA.TabIndex = 31;
			this.tbPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbPA.WordWrap = false;
			// 
			// lblPhysicalAddress
			// 
			this.lblPhysicalAddress.AutoSize = true;
			this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 54);
			this.lblPhysicalAddress.Name = "lblPhysicalAddress";
			this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
			this.lblPhysicalAddress.TabIndex = 32;
			this.lblPhysicalAddress.Tag = "111";
			this.lblPhysicalAddress.Text = "Physical address";
			// 
			// Melveto_shutter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.cbFunctionalBlock);
			this.Controls.Add(this.tbGA);
			this.Controls.Add(this.lblGroupAddress);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblPhysicalAddress);
			this.Controls.Add(this.tbTime);
			this.Controls.Add(this.lblTime);
			this.DoubleBuffered = true;
			this.Name = "Melveto_shutter";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
