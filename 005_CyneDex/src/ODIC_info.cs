/*
 * A user control edits one value mapping: a variable index (0 to 249), an integer or float type,
 * and min/max pairs for the raw, scale and threshold ranges, plus a suffix text. Assigning
 * TechData passes its Param string to ParseParameter, which fills the controls from the first val
 * element under odic. TestValues validates the controls in a fixed order and, on success, writes a
 * new odic XML string back into techData.Param. TechData must therefore be set before TestValues
 * runs. While the user types, edits to the scale boxes are copied into the threshold boxes.
 */
using System;
using System.Windows.Forms;
using vXML;
using vCommonTools;

namespace CyneDex
{
    #region UI

	public partial class ODIC_info : UserControl, IJalrovexComponent
	{
		#region Constants

		/// <summary>
		/// Serves as both the descriptor name and the tag that receives the description text in
		/// GetXmlUIDescription.
		/// </summary>
		const string UI_NAME = "info";

		/// <summary>
		/// Value types, in the order of the cbType items.
		/// </summary>
		enum IODIC_TYPE
		{
			/// <summary>
			/// These numbers equal the cbType item indices, so TestValues can compare
			/// cbType.SelectedIndex directly against IODIC_INT to decide whether integer-only text
			/// is required.
			/// </summary>
			IODIC_INT = 0,
			IODIC_FLOAT = 1
		}

		#endregion

		#region Variables
        
        /// <summary>
        /// Holds the object given through TechData; its Param is the XML string that ParseParameter
        /// reads and that TestValues replaces after a successful check.
        /// </summary>
        private IComponentTechData techData;

        #endregion

        /// <summary>
        /// Builds the designer controls, swaps label texts for translations, and fills both combo
        /// boxes, so the lists exist before any TechData assignment sets their indices.
        /// </summary>
        public ODIC_info()
        {
            InitializeComponent();

			/* Labels translation. */
			if (LANGUAGES.GetTranslation(lblVar.Tag as string) != null)			lblVar.Text = LANGUAGES.GetTranslation(lblVar.Tag as string);
            // Each label's Tag holds a translation key, and the designer text stays whenever
            // GetTranslation returns null for that key.
            if (LANGUAGES.GetTranslation(lblType.Tag as string) != null)        lblType.Text = LANGUAGES.GetTranslation(lblType.Tag as string);
            if (LANGUAGES.GetTranslation(lblMin.Tag as string) != null)         lblMin.Text = LANGUAGES.GetTranslation(lblMin.Tag as string);
            if (LANGUAGES.GetTranslation(lblMax.Tag as string) != null)         lblMax.Text = LANGUAGES.GetTranslation(lblMax.Tag as string);
            if (LANGUAGES.GetTranslation(lblRaw.Tag as string) != null)         lblRaw.Text = LANGUAGES.GetTranslation(lblRaw.Tag as string);
            if (LANGUAGES.GetTranslation(lblScale.Tag as string) != null)       lblScale.Text = LANGUAGES.GetTranslation(lblScale.Tag as string);
            if (LANGUAGES.GetTranslation(lblThreshold.Tag as string) != null)   lblThreshold.Text = LANGUAGES.GetTranslation(lblThreshold.Tag as string);
            if (LANGUAGES.GetTranslation(lblSuffix.Tag as string) != null)      lblSuffix.Text = LANGUAGES.GetTranslation(lblSuffix.Tag as string);

            // The items are the integers 0 to 249 in order, so SelectedIndex equals the variable
            // number; ParseParameter selects by the stored vid and TestValues stores SelectedIndex
            // as vid.
            for (int i = 0; i < 250; i++) cbVar.Items.Add(i);

            // The items are added in IODIC_TYPE order, so index 0 is Integer and index 1 is Float;
            // an English fallback is used when no translation exists.
            cbType.Items.Add((LANGUAGES.GetTranslation("166") != null)? LANGUAGES.GetTranslation("166") : "Integer");  // Integer
            cbType.Items.Add((LANGUAGES.GetTranslation("167") != null) ? LANGUAGES.GetTranslation("167") : "Float");    // Float
            // Integer is the default type until a stored parameter selects another.
            cbType.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns null when tech is null; otherwise builds an "info" descriptor with attributes
        /// iid, pid and sid (taken from tech.SID), puts descr into the tag text and returns its XML
        /// node.
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            string[] names, values;
            vXML.VXMLObjectDescriptor UIdata;

            if (tech == null) return null;

            names = new string[] { "iid", "pid", "sid" };
            values = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            UIdata = new vXML.VXMLObjectDescriptor(UI_NAME, names, values);

            UIdata.SetTagValue(UI_NAME, descr, true);

            return UIdata.GetXmlData();
        }
        /// <summary>
        /// Gives the next server ID by adding one, so 7 becomes 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        /// <summary>
        /// Returns false only for a null param. Every other path returns true, even when the XML
        /// fails to load or lacks odic or val and the fields are simply reset. None of the reset
        /// branches touches cbVar, so the previous variable selection survives.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";
                this.tbSuffix.Text = "";
                return false;
            }

