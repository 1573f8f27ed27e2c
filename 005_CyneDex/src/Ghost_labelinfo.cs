/*
 * Settings panel that edits a colour and a text for value 0 and for value 1. The TechData setter
 * loads Param into the picture boxes and text boxes through ParseParameter, and the user recolours
 * a box by double-clicking it. TestValues writes the values back into Param as a "ghost" block of
 * decimal ARGB integers and texts. GetXmlUIDescription reads the same Param statically and emits a
 * "labelinfo" element whose attributes hold the ids, the colours as 0xRRGGBB strings and the
 * texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex.Dialog;

namespace CyneDex
{
	// WhiteHorn 4 Ghost Controller UI
	public class Ghost_labelinfo : UserControl, IJalrovexComponent
	{
		/// <summary>
		/// Default texts used when a text tag is missing or empty, and when Param is null or cannot
		/// be read.
		/// </summary>
		private const string DEFAULT_TEXT_VALUE_0 = "";
		private const string DEFAULT_TEXT_VALUE_1 = "";
		/// <summary>
		/// Serves both as the element name and as the tag that receives the description in
		/// GetXmlUIDescription.
		/// </summary>
		private const string UI_NAME = "labelinfo";
		
		private IComponentTechData techData;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColorDialog color;
		private System.Windows.Forms.TextBox tbText1;
		private System.Windows.Forms.TextBox tbText0;
		private System.Windows.Forms.Label lblWhen1;
		private System.Windows.Forms.Label lblWhen0;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.PictureBox pbColor1;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.PictureBox pbColor0;

		// Methodss =================================================================================
		public Ghost_labelinfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
						
			// Each label's Tag holds a translation key, and the designer text stays when no
			// translation is found.
			if (LANGUAGES.GetTranslation((String)lblColor.Tag) != null) lblColor.Text = LANGUAGES.GetTranslation((String)lblColor.Tag);
			if (LANGUAGES.GetTranslation((String)lblText.Tag) != null) lblText.Text = LANGUAGES.GetTranslation((String)lblText.Tag);
			if (LANGUAGES.GetTranslation((String)lblWhen0.Tag) != null) lblWhen0.Text = LANGUAGES.GetTranslation((String)lblWhen0.Tag);
			if (LANGUAGES.GetTranslation((String)lblWhen1.Tag) != null) lblWhen1.Text = LANGUAGES.GetTranslation((String)lblWhen1.Tag);
		}
		
		/// <summary>Generates the UI section relative to this control.</summary>
		/// <param name="iid">The Iliad ID.</param>
		/// <param name="pid">The Page ID.</param>
		/// <param name="descr">The description.</param>
		/// <param name="tech">The technical info relative to this control.</param>
		/// <param name="uiData">The UI info relative to this control.</param>
		/// <returns>The generated UI section.</returns>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null) return null;
			// attrs and attrvalues are paired by index, so both arrays must keep the same seven
			// entries in the same order.
			string[] attrs = new string[7] {"iid", "pid", "sid", "color0", "color1", "text0", "text1"};
			string[] attrvalues = null;
			VXMLObjectDescriptor data = new VXMLObjectDescriptor();
			// Fallbacks kept when Param cannot be loaded, or when a colour tag is missing, empty
			// or not a decimal integer.
			string color0 = "0xFF0000";
			string color1 = "0x00FF00";
			string text0 = null;
			string text1 = null;
			// If Param fails to load, text0 and text1 stay null and only the fallback colours are
			// emitted.
			if (data.LoadDataFromString("root", tech.Param))
			{
				try
				{
					if (data.GetTagValue("color0") != null && !"".Equals(data.GetTagValue("color0")))
					{
						// Param stores colours as decimal ToArgb values; e.g. Color.Red is stored
						// as "-65536", which gives R=255, G=0, B=0 and so "0xFF0000". Alpha is
						// dropped.
						Color c = Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0")));
						color0 = "0x" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
					}
				}
				catch
				{
					// A value that Convert.ToInt32 rejects resets only this colour, leaving the
					// other untouched.
					color0 = "0xFF0000";
				}
				try
				{
					if (data.GetTagValue("color1") != null && !"".Equals(data.GetTagValue("color1")))
					{
						Color c2 = Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1")));
						color1 = "0x" + c2.R.ToString("X2") + c2.G.ToString("X2") + c2.B.ToString("X2");
					}
				}
				catch
				{
					color1 = "0x00FF00";
				}
				// A missing or empty text becomes the default constant.
				text0 = (data.GetTagValue("text0") != null && !"".Equals(data.GetTagValue("text0"))) ? data.GetTagValue("text0") : Ghost_labelinfo.DEFAULT_TEXT_VALUE_0;
				text1 = (data.GetTagValue("text1") != null && !"".Equals(data.GetTagValue("text1"))) ? data.GetTagValue("text1") : Ghost_labelinfo.DEFAULT_TEXT_VALUE_1;
			}
			attrvalues = new string[7] {iid.ToString(), pid.ToString(), tech.SID.ToString(), color0, color1, text0, text1};
			data = null;
			color0 = null;
			color1 = null;
			text0 = null;
			text1 = null;
			VXMLObjectDescriptor result = new VXMLObjectDescriptor(UI_NAME, attrs, attrvalues);
			result.SetTagValue(UI_NAME, descr, true);
			return result.GetXmlData();			
		}
		
		/// <summary>Generates a valid Server ID that can be assigned to devices managed by this component.</summary>
		/// <param name="val">The previous valid, if exists.</param>
		/// <returns>The generated address.</returns>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}
		#region IJalrovexComponent Members
		/// <summary>
		/// Fills the editors from Param. It returns false only for a null Param, where the texts
		/// are reset but the picture boxes keep their current colours. Otherwise it returns true,
		/// even when defaults are applied.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if (param == null)
			{
				this.tbText0.Text = DEFAULT_TEXT_VALUE_0;
				this.tbText1.Text = DEFAULT_TEXT_VALUE_1;			
				return false;
			}
			VXMLObjectDescriptor data = new VXMLObjectDescriptor();
			if (data.LoadDataFromString("root", param))
			{		
				// Saved values are used only when a "ghost" tag is found, which is the root name
				// TestValues writes under.
				if (data.GetTagValue("ghost") != null)
				{
					try
					{
						// The first attempt reads the decimal ARGB form that TestValues writes; a
						// missing tag falls back to red or green.
						pbColor0.BackColor = (data.GetTagValue("color0") != null) ? Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0"))) : Color.Red;
						pbColor1.BackColor = (data.GetTagValue("color1") != null) ? Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1"))) : Color.Green;
					}
					catch
					{
						// If either colour fails the decimal parse, both are retried as base-16
						// numbers, so "FF0000" becomes 16711680; a second failure resets both
						// colours.
						try
						{
							pbColor0.BackColor = (data.GetTagValue("color0") != null) ? Color.FromArgb(Convert.ToInt32(data.GetTagValue("color0"), 16)) : Color.Red;
							pbColor1.BackColor = (data.GetTagValue("color1") != null) ? Color.FromArgb(Convert.ToInt32(data.GetTagValue("color1"), 16)) : Color.Green;
						}
						catch
						{
							pbColor0.BackColor = Color.Red;
							pbColor1.BackColor = Color.Green;
						}
					}
					this.tbText0.Text = (data.GetTagValue("text0") != null && !"".Equals(data.GetTagValue("text0"))) ? data.GetTagValue("text0") : Ghost_labelinfo.DEFAULT_TEXT_VALUE_0;
					this.tbText1.Text = (data.GetTagValue("text1") != null && !"".Equals(data.GetTagValue("text1"))) ? data.GetTagValue("text1") : Ghost_labelinfo.DEFAULT_TEXT_VALUE_1;				
				}
				else //not a previous config
				{
					pbColor0.BackColor = Color.Red;
					pbColor1.BackColor = Color.Green;
					this.tbText0.Text = DEFAULT_TEXT_VALUE_0;
					this.tbText1.Text = DEFAULT_TEXT_VALUE_1;			
				}
			}
			else //invalid xml format
			{
				pbColor0.BackColor = Color.Red;
				pbColor1.BackColor = Color.Green;
				this.tbText0.Text = DEFAULT_TEXT_VALUE_0;
				this.tbText1.Text = DEFAULT_TEXT_VALUE_1;	
			}
			return true;
		}

		public IComponentTechData TechData
		{
			get {return this.techData;}
			set 
			{
				// value must not be null because its Param is read right away. EveType is forced
				// to "switch" after every assignment.
				this.techData = value;
				ParseParameter(techData.Param);
				techData.EveType = "switch";
			}
		}		
		
		/// <summary>
		/// Stores the editor state into techData.Param and returns null. A text box is returned
		/// only when its Text is null; in that case a message is shown first and Param is left
		/// unchanged.
		/// </summary>
		public Control TestValues()
		{
			if (tbText0.Text == null)
			{
				//	No text0 specified
				Dialog.Message.Show(LANGUAGES.GetTranslation("1175") != null ? LANGUAGES.GetTranslation("1175") : "You must specify a text for value 0!", Dialog.Message.MessageButtons.OK);
				return this.tbText0;
			}
			if (tbText1.Text == null)
			{
				//	No text1 specified
				Dialog.Message.Show(LANGUAGES.GetTranslation("1176") != null ? LANGUAGES.GetTranslation("1176") : "You must specify a text for value 1!", Dialog.Message.MessageButtons.OK);
				return this.tbText1;
			}
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("ghost");
			// Colours are saved as decimal ToArgb strings, which is the form GetXmlUIDescription
			// and ParseParameter try first.
			data.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
			data.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
			data.AddTag("text0", tbText0.Text);
			data.AddTag("text1", tbText1.Text);
			techData.Param = data.ToString();
			data = null;
			return null;
		}

		public FunctionalBlock[] FunctionalBlocks
		{
			get { return null;}
			set { } 
		}

		public object CustomData
		{
			get { return null;}
			set{ } 
		}
		
		/// <summary>
		/// Both picture boxes share this handler. The sender decides which colour changes, and a
		/// cancelled dialog keeps the old colour.
		/// </summary>
		private void pbColor_DoubleClick(object sender, System.EventArgs e)
		{
			if (color.ShowDialog() == DialogResult.OK)
				((PictureBox)sender).BackColor = color.Color;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components can stay null because InitializeComponent never creates the container.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.color = new System.Windows.Forms.ColorDialog();
			this.tbText1 = new System.Windows.Forms.TextBox();
			this.tbText0 = new System.Windows.Forms.TextBox();
			this.lblWhen1 = new System.Windows.Forms.Label();
			this.lblWhen0 = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this.pbColor1 = new System.Windows.Forms.PictureBox();
			this.pbColor0 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
			this.SuspendLayout();
			//
			// tbText1
			//
			this.tbText1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbText1.Location = new System.Drawing.Point(185, 46);
			this.tbText1.MaxLength = 20;
			this.tbText1.Name = "tbText1";
			this.tbText1.Size = new System.Drawing.Size(134, 20);
			this.tbText1.TabIndex = 65;
			this.tbText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbText1.WordWrap = false;
			//
			// tbText0
			//
			this.tbText0.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbText0.Location = new System.Drawing.Point(43, 46);
			this.tbText0.MaxLength = 20;
			this.tbText0.Name = "tbText0";
			this.tbText0.Size = new System.Drawing.Size(134, 20);
			this.tbText0.TabIndex = 64;
			this.tbText0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbText0.WordWrap = false;
			//
			// lblWhen1
			//
			this.lblWhen1.AutoSize = true;
			this.lblWhen1.Location = new System.Drawing.Point(213, 23);
			this.lblWhen1.Name = "lblWhen1";
			this.lblWhen1.Size = new System.Drawing.Size(84, 13);
			this.lblWhen1.TabIndex = 63;
			this.lblWhen1.Tag = "83";
			this.lblWhen1.Text = "When value is 1";
			//
			// lblWhen0
			//
			this.lblWhen0.AutoSize = true;
			this.lblWhen0.Location = new System.Drawing.Point(69, 23);
			this.lblWhen0.Name = "lblWhen0";
			this.lblWhen0.Size = new System.Drawing.Size(84, 13);
			this.lblWhen0.TabIndex = 62;
			this.lblWhen0.Tag = "82";
			this.lblWhen0.Text = "When value is 0";
			//
			// lblText
			//
			this.lblText.AutoSize = true;
			this.lblText.Location = new System.Drawing.Point(12, 49);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(28, 13);
			this.lblText.TabIndex = 61;
			this.lblText.Tag = "84";
			this.lblText.Text = "Text";
			//
			// lblColor
			//
			this.lblColor.AutoSize = true;
			this.lblColor.Location = new System.Drawing.Point(12, 92);
			this.lblColor.Name = "lblColor";
			this.lblColor.Size = new System.Drawing.Size(31, 13);
			this.lblColor.TabIndex = 59;
			this.lblColor.Tag = "81";
			this.lblColor.Text = "Color";
			//
			// pbColor1
			//
			this.pbColor1.BackColor = System.Drawing.Color.Green;
			this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor1.Location = new System.Drawing.Point(200, 76);
			this.pbColor1.Name = "pbColor1";
			this.pbColor1.Size = new System.Drawing.Size(100, 50);
			this.pbColor1.TabIndex = 60;
			this.pbColor1.TabStop = false;
			this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			//
			// pbColor0
			//
			this.pbColor0.BackColor = System.Drawing.Color.Red;
			this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbColor0.Location = new System.Drawing.Point(59, 76);
			this.pbColor0.Name = "pbColor0";
			this.pbColor0.Size = new System.Drawing.Size(100, 50);
			this.pbColor0.TabIndex = 58;
			this.pbColor0.TabStop = false;
			this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
			//
			// Ghost_labelinfo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.tbText1);
			this.Controls.Add(this.tbText0);
			this.Controls.Add(this.lblWhen1);
			this.Controls.Add(this.lblWhen0);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.pbColor1);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.pbColor0);
			this.DoubleBuffered = true;
			this.Name = "Ghost_labelinfo";
			this.Size = new System.Drawing.Size(330, 300);
			((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
}
}
