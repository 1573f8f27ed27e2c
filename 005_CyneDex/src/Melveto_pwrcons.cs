/*
 * A WinForms panel edits a polled reading: a hex physical address, a polling interval in seconds
 * and a functional block picked from a combo box. Setting TechData parses the Param XML into the
 * controls and records the block id in fid. Setting FunctionalBlocks fills the combo box and
 * reselects fid, so the stored block ends up selected whichever setter runs first, provided it is
 * in the list. TestValues checks address and polling time, then writes a "knx" XML with the
 * interval in milliseconds and the chosen block id into techData.Param.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
	public class Melveto_pwrcons : UserControl, IJalrovexComponent
	{
		#region CONSTANTS

		/// <summary>
		/// Seconds; lower values are refused on save and raised to this on load.
		/// </summary>
		private const Int32 MINIMUM_POLLING_TIME = 15;
		/// <summary>
		/// Seconds shown when there is no parameter, no matching mid or no readable poll value.
		/// </summary>
		private const Int32 DEFAULT_POLLING_TIME = 30;

		/// <summary>
		/// Written as fid when no block can be taken from the combo box.
		/// </summary>
		private const int UNKNOWN_FID = 0;

		private const String UI_NAME = "info";

		#endregion CONSTANTS

		#region FIELDS

		// Additional fields
		private FunctionalBlock[] fblocks = null;
		private IComponentTechData techData = null;
		private Int32 mid = 1;
		/// <summary>
		/// Carries the block id from ParseParameter to the combo box selection and then into the
		/// saved XML.
		/// </summary>
		private Int32 fid = 0;

		#endregion FIELDS

		#region DESIGNER CONSTRUCTOR

		public Melveto_pwrcons()
		{
			InitializeComponent();

			if( LANGUAGES.GetTranslation( (String)lblFuctionalBlock.Tag ) != null )
				lblFuctionalBlock.Text = LANGUAGES.GetTranslation( (String)lblFuctionalBlock.Tag );

			if( LANGUAGES.GetTranslation( (String)lblPhysicalAddress.Tag ) != null )
				lblPhysicalAddress.Text = LANGUAGES.GetTranslation( (String)lblPhysicalAddress.Tag );

			if( LANGUAGES.GetTranslation( (String)lblPolling.Tag ) != null )
				lblPolling.Text = LANGUAGES.GetTranslation( (String)lblPolling.Tag );

			// The box starts with the default so a fresh panel passes TestValues for polling time.
			this.tbPollingTime.Text = DEFAULT_POLLING_TIME.ToString();
		}

		#endregion DESIGNER CONSTRUCTOR

		#region PUBLIC METHODS TO BE IMPLEMENTED

		/// <summary>
		/// Returns null for a null tech; otherwise an "info" element with iid, pid and sid
		/// attributes and descr as its text.
		/// </summary>
		public static XmlNode GetXmlUIDescription(Int32 iid, Int32 pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null) return null;

			string[] names = new string[3] { "iid", "pid", "sid" };
			string[] values = new string[3] { iid.ToString(), pid.ToString(), tech.SID.ToString() };

			VXMLObjectDescriptor UI = new VXMLObjectDescriptor(Melveto_pwrcons.UI_NAME, names, values);
			UI.SetTagValue(Melveto_pwrcons.UI_NAME, descr, true);

			return UI.GetXmlData();
		}

		public static Int32 GetNextServerID(Int32 val)
		{
			return (Int32)(val + 1);
		}

		#endregion PUBLIC METHODS TO BE IMPLEMENTED

		#region PUBLIC METHODS

		public IComponentTechData TechData
		{
			set
			{
				this.techData = value;
				ParseParameter(techData.Param);
			}
			get
			{
				return techData;
			}
		}

		/// <summary>
		/// Returns the first invalid control after its message, or null once Param has been
		/// rewritten.
		/// </summary>
		public Control TestValues()
		{
			// Physical address
			try
			{
				Int32 u16 = Convert.ToInt32(tbPA.Text.Trim(), 16);
				if (u16 < 1 || u16 > 65535) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF",
					Dialog.Message.MessageButtons.OK
					);
				return tbPA;
			}

			// Polling time
			Int32 pollingTime = 0; // no polling
			try
			{
				// Polling time is decimal seconds: "abc" lands in the catch and shows 1230, while
				// "10" parses but is below the minimum and shows 1229.
				pollingTime = Convert.ToInt32(tbPollingTime.Text.Trim());
				if (pollingTime < Melveto_pwrcons.MINIMUM_POLLING_TIME)
				{
					Dialog.Message.Show(
						(LANGUAGES.GetTranslation("1229") != null ? LANGUAGES.GetTranslation("1229") : "Invalid polling time!\r\nMinimum value: ") + Melveto_pwrcons.MINIMUM_POLLING_TIME,
						Dialog.Message.MessageButtons.OK
						);
					return tbPollingTime;
				}
			}
			catch
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1230") != null ? LANGUAGES.GetTranslation("1230") : "Invalid polling time!",
					Dialog.Message.MessageButtons.OK
					);
				return tbPollingTime;
			}

			// Data
			VXMLObjectDescriptor xmlData = new VXMLObjectDescriptor("knx");
			xmlData.SetTagAttribute("knx", "mid", mid.ToString());
			xmlData.SetTagAttribute("knx", "pid", techData.PID);

			VXMLObjectDescriptor xmlObj = new VXMLObjectDescriptor("obj");
			xmlObj.SetTagAttribute("obj", "adr", tbPA.Text.Trim());
			// Stored in milliseconds: 30 s becomes "30000".
			if (pollingTime != 0) xmlObj.SetTagAttribute("obj", "poll", (pollingTime * 1000).ToString());

			// An enabled box gives the selected block's ID or UNKNOWN_FID with no selection; a
			// disabled box with exactly one item gives that item's ID, and anything else gives
			// UNKNOWN_FID.
			if (this.cbFunctionalBlock.Enabled)
			{
				if (cbFunctionalBlock.SelectedIndex != -1)
					fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
				else
					fid = UNKNOWN_FID;
			}
			else
			{
				if (this.cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1)
				{
					fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
				}
				else
				{
					fid = UNKNOWN_FID;
				}
			}

			xmlObj.SetTagAttribute("obj", "fid", fid.ToString());

			xmlData.AddNode(xmlObj.GetXmlData());
			// Only Param is replaced; Blob and Extra keep their values.
			techData.Param = xmlData.ToString();
			xmlObj = null;
			xmlData = null;

			return null;
		}

		#endregion PUBLIC METHODS

		#region PUBLIC ADDITIONAL CLASS METHODS

		/// <summary>
		/// Binds the array as the data source shown by Description and reselects fid; null clears
		/// the selection and disables the box.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks
		{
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

			get
			{
				return fblocks;
			}
		}

		public Object CustomData
		{
			set { }
			get { return null; }
		}

		#endregion PUBLIC ADDITIONAL CLASS METHODS

		#region PRIVATE METHODES

		/// <summary>
		/// Returns false only for a null parameter; a failed load or a different mid still returns
		/// true after resetting the address and polling boxes.
		/// </summary>
		private Boolean ParseParameter(String param)
		{
			if (param == null)
			{
				tbPA.Text = "";
				tbPollingTime.Text = Melveto_pwrcons.DEFAULT_POLLING_TIME.ToString();
				return false;
			}

			VXMLObjectDescriptor chData = new VXMLObjectDescriptor();
			if (chData.LoadDataFromString("root", param))
			{
				if (chData.GetTagValue("knx") != null && chData.GetNodeAttributes("knx")["mid"].Value == mid.ToString())
				{
					tbPA.Text = chData.GetNodeAttributes("obj")["adr"].Value;

					try
					{
						// Integer division turns milliseconds into seconds: "20000" shows 20,
						// "9000" gives 9 and shows 15, and any failure reading or converting poll
						// shows the default.
						Int32 tmp = Convert.ToInt32(chData.GetNodeAttributes("obj")["poll"].Value) / 1000;
						if(tmp < Melveto_pwrcons.MINIMUM_POLLING_TIME)
						{
							tbPollingTime.Text = Melveto_pwrcons.MINIMUM_POLLING_TIME.ToString();
						}
						else
						{
							tbPollingTime.Text = tmp.ToString();
						}
					}
					catch
					{
						tbPollingTime.Text = Melveto_pwrcons.DEFAULT_POLLING_TIME.ToString();
					}

					techData.PID = chData.GetNodeAttributes("knx")["pid"].Value;

					// The block is reselected right away; if the combo box is still empty it is
					// disabled until FunctionalBlocks is set.
					fid = Convert.ToInt32(chData.GetNodeAttributes("obj")["fid"].Value);
					SelectFunctionalBlock(fid);

					mid = Convert.ToInt32(chData.GetNodeAttributes("knx")["mid"].Value);
				}
				else
				{
					tbPA.Text = "";
					tbPollingTime.Text = Melveto_pwrcons.DEFAULT_POLLING_TIME.ToString();
				}
			}
			else
			{
				tbPA.Text = "";
				tbPollingTime.Text = Melveto_pwrcons.DEFAULT_POLLING_TIME.ToString();
			}

			return true;
		}

		/// <summary>
		/// Seleziona il funzionality block passato come parametro.
		/// Se non viene trovato, imposta il primo.
		/// </summary>
		/// <param name="id">Identificativo del funzionality block da selezionare</param>
		private void SelectFunctionalBlock(Int32 id)
		{
			// With duplicate IDs the lowest index wins; an empty list leaves no selection and a
			// disabled box, which TestValues turns into UNKNOWN_FID.
			if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0)
			{
				cbFunctionalBlock.Enabled = true;
				for (int i = 0; i < cbFunctionalBlock.Items.Count; ++i)
				{
					if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
					{
						cbFunctionalBlock.SelectedIndex = i;
						return;
					}
				}

				// Not found; set the first one
				cbFunctionalBlock.SelectedIndex = 0;
			}
			else
			{
				cbFunctionalBlock.SelectedIndex = -1;
				cbFunctionalBlock.Enabled = false;
			}
		}

		#endregion PRIVATE METHODES

		#region COMPONENT DESIGNER

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox tbPA;
		private System.Windows.Forms.Label lblPhysicalAddress;
		private System.Windows.Forms.TextBox tbPollingTime;
		private System.Windows.Forms.Label lblPolling;
		private System.Windows.Forms.Label lblFuctionalBlock;
		private System.Windows.Forms.ComboBox cbFunctionalBlock;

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
			this.tbPA = new System.Windows.Forms.TextBox();
			this.lblPhysicalAddress = new System.Windows.Forms.Label();
			this.tbPollingTime = new System.Windows.Forms.TextBox();
			this.lblPolling = new System.Windows.Forms.Label();
			this.lblFuctionalBlock = new System.Windows.Forms.Label();
			this.cbFunctionalBlock = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// tbPA
			// 
			this.tbPA.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbPA.Location = new System.Drawing.Point(130, 51);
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
			this.lblPhysicalAddress.Location = new System.Drawing.Point(12, 54);
			this.lblPhysicalAddress.Name = "lblPhysicalAddress";
			this.lblPhysicalAddress.Size = new System.Drawing.Size(86, 13);
			this.lblPhysicalAddress.TabIndex = 19;
			this.lblPhysicalAddress.Tag = "111";
			this.lblPhysicalAddress.Text = "Physical address";
			// 
			// tbPollingTime
			// 
			this.tbPollingTime.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbPollingTime.Location = new System.Drawing.Point(130, 81);
			this.tbPollingTime.MaxLength = 4;
			this.tbPollingTime.Name = "tbPollingTime";
			this.tbPollingTime.Size = new System.Drawing.Size(53, 20);
			this.tbPollingTime.TabIndex = 28;
			this.tbPollingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbPollingTime.WordWrap = false;
			// 
			// lblPolling
			// 
			this.lblPolling.AutoSize = true;
			this.lblPolling.Location = new System.Drawing.Point(12, 84);
			this.lblPolling.Name = "lblPolling";
			this.lblPolling.Size = new System.Drawing.Size(74, 13);
			this.lblPolling.TabIndex = 29;
			this.lblPolling.Tag = "115";
			this.lblPolling.Text = "Polling time (s)";
			// 
			// lblFuctionalBlock
			// 
			this.lblFuctionalBlock.AutoSize = true;
			this.lblFuctionalBlock.Location = new System.Drawing.Point(12, 23);
			this.lblFuctionalBlock.Name = "lblFuctionalBlock";
			this.lblFuctionalBlock.Size = new System.Drawing.Size(45, 13);
			this.lblFuctionalBlock.TabIndex = 31;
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
			this.cbFunctionalBlock.TabIndex = 30;
			// 
			// Melveto_pwrcons
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.cbFunctionalBlock);
			this.Controls.Add(this.tbPollingTime);
			this.Controls.Add(this.lblPolling);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblPhysicalAddress);
			this.DoubleBuffered = true;
			this.Name = "Melveto_pwrcons";
			this.Size = new System.Drawing.Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion COMPONENT DESIGNER
	}
}
