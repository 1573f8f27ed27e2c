/*
 * Provides an editor panel for a labelinfo component: a mode picked from a bound list, an address,
 * and a text and a colour for each of the values 0 and 1. CustomData binds the mode list, then
 * setting TechData loads the component's Param string into the controls through ParseParameter.
 * TestValues checks the inputs and, if they pass, writes a new Param back into the same tech data
 * object. The static GetXmlUIDescription reads that Param on its own and turns it into a labelinfo
 * XML node with hex RGB colours and the two texts.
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
	public class Evlanor_labelinfo : UserControl, IJalrovexComponent
	{
		private const string DEFAULT_TEXT_VALUE_0 = "";

		private const string DEFAULT_TEXT_VALUE_1 = "";

		private const string UI_NAME = "labelinfo";

		/// <summary>
		/// Tech data being edited; set through TechData and written back by TestValues, which needs
		/// it to be non-null.
		/// </summary>
		private IComponentTechData techData = null;
		/// <summary>
		/// Table handed in as CustomData; its "labelinfo" entry is the list bound to cbMode.
		/// </summary>
		private Hashtable fids = null;
		private IContainer components = null;
		private TextBox tbText1;
		private TextBox tbText0;
		private Label lblWhen1;
		private Label lblWhen0;
		private Label lblText;
		private PictureBox pbColor1;
		private Label lblColor;
		private PictureBox pbColor0;
		/// <summary>
		/// One colour dialog shared by both colour boxes through pbColor_DoubleClick.
		/// </summary>
		private ColorDialog color;
		private Label lblMode;
		private ComboBox cbMode;
		private TextBox tbAddress;
		private Label lblAddress;

		public Evlanor_labelinfo()
		{
			this.InitializeComponent();
			// Each label's Tag holds a translation key set in InitializeComponent; when LANGUAGES
			// has no entry for it, the English designer text stays.
			if (LANGUAGES.GetTranslation((string)this.lblMode.Tag) != null)
			{
				this.lblMode.Text = LANGUAGES.GetTranslation((string)this.lblMode.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null)
			{
				this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblColor.Tag) != null)
			{
				this.lblColor.Text = LANGUAGES.GetTranslation((string)this.lblColor.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblWhen0.Tag) != null)
			{
				this.lblWhen0.Text = LANGUAGES.GetTranslation((string)this.lblWhen0.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblWhen1.Tag) != null)
			{
				this.lblWhen1.Text = LANGUAGES.GetTranslation((string)this.lblWhen1.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblText.Tag) != null)
			{
				this.lblText.Text = LANGUAGES.GetTranslation((string)this.lblText.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblColor.Tag) != null)
			{
				this.lblColor.Text = LANGUAGES.GetTranslation((string)this.lblColor.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblWhen0.Tag) != null)
			{
				this.lblWhen0.Text = LANGUAGES.GetTranslation((string)this.lblWhen0.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblWhen1.Tag) != null)
			{
				this.lblWhen1.Text = LANGUAGES.GetTranslation((string)this.lblWhen1.Tag);
			}
		}

		/// <summary>
		/// Returns null when tech is null. Otherwise colours and texts come from tech.Param; if
		/// Param does not load, the colours keep their red and green defaults and both texts stay
		/// null in the output.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null)
			{
				return null;
			}
			VXMLObjectDescriptor vXMLObjectDescriptor = new VXMLObjectDescriptor();
			string text = "0xFF0000";
			string text2 = "0x00FF00";
			string text3 = null;
			string text4 = null;

			string[] format = new string[7]
			{
			"iid",
			"pid",
			"sid",
			"color0",
			"color1",
			"text0",
			"text1"
			};
			if (vXMLObjectDescriptor.LoadDataFromString("root", tech.Param))
			{
				try
				{
					// Param stores colours as decimal ARGB integers; only the RGB bytes are kept
					// here, so alpha is dropped. Example: -16776961 is 0xFF0000FF, giving R 00, G
					// 00, B FF and the string "0x0000FF".
					if (vXMLObjectDescriptor.GetTagValue("color0") != null && !"".Equals(vXMLObjectDescriptor.GetTagValue("color0")))
					{
						Color color = Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color0")));
						text = "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
					}
				}
				catch
				{
					// A value that is not a decimal Int32 falls back to the red default rather
					// than failing the whole description.
					text = "0xFF0000";
				}
				try
				{
					if (vXMLObjectDescriptor.GetTagValue("color1") != null && !"".Equals(vXMLObjectDescriptor.GetTagValue("color1")))
					{
						Color color2 = Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color1")));
						text2 = "0x" + color2.R.ToString("X2") + color2.G.ToString("X2") + color2.B.ToString("X2");
					}
				}
				catch
				{
					text2 = "0x00FF00";
				}
				// A missing or empty text tag becomes an empty string.
				text3 = ((vXMLObjectDescriptor.GetTagValue("text0") == null || "".Equals(vXMLObjectDescriptor.GetTagValue("text0"))) ? "" : vXMLObjectDescriptor.GetTagValue("text0"));
				text4 = ((vXMLObjectDescriptor.GetTagValue("text1") == null || "".Equals(vXMLObjectDescriptor.GetTagValue("text1"))) ? "" : vXMLObjectDescriptor.GetTagValue("text1"));
			}
			// Values must stay in the same order as the names in format, since the two arrays are
			// paired by position.
			string[] value = new string[7]
			{
			iid.ToString(),
			pid.ToString(),
			tech.SID.ToString(),
			text,
			text2,
			text3,
			text4
			};
			vXMLObjectDescriptor = null;
			text = null;
			text2 = null;
			text3 = null;
			text4 = null;
			VXMLObjectDescriptor vXMLObjectDescriptor2 = new VXMLObjectDescriptor("labelinfo", format, value);
			vXMLObjectDescriptor2.SetTagValue("labelinfo", descr, true);
			return vXMLObjectDescriptor2.GetXmlData();
		}

		/// <summary>
		/// Each component takes one server ID, so the next free ID is one more; for example 7 gives
		/// 8.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}

		/// <summary>
		/// Fills the controls from a Param string. A null Param resets every control to its default
		/// (no mode, empty address and texts, red and green) and returns false; any other input
		/// returns true, even when it cannot be loaded, in which case the same defaults are
		/// applied.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if (param == null)
			{
				this.cbMode.SelectedIndex = -1;
				this.tbAddress.Text = "";
				this.pbColor0.BackColor = Color.Red;
				this.pbColor1.BackColor = Color.Green;
				this.tbText0.Text = "";
				this.tbText1.Text = "";
				return false;
			}
			VXMLObjectDescriptor vXMLObjectDescriptor = new VXMLObjectDescriptor();
			if (vXMLObjectDescriptor.LoadDataFromString("root", param))
			{
				try
				{
					// First attempt reads both colours as decimal ARGB, the form TestValues
					// writes; a missing tag gives red or green.
					this.pbColor0.BackColor = ((vXMLObjectDescriptor.GetTagValue("color0") != null) ? Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color0"))) : Color.Red);
					this.pbColor1.BackColor = ((vXMLObjectDescriptor.GetTagValue("color1") != null) ? Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color1"))) : Color.Green);
				}
				catch
				{
					// If either colour fails in decimal, both are reread as base-16 numbers, and
					// if that fails too both go back to red and green. So one bad colour can reset
					// the other: with color0 "-65536" and color1 "abc", the hex retry rejects the
					// minus sign and both end up at the defaults.
					try
					{
						this.pbColor0.BackColor = ((vXMLObjectDescriptor.GetTagValue("color0") != null) ? Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color0"), 16)) : Color.Red);
						this.pbColor1.BackColor = ((vXMLObjectDescriptor.GetTagValue("color1") != null) ? Color.FromArgb(Convert.ToInt32(vXMLObjectDescriptor.GetTagValue("color1"), 16)) : Color.Green);
					}
					catch
					{
						this.pbColor0.BackColor = Color.Red;
						this.pbColor1.BackColor = Color.Green;
					}
				}
				// Missing or empty texts leave the boxes empty.
				this.tbText0.Text = ((vXMLObjectDescriptor.GetTagValue("text0") == null || "".Equals(vXMLObjectDescriptor.GetTagValue("text0"))) ? "" : vXMLObjectDescriptor.GetTagValue("text0"));
				this.tbText1.Text = ((vXMLObjectDescriptor.GetTagValue("text1") == null || "".Equals(vXMLObjectDescriptor.GetTagValue("text1"))) ? "" : vXMLObjectDescriptor.GetTagValue("text1"));

				// Function and address are read only from the first obj node inside a evlanor
				// tag. Without that tag, both are cleared.
				if (vXMLObjectDescriptor.GetTagValue("evlanor") != null)
				{
					// Only the first obj node is used; any further ones are ignored.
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
									// SelectedValue is matched against the FID members of the
									// bound list, so CustomData must be set before TechData for a
									// mode to be found; a fid that is not a number leaves no
									// selection.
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
							// adr is copied as text without a range check; TestValues checks it
							// later.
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
					this.tbAddress.Text = "";
					this.cbMode.SelectedIndex = -1;
				}
			}
			else
			{
				// A Param that cannot be loaded resets all controls, like a null Param, but still
				// returns true.
				this.tbAddress.Text = "";
				this.cbMode.SelectedIndex = -1;
				this.pbColor0.BackColor = Color.Red;
				this.pbColor1.BackColor = Color.Green;
				this.tbText0.Text = "";
				this.tbText1.Text = "";
			}
			return true;
		}

		/// <summary>
		/// Returns the first control with invalid input, after showing a message, or null once the
		/// new Param has been written into techData. Checks run in the order mode, address, texts,
		/// so only the first problem is reported.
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
				// The address must parse as a whole number under invariant culture and lie in
				// 0..249; commas become dots and Convert.ToInt32 takes no fraction, so " 12 "
				// passes as 12 while "250", "1,5" and empty text fail.
				int num = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture.NumberFormat);
				if (num < 0 || num > 249)
				{
					// Out-of-range values reuse the parse-failure path so both cases show one
					// message.
					throw new Exception();
				}
			}
			catch
			{
				string text = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				// The accepted range is passed alongside the message text, whose English fallback
				// holds a %s placeholder.
				Message.Show(text, Message.MessageButtons.OK, "0..249");
				text = null;
				return this.tbAddress;
			}

			if (this.tbText0.Text == null)
			{
				Message.Show((LANGUAGES.GetTranslation("1175") != null) ? LANGUAGES.GetTranslation("1175") : "You must specify a text for value 0!", Message.MessageButtons.OK);
				return this.tbText0;
			}

			if (this.tbText1.Text == null)
			{
				Message.Show((LANGUAGES.GetTranslation("1176") != null) ? LANGUAGES.GetTranslation("1176") : "You must specify a text for value 1!", Message.MessageButtons.OK);
				return this.tbText1;
			}

			// Param is two sibling fragments: evlanor with one obj child, then wh with the
			// colours and texts. ParseParameter reads them under a "root" wrapper. adr is stored
			// as typed, not as the parsed number.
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
			// Colours are stored as decimal ARGB, which ParseParameter reads in its first attempt;
			// Color.Red, for instance, is written as -65536.
			vXMLObjectDescriptor3.AddTag("color0", this.pbColor0.BackColor.ToArgb().ToString());
			vXMLObjectDescriptor3.AddTag("color1", this.pbColor1.BackColor.ToArgb().ToString());
			vXMLObjectDescriptor3.AddTag("text0", this.tbText0.Text);
			vXMLObjectDescriptor3.AddTag("text1", this.tbText1.Text);

			this.techData.Param = vXMLObjectDescriptor.ToString() + vXMLObjectDescriptor3.ToString();
			vXMLObjectDescriptor = null;
			vXMLObjectDescriptor2 = null;
			vXMLObjectDescriptor3 = null;
			return null;
		}

		/// <summary>
		/// Not used by this component: always returns null and ignores any value set.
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

		/// <summary>
		/// Setting TechData stores the object and immediately loads its Param into the controls, so
		/// the value must not be null. The return value of ParseParameter is ignored.
		/// </summary>
		public IComponentTechData TechData
		{
			get
			{
				return this.techData;
			}
			set
			{
				this.techData = value;
				this.ParseParameter(this.techData.Param);
			}
		}

		/// <summary>
		/// Expects a Hashtable; another type throws on the cast and null throws at ContainsKey.
		/// Without a "labelinfo" key the mode list stays unbound and TestValues will ask for a
		/// selection. Items must expose Description for display and FID for the value.
		/// </summary>
		public object CustomData
		{
			get
			{
				return this.fids;
			}
			set
			{
				this.fids = (Hashtable)value;
				if (this.fids.ContainsKey("labelinfo"))
				{
					this.cbMode.DataSource = this.fids["labelinfo"];
					this.cbMode.DisplayMember = "Description";
					this.cbMode.ValueMember = "FID";
				}
			}
		}

		/// <summary>
		/// Shared handler for both colour boxes; sender tells which box gets the chosen colour, and
		/// cancelling the dialog leaves it unchanged.
		/// </summary>
		private void pbColor_DoubleClick(object sender, EventArgs e)
		{
			if (this.color.ShowDialog() == DialogResult.OK)
			{
				((PictureBox)sender).BackColor = this.color.Color;
			}
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true, then the base
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Each label's Tag is the translation key the constructor looks up,
		/// the two text boxes accept 20 characters and the address box 3, and the colour boxes
		/// start red and green and share one double-click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbText1 = new System.Windows.Forms.TextBox();
			this.tbText0 = new System.Windows.Forms.TextBox();
			this.lblWhen1 = new System.Windows.Forms.Label();
			this.lblWhen0 = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.pbColor1 = new System.Windows.Forms.PictureBox();
			this.lblColor = new System.Windows.Forms.Label();
			this.pbColor0 = new System.Windows.Forms.PictureBox();
			this.color = new System.Windows.Forms.ColorDialog();
			this.lblMode = new System.Windows.Forms.Label();
			this.cbMode = new System.Windows.Forms.ComboBox();
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
			this.SuspendLayout();
			// 
			// tbText1
			// 
			this.tbText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbText1.Location = new System.Drawing.Point(222, 102);
			this.tbText1.MaxLength = 20;
			this.tbText1.Name = "tbText1";
			this.tbText1.Size = new System.Drawing.Size(80, 20);
			this.tbText1.TabIndex = 93;
			this.tbText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbText1.WordWrap = false;
			// 
			// tbText0
			// 
			this.tbText0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbText0.Location = new System.Drawing.Point(109, 102);
			this.tbText0.MaxLength = 20;
			this.tbText0.Name = "tbText0";
			this.tbText0.Size = new System.Drawing.Size(80, 20);
			this.tbText0.TabIndex = 92;
			this.tbText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbText0.WordWrap = false;
			// 
			// lblWhen1
			// 
			this.lblWhen1.Location = new System.Drawing.Point(225, 74);
			this.lblWhen1.Name = "lblWhen1";
			this.lblWhen1.Size = new System.Drawing.Size(74, 26);
			this.lblWhen1.TabIndex = 91;
			this.lblWhen1.Tag = "83";
			this.lblWhen1.Text = "When value is 1";
			this.lblWhen1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblWhen0
			// 
			this.lblWhen0.Location = new System.Drawing.Point(109, 74);
			this.lblWhen0.Name = "lblWhen0";
			this.lblWhen0.Size = new System.Drawing.Size(74, 26);
			this.lblWhen0.TabIndex = 90;
			this.lblWhen0.Tag = "82";
			this.lblWhen0.Text = "When value is 0";
			this.lblWhen0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(21, 105);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(28, 13);
			this.lblText.TabIndex = 89;
			this.lblText.Tag = "84";
			this.lblText.Text = "Text";
			// 
			// pbColor1
			// 
			this.pbColor1.BackColor = System.Drawing.Color.Green;
			this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor1.Location = new System.Drawing.Point(222, 128);
			this.pbColor1.Name = "pbColor1";
			this.pbColor1.Size = new System.Drawing.Size(80, 50);
			this.pbColor1.TabIndex = 88;
			this.pbColor1.TabStop = false;
			this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			// 
			// lblColor
			// 
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(22, 145);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(31, 13);
			this.lblColor.TabIndex = 87;
			this.lblColor.Tag = "81";
			this.lblColor.Text = "Color";
			// 
			// pbColor0
			// 
			this.pbColor0.BackColor = System.Drawing.Color.Red;
			this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor0.Location = new System.Drawing.Point(109, 128);
			this.pbColor0.Name = "pbColor0";
			this.pbColor0.Size = new System.Drawing.Size(79, 50);
			this.pbColor0.TabIndex = 86;
			this.pbColor0.TabStop = false;
			this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			// 
			// lblMode
			// 
			this.lblMode.Location = new System.Drawing.Point(21, 23);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(82, 13);
			this.lblMode.TabIndex = 99;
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
			this.cbMode.TabIndex = 96;
			// 
			// tbAddress
			// 
			this.tbAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbAddress.Location = new System.Drawing.Point(109, 47);
			this.tbAddress.MaxLength = 3;
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.Size = new System.Drawing.Size(97, 20);
			this.tbAddress.TabIndex = 97;
			this.tbAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbAddress.WordWrap = false;
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(22, 50);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(82, 13);
			this.lblAddress.TabIndex = 98;
			this.lblAddress.Tag = "153";
			this.lblAddress.Text = "Address";
			// 
			// Evlanor_labelinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.cbMode);
			this.Controls.Add(this.tbAddress);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.tbText1);
			this.Controls.Add(this.tbText0);
			this.Controls.Add(this.lblWhen1);
			this.Controls.Add(this.lblWhen0);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.pbColor1);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pbColor0);
			this.DoubleBuffered = true;
			this.Name = "Evlanor_labelinfo";
			this.Size = new System.Drawing.Size(330, 324);
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
