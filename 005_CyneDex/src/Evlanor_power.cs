/*
 * Provides an editor panel for a power component: a mode picked from a bound list, an address, and
 * a reversed flag. CustomData binds the mode list; setting TechData then loads the component's
 * Param into the controls through ParseParameter, and TestValues checks the inputs and writes a
 * new Param holding an evlanor fragment with one obj and a wh fragment with rev. The static
 * GetXmlUIDescription reads rev from that Param on its own and emits a power XML node with it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class Evlanor_power : UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "power";

		/// <summary>
		/// Tech data being edited; read by the TechData setter and written by TestValues.
		/// </summary>
		private IComponentTechData techData = null;
		private Hashtable fids = null;
		private IContainer components = null;
		private Label lblMode;
		private ComboBox cbMode;
		private TextBox tbAddress;
		private Label lblAddress;
		private CheckBox cbReversed;

		public Evlanor_power()
		{
			this.InitializeComponent();
			// The labels and the check box take translated text keyed by their Tag, keeping the
			// designer text when no translation exists.
			if (LANGUAGES.GetTranslation((string)this.lblMode.Tag) != null)
			{
				this.lblMode.Text = LANGUAGES.GetTranslation((string)this.lblMode.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null)
			{
				this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
			{
				this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);
			}
		}

		/// <summary>
		/// Returns null when tech is null. rev is copied as found in Param, with "0" when Param
		/// does not load or has no rev tag; no other check of its value is made here.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null)
			{
				return null;
			}
			VXMLObjectDescriptor vXMLObjectDescriptor = new VXMLObjectDescriptor();
			string value = "0";
			string[] format = new string[4]
			{
			"iid",
			"pid",
			"sid",
			"rev"
			};
			if (vXMLObjectDescriptor.LoadDataFromString("root", tech.Param))
			{
				value = vXMLObjectDescriptor.GetTagValue("rev");
			}
			vXMLObjectDescriptor = null;

			// Value order must match format, as the two arrays are paired by position.
			string[] value2 = new string[4]
			{
			iid.ToString(),
			pid.ToString(),
			tech.SID.ToString(),
			(value != null) ? value : "0"
			};
			VXMLObjectDescriptor vXMLObjectDescriptor2 = new VXMLObjectDescriptor("power", format, value2);
			vXMLObjectDescriptor2.SetTagValue("power", descr, true);
			return vXMLObjectDescriptor2.GetXmlData();
		}

		/// <summary>
		/// Each component uses one server ID, so the next is one more; for example 7 gives 8.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}

		/// <summary>
		/// A null Param clears only the mode and the flag and returns false. rev is read only
		/// inside a Param that has a evlanor tag. Only "1" checks the box.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if (param == null)
			{
				this.cbMode.SelectedIndex = -1;
				this.cbReversed.Checked = false;
				return false;
			}
			VXMLObjectDescriptor vXMLObjectDescriptor = new VXMLObjectDescriptor();
			if (vXMLObjectDescriptor.LoadDataFromString("root", param))
			{
				if (vXMLObjectDescriptor.GetTagValue("evlanor") != null)
				{
					string tagValue = vXMLObjectDescriptor.GetTagValue("rev");
					// Any value but exactly "1", including "true" or " 1", leaves the box
					// unchecked.
					this.cbReversed.Checked = (tagValue != null && "1".Equals(tagValue));
					tagValue = null;

					// Only the first obj node supplies fid and adr.
					XmlNodeList xmlNodes = vXMLObjectDescriptor.GetXmlNodes("obj");
					if (xmlNodes != null && xmlNodes.Count > 0)
					{
						VXMLObjectDescriptor vXMLObjectDescriptor2 = new VXMLObjectDescriptor();
						if (vXMLObjectDescriptor2.LoadDataFromXML(xmlNodes[0]))
						{
							try
							{
								if (vXMLObjectDescriptor2.GetNodeAttributes("obj")["fid"] != null)
								{
									// The fid is matched against the FID member of the bound list,
									// so CustomData must be set first; a fid that is not a number
									// clears the selection.
									this.cbMode.SelectedValue = Convert.ToInt32(vXMLObjectDescriptor2.GetNodeAttributes("obj")["fid"].Value);
								}
								else
								{
									this.cbMode.SelectedIndex = -1;
								}
							}
							catch
							{
								this.cbMode.SelectedIndex = -1;
							}
							if (vXMLObjectDescriptor2.GetNodeAttributes("obj")["adr"] != null)
							{
								this.tbAddress.Text = vXMLObjectDescriptor2.GetNodeAttributes("obj")["adr"].Value;
							}
							else
							{
								this.tbAddress.Text = "";
							}
						}
						else
						{
							this.tbAddress.Text = "";
							this.cbMode.SelectedIndex = -1;
						}
					}
					else
					{
						this.tbAddress.Text = "";
						this.cbMode.SelectedIndex = -1;
					}
				}
				else
				{
					// A Param without an evlanor tag clears all three controls.
					this.tbAddress.Text = "";
					this.cbMode.SelectedIndex = -1;
					this.cbReversed.Checked = false;
				}
			}
			else
			{
				// A Param that cannot be loaded also clears everything but still returns true,
				// unlike a null Param.
				this.tbAddress.Text = "";
				this.cbMode.SelectedIndex = -1;
				this.cbReversed.Checked = false;
			}
			return true;
		}

		/// <summary>
		/// Returns the control to fix after showing a message, or null after writing the new Param;
		/// TechData must have been set before, since the result goes into techData.Param.
		/// </summary>
		public Control TestValues()
		{
			if (this.cbMode.SelectedIndex == -1)
			{
				Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
				return this.cbMode;
			}

			try
			{
				// The address must be an invariant whole number in 0..249; "1,5" becomes "1.5" and
				// fails, as does empty text.
				int num = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
				if (num < 0 || num > 249)
				{
					throw new Exception();
				}
			}
			catch
			{
				string text = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(text, Message.MessageButtons.OK, "0..249");
				text = null;
				return this.tbAddress;
			}

			VXMLObjectDescriptor vXMLObjectDescriptor = new VXMLObjectDescriptor("evlanor", "pid", "0");
			VXMLObjectDescriptor vXMLObjectDescriptor2 = new VXMLObjectDescriptor("obj", new string[2]
			{
			"adr",
			"fid"
			}, new string[2]
			{
			this.tbAddress.Text,
			this.cbMode.SelectedValue + ""
			});
			vXMLObjectDescriptor.AddNode(vXMLObjectDescriptor2.GetXmlData());

			VXMLObjectDescriptor vXMLObjectDescriptor3 = new VXMLObjectDescriptor("wh");
			// rev is written as "1" or "0", the forms ParseParameter and GetXmlUIDescription read.
			vXMLObjectDescriptor3.AddTag("rev", this.cbReversed.Checked ? "1" : "0");

			// The two fragments are joined with no common root; ParseParameter reads them under a
			// "root" wrapper.
			this.techData.Param = vXMLObjectDescriptor.ToString() + vXMLObjectDescriptor3.ToString();
			vXMLObjectDescriptor = null;
			vXMLObjectDescriptor2 = null;
			vXMLObjectDescriptor3 = null;
			return null;
		}

		/// <summary>
		/// Not used here: returns null and ignores assignments.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public IComponentTechData TechData
		{
			get
			{
				return this.techData;
			}
			set
			{
				// Stores the object and loads its Param at once; a null value throws when Param is
				// read.
				this.techData = value;
				this.ParseParameter(this.techData.Param);
			}
		}

		public object CustomData
		{
			get
			{
				return this.fids;
			}
			// Expects a Hashtable whose "power" entry is a list with Description and FID members;
			// without that key the mode list stays empty.
			set
			{
				this.fids = (Hashtable)value;
				if (this.fids.ContainsKey("power"))
				{
					this.cbMode.DataSource = this.fids["power"];
					this.cbMode.DisplayMember = "Description";
					this.cbMode.ValueMember = "FID";
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls; Tags hold the translation keys used by the constructor, and the
		/// address box takes at most 3 characters.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMode = new System.Windows.Forms.Label();
			this.cbMode = new System.Windows.Forms.ComboBox();
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblMode
			// 
			this.lblMode.Location = new System.Drawing.Point(21, 23);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(82, 13);
			this.lblMode.TabIndex = 93;
			this.lblMode.Tag = "174";
			this.lblMode.Text = "Mode";
			// 
			// cbMode
			// 
			this.cbMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMode.DropDownWidth = 300;
			this.cbMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbMode.FormattingEnabled = true;
			this.cbMode.Location = new System.Drawing.Point(109, 20);
			this.cbMode.Name = "cbMode";
			this.cbMode.Size = new System.Drawing.Size(195, 21);
			this.cbMode.TabIndex = 90;
			// 
			// tbAddress
			// 
			this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbAddress.Location = new System.Drawing.Point(109, 47);
			this.tbAddress.MaxLength = 3;
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.Size = new System.Drawing.Size(97, 20);
			this.tbAddress.TabIndex = 91;
			this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbAddress.WordWrap = false;
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(22, 50);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(82, 13);
			this.lblAddress.TabIndex = 92;
			this.lblAddress.Tag = "153";
			this.lblAddress.Text = "Address";
			// 
			// cbReversed
			// 
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(24, 73);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 89;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			// 
			// Evlanor_power
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.cbMode);
			this.Controls.Add(this.tbAddress);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.cbReversed);
			this.DoubleBuffered = true;
			this.Name = "Evlanor_power";
			this.Size = new System.Drawing.Size(330, 242);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
