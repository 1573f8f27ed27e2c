/*
 * Hosts an editor that loads and saves settings for a value display: a variable id from 0 to 249,
 * an integer or float type, raw, scale and threshold min/max pairs, and two colors. Assigning
 * TechData passes its Param string to ParseParameter, which fills the controls. TestValues
 * validates the controls and writes Param back as an "odic" fragment followed by a "wh" fragment.
 * The static GetXmlUIDescription reads only the colors from that same Param and emits them as
 * 0xRRGGBB attributes. Colors travel as decimal ToArgb integers; for example, Color.Red is stored
 * as -65536 and later shown as "0xFF0000".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using vCommonTools;

namespace CyneDex
{
	public partial class ODIC_gfxinfo : UserControl, IJalrovexComponent
	{
		//Definitions
		private const string UI_NAME = "gfxinfo";

		//Variables
		private IComponentTechData techData;

		//Constructor
		public ODIC_gfxinfo()
		{
			// InitializeComponent creates the controls, so it must run before any label or combo
			// box below is touched.
			InitializeComponent();

			// Each label's Tag holds a translation key; when the lookup returns null, the designer
			// text stays in place.
			if(LANGUAGES.GetTranslation((string)lblVar.Tag) != null)
				lblVar.Text = LANGUAGES.GetTranslation((string)lblVar.Tag);
			if(LANGUAGES.GetTranslation((string)lblType.Tag) != null)
				lblType.Text = LANGUAGES.GetTranslation((string)lblType.Tag);
			if(LANGUAGES.GetTranslation((string)lblMin.Tag) != null)
				lblMin.Text = LANGUAGES.GetTranslation((string)lblMin.Tag);
			if(LANGUAGES.GetTranslation((string)lblMax.Tag) != null)
				lblMax.Text = LANGUAGES.GetTranslation((string) lblMax.Tag);
			if(LANGUAGES.GetTranslation((string)lblRaw.Tag) != null)
				lblRaw.Text = LANGUAGES.GetTranslation((string)lblRaw.Tag);
			if(LANGUAGES.GetTranslation((string)lblScale.Tag) != null)
				lblScale.Text = LANGUAGES.GetTranslation((string)lblScale.Tag);
			if(LANGUAGES.GetTranslation((string)lblThreshold.Tag) != null)
				lblThreshold.Text = LANGUAGES.GetTranslation((string)lblThreshold.Tag);
			if(LANGUAGES.GetTranslation((string)lblColor.Tag) != null)
				lblColor.Text = LANGUAGES.GetTranslation((string)lblColor.Tag);
			if(LANGUAGES.GetTranslation((string)lblWhen0.Tag) != null)
				lblWhen0.Text = LANGUAGES.GetTranslation((string)lblWhen0.Tag);
			if(LANGUAGES.GetTranslation((string)lblWhen1.Tag) != null)
				lblWhen1.Text = LANGUAGES.GetTranslation((string)lblWhen1.Tag);

			// Items are the integers 0 to 249 in order, so SelectedIndex equals the variable id;
			// ParseParameter and TestValues both rely on this, reading and writing the index
			// directly.
			for(int i = 0; i < 250; i++)
			{
				cbVar.Items.Add(i);
			}
			// Order matters: index 0 is the integer type and index 1 is float, and TestValues
			// treats index 0 as integer when it rejects decimal points.
			cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
			cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");
			cbType.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns null when tech is null; otherwise it returns a node named "gfxinfo" carrying ids
		/// and colors, with descr set on that tag.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null)
				return null;
	
			// Attributes pair by position with the values array built below, so both arrays must
			// keep the same order.
			string[] attributes = { "iid", "pid", "sid", "color0", "color1" };
			VXMLObjectDescriptor param = new VXMLObjectDescriptor();
			// Defaults used when Param cannot be loaded, a color tag is missing or empty, or its
			// text is not a decimal integer.
			String clr0 = "0xFF0000";
			String clr1 = "0x00FF00";
			if(param.LoadDataFromString("root", tech.Param))
			{
				try
				{
					if(param.GetTagValue("color0") != null && !"".Equals(param.GetTagValue("color0")))
					{
						// The tag holds a decimal ARGB integer as written by TestValues; alpha is
						// dropped. Example: "-65536" gives R=255, G=0, B=0, which becomes
						// "0xFF0000". Non-numeric text throws and the catch restores only this
						// color's default.
						Color clr0_ = Color.FromArgb(Convert.ToInt32(param.GetTagValue("color0")));
						clr0 = "0x" + clr0_.R.ToString("X2") + clr0_.G.ToString("X2") + clr0_.B.ToString("X2");
					}
				}
				catch { clr0 = "0xFF0000"; }
				try
				{
					if(param.GetTagValue("color1") != null && !"".Equals(param.GetTagValue("color1")))
					{
						Color clr1_ = Color.FromArgb(Convert.ToInt32(param.GetTagValue("color1")));
						clr1 = "0x" + clr1_.R.ToString("X2") + clr1_.G.ToString("X2") + clr1_.B.ToString("X2");
					}
				}
				catch { clr1 = "0x00FF00"; }
			}

			string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString(), clr0, clr1 };
			param = null;

			VXMLObjectDescriptor vd = new VXMLObjectDescriptor(UI_NAME, attributes, values);
			vd.SetTagValue(UI_NAME, descr, true);

			return vd.GetXmlData();
		}

		/// <summary>
		/// Returns the id following val, for example 7 gives 8.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}

		/// <summary>
		/// Fills the controls from a stored Param string. It returns false only for a null string
		/// and true otherwise, even when defaults had to be applied.
		/// </summary>
		private bool ParseParameter(string param)
		{
			if(param == null)
			{
				// The null case leaves cbVar and both colors as they were.
				cbType.SelectedIndex = 0;
				tbRawMax.Text = "";
				tbRawMin.Text = "";
				tbScaleMin.Text = "";
				tbScaleMax.Text = "";
				tbThresholdMin.Text = "";
				tbThresholdMax.Text = "";
				return false;
			}

			VXMLObjectDescriptor vd = new VXMLObjectDescriptor();
			// TestValues writes the odic and wh fragments back to back, so both the color tags and
			// the odic tag are looked up in this one descriptor.
			if(vd.LoadDataFromString("root", param))
			{
				//Color
				try
				{
					// First tries decimal ARGB as written by TestValues, then base-16 text such as
					// "ff0000" (16711680), then red and green. Both colors share each attempt, so
					// one unreadable color sends both through the next fallback.
					pbColor0.BackColor = vd.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(vd.GetTagValue("color0"))) : Color.Red;
					pbColor1.BackColor = vd.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(vd.GetTagValue("color1"))) : Color.Green;
				}
				catch
				{
					try
					{
						pbColor0.BackColor = vd.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(vd.GetTagValue("color0"), 16)) : Color.Red;
						pbColor1.BackColor = vd.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(vd.GetTagValue("color1"), 16)) : Color.Green;
					}
					catch
					{
						pbColor0.BackColor = Color.Red;
						pbColor1.BackColor = Color.Green;
					}
				}

				// Only the first "val" node is read; missing node, unloadable node or missing odic
				// tag all reset type and texts but leave cbVar and the colors unchanged.
				if(vd.GetTagValue("odic") != null)
				{
					XmlNodeList nl = vd.GetXmlNodes("val");
					if(nl != null && nl.Count > 0)
					{
						VXMLObjectDescriptor vd_ = new VXMLObjectDescriptor();
						if(vd_.LoadDataFromXML(nl[0]))
						{
							try
							{
								if(vd_.GetNodeAttributes("val")["vid"] != null)
								{
									// A vid outside 0..249 (for example 300) makes the index
									// setter throw, and a vid above 32767 fails in ToInt16; either
									// way the catch clears the selection, which TestValues later
									// rejects.
									cbVar.SelectedIndex = Convert.ToInt16(vd_.GetNodeAttributes("val")["vid"].Value);
								}
								else
								{
									cbVar.SelectedIndex = -1;
								}
							}
							catch { cbVar.SelectedIndex = -1; }
							try
							{
								if(vd_.GetNodeAttributes("val")["type"] != null)
								{
									// Same pattern as vid: a missing, unparseable or out-of-range
									// type falls back to index 0, the integer type.
									cbType.SelectedIndex = Convert.ToInt16(vd_.GetNodeAttributes("val")["type"].Value);
								}
								else
								{
									cbType.SelectedIndex = 0;
								}
							}
							catch { cbType.SelectedIndex = 0; }
							// Texts are copied verbatim without validation; range and format
							// checks happen only in TestValues.
							if(vd_.GetNodeAttributes("val")["rmin"] != null)
							{
								tbRawMin.Text = vd_.GetNodeAttributes("val")["rmin"].Value;
							}
							else
							{
								tbRawMin.Text = "";
							}
							if(vd_.GetNodeAttributes("val")["rmax"] != null)
							{
								tbRawMax.Text = vd_.GetNodeAttributes("val")["rmax"].Value;
							}
							else
							{
								tbRawMax.Text = "";
							}
							// Scale must be set before threshold: setting a scale text fires its
							// TextChanged handler, which copies it into the threshold box, and the
							// stored tmin/tmax below then overwrite that copy.
							if(vd_.GetNodeAttributes("val")["smin"] != null)
							{
								tbScaleMin.Text = vd_.GetNodeAttributes("val")["smin"].Value;
							}
							else
							{
								tbScaleMin.Text = "";
							}
							if(vd_.GetNodeAttributes("val")["smax"] != null)
							{
								tbScaleMax.Text = vd_.GetNodeAttributes("val")["smax"].Value;
							}
							else
							{
								tbScaleMax.Text = "";
							}
							if(vd_.GetNodeAttributes("val")["tmin"] != null)
							{
								tbThresholdMin.Text = vd_.GetNodeAttributes("val")["tmin"].Value;
							}
							else
							{
								tbThresholdMin.Text = "";
							}
							if(vd_.GetNodeAttributes("val")["tmax"] != null)
							{
								tbThresholdMax.Text = vd_.GetNodeAttributes("val")["tmax"].Value;
							}
							else
							{
								tbThresholdMax.Text = "";
							}
						}
						else
						{
							cbType.SelectedIndex = 0;
							tbRawMax.Text = "";
							tbRawMin.Text = "";
							tbScaleMin.Text = "";
							tbScaleMax.Text = "";
							tbThresholdMin.Text = "";
							tbThresholdMax.Text = "";
						}
					}
					else
					{
						cbType.SelectedIndex = 0;
						tbRawMax.Text = "";
						tbRawMin.Text = "";
						tbScaleMin.Text = "";
						tbScaleMax.Text = "";
						tbThresholdMin.Text = "";
						tbThresholdMax.Text = "";
					}
				}
				else
				{
					cbType.SelectedIndex = 0;
					tbRawMax.Text = "";
					tbRawMin.Text = "";
					tbScaleMin.Text = "";
					tbScaleMax.Text = "";
					tbThresholdMin.Text = "";
					tbThresholdMax.Text = "";
				}
			}
			else
			{
				cbType.SelectedIndex = 0;
				tbRawMax.Text = "";
				tbRawMin.Text = "";
				tbScaleMin.Text = "";
				tbScaleMax.Text = "";
				tbThresholdMin.Text = "";
				tbThresholdMax.Text = "";
				pbColor0.BackColor = Color.Red;
				pbColor1.BackColor = Color.Green;
			}

			return true;
		}

		#region IJalrovexComponent Members
		/// <summary>
		/// The setter immediately reloads every control from Param; TestValues later writes its
		/// result into this same object.
		/// </summary>
		public IComponentTechData TechData
		{
			get { return techData; }
			set { techData = value; ParseParameter(techData.Param); }
		}

		/// <summary>
		/// Checks fields in a fixed order and stops at the first failure, showing a message and
		/// returning the offending control. Only when every check passes does it overwrite
		/// techData.Param, returning null.
		/// </summary>
		public Control TestValues()
		{
			// val and val_ are reused: after the raw checks they are overwritten by the scale
			// values, so the final containment check compares thresholds against the scale range.
			float val, val_;
			if(cbVar.SelectedIndex == -1)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
							Dialog.Message.MessageButtons.OK);
				return cbVar;
			}
			if(cbType.SelectedIndex == -1)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
							Dialog.Message.MessageButtons.OK);
				return cbType;
			}
			try
			{
				// Commas become dots and the invariant culture is used, so "1,5" reads as 1.5.
				// Accepted values are -32768 to 65536 inclusive; 70000 or empty text throws into
				// the catch.
				val = Convert.ToSingle(tbRawMin.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val < -32768 || val > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbRawMin;
			}
			try
			{
				val_ = Convert.ToSingle(tbRawMax.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val_ < -32768 || val_ > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbRawMax;
			}
			// Max must be strictly greater than min; min 10 with max 10 is rejected.
			if(val_ <= val)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
					Dialog.Message.MessageButtons.OK);
				return tbRawMax;
			}
			// For the integer type, any dot after comma replacement is rejected, so "5.0" or "5,0"
			// fails even though it parses.
			if(cbType.SelectedIndex == 0 && tbRawMin.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbRawMin;
			}
			if(cbType.SelectedIndex == 0 && tbRawMax.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbRawMax;
			}

			try
			{
				val = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val < -32768 || val > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbScaleMin;
			}
			try
			{
				val_ = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val_ < -32768 || val_ > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbScaleMax;
			}
			if(val_ <= val)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
					Dialog.Message.MessageButtons.OK);
				return tbScaleMax;
			}
			if(cbType.SelectedIndex == 0 && tbScaleMin.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbScaleMin;
			}
			if(cbType.SelectedIndex == 0 && tbScaleMax.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbScaleMax;
			}

			float val1, val2;
			try
			{
				val1 = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val1 < -32768 || val1 > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbThresholdMin;
			}
			try
			{
				val2 = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(val2 < -32768 || val2 > 65536)
					throw new Exception();
			}
			catch
			{
				string s = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Dialog.Message.Show(s, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
				return tbThresholdMax;
			}
			if(val2 <= val1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
					Dialog.Message.MessageButtons.OK);
				return tbThresholdMax;
			}
			if(cbType.SelectedIndex == 0 && tbThresholdMin.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbThresholdMin;
			}
			if(cbType.SelectedIndex == 0 && tbThresholdMax.Text.Trim().Replace(",", ".").IndexOf(".") != -1)
			{
				Dialog.Message.Show(
					LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
					Dialog.Message.MessageButtons.OK);
				return tbThresholdMax;
			}

			// Both threshold ends must lie within the scale range, inclusive. Example: scale
			// 0..100 with threshold 10..120 fails because 120 exceeds 100.
			if(val1 < val || val1 > val_ || val2 > val_ || val2 < val)
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1251") != null ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range",
							Dialog.Message.MessageButtons.OK);
				return tbThresholdMin;
			}

			// The box texts are stored as typed, not as parsed, so "1,5" keeps its comma and
			// ParseParameter shows it back unchanged.
			VXMLObjectDescriptor vd = new VXMLObjectDescriptor("odic");
			vd.SetTagValue("val", "");
			vd.SetTagAttribute("val", "vid", "" + cbVar.SelectedIndex);
			vd.SetTagAttribute("val", "type", "" + cbType.SelectedIndex);
			vd.SetTagAttribute("val", "rmin", tbRawMin.Text);
			vd.SetTagAttribute("val", "rmax", tbRawMax.Text);
			vd.SetTagAttribute("val", "smin", tbScaleMin.Text);
			vd.SetTagAttribute("val", "smax", tbScaleMax.Text);
			vd.SetTagAttribute("val", "tmin", tbThresholdMin.Text);
			vd.SetTagAttribute("val", "tmax", tbThresholdMax.Text);

			VXMLObjectDescriptor vd2 = new VXMLObjectDescriptor("wh");
			// Colors are saved as decimal ToArgb integers, the form both ParseParameter and
			// GetXmlUIDescription try first.
			vd2.AddTag("color0", "" + pbColor0.BackColor.ToArgb());
			vd2.AddTag("color1", "" + pbColor1.BackColor.ToArgb());

			// Param becomes the two fragments concatenated, odic first and then wh.
			techData.Param = vd.ToString() + vd2.ToString();

			vd = null;
			vd2 = null;
			return null;
		}

		/// <summary>
		/// This component has no functional blocks or custom data; the getters return null and the
		/// setters ignore their value.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks
		{
			get { return null; }
			set { }
		}

		public object CustomData
		{
			get { return null; }
			set { }
		}
		#endregion

		/// <summary>
		/// Both swatches share this handler, and sender tells which one to recolor; cancelling the
		/// dialog leaves the color as it was.
		/// </summary>
		private void pbColor_DoubleClick(object sender, EventArgs e)
		{
			if(color.ShowDialog() == DialogResult.OK)
			{
				(sender as PictureBox).BackColor = color.Color;
			}
		}

		/// <summary>
		/// Mirrors the scale bound into the threshold box, so by default the threshold equals the
		/// scale range and passes the containment check; the threshold can still be edited
		/// afterwards.
		/// </summary>
		private void tbScaleMin_TextChanged(object sender, EventArgs e)
		{
			tbThresholdMin.Text = tbScaleMin.Text;
		}

		private void tbScaleMax_TextChanged(object sender, EventArgs e)
		{
			tbThresholdMax.Text = tbScaleMax.Text;
		}
	}
}
