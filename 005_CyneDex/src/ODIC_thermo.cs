/*
 * Edits the settings of one thermo component: a variable index from 0 to 249, an integer or float
 * value type, raw, scale and threshold min/max pairs, and an increase/decrease step. Assigning
 * TechData passes its Param string to ParseParameter, which fills the fields or falls back to
 * empty values and the default step. TestValues checks the fields in a fixed order and returns the
 * first failing control after showing a message; if every check passes, it rewrites techData.Param
 * as an "odic" block followed by a "wh" block and returns null. Because TestValues writes into
 * techData, TechData has to be set first. The static GetXmlUIDescription builds a separate
 * "thermo" UI description from tech data, and editing a scale bound copies its text into the
 * matching threshold bound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public partial class ODIC_thermo : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Name of the root element that GetXmlUIDescription gives the UI description it builds.
        /// </summary>
        private const string UI_NAME = "thermo";

        /// <summary>
        /// Holds what was last assigned through TechData; TestValues replaces its Param with the
        /// validated settings.
        /// </summary>
        private IComponentTechData techData = null;

        public ODIC_thermo()
        {
            InitializeComponent();

            #region Translation
            // Each label's Tag holds a translation key, and the designer text stays in place when
            // no translation exists for that key.
            if (LANGUAGES.GetTranslation((string)lblVar.Tag) != null)
            {
                lblVar.Text = LANGUAGES.GetTranslation((string)lblVar.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblType.Tag) != null)
            {
                lblType.Text = LANGUAGES.GetTranslation((string)lblType.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblMin.Tag) != null)
            {
                lblMin.Text = LANGUAGES.GetTranslation((string)lblMin.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblMax.Tag) != null)
            {
                lblMax.Text = LANGUAGES.GetTranslation((string)lblMax.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblRaw.Tag) != null)
            {
                lblRaw.Text = LANGUAGES.GetTranslation((string)lblRaw.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblScale.Tag) != null)
            {
                lblScale.Text = LANGUAGES.GetTranslation((string)lblScale.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblThreshold.Tag) != null)
            {
                lblThreshold.Text = LANGUAGES.GetTranslation((string)lblThreshold.Tag);
            }
            if (LANGUAGES.GetTranslation((string)lblStep.Tag) != null)
            {
                lblStep.Text = LANGUAGES.GetTranslation((string)lblStep.Tag);
            }
            #endregion

            // Items are the numbers 0 to 249 in order, so a selected index is also the variable id
            // that TestValues stores as "vid" and ParseParameter restores from it.
            for (int i = 0; i < 250; i++) cbVar.Items.Add(i);
            // Integer is added first and Float second, so index 0 means integer and 1 means float;
            // both TestValues and the stored "type" attribute depend on this order.
            cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
            cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");
            // Starts on Integer, so when no parameter has been loaded TestValues already applies
            // the integer check (no decimal point allowed).
            cbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns null when tech is null or its Param cannot be loaded under a "root" wrapper;
        /// otherwise it returns the XML from a "thermo" descriptor with iid, pid, sid and step
        /// attributes, a name tag holding descr, and a parameters tag with a "°C" suffix.
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            vXML.VXMLObjectDescriptor vod = new VXMLObjectDescriptor();
            if (!vod.LoadDataFromString("root", tech.Param))
            {
                return null;
            }
            
            // A step tag that is missing, empty or only whitespace falls back to
            // RES.THERMO_DEFAULT_STEP, and to an empty string when that is null. For example, a
            // stored step of " " gives the default, while "2.5" is used as written, untrimmed.
            string defStep = (vod.GetTagValue("step") != null && vod.GetTagValue("step").Trim() != "") ? vod.GetTagValue("step") : (RES.THERMO_DEFAULT_STEP ?? "");
            
            vXML.VXMLObjectDescriptor vd = new VXMLObjectDescriptor(UI_NAME,
                new string[] { "iid", "pid", "sid", "step" }, new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), defStep });
            vd.AddTag("name", descr, true);
            vd.SetTagValue("parameters", "");
            vd.AddTagTo("suffix", "°C", "parameters");
            return vd.GetXmlData();
        }

        /// <summary>
        /// Returns one more than the id it is given, so 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Returns false only when param is null. Every other path returns true, including text
        /// that fails to load or has no odic tag, and those paths clear the fields instead.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                // With no parameter there is nothing to restore, so the value fields are cleared
                // and the step gets the default.
                cbType.SelectedIndex = 0;
                tbRawMax.Text = "";
                tbRawMin.Text = "";
                tbScaleMin.Text = "";
                tbScaleMax.Text = "";
                tbThresholdMin.Text = "";
                tbThresholdMax.Text = "";
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
                return false;
            }

            vXML.VXMLObjectDescriptor vod = new VXMLObjectDescriptor();
            // TestValues stores an "odic" block and a "wh" block next to each other without a
            // common parent, so they are loaded here under a "root" wrapper and then read as
            // sibling tags.
            if (vod.LoadDataFromString("root", param))
            {
                if (vod.GetTagValue("odic") != null)
                {
                    string step = vod.GetTagValue("step");
                    // A missing or empty step text gives the default step; a stored value is used
                    // exactly as saved.
                    if (step != null && step != "") tbStep.Text = step;
                    else tbStep.Text = RES.THERMO_DEFAULT_STEP;
                    step = null;

                    // Only the first val node is read; any others are ignored.
                    XmlNodeList nl = vod.GetXmlNodes("val");

                    if (nl != null && nl.Count > 0)
                    {
                        vXML.VXMLObjectDescriptor val = new VXMLObjectDescriptor();
                        if (val.LoadDataFromXML(nl[0]))
                        {
                            try
                            {
                                // Convert.ToInt16 throws on text that is not numeric, and setting
                                // SelectedIndex throws when the value is outside the 250 items.
                                // Both cases land in the catch below, so "abc" or "300" leave no
                                // variable selected.
                                if (val.GetNodeAttributes("val")["vid"] != null)
                                {
                                    cbVar.SelectedIndex = Convert.ToInt16(val.GetNodeAttributes("val")["vid"].Value);
                                }
                                else
                                {
                                    cbVar.SelectedIndex = -1;
                                }
                            }
                            catch
                            {
                                cbVar.SelectedIndex = -1;
                            }
                            try
                            {
                                if (val.GetNodeAttributes("val")["type"] != null)
                                {
                                    // A type of 0 or 1 selects Integer or Float. Other numbers or
                                    // text that is not numeric throw and fall back to Integer
                                    // below.
                                    cbType.SelectedIndex = Convert.ToInt16(val.GetNodeAttributes("val")["type"].Value);
                                }
                                else
                                {
                                    cbType.SelectedIndex = 0;
                                }
                            }
                            catch
                            {
                                cbType.SelectedIndex = 0;
                            }
                            if (val.GetNodeAttributes("val")["rmin"] != null)
                            {
                                tbRawMin.Text = val.GetNodeAttributes("val")["rmin"].Value;
                            }
                            else
                            {
                                tbRawMin.Text = "";
                            }
                            if (val.GetNodeAttributes("val")["rmax"] != null)
                            {
                                tbRawMax.Text = val.GetNodeAttributes("val")["rmax"].Value;
                            }
                            else
                            {
                                tbRawMax.Text = "";
                            }
                            // Scale bounds are set before threshold bounds on purpose. The scale
                            // TextChanged handlers copy into the threshold boxes, so this order
                            // lets the loaded threshold values overwrite those copies.
                            if (val.GetNodeAttributes("val")["smin"] != null)
                            {
                                tbScaleMin.Text = val.GetNodeAttributes("val")["smin"].Value;
                            }
                            else
                            {
                                tbScaleMin.Text = "";
                            }
                            if (val.GetNodeAttributes("val")["smax"] != null)
                            {
                                tbScaleMax.Text = val.GetNodeAttributes("val")["smax"].Value;
                            }
                            else
                            {
                                tbScaleMax.Text = "";
                            }
                            if (val.GetNodeAttributes("val")["tmin"] != null)
                            {
                                tbThresholdMin.Text = val.GetNodeAttributes("val")["tmin"].Value;
                            }
                            else
                            {
                                tbThresholdMin.Text = "";
                            }
                            if (val.GetNodeAttributes("val")["tmax"] != null)
                            {
                                tbThresholdMax.Text = val.GetNodeAttributes("val")["tmax"].Value;
                            }
                            else
                            {
                                tbThresholdMax.Text = "";
                            }
                        }
                        else
                        {
                            // The step was already set above, so only the value fields are cleared
                            // when the val node cannot be loaded.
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
                    // Without an odic tag the step is not read either, so the step is also reset
                    // to the default here.
                    cbType.SelectedIndex = 0;
                    tbRawMax.Text = "";
                    tbRawMin.Text = "";
                    tbScaleMin.Text = "";
                    tbScaleMax.Text = "";
                    tbThresholdMin.Text = "";
                    tbThresholdMax.Text = "";
                    tbStep.Text = RES.THERMO_DEFAULT_STEP;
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
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
            }
            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// The setter reads value.Param right away, so the assigned value must not be null, and
        /// assigning it repopulates every field from its parameters.
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Returns the control that needs correcting, after showing a message, or null after
        /// writing the validated settings into techData.Param. The checks run in tab order:
        /// selections first, then the raw, scale and threshold pairs, then the step.
        /// </summary>
        public System.Windows.Forms.Control TestValues()
        {
            
            // These variables are reused. After the scale checks they hold the scale bounds, and
            // the threshold containment test further down depends on that.
            float min, max;
            if (cbVar.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbVar;
            }
            if (cbType.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return cbType;
            }
            try
            {
                // The comma is replaced by a dot and parsed with the invariant culture, so "12,5"
                // and "12.5" both give 12.5 whatever the system locale. Empty or non-numeric text
                // and values outside -32768..65536 all go to the catch.
                min = Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (min < -32768 || min > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbRawMin;
            }
            try
            {
                max = Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (max < -32768 || max > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbRawMax;
            }
            // Equal bounds are rejected as well, so raw 10..10 fails and points at the max box.
            if (max <= min)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }
            // Integer type rejects any decimal point after the comma replacement, even for a whole
            // value: "20,0" becomes "20.0" and is refused, while "20" passes.
            if (cbType.SelectedIndex == 0 && tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbRawMin;
            }
            if (cbType.SelectedIndex == 0 && tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }
            try
            {
                // The same range, order and integer checks are applied to the scale pair, which
                // overwrites the raw min/max held in these variables.
                min = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (min < -32768 || min > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbScaleMin;
            }
            try
            {
                max = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (max < -32768 || max > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbScaleMax;
            }
            if (max <= min)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }
            if (cbType.SelectedIndex == 0 && tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbScaleMin;
            }
            if (cbType.SelectedIndex == 0 && tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }
            float min2, max2;
            try
            {
                // Threshold bounds go into separate variables so that min and max keep the scale
                // range for the containment test below.
                min2 = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (min2 < -32768 || min2 > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbThresholdMin;
            }
            try
            {
                max2 = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (max2 < -32768 || max2 > 65536)
                {
                    throw new Exception();
                }
            }
            catch
            {
                string Message = (LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s");
                Dialog.Message.Show(Message, Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");
                Message = null;
                return tbThresholdMax;
            }
            if (max2 <= min2)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }
            if (cbType.SelectedIndex == 0 && tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }
            if (cbType.SelectedIndex == 0 && tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }
            // Both threshold bounds must lie within the scale range, ends included. With scale
            // 0..100, threshold 10..90 or 0..100 passes, while 10..120 fails because max2 exceeds
            // max.
            if (min2 < min || min2 > max || max2 > max || max2 < min)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1251") != null ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }
            try
            {
                // The trimmed, dot-normalized step is written back into the box before parsing, so
                // this is the form that gets stored.
                tbStep.Text = tbStep.Text.Trim().Replace(',', '.');
                float step = Convert.ToSingle(tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                // Accepts 0.1 to 100. An entered "0.1" parses to a float slightly above the double
                // 0.1, so it passes, and "100" passes too; "0.05" or "150" go to the catch.
                if (step < 0.1 || step > 100)
                {
                    throw new Exception();
                }
            }
            catch
            {
                Dialog.Message.Show(((LANGUAGES.GetTranslation("1245") != null ? LANGUAGES.GetTranslation("1245") : "Wrong step value.\r\nAccepted values") + " 0.1-99.9"), Dialog.Message.MessageButtons.OK);
                return tbStep;
            }
            // A single val element holds every field as attributes, with vid and type stored as
            // the combo indexes. These are the names ParseParameter reads back.
            vXML.VXMLObjectDescriptor odic = new VXMLObjectDescriptor("odic");
            odic.SetTagValue("val", "");
            odic.SetTagAttribute("val", "vid", "" + cbVar.SelectedIndex);
            odic.SetTagAttribute("val", "type", "" + cbType.SelectedIndex);
            // The raw, scale and threshold texts are stored exactly as typed. Only the step text
            // was normalized above, so a value entered as "12,5" is saved with its comma.
            odic.SetTagAttribute("val", "rmin", tbRawMin.Text);
            odic.SetTagAttribute("val", "rmax", tbRawMax.Text);
            odic.SetTagAttribute("val", "smin", tbScaleMin.Text);
            odic.SetTagAttribute("val", "smax", tbScaleMax.Text);
            odic.SetTagAttribute("val", "tmin", tbThresholdMin.Text);
            odic.SetTagAttribute("val", "tmax", tbThresholdMax.Text);

            vXML.VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("step", tbStep.Text);
            // Param becomes the odic XML directly followed by the wh XML holding the step.
            // ParseParameter and GetXmlUIDescription read this string back under a "root" wrapper.
            techData.Param = (odic.ToString() + wh.ToString());
            odic = null;
            wh = null;
            return null;
        }
        /// <summary>
        /// This component has no functional blocks, so the getter always returns null and the
        /// setter throws away what it is given.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                return null;
            }
            set { }
        }
        /// <summary>
        /// No custom data is kept: the getter always returns null and assigned values are
        /// discarded.
        /// </summary>
        public object CustomData
        {
            get { return null; }
            set { }
        }

        #endregion

        /// <summary>
        /// Each edit to the scale minimum overwrites the threshold minimum, so a threshold value
        /// typed before changing the scale is lost. ParseParameter sets the threshold last for this
        /// reason.
        /// </summary>
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMin.Text = tbScaleMin.Text;
        }

        /// <summary>
        /// Same as above for the maximum: the threshold maximum follows every change to the scale
        /// maximum until it is edited afterwards.
        /// </summary>
        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMax.Text = tbScaleMax.Text;
        }
    }
}