            vXML.VXMLObjectDescriptor data = new vXML.VXMLObjectDescriptor();
            // The string is loaded under a "root" element, so the odic element written by
            // TestValues is looked up beneath it.
            if (data.LoadDataFromString("root", param))
            {
                if (data.GetTagValue("odic") != null)
                {
                    // Only the first val element is used; any further val elements are ignored.
                    System.Xml.XmlNodeList nList = data.GetXmlNodes("val");

                    if (nList != null && nList.Count > 0)
                    {
                        vXML.VXMLObjectDescriptor nValue = new vXML.VXMLObjectDescriptor();

                        if (nValue.LoadDataFromXML(nList[0]))
                        {
                            // VAR
                            try
                            {
                                // A vid that Convert.ToInt16 cannot parse, or one outside 0..249
                                // that SelectedIndex refuses, throws into the catch below. For
                                // example, vid="12" selects item 12, but vid="300" clears the
                                // selection.
                                if (nValue.GetNodeAttributes("val")["vid"] != null)
                                {
                                    this.cbVar.SelectedIndex = System.Convert.ToInt16(nValue.GetNodeAttributes("val")["vid"].Value);
                                }
                                else
                                {
                                    // With no selection, TestValues rejects the form until the
                                    // user picks a variable.
                                    this.cbVar.SelectedIndex = -1;
                                }
                            }
                            catch
                            {
                                this.cbVar.SelectedIndex = -1;
                            }

                            // TYPE
                            try
                            {
                                if (nValue.GetNodeAttributes("val")["type"] != null)
                                {
                                    // A bad or out-of-range type falls back to index 0, Integer,
                                    // via the catch.
                                    this.cbType.SelectedIndex = System.Convert.ToInt16(nValue.GetNodeAttributes("val")["type"].Value);
                                }
                                else
                                {
                                    this.cbType.SelectedIndex = 0;
                                }
                            }
                            catch
                            {
                                this.cbType.SelectedIndex = 0;
                            }

                            // RMIN
                            if (nValue.GetNodeAttributes("val")["rmin"] != null)
                            {
                                // Range texts are copied unvalidated; numeric checks happen only
                                // in TestValues.
                                this.tbRawMin.Text = nValue.GetNodeAttributes("val")["rmin"].Value;
                            }
                            else
                            {
                                this.tbRawMin.Text = "";
                            }

                            // RMAX
                            if (nValue.GetNodeAttributes("val")["rmax"] != null)
                            {
                                this.tbRawMax.Text = nValue.GetNodeAttributes("val")["rmax"].Value;
                            }
                            else
                            {
                                this.tbRawMax.Text = "";
                            }

                            // SMIN
                            if (nValue.GetNodeAttributes("val")["smin"] != null)
                            {
                                // Setting the scale boxes raises their TextChanged handlers, which
                                // overwrite the threshold boxes. The threshold attributes are
                                // therefore applied after SMIN and SMAX; reversing this order
                                // would replace the stored thresholds with the scale values.
                                this.tbScaleMin.Text = nValue.GetNodeAttributes("val")["smin"].Value;
                            }
                            else
                            {
                                this.tbScaleMin.Text = "";
                            }

                            // SMAX
                            if (nValue.GetNodeAttributes("val")["smax"] != null)
                            {
                                this.tbScaleMax.Text = nValue.GetNodeAttributes("val")["smax"].Value;
                            }
                            else
                            {
                                this.tbScaleMax.Text = "";
                            }

                            // TMIN
                            if (nValue.GetNodeAttributes("val")["tmin"] != null)
                            {
                                this.tbThresholdMin.Text = nValue.GetNodeAttributes("val")["tmin"].Value;
                            }
                            else
                            {
                                this.tbThresholdMin.Text = "";
                            }

                            // TMAX
                            if (nValue.GetNodeAttributes("val")["tmax"] != null)
                            {
                                this.tbThresholdMax.Text = nValue.GetNodeAttributes("val")["tmax"].Value;
                            }
                            else
                            {
                                this.tbThresholdMax.Text = "";
                            }

                            // SUFFIX
                            this.tbSuffix.Text = nValue.GetTagValue("val");
                        }
                        else
                        {
                            // When the val element cannot be loaded, the controls fall back to the
                            // same empty state used for a null param.
                            this.cbType.SelectedIndex = 0;
                            this.tbRawMax.Text = "";
                            this.tbRawMin.Text = "";
                            this.tbScaleMin.Text = "";
                            this.tbScaleMax.Text = "";
                            this.tbThresholdMin.Text = "";
                            this.tbThresholdMax.Text = "";
                            this.tbSuffix.Text = "";
                        }
                    }
                    else
                    {
                        this.cbType.SelectedIndex = 0;
                        this.tbRawMax.Text = "";
                        this.tbRawMin.Text = "";
                        this.tbScaleMin.Text = "";
                        this.tbScaleMax.Text = "";
                        this.tbThresholdMin.Text = "";
                        this.tbThresholdMax.Text = "";
                        this.tbSuffix.Text = "";
                    }
                }
                else
                {
                    this.cbType.SelectedIndex = 0;
                    this.tbRawMax.Text = "";
                    this.tbRawMin.Text = "";
                    this.tbScaleMin.Text = "";
                    this.tbScaleMax.Text = "";
                    this.tbThresholdMin.Text = "";
                    this.tbThresholdMax.Text = "";
                    this.tbSuffix.Text = "";
                }
            }
            else
            {
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";
                this.tbSuffix.Text = "";
            }

            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// The setter reads value.Param at once to repopulate every control, so assigning it
        /// discards any unsaved edits.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return techData; }
            set 
            { 
                techData = value;
                ParseParameter(this.techData.Param);
            }
        }
        /// <summary>
        /// Returns null after storing a new Param when every check passes. Otherwise it shows a
        /// message and returns the offending control for the caller to focus. Checks run in order:
        /// selections, raw, scale, threshold, then threshold containment, and the first failure
        /// wins.
        /// </summary>
        public Control TestValues()
        {
            if (cbVar.SelectedIndex == -1)
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);

                return cbVar;
            }

            if (cbType.SelectedIndex == -1)
            {
                Dialog.Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                
                return cbType;
            }

            // RMIN
            float rmin = 0, rmax = 0;
            // The text is trimmed, commas become dots, and it is parsed with the invariant
            // culture, so "1,5" and "1.5" both give 1.5. Values outside -32768..65536 inclusive
            // are thrown into the same catch as parse failures, for example "70000" or an empty
            // box.
            try
            {
                rmin = System.Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (rmin < -32768f || rmin > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbRawMin;
            }
            try
            {
                rmax = System.Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (rmax < -32768f || rmax > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbRawMax;
            }
            // Equal bounds are rejected too, so min 10 with max 10 fails.
            if (rmax <= rmin)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }
            // Under Integer, any dot after comma replacement fails the check, so "5,0" is refused
            // even though it is whole. The float parse above has already accepted it by this
            // point.
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbRawMin;
            }
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }

            // SMIN
            try
            {
                // rmin and rmax are reused here, so from this point they hold the scale range, not
                // the raw one, and the containment check further down compares thresholds against
                // the scale values.
                rmin = System.Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (rmin < -32768f || rmin > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbScaleMin;
            }
            try
            {
                rmax = System.Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (rmax < -32768f || rmax > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbScaleMax;
            }
            if (rmax <= rmin)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbScaleMin;
            }
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }

            // TMIN
            float tmin = 0, tmax = 0;
            try
            {
                // Thresholds get the same parsing, range, ordering and integer-text rules as the
                // raw and scale pairs.
                tmin = System.Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (tmin < -32768f || tmin > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbThresholdMin;
            }
            try
            {
                tmax = System.Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (tmax < -32768f || tmax > 65536f)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string str = ((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");

                CyneDex.Dialog.Message.Show(str, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbThresholdMax;
            }
            if (tmax <= tmin)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }
            if (cbType.SelectedIndex == (int)IODIC_TYPE.IODIC_INT && tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }

            // Both threshold bounds must lie inside the scale range, inclusive. For example, scale
            // 0..100 with threshold 10..120 fails because 120 > 100. Focus always returns to
            // tbThresholdMin, whichever bound failed.
            if (tmin < rmin || tmin > rmax || tmax > rmax || tmax < rmin)
            {
                CyneDex.Dialog.Message.Show((LANGUAGES.GetTranslation("1251") != null) ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }
            
            // The texts are stored exactly as typed, not as the parsed numbers, so "1,5" keeps its
            // comma and ParseParameter later restores it unchanged; vid and type are stored as
            // combo indices.
            vXML.VXMLObjectDescriptor data = new vXML.VXMLObjectDescriptor("odic");

            data.SetTagValue("val", tbSuffix.Text, true);
            data.SetTagAttribute("val", "vid", cbVar.SelectedIndex + "");
            data.SetTagAttribute("val", "type", cbType.SelectedIndex + "");
            data.SetTagAttribute("val", "rmin", tbRawMin.Text);
            data.SetTagAttribute("val", "rmax", tbRawMax.Text);
            data.SetTagAttribute("val", "smin", tbScaleMin.Text);
            data.SetTagAttribute("val", "smax", tbScaleMax.Text);
            data.SetTagAttribute("val", "tmin", tbThresholdMin.Text);
            data.SetTagAttribute("val", "tmax", tbThresholdMax.Text);

            // Param is replaced only here, after every check has passed, so a failed validation
            // leaves the previous stored string intact.
            this.techData.Param = data.ToString();
            data = null;

            return null;
        }
        /// <summary>
        /// This control exposes no functional blocks; the getter returns null and the setter
        /// ignores its value.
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
        /// No custom data is kept; reads return null and writes are discarded.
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

        /// <summary>
        /// Each edit of the scale minimum overwrites the threshold minimum, so thresholds start
        /// equal to the scale range, which satisfies the containment check. A different threshold
        /// must be typed after the scale.
        /// </summary>
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMin.Text = tbScaleMin.Text;
        }
        /// <summary>
        /// Mirrors the scale maximum into the threshold maximum in the same way, discarding any
        /// threshold maximum typed earlier.
        /// </summary>
        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMax.Text = tbScaleMax.Text;
        }
    }
    #endregion

    #region Technical Data

    /// <summary>
    /// Adds no members; both constructors pass their arguments to ODIC_TechData, one from a loaded
    /// descriptor and one from tn, t, tID and sID.
    /// </summary>
    public class ODIC_TechData_info : ODIC_TechData
    {
        #region Constructors and destructors
        public ODIC_TechData_info(vXML.VXMLObjectDescriptor data) : base(data) { }
        public ODIC_TechData_info(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) { }
        #endregion
    }
    #endregion
}
