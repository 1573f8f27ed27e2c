/*
 * Edits the settings of one variable's tuner: a variable index from 0 to 249, an integer or float
 * type, raw, scale and threshold min/max pairs, a step value and a show-decimals flag. Assigning
 * TechData calls ParseParameter, which reads the XML in TechData.Param into the controls.
 * TestValues checks the controls in a fixed order and, only when all pass, writes them back into
 * the same Param as an "odic" element followed by a "wh" element. The static GetXmlUIDescription
 * reads only the step and decs values from such a Param and builds the "tuner" node for the logic
 * parameter file. Editing either scale box copies its text into the matching threshold box.
 */
using System;

using System.Xml;
using vXML;
using System.Globalization;
using System.Windows.Forms;

using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public partial class ODIC_tuner : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Serves both as the element name of the node built by GetXmlUIDescription and as the tag
        /// whose value receives the description text.
        /// </summary>
        private const string UI_NAME = "tuner";
        /// <summary>
        /// Set only through the TechData setter; TestValues writes its Param, so TechData has to be
        /// assigned before TestValues is called.
        /// </summary>
        private IComponentTechData techData;

        #region IJalrovexComponent Members

        /// <summary>
        /// Translates each label whose Tag key has a translation and keeps the designer text
        /// otherwise. It then fills cbVar with the numbers 0 to 249, so a selected index equals the
        /// variable id, and fills cbType so that index 0 is the integer type and index 1 is the
        /// float type.
        /// </summary>
        public ODIC_tuner()
        {
            InitializeComponent();

            //Translate the visible labels
            if (LANGUAGES.GetTranslation((string)this.lblVar.Tag) != null)
                this.lblVar.Text = LANGUAGES.GetTranslation((string)this.lblVar.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblType.Tag) != null)
                this.lblType.Text = LANGUAGES.GetTranslation((string)this.lblType.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblMin.Tag) != null)
                this.lblMin.Text = LANGUAGES.GetTranslation((string)this.lblMin.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblMax.Tag) != null)
                this.lblMax.Text = LANGUAGES.GetTranslation((string)this.lblMax.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblRaw.Tag) != null)
                this.lblRaw.Text = LANGUAGES.GetTranslation((string)this.lblRaw.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblScale.Tag) != null)
                this.lblScale.Text = LANGUAGES.GetTranslation((string)this.lblScale.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblThreshold.Tag) != null)
                this.lblThreshold.Text = LANGUAGES.GetTranslation((string)this.lblThreshold.Tag);

            if (LANGUAGES.GetTranslation((string)this.lblStep.Tag) != null)
                this.lblStep.Text = LANGUAGES.GetTranslation((string)this.lblStep.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblDecimals.Tag) != null)
                this.lblDecimals.Text = LANGUAGES.GetTranslation((string)this.lblDecimals.Tag);

            //Fill combobox items
            for (int i = 0; i < 250; i++)
                this.cbVar.Items.Add(i);

            // The item order matters: the selected index is stored as the "type" attribute, and
            // TestValues treats index 0 as integer.
            this.cbType.Items.Add((LANGUAGES.GetTranslation("166") != null) ? LANGUAGES.GetTranslation("166") : "Integer");
            this.cbType.Items.Add((LANGUAGES.GetTranslation("167") != null) ? LANGUAGES.GetTranslation("167") : "Float");

            // Starts on the integer type, so the integer-only decimal checks in TestValues apply
            // until the user picks the float type.
            this.cbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets XmlNode for parameter file
        /// </summary>
        /// <param name="iid">Instance of logic</param>
        /// <param name="pid">Position inside the logic</param>
        /// <param name="tech">Technical data</param>
        /// <param name="uiData">User interface data</param>
        /// <returns>XmlNode to insert inside the logic parameter file</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Returns null, so no node is produced, when there is no tech data or when its Param
            // does not load under a "root" element.
            if (tech == null)
                return null;

            VXMLObjectDescriptor xDesc = new VXMLObjectDescriptor();
            if (!xDesc.LoadDataFromString("root", tech.Param))
                return null;

            // A missing or whitespace-only value falls back to the resource default, or to an
            // empty string if that default is null. For example, a step of "  " trims to "" and
            // takes the default.
            string step = (xDesc.GetTagValue("step") == null || xDesc.GetTagValue("step").Trim() == "") ? (RES.ODIC_TUNER_DEFAULT_STEP ?? "") : xDesc.GetTagValue("step");
            string decs = (xDesc.GetTagValue("decs") == null || xDesc.GetTagValue("decs").Trim() == "") ? (RES.ODIC_TUNER_DEFAULT_DECS ?? "") : xDesc.GetTagValue("decs");

            // The names and values are paired by position, so both arrays must keep the same
            // order.
            string[] attrName = new string[] { "iid", "pid", "sid", "step", "decs" };
            string[] attrValue = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), step, decs };
            VXMLObjectDescriptor xUI = new VXMLObjectDescriptor(UI_NAME, attrName, attrValue);

            // The description becomes the text of the tuner element, alongside the iid, pid, sid,
            // step and decs attributes.
            xUI.SetTagValue(UI_NAME, descr, true);

            step = null;

            return xUI.GetXmlData();
        }

        /// <summary>
        /// Gets the new ServerID
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // Returns one more than val; the caller's variable is not changed. In the default
            // unchecked context, int.MaxValue wraps to int.MinValue.
            return ++val;
        }

        /// <summary>
        /// Parse custom data in TechData
        /// </summary>
        /// <param name="param">Custom parameter. Null will erase all the fields.</param>
        /// <returns>True if custom parameter is in format, false in not</returns>
        private bool ParseParameter(String param)
        {
            // Only a null param returns false. Every other branch returns true, even when the XML
            // cannot load or has no "odic" tag. In those branches the fields are reset, and cbVar
            // keeps whatever it showed before.
            if (param == null) // wrong format
            {
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";
                this.tbStep.Text = RES.ODIC_TUNER_DEFAULT_STEP;
                this.cbDecimals.Checked = false;
                return false;
            }

            VXMLObjectDescriptor xDesc = new VXMLObjectDescriptor();

            // The param is loaded under a "root" element; TestValues writes it as two sibling
            // elements, "odic" and then "wh".
            if (xDesc.LoadDataFromString("root", param))
            {
                // The step, decs and value fields are read only when an "odic" tag is present.
                // Otherwise everything except cbVar is reset.
                if (xDesc.GetTagValue("odic") != null)
                {
                    // An empty or missing step falls back to the resource default step.
                    string step = xDesc.GetTagValue("step");
                    if (step != null && step != "")
                        this.tbStep.Text = step;
                    else
                        this.tbStep.Text = RES.ODIC_TUNER_DEFAULT_STEP;

                    step = null;

                    // The decimals box is unchecked only when decs equals the default decs for
                    // this tuner. Any other non-empty value checks it, and a missing or empty decs
                    // also checks it. This differs from the resets, which leave it unchecked.
                    string decs = xDesc.GetTagValue("decs");
                    if (decs != null && decs != "")
                    {
                        if (decs == ((RES.ODIC_TUNER_DEFAULT_DECS != null) ? RES.ODIC_TUNER_DEFAULT_DECS : ""))
                            this.cbDecimals.Checked = false;
                        else
                            this.cbDecimals.Checked = true;
                    }
                    else
                        this.cbDecimals.Checked = true;

                    decs = null;

                    // Only the first "val" node is read; any further ones are ignored.
                    XmlNodeList val = xDesc.GetXmlNodes("val");

                    if (val != null && val.Count > 0)
                    {
                        VXMLObjectDescriptor xDescVal = new VXMLObjectDescriptor();
                        if (xDescVal.LoadDataFromXML(val[0]))
                        {
                            // A non-numeric vid makes Convert.ToInt16 throw. An id outside 0..249,
                            // such as 300, makes SelectedIndex throw. Both cases end up at -1,
                            // which TestValues then rejects as "no selection".
                            try
                            {
                                if (xDescVal.GetNodeAttributes("val")["vid"] != null)
                                    this.cbVar.SelectedIndex = Convert.ToInt16(xDescVal.GetNodeAttributes("val")["vid"].Value);
                                else
                                    this.cbVar.SelectedIndex = -1;
                            }
                            catch
                            {
                                this.cbVar.SelectedIndex = -1;
                            }
                            try
                            {
                                // The same fallback applies to the type: an unparsable or
                                // out-of-range value selects the integer type.
                                if (xDescVal.GetNodeAttributes("val")["type"] != null)
                                    this.cbType.SelectedIndex = Convert.ToInt16(xDescVal.GetNodeAttributes("val")["type"].Value);
                                else
                                    this.cbType.SelectedIndex = 0;
                            }
                            catch
                            {
                                this.cbType.SelectedIndex = 0;
                            }
                            // A missing attribute leaves the box empty, and TestValues will then
                            // refuse the empty box as invalid data.
                            if (xDescVal.GetNodeAttributes("val")["rmin"] != null)
                                this.tbRawMin.Text = xDescVal.GetNodeAttributes("val")["rmin"].Value;
                            else
                                this.tbRawMin.Text = "";

                            if (xDescVal.GetNodeAttributes("val")["rmax"] != null)
                                this.tbRawMax.Text = xDescVal.GetNodeAttributes("val")["rmax"].Value;
                            else
                                this.tbRawMax.Text = "";

                            // The scale boxes must be filled before the threshold boxes. Setting a
                            // scale box's text fires its TextChanged handler, which overwrites the
                            // matching threshold box. Reversing this order would replace the
                            // stored thresholds with the scale values.
                            if (xDescVal.GetNodeAttributes("val")["smin"] != null)
                                this.tbScaleMin.Text = xDescVal.GetNodeAttributes("val")["smin"].Value;
                            else
                                this.tbScaleMin.Text = "";

                            if (xDescVal.GetNodeAttributes("val")["smax"] != null)
                                this.tbScaleMax.Text = xDescVal.GetNodeAttributes("val")["smax"].Value;
                            else
                                this.tbScaleMax.Text = "";

                            if (xDescVal.GetNodeAttributes("val")["tmin"] != null)
                                this.tbThresholdMin.Text = xDescVal.GetNodeAttributes("val")["tmin"].Value;
                            else
                                this.tbThresholdMin.Text = "";

                            if (xDescVal.GetNodeAttributes("val")["tmax"] != null)
                                this.tbThresholdMax.Text = xDescVal.GetNodeAttributes("val")["tmax"].Value;
                            else
                                this.tbThresholdMax.Text = "";
                        }
                        else
                        {
                            // The "val" node could not be loaded: the value fields are reset, but
                            // the step and decimals already read and the current cbVar selection
                            // are kept.
                            this.cbType.SelectedIndex = 0;
                            this.tbRawMax.Text = "";
                            this.tbRawMin.Text = "";
                            this.tbScaleMin.Text = "";
                            this.tbScaleMax.Text = "";
                            this.tbThresholdMin.Text = "";
                            this.tbThresholdMax.Text = "";
                        }
                    }
                    else
                    {
                        // There is no "val" node: same reset as above, again keeping step,
                        // decimals and cbVar.
                        this.cbType.SelectedIndex = 0;
                        this.tbRawMax.Text = "";
                        this.tbRawMin.Text = "";
                        this.tbScaleMin.Text = "";
                        this.tbScaleMax.Text = "";
                        this.tbThresholdMin.Text = "";
                        this.tbThresholdMax.Text = "";
                    }
                }
                else
                {
                    // There is no "odic" tag: step and decimals return to their defaults too,
                    // while cbVar is left as it was.
                    this.cbType.SelectedIndex = 0;
                    this.tbRawMax.Text = "";
                    this.tbRawMin.Text = "";
                    this.tbScaleMin.Text = "";
                    this.tbScaleMax.Text = "";
                    this.tbThresholdMin.Text = "";
                    this.tbThresholdMax.Text = "";
                    this.tbStep.Text = RES.ODIC_TUNER_DEFAULT_STEP;
                    this.cbDecimals.Checked = false;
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
                this.tbStep.Text = RES.ODIC_TUNER_DEFAULT_STEP;
                this.cbDecimals.Checked = false;
            }

            return true;
        }

        /// <summary>
        /// Technical data
        /// </summary>
        public IComponentTechData TechData
        {
            get { return this.techData; }
            set
            {
                // Every assignment repopulates all the controls from the new Param, replacing any
                // unsaved edits.
                this.techData = value;
                // Parsing custom data inside technical data
                this.ParseParameter(this.techData.Param);
            }
        }

        /// <summary>
        /// Tests the values input in each control
        /// </summary>
        /// <returns>If all controls fullfil their values, it returns null. If not, returns the first control which doesn't fullfil its values</returns>
        public Control TestValues()
        {
            // Checks run in this order: selections, then raw, scale and threshold pairs, then
            // step. The first failure shows a message and returns its control. Only after every
            // check passes is Param rewritten and null returned.
            if (this.cbVar.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbVar;
            }
            if (this.cbType.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbType;
            }

            // Test the raw data
            float rawMin;
            float rawMax;
            try
            {
                // A comma is turned into a dot and parsed with the invariant culture, so "1,5" and
                // "1.5" both give 1.5. A parse failure, for example on empty text, and a value
                // outside -32768..65536 both end in the catch block.
                rawMin = Convert.ToSingle(this.tbRawMin.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (rawMin < -32768 || rawMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbRawMin;
            }
            try
            {
                rawMax = Convert.ToSingle(this.tbRawMax.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (rawMax < -32768 || rawMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbRawMax;
            }
            // Equal values fail too: the max must be strictly greater than the min, so 10..10 is
            // rejected.
            if (rawMax <= rawMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                return this.tbRawMax;
            }
            // For the integer type, the check is textual: any dot after the comma replacement
            // fails, so "10.0" and "10,0" are rejected even though they are whole numbers.
            if (this.cbType.SelectedIndex == 0 && this.tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbRawMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbRawMax;
            }

            // Test the scale data
            float scaleMin;
            float scaleMax;
            try
            {
                scaleMin = Convert.ToSingle(this.tbScaleMin.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (scaleMin < -32768 || scaleMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbScaleMin;
            }
            try
            {
                scaleMax = Convert.ToSingle(this.tbScaleMax.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (scaleMax < -32768 || scaleMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbScaleMax;
            }
            // The same strict max-greater-than-min rule applies to the scale pair.
            if (scaleMax <= scaleMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                return this.tbScaleMax;
            }

            if (this.cbType.SelectedIndex == 0 && this.tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbScaleMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbScaleMax;
            }

            // Test the threshold data
            float tMin;
            float tMax;
            try
            {
                tMin = Convert.ToSingle(this.tbThresholdMin.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (tMin < -32768 || tMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbThresholdMin;
            }
            try
            {
                tMax = Convert.ToSingle(this.tbThresholdMax.Text.Trim().Replace(',', '.'), NumberFormatInfo.InvariantInfo);
                if (tMax < -32768 || tMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string msg = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return this.tbThresholdMax;
            }
            if (tMax <= tMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                return this.tbThresholdMax;
            }

            if (this.cbType.SelectedIndex == 0 && this.tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbThresholdMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return this.tbThresholdMax;
            }

            // The threshold pair must lie within the scale range, with both ends inclusive. For
            // example, scale 0..100 with threshold 10..120 fails on tMax > scaleMax. Whichever
            // bound fails, focus goes to the threshold min box.
            if (tMin < scaleMin || tMin > scaleMax || tMax > scaleMax || tMax < scaleMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1251") != null) ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Message.MessageButtons.OK);
                return this.tbThresholdMin;
            }

            // Show steps
            float sVal;
            try
            {
                // The normalized text is written back into the box, so the stored step always uses
                // a dot. The float 0.1f widens to a value slightly above the double 0.1, so "0.1"
                // passes. 100 itself is also accepted.
                this.tbStep.Text = this.tbStep.Text.Trim().Replace(',', '.');
                sVal = Convert.ToSingle(this.tbStep.Text, NumberFormatInfo.InvariantInfo);
                if (sVal < 0.1 || sVal > 100)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1245") != null) ? LANGUAGES.GetTranslation("1245") + " 0.1-99.9" : "Wrong step value.\r\nAccepted values 0.1-99.9", Message.MessageButtons.OK);
                return this.tbStep;
            }

            // Raw, scale and threshold values are stored as the box text, not as the parsed
            // numbers, so a comma typed by the user stays in Param. ParseParameter reads that text
            // back unchanged.
            VXMLObjectDescriptor xDescOdic = new VXMLObjectDescriptor("odic");
            xDescOdic.SetTagValue("val", "");
            xDescOdic.SetTagAttribute("val", "vid", "" + this.cbVar.SelectedIndex);
            xDescOdic.SetTagAttribute("val", "type", "" + this.cbType.SelectedIndex);
            xDescOdic.SetTagAttribute("val", "rmin", this.tbRawMin.Text);
            xDescOdic.SetTagAttribute("val", "rmax", this.tbRawMax.Text);
            xDescOdic.SetTagAttribute("val", "smin", this.tbScaleMin.Text);
            xDescOdic.SetTagAttribute("val", "smax", this.tbScaleMax.Text);
            xDescOdic.SetTagAttribute("val", "tmin", this.tbThresholdMin.Text);
            xDescOdic.SetTagAttribute("val", "tmax", this.tbThresholdMax.Text);

            // When the box is checked, decs is written as a default that ParseParameter does not
            // compare against, so it reads back as checked. When unchecked, the tuner's own
            // default is written, which reads back as unchecked.
            VXMLObjectDescriptor xDescStep = new VXMLObjectDescriptor("wh");
            xDescStep.AddTag("step", this.tbStep.Text);
            xDescStep.AddTag("decs", ((this.cbDecimals.Checked) ? RES.VIVALDI_TUNER_DEFAULT_DECS : RES.ODIC_TUNER_DEFAULT_DECS));
            // Param becomes the two element strings joined together. Both readers of Param load it
            // under a "root" element.
            this.techData.Param = xDescOdic.ToString() + xDescStep.ToString();
            xDescOdic = null;
            xDescStep = null;

            return null;
        }

        /// <summary>
        /// Functional Blocks
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            // This control has no functional blocks; the setter ignores its value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Custom Data
        /// </summary>
        public object CustomData
        {
            // No custom data is kept; reads give null and writes are ignored.
            get { return null; }
            set { }
        }

        #endregion

        /// <summary>
        /// Copies the text on every change, including changes made from code, so the threshold min
        /// follows the scale min until the threshold box is edited itself.
        /// </summary>
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            this.tbThresholdMin.Text = this.tbScaleMin.Text;
        }

        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            this.tbThresholdMax.Text = this.tbScaleMax.Text;
        }
    }
}
