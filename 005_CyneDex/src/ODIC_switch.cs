/*
 * A WinForms user control that edits a switch's settings: a variable ID, a value type, raw, scale
 * and threshold min/max pairs, and a reversed flag. Assigning TechData parses its Param into the
 * controls. TestValues checks the fields in a fixed order; on the first failure it shows a message
 * and returns that control, and on success it writes the fields back into TechData.Param and
 * returns null. GetXmlUIDescription builds a separate "switch" node, reading only the rev tag from
 * the same Param. Editing a scale box copies its text into the matching threshold box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vCommonTools;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class ODIC_switch : UserControl, IJalrovexComponent
	{
		/// <summary>
		/// TechData must be assigned before TestValues reaches its final write step, because that
		/// step stores the result in techData.Param.
		/// </summary>
		IComponentTechData techData;
		/// <summary>
		/// Element name used for the node built by GetXmlUIDescription.
		/// </summary>
		private const string UI_NAME = "switch";

		#region DIMV
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblVar;
		private System.Windows.Forms.ComboBox cbVar;
		private System.Windows.Forms.TextBox tbRawMax;
		private System.Windows.Forms.TextBox tbRawMin;
		private System.Windows.Forms.Label lblRaw;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.TextBox tbScaleMax;
		private System.Windows.Forms.TextBox tbScaleMin;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.TextBox tbThresholdMax;
		private System.Windows.Forms.TextBox tbThresholdMin;
		private System.Windows.Forms.Label lblThreshold;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox cbReversed;
		private System.Windows.Forms.PictureBox pictureBox2;
		#endregion

		#region CONSTRUCTORS
		public ODIC_switch() 
		{
			// InitializeComponent must run first, because the Tag keys read below are set there. A
			// label keeps its designer text when no translation exists for its key.
			InitializeComponent();

			// Load the labels from the translations
			if(LANGUAGES.GetTranslation((string)lblVar.Tag) != null)
				lblVar.Text = LANGUAGES.GetTranslation((string)lblVar.Tag);
			if(LANGUAGES.GetTranslation((string)lblType.Tag) != null)
				lblType.Text = LANGUAGES.GetTranslation((string)lblType.Tag);
			if(LANGUAGES.GetTranslation((string)lblMin.Tag) != null)
				lblMin.Text = LANGUAGES.GetTranslation((string)lblMin.Tag);
			if(LANGUAGES.GetTranslation((string)lblMax.Tag) != null)
				lblMax.Text = LANGUAGES.GetTranslation((string)lblMax.Tag);
			if(LANGUAGES.GetTranslation((string)lblRaw.Tag) != null)
				lblRaw.Text = LANGUAGES.GetTranslation((string)lblRaw.Tag);
			if(LANGUAGES.GetTranslation((string)lblScale.Tag) != null)
				lblScale.Text = LANGUAGES.GetTranslation((string)lblScale.Tag);
			if(LANGUAGES.GetTranslation((string)lblThreshold.Tag) != null)
				lblThreshold.Text = LANGUAGES.GetTranslation((string)lblThreshold.Tag);
			if(LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
				cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);

			// Populate combo box
			for(int i = 0; i < 250; i++)
				cbVar.Items.Add(i);

			// cbVar gets the items 0 to 249 in order, so its SelectedIndex equals the stored
			// variable ID. cbType index 0 is Integer and index 1 is Float; TestValues relies on
			// index 0 to reject decimal points.
			cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
			cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");
			// Integer is the default type until a Param says otherwise.
			cbType.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// Returns null when tech is null. Otherwise it returns a "switch" node whose value is
		/// descr and whose attributes are iid, pid, sid (taken from tech.SID) and rev.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null)
				return null;

			// Names are paired with attValues by position, so both arrays must keep the same
			// order.
			string[] attNames = new string[]{"iid", "pid", "sid", "rev"};

			VXMLObjectDescriptor temp = new VXMLObjectDescriptor();
			string rev = "0";
			// rev stays "0" when Param cannot be loaded. If Param loads but has no rev tag,
			// GetTagValue gives null and the attValues line falls back to "0".
			if(temp.LoadDataFromString("root", tech.Param))
				rev = temp.GetTagValue("rev");
			temp = null;

			string[] attValues = new string[]{iid.ToString(), pid.ToString(), tech.SID.ToString(), rev!=null?rev:"0"};
			VXMLObjectDescriptor vod = new VXMLObjectDescriptor(UI_NAME, attNames, attValues);
			vod.SetTagValue(UI_NAME, descr, true);
			return vod.GetXmlData();
		}

		#region General Functions

		/// <summary>
		/// Adds one to the local copy and returns it; for example, 5 gives 6.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return ++val;
		}

		/// <summary>
		/// Fills the controls from a Param string. It returns false only for a null param, after
		/// clearing. Every other path returns true, even when loading fails and the fields are
		/// cleared. The clear paths leave cbVar's current selection unchanged.
		/// </summary>
		bool ParseParameter(string param)
		{
			if(param == null)
			{
				// Clear
				cbType.SelectedIndex = 0;
				tbRawMax.Text = "";
				tbRawMin.Text = "";
				tbScaleMin.Text = "";
				tbScaleMax.Text = "";
				tbThresholdMin.Text = "";
				tbThresholdMax.Text = "";

				cbReversed.Checked = false;
				return false;
			}

			VXMLObjectDescriptor vxml = new VXMLObjectDescriptor();
			// The odic and rev tags are looked up inside the string loaded under the name "root".
			if(vxml.LoadDataFromString("root", param))
			{
				if (vxml.GetTagValue("odic") != null)
				{
					string tmpStr = vxml.GetTagValue("rev");
					// Only the exact text "1" checks the box; any other value, or a missing tag,
					// unchecks it.
					this.cbReversed.Checked = tmpStr != null ? "1".Equals(tmpStr) : false;

					// When several val nodes are present, only the first is read.
					XmlNodeList xnl = vxml.GetXmlNodes("val");
					if(xnl != null && xnl.Count > 0)
					{
						VXMLObjectDescriptor el = new VXMLObjectDescriptor();
						if(el.LoadDataFromXML(xnl[0]))
						{
							// Variable ID
							try
							{
								// A vid that is non-numeric, or outside 0 to 249 (for example
								// "300"), throws. The catch then leaves cbVar with no selection,
								// which TestValues rejects.
								if(el.GetNodeAttributes("val")["vid"] != null)
									cbVar.SelectedIndex = Convert.ToInt16(el.GetNodeAttributes("val")["vid"].Value);
								else
									cbVar.SelectedIndex = -1;
							}
							catch
							{
								cbVar.SelectedIndex = -1;
							}

							// Value type
							try
							{
								// Only 0 and 1 are valid indexes. A type such as "2" throws, and
								// the catch falls back to Integer. The range values below are
								// copied as text and are not checked here.
								if(el.GetNodeAttributes("val")["type"] != null)
									cbType.SelectedIndex = Convert.ToInt16(el.GetNodeAttributes("val")["type"].Value);
								else
									cbType.SelectedIndex = 0;
							}
							catch
							{
								cbType.SelectedIndex = 0;
							}

							// Raw min
							if(el.GetNodeAttributes("val")["rmin"] != null)
								tbRawMin.Text = el.GetNodeAttributes("val")["rmin"].Value;
							else
								tbRawMin.Text = "";

							// Raw max
							if(el.GetNodeAttributes("val")["rmax"] != null)
								tbRawMax.Text = el.GetNodeAttributes("val")["rmax"].Value;
							else
								tbRawMax.Text = "";

							// Scale min
							if(el.GetNodeAttributes("val")["smin"] != null)
								tbScaleMin.Text = el.GetNodeAttributes("val")["smin"].Value;
							else
								tbScaleMin.Text = "";

							// Scale max
							if(el.GetNodeAttributes("val")["smax"] != null)
								tbScaleMax.Text = el.GetNodeAttributes("val")["smax"].Value;
							else
								tbScaleMax.Text = "";

							// Threshold min
							if(el.GetNodeAttributes("val")["tmin"] != null)
								tbThresholdMin.Text = el.GetNodeAttributes("val")["tmin"].Value;
							else
								tbThresholdMin.Text = "";

							// Threshold max
							if(el.GetNodeAttributes("val")["tmax"] != null)
								tbThresholdMax.Text = el.GetNodeAttributes("val")["tmax"].Value;
							else
								tbThresholdMax.Text = "";
						}
						else
						{
							// Clear
							cbType.SelectedIndex = 0;
							tbRawMax.Text = "";
							tbRawMin.Text = "";
							tbScaleMin.Text = "";
							tbScaleMax.Text = "";
							tbThresholdMin.Text = "";
							tbThresholdMax.Text = "";

							cbReversed.Checked = false;
						}
					}
					else
					{
						// Clear
						cbType.SelectedIndex = 0;
						tbRawMax.Text = "";
						tbRawMin.Text = "";
						tbScaleMin.Text = "";
						tbScaleMax.Text = "";
						tbThresholdMin.Text = "";
						tbThresholdMax.Text = "";

						cbReversed.Checked = false;
					}
				}
				else
				{
					// Clear
					cbType.SelectedIndex = 0;
					tbRawMax.Text = "";
					tbRawMin.Text = "";
					tbScaleMin.Text = "";
					tbScaleMax.Text = "";
					tbThresholdMin.Text = "";
					tbThresholdMax.Text = "";

					cbReversed.Checked = false;
				}
			}
			else
			{
				// Clear
				cbType.SelectedIndex = 0;
				tbRawMax.Text = "";
				tbRawMin.Text = "";
				tbScaleMin.Text = "";
				tbScaleMax.Text = "";
				tbThresholdMin.Text = "";
				tbThresholdMax.Text = "";

				cbReversed.Checked = false;
			}
			// Reached even when every field was cleared, so true does not mean values were loaded.
			return true;
		}

		#endregion

		#region Implements IJalrovexComponent
		public IComponentTechData TechData 
		{
			get 
			{
				return techData;
			}
			set 
			{
				techData = value;
				// The controls refresh as soon as the value is assigned; the value must be
				// non-null, because its Param is read immediately.
				ParseParameter(techData.Param);
			}
		}
		#endregion

		#region Implements IJalrovexInterface
		/// <summary>
		/// The checks run in this order: variable, type, then for raw, scale and threshold in turn:
		/// min range, max range, max greater than min, and the Integer decimal check. A final check
		/// requires the threshold to lie within the scale range. The first failure shows a message
		/// and returns the control to focus.
		/// </summary>
		public Control TestValues()
		{
			if(cbVar.SelectedIndex == -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
				return cbVar;
			}

			if(cbType.SelectedIndex == -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
				return cbType;
			}

			try
			{
				// A comma becomes a dot and the text is parsed with the invariant culture, so
				// "12,5" and "12.5" both give 12.5. Empty or non-numeric text throws and is
				// handled the same way as an out-of-range value.
				float rmin = Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				// The accepted range is -32768 to 65536 inclusive.
				if(rmin < -32768 || rmin > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbRawMin;
			}

			try
			{
				float rmax = Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(rmax < -32768 || rmax > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbRawMax;
			}

			try
			{
				float rmin = Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				float rmax = Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				// Equal values also fail; for example, min 10 with max 10 is rejected.
				if(rmax <= rmin)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
				return tbRawMax;
			}

			// Runs only for Integer. A decimal point typed as a comma is also caught, because
			// "5,0" becomes "5.0" before the search.
			if(cbType.SelectedIndex == 0 && tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbRawMin;
			}

			if(cbType.SelectedIndex == 0 && tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbRawMax;
			}

			try
			{
				float smin = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(smin < -32768 || smin > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbScaleMin;
			}

			try
			{
				float smax = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(smax < -32768 || smax > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbScaleMax;
			}

			try
			{
				float smin = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				float smax = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				// The same strict rule as for raw values: smax must exceed smin.
				if(smax <= smin)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
				return tbScaleMax;
			}

			if(cbType.SelectedIndex == 0 && tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbScaleMin;
			}

			if(cbType.SelectedIndex == 0 && tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbScaleMax;
			}


			try
			{
				// Threshold fields are checked with the same range, order and decimal rules as the
				// raw and scale pairs.
				float tmin = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(tmin < -32768 || tmin > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbThresholdMin;
			}


			try
			{
				float tmax = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(tmax < -32768 || tmax > 65536)
					throw new Exception();
			}
			catch
			{
				string errorMsg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
				Message.Show(errorMsg, Message.MessageButtons.OK, "-32768..32767, 0..65536");

				return tbThresholdMax;
			}

			try
			{
				float tmin = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				float tmax = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				if(tmax <= tmin)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
				return tbThresholdMax;
			}

			if(cbType.SelectedIndex == 0 && tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbThresholdMin;
			}

			if(cbType.SelectedIndex == 0 && tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
				return tbThresholdMax;
			}

			try
			{
				float tmin = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				float tmax = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

				float smin = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				float smax = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

				// Both threshold ends must lie within [smin, smax]. With scale 0..100, threshold
				// 10..90 passes and 10..120 fails. Every failure here points at tbThresholdMin,
				// whichever end is out of range.
				if(tmin < smin || tmin > smax || tmax > smax || tmax < smin)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1251") != null ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Message.MessageButtons.OK);
				return tbThresholdMin;
			}

			// Attributes receive the text as typed, not the parsed numbers, so a comma decimal is
			// stored as written and ParseParameter shows it back unchanged.
			VXMLObjectDescriptor values = new VXMLObjectDescriptor("odic");

			values.SetTagValue("val", "");
			values.SetTagAttribute("val", "vid", cbVar.SelectedIndex.ToString());
			values.SetTagAttribute("val", "type", cbType.SelectedIndex.ToString());
			values.SetTagAttribute("val", "rmin", tbRawMin.Text);
			values.SetTagAttribute("val", "rmax", tbRawMax.Text);
			values.SetTagAttribute("val", "smin", tbScaleMin.Text);
			values.SetTagAttribute("val", "smax", tbScaleMax.Text);
			values.SetTagAttribute("val", "tmin", tbThresholdMin.Text);
			values.SetTagAttribute("val", "tmax", tbThresholdMax.Text);
			
			VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
			// rev is "1" when checked and "0" otherwise, which matches the rule ParseParameter
			// uses to read it back.
			wh.AddTag("rev", cbReversed.Checked ? "1" : "0");

			// Param becomes the odic element text followed directly by the wh element text.
			techData.Param = values.ToString() + wh.ToString();
			values = null;
			wh = null;
			// Null tells the caller that every check passed and Param was updated.
			return null;
		}

		#region Implements IJalrovexDrawableComponent

		/// <summary>
		/// Always returns null, and the setter discards any value assigned to it.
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

		#endregion

		#region Implements IJalrovexDataHandling

		/// <summary>
		/// Always returns null, and the setter discards any value assigned to it.
		/// </summary>
		public object CustomData
		{
			get
			{
				return null;
			}

			set
			{
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Also fires when ParseParameter sets tbScaleMin.Text. ParseParameter assigns the
		/// threshold fields after the scale fields so the stored thresholds are not overwritten.
		/// Any user edit to threshold min is replaced whenever scale min changes.
		/// </summary>
		private void tbScaleMin_TextChanged(object sender, EventArgs e)
		{
			tbThresholdMin.Text = tbScaleMin.Text;
		}

		/// <summary>
		/// Mirrors the handler above for the max pair, with the same ordering requirement in
		/// ParseParameter.
		/// </summary>
		private void tbScaleMax_TextChanged(object sender, EventArgs e)
		{
			tbThresholdMax.Text = tbScaleMax.Text;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The Tag values set here on the labels and cbReversed are the translation keys the
		/// constructor looks up. The two scale boxes get their TextChanged handlers here, which
		/// makes them copy into the threshold boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblVar = new System.Windows.Forms.Label();
			this.cbVar = new System.Windows.Forms.ComboBox();
			this.tbRawMax = new System.Windows.Forms.TextBox();
			this.tbRawMin = new System.Windows.Forms.TextBox();
			this.lblRaw = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.tbScaleMax = new System.Windows.Forms.TextBox();
			this.tbScaleMin = new System.Windows.Forms.TextBox();
			this.lblScale = new System.Windows.Forms.Label();
			this.tbThresholdMax = new System.Windows.Forms.TextBox();
			this.tbThresholdMin = new System.Windows.Forms.TextBox();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblVar
			// 
			this.lblVar.Location = new System.Drawing.Point(21, 23);
			this.lblVar.Name = "lblVar";
			this.lblVar.Size = new System.Drawing.Size(111, 13);
			this.lblVar.TabIndex = 23;
			this.lblVar.Tag = "165";
			this.lblVar.Text = "Variable ID";
			// 
			// cbVar
			// 
			this.cbVar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.cbVar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbVar.FormattingEnabled = true;
			this.cbVar.Location = new System.Drawing.Point(139, 20);
			this.cbVar.Name = "cbVar";
			this.cbVar.Size = new System.Drawing.Size(165, 21);
			this.cbVar.TabIndex = 1;
			// 
			// tbRawMax
			// 
			this.tbRawMax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbRawMax.Location = new System.Drawing.Point(224, 97);
			this.tbRawMax.MaxLength = 12;
			this.tbRawMax.Name = "tbRawMax";
			this.tbRawMax.Size = new System.Drawing.Size(80, 20);
			this.tbRawMax.TabIndex = 4;
			this.tbRawMax.Text = "";
			this.tbRawMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbRawMax.WordWrap = false;
			// 
			// tbRawMin
			// 
			this.tbRawMin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbRawMin.Location = new System.Drawing.Point(139, 97);
			this.tbRawMin.MaxLength = 12;
			this.tbRawMin.Name = "tbRawMin";
			this.tbRawMin.Size = new System.Drawing.Size(80, 20);
			this.tbRawMin.TabIndex = 3;
			this.tbRawMin.Text = "";
			this.tbRawMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbRawMin.WordWrap = false;
			// 
			// lblRaw
			// 
			this.lblRaw.Location = new System.Drawing.Point(22, 100);
			this.lblRaw.Name = "lblRaw";
			this.lblRaw.Size = new System.Drawing.Size(111, 13);
			this.lblRaw.TabIndex = 19;
			this.lblRaw.Tag = "168";
			this.lblRaw.Text = "Raw value";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(21, 50);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(111, 13);
			this.lblType.TabIndex = 25;
			this.lblType.Tag = "166";
			this.lblType.Text = "Value type";
			// 
			// cbType
			// 
			this.cbType.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbType.FormattingEnabled = true;
			this.cbType.Location = new System.Drawing.Point(139, 47);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(165, 21);
			this.cbType.TabIndex = 2;
			// 
			// lblMin
			// 
			this.lblMin.Location = new System.Drawing.Point(139, 81);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(74, 13);
			this.lblMin.TabIndex = 26;
			this.lblMin.Tag = "169";
			this.lblMin.Text = "Min";
			this.lblMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(224, 81);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(74, 13);
			this.lblMax.TabIndex = 27;
			this.lblMax.Tag = "170";
			this.lblMax.Text = "Max";
			this.lblMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbScaleMax
			// 
			this.tbScaleMax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbScaleMax.Location = new System.Drawing.Point(224, 123);
			this.tbScaleMax.MaxLength = 12;
			this.tbScaleMax.Name = "tbScaleMax";
			this.tbScaleMax.Size = new System.Drawing.Size(80, 20);
			this.tbScaleMax.TabIndex = 6;
			this.tbScaleMax.Text = "";
			this.tbScaleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScaleMax.WordWrap = false;
			this.tbScaleMax.TextChanged += new System.EventHandler(this.tbScaleMax_TextChanged);
			// 
			// tbScaleMin
			// 
			this.tbScaleMin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbScaleMin.Location = new System.Drawing.Point(139, 123);
			this.tbScaleMin.MaxLength = 12;
			this.tbScaleMin.Name = "tbScaleMin";
			this.tbScaleMin.Size = new System.Drawing.Size(80, 20);
			this.tbScaleMin.TabIndex = 5;
			this.tbScaleMin.Text = "";
			this.tbScaleMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScaleMin.WordWrap = false;
			this.tbScaleMin.TextChanged += new System.EventHandler(this.tbScaleMin_TextChanged);
			// 
			// lblScale
			// 
			this.lblScale.Location = new System.Drawing.Point(22, 126);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(111, 13);
			this.lblScale.TabIndex = 29;
			this.lblScale.Tag = "171";
			this.lblScale.Text = "Scale value";
			// 
			// tbThresholdMax
			// 
			this.tbThresholdMax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbThresholdMax.Location = new System.Drawing.Point(224, 149);
			this.tbThresholdMax.MaxLength = 12;
			this.tbThresholdMax.Name = "tbThresholdMax";
			this.tbThresholdMax.Size = new System.Drawing.Size(80, 20);
			this.tbThresholdMax.TabIndex = 8;
			this.tbThresholdMax.Text = "";
			this.tbThresholdMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbThresholdMax.WordWrap = false;
			// 
			// tbThresholdMin
			// 
			this.tbThresholdMin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(230)), ((System.Byte)(232)));
			this.tbThresholdMin.Location = new System.Drawing.Point(139, 149);
			this.tbThresholdMin.MaxLength = 12;
			this.tbThresholdMin.Name = "tbThresholdMin";
			this.tbThresholdMin.Size = new System.Drawing.Size(80, 20);
			this.tbThresholdMin.TabIndex = 7;
			this.tbThresholdMin.Text = "";
			this.tbThresholdMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbThresholdMin.WordWrap = false;
			// 
			// lblThreshold
			// 
			this.lblThreshold.Location = new System.Drawing.Point(22, 152);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(111, 13);
			this.lblThreshold.TabIndex = 32;
			this.lblThreshold.Tag = "172";
			this.lblThreshold.Text = "Threshold value";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.DarkGray;
			this.pictureBox1.Location = new System.Drawing.Point(1, 76);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(328, 1);
			this.pictureBox1.TabIndex = 83;
			this.pictureBox1.TabStop = false;
			// 
			// cbReversed
			// 
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(24, 182);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 84;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.DarkGray;
			this.pictureBox2.Location = new System.Drawing.Point(1, 175);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(328, 1);
			this.pictureBox2.TabIndex = 85;
			this.pictureBox2.TabStop = false;
			// 
			// ODIC_switch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(204)), ((System.Byte)(208)));
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.cbReversed);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tbThresholdMax);
			this.Controls.Add(this.tbThresholdMin);
			this.Controls.Add(this.lblThreshold);
			this.Controls.Add(this.tbScaleMax);
			this.Controls.Add(this.tbScaleMin);
			this.Controls.Add(this.lblScale);
			this.Controls.Add(this.lblMax);
			this.Controls.Add(this.lblMin);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.lblVar);
			this.Controls.Add(this.cbVar);
			this.Controls.Add(this.tbRawMax);
			this.Controls.Add(this.tbRawMin);
			this.Controls.Add(this.lblRaw);
			this.DoubleBuffered = true;
			this.Name = "ODIC_switch";
			this.Size = new System.Drawing.Size(330, 242);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
