/*
 * Edits the settings of one component in a WinForms panel: a variable index, a value type (integer
 * or float), raw, scale and threshold min/max ranges, a reversed flag and an optional auto-release
 * time. Assigning TechData stores the component data and fills the controls from its Param XML
 * through ParseParameter. TestValues validates the edited controls and, on success, writes a new
 * Param string back into that same object, which ParseParameter can read again later. The static
 * GetXmlUIDescription builds a separate description element from the id values and the stored
 * "rev" flag. Two text handlers copy each scale bound into the matching threshold box, and the
 * auto-release checkbox handler resets the wait time.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using vXML;

namespace CyneDex
{
    public class ODIC_pulse : UserControl, IJalrovexComponent
    {
        #region Designer fields

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVar;
        /// <summary>
        /// Holds the items 0..249 added by the constructor, so the selected index is the variable
        /// id saved as the "vid" attribute.
        /// </summary>
        private System.Windows.Forms.ComboBox cbVar;
        private System.Windows.Forms.TextBox tbRawMax;
        private System.Windows.Forms.TextBox tbRawMin;
        private System.Windows.Forms.Label lblRaw;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Index 0 is Integer and 1 is Float, as added by the constructor; the index is saved as
        /// the "type" attribute and index 0 turns on the no-decimal-point checks in TestValues.
        /// </summary>
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.TextBox tbScaleMax;
        private System.Windows.Forms.TextBox tbScaleMin;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.TextBox tbThresholdMax;
        private System.Windows.Forms.TextBox tbThresholdMin;
        private System.Windows.Forms.Label lblThreshold;
        /// <summary>
        /// One-pixel-high dark bars used as horizontal separators, not images.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbReversed;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblWaiting;
        /// <summary>
        /// Wait time in whole seconds; TestValues saves it in milliseconds by appending "000", and
        /// ParseParameter strips those three characters back off.
        /// </summary>
        private System.Windows.Forms.TextBox tbWaitingSeconds;
        private System.Windows.Forms.CheckBox cbSafeRelease;

        #endregion Designer fields

        #region Constructor

        public ODIC_pulse()
        {           
            this.InitializeComponent();

            // Each label's Tag holds a translation key set in InitializeComponent; the designer
            // text is replaced only when a key exists and a translation is found, so missing
            // translations keep the English text.
            if ((string)this.lblVar.Tag != null && LANGUAGES.GetTranslation((string)this.lblVar.Tag) != null)
                this.lblVar.Text = LANGUAGES.GetTranslation((string)this.lblVar.Tag);

            if ((string)this.lblType.Tag != null && LANGUAGES.GetTranslation((string)this.lblType.Tag) != null)
                this.lblType.Text = LANGUAGES.GetTranslation((string)this.lblType.Tag);

            if ((string)this.lblMin.Tag != null && LANGUAGES.GetTranslation((string)this.lblMin.Tag) != null)
                this.lblMin.Text = LANGUAGES.GetTranslation((string)this.lblMin.Tag);

            if ((string)this.lblMax.Tag != null && LANGUAGES.GetTranslation((string)this.lblMax.Tag) != null)
                this.lblMax.Text = LANGUAGES.GetTranslation((string)this.lblMax.Tag);

            if ((string)this.lblRaw.Tag != null && LANGUAGES.GetTranslation((string)this.lblRaw.Tag) != null)
                this.lblRaw.Text = LANGUAGES.GetTranslation((string)this.lblRaw.Tag);

            if ((string)this.lblScale.Tag != null && LANGUAGES.GetTranslation((string)this.lblScale.Tag) != null)
                this.lblScale.Text = LANGUAGES.GetTranslation((string)this.lblScale.Tag);

            if ((string)this.lblThreshold.Tag != null && LANGUAGES.GetTranslation((string)this.lblThreshold.Tag) != null)
                this.lblThreshold.Text = LANGUAGES.GetTranslation((string)this.lblThreshold.Tag);

            if ((string)this.cbReversed.Tag != null && LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
                this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);

            if ((string)this.cbSafeRelease.Tag != null && LANGUAGES.GetTranslation((string)this.cbSafeRelease.Tag) != null)
                this.cbSafeRelease.Text = LANGUAGES.GetTranslation((string)this.cbSafeRelease.Tag);

            if ((string)this.lblWaiting.Tag != null && LANGUAGES.GetTranslation((string)this.lblWaiting.Tag) != null)
                this.lblWaiting.Text = LANGUAGES.GetTranslation((string)this.lblWaiting.Tag);

            // The item at index i is the number i, so SelectedIndex can be stored and restored
            // directly as the variable id.
            for(int i=0;i<250;i++)
                this.cbVar.Items.Add(i);

            // Falls back to the English names when no translation is found; the order matters
            // because the saved "type" attribute is this index.
            this.cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
            this.cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");

            // Starts on Integer so cbType is never unselected before a Param is loaded.
            this.cbType.SelectedIndex = 0;
        }

        #endregion Constructor

        #region Constants

        private const string UI_NAME = "pulse";
        /// <summary>
        /// Kept as a string because it is written straight into tbWaitingSeconds.Text.
        /// </summary>
        private const string DEFAULT_WAITING_TIME = "5"; // Value expressed in seconds

        #endregion Constants

        #region Methods

        /// <summary>
        /// Builds the description element for one component: a "pulse" element carrying iid, pid,
        /// the component's SID and its reversed flag as attributes, with descr as its text. Returns
        /// null when no tech data is given.
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            // XML internal data (attributes)
            string[] attributes = { 
                                    "iid",
                                    "pid",
                                    "sid",
                                    "rev"
                                  };
            VXMLObjectDescriptor techData = new VXMLObjectDescriptor();
            string rev = "0";
            // The "rev" tag is the one TestValues writes into Param; if Param cannot be loaded rev
            // stays "0", and a missing tag gives null, which the array below turns back into "0".
            if (techData.LoadDataFromString("root", tech.Param))            
                rev = techData.GetTagValue("rev");
            techData = null;            
            string[] attributesData = {
                                       iid.ToString(),
                                       pid.ToString(),
                                       (tech.SID).ToString(),
                                       rev != null ? rev : "0"
                                      };

            // XML UI design
            VXMLObjectDescriptor value = new VXMLObjectDescriptor(UI_NAME, attributes, attributesData);
            // Puts the caller's description text inside the "pulse" element built from the
            // attribute arrays above.
            value.SetTagValue(UI_NAME, descr, true);
           
            return value.GetXmlData();
        }

        /// <summary>
        /// Each component takes one server id, so the next free id is one past the given one, e.g.
        /// 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills every control from a Param string in the format TestValues writes. Returns false
        /// only for a null Param; every other path, including unreadable XML or missing tags,
        /// resets the controls to defaults and returns true. The TechData setter ignores the
        /// result.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // Scale boxes are cleared before threshold boxes because their TextChanged handlers
            // copy into the threshold boxes; clearing the thresholds afterwards leaves all four
            // empty either way.
            if (param == null)
            {
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";
                this.cbReversed.Checked = false;
                this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                this.tbWaitingSeconds.Enabled = false;
                this.cbSafeRelease.Checked = false;
                return false;
            }
            VXMLObjectDescriptor config = new VXMLObjectDescriptor();
            // Param is loaded under a "root" wrapper because TestValues stores two XML fragments
            // side by side with no common parent.
            if (config.LoadDataFromString("root", param))
            {
                // The "odic" tag marks a Param written by TestValues; without it every control is
                // reset to defaults.
                if (config.GetTagValue("odic") != null)
                {
                    string tmp = config.GetTagValue("rev");
                    // Only the exact text "1" means reversed; a missing tag or any other value
                    // leaves the box unchecked.
                    this.cbReversed.Checked = tmp != null ? "1".Equals(tmp) : false;

                    tmp = null;
                    tmp = config.GetTagValue("ms_time");
                    // "0" means auto-release is off; any other value is treated as milliseconds.
                    if (tmp != null && "0".Equals(tmp))
                    {
                        this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                        this.tbWaitingSeconds.Enabled = false;
                        this.cbSafeRelease.Checked = false;
                    }
                    else
                    {
                        this.tbWaitingSeconds.Enabled = true;
                        try
                        {
                            // Drops the three trailing zeros added on save, e.g. "12000" becomes
                            // "12". A missing tag, or one shorter than three characters, makes
                            // this call throw, and the catch falls back to the disabled default.
                            string seconds = (tmp.Substring(0, tmp.Length - 3));
                            // Checking the box first matters: its CheckedChanged handler
                            // overwrites the text with the default, so the loaded seconds must be
                            // written after it, never before.
                            this.cbSafeRelease.Checked = true;
                            this.tbWaitingSeconds.Text = seconds;
                        }
                        catch
                        {
                            this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                            this.tbWaitingSeconds.Enabled = false;
                            this.cbSafeRelease.Checked = false;
                        }
                    }

                    tmp = null;
                    // Only the first "val" node is read; any further ones are ignored.
                    XmlNodeList nl = config.GetXmlNodes("val");
                    if (nl != null && nl.Count > 0)
                    {
					    VXMLObjectDescriptor value = new VXMLObjectDescriptor();
					    if (value.LoadDataFromXML(nl[0]))
					    {
                            try
                            {
                                // A vid outside 0..249, or text that is not a number, throws when
                                // converted or assigned; the catch leaves no variable selected,
                                // which TestValues then rejects.
                                if (value.GetNodeAttributes("val")["vid"] != null)
                                    this.cbVar.SelectedIndex = Convert.ToInt16(value.GetNodeAttributes("val")["vid"].Value);
                                else
                                    this.cbVar.SelectedIndex = -1;
                            }
                            catch
                            {
                                this.cbVar.SelectedIndex = -1;
                            }
                            try
                            {
                                // A type other than 0 or 1 cannot be selected and falls back to
                                // Integer through the catch.
                                if (value.GetNodeAttributes("val")["type"] != null)
                                    this.cbType.SelectedIndex = Convert.ToInt16(value.GetNodeAttributes("val")["type"].Value);
                                else
                                    this.cbType.SelectedIndex = 0;
                            }
                            catch
                            {
                                this.cbType.SelectedIndex = 0;
                            }

                            if (value.GetNodeAttributes("val")["rmin"] != null)
                                this.tbRawMin.Text = value.GetNodeAttributes("val")["rmin"].Value;
                            else
                                this.tbRawMin.Text = "";

                            if (value.GetNodeAttributes("val")["rmax"] != null)
                                this.tbRawMax.Text = value.GetNodeAttributes("val")["rmax"].Value;
                            else
                                this.tbRawMax.Text = "";

                            // Scale values must be loaded before threshold values: setting each
                            // scale box copies its text into the matching threshold box, and the
                            // threshold assignments below then restore the stored thresholds.
                            if (value.GetNodeAttributes("val")["smin"] != null)
                                this.tbScaleMin.Text = value.GetNodeAttributes("val")["smin"].Value;
                            else
                                this.tbScaleMin.Text = "";

                            if (value.GetNodeAttributes("val")["smax"] != null)
                                this.tbScaleMax.Text = value.GetNodeAttributes("val")["smax"].Value;
                            else
                                this.tbScaleMax.Text = "";

                            if (value.GetNodeAttributes("val")["tmin"] != null)
                                this.tbThresholdMin.Text = value.GetNodeAttributes("val")["tmin"].Value;
                            else
                                this.tbThresholdMin.Text = "";

                            if (value.GetNodeAttributes("val")["tmax"] != null)
                                this.tbThresholdMax.Text = value.GetNodeAttributes("val")["tmax"].Value;
                            else
                                this.tbThresholdMax.Text = "";
					    }
					    else
					    {
                            // The "val" node could not be read, so every field, including the
                            // reversed and auto-release settings read above, is reset to defaults.
                            this.cbType.SelectedIndex = 0;
                            this.tbRawMax.Text = "";
                            this.tbRawMin.Text = "";
                            this.tbScaleMin.Text = "";
                            this.tbScaleMax.Text = "";
                            this.tbThresholdMin.Text = "";
                            this.tbThresholdMax.Text = "";
                            this.cbReversed.Checked = false;
                            this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                            this.tbWaitingSeconds.Enabled = false;
                            this.cbSafeRelease.Checked = false;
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
                        this.cbReversed.Checked = false;
                        this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                        this.tbWaitingSeconds.Enabled = false;
                        this.cbSafeRelease.Checked = false;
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
                    this.cbReversed.Checked = false;
                    this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                    this.tbWaitingSeconds.Enabled = false;
                    this.cbSafeRelease.Checked = false;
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
                this.cbReversed.Checked = false;
                this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
                this.tbWaitingSeconds.Enabled = false;
                this.cbSafeRelease.Checked = false;
            }
            // Reached for all non-null input, even when defaults were applied.
            return true;
        }

        #endregion Methods

        #region IJalrovexComponent Members

        /// <summary>
        /// Shared by the setter and TestValues: TestValues writes its new Param into this same
        /// object, so TechData must be assigned before TestValues is called.
        /// </summary>
        IComponentTechData techData;
        public IComponentTechData TechData
        {
            set
            {
                this.techData = value;
                // The value must not be null, since its Param is read at once to fill the
                // controls.
                this.ParseParameter(techData.Param);
            }
            get
            {
                return this.techData;
            }
        }

        /// <summary>
        /// Validates the controls in tab order and returns the first invalid control after showing
        /// a message, so the caller can focus it. Returns null only when all checks pass and Param
        /// has been rewritten; a failing check leaves Param unchanged.
        /// </summary>
        public Control TestValues()
        {
            // The designer list style means no free text can be typed, so -1 only occurs when
            // ParseParameter could not select a stored vid.
            if(this.cbVar.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return this.cbVar;
            }
            if (this.cbType.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Dialog.Message.MessageButtons.OK);
                return this.cbType;
            }

            float rawMin;
            float rawMax;
            try
            {
                // Commas are turned into dots and the invariant culture is used, so "1,5" and
                // "1.5" both parse as 1.5 whatever the system locale. An empty box fails to parse
                // and lands in the same catch as an out-of-range value.
                rawMin = Convert.ToSingle(this.tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                // Every raw, scale and threshold bound must lie between -32768 and 65536
                // inclusive.
                if (rawMin < -32768 || rawMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                // The %s in the message is filled with the accepted-range text passed in the
                // array.
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbRawMin;
            }
            try
            {
                rawMax = Convert.ToSingle(this.tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (rawMax < -32768 || rawMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbRawMax;
            }
            // Equal bounds are rejected too, e.g. min 10 and max 10.
            if (rawMax <= rawMin)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return this.tbRawMax;
            }

            // Checked after parsing, so "12.0" is a valid number but still rejected for the
            // Integer type, as is "1,5" once its comma becomes a dot.
            if (this.cbType.SelectedIndex == 0 && this.tbRawMin.Text.Trim().Replace(',','.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbRawMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbRawMax;
            }

            float scaleMin;
            float scaleMax;
            try
            {
                scaleMin = Convert.ToSingle(this.tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (scaleMin < -32768 || scaleMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbScaleMin;
            }
            try
            {
                scaleMax = Convert.ToSingle(this.tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (scaleMax < -32768 || scaleMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbScaleMax;
            }
            // Same strictly-greater rule as the raw bounds.
            if (scaleMax <= scaleMin)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return this.tbScaleMax;
            }

            if (this.cbType.SelectedIndex == 0 && this.tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbScaleMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbScaleMax;
            }


            float thresMin;
            float thresMax;
            try
            {
                thresMin = Convert.ToSingle(this.tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (thresMin < -32768 || thresMin > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbThresholdMin;
            }
            try
            {
                thresMax = Convert.ToSingle(this.tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (thresMax < -32768 || thresMax > 65536)
                    throw new Exception();
            }
            catch
            {
                string tmp = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(tmp, Dialog.Message.MessageButtons.OK, new object[] { "-32768..32767, 0..65536" });
                tmp = null;
                return this.tbThresholdMax;
            }
            if (thresMax <= thresMin)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Dialog.Message.MessageButtons.OK);
                return this.tbThresholdMax;
            }

            if (this.cbType.SelectedIndex == 0 && this.tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbThresholdMin;
            }
            if (this.cbType.SelectedIndex == 0 && this.tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Dialog.Message.MessageButtons.OK);
                return this.tbThresholdMax;
            }

            // Both threshold bounds must lie inside the scale range, e.g. scale 0..100 with
            // threshold 10..120 is rejected. Focus always returns to the threshold minimum, even
            // when only the maximum is outside.
            if (thresMin < scaleMin || thresMin > scaleMax || thresMax > scaleMax || thresMax < scaleMin)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1251") != null ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Dialog.Message.MessageButtons.OK);
                return this.tbThresholdMin;
            }

            int waiting=0;
            // The wait time is validated only when auto-release is checked; otherwise waiting
            // stays 0 and "0" is saved.
            if (this.cbSafeRelease.Checked)
            {
                try
                {
                    // Must be a whole number from 1 to 9999; the box's MaxLength of 4 limits
                    // typing to that many digits.
                    waiting = Convert.ToInt16(this.tbWaitingSeconds.Text);
                    if (waiting < 1 || waiting > 9999)
                        throw new Exception();
                }
                catch
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1177") != null ? LANGUAGES.GetTranslation("1177") : "Wrong 'auto release' value.\r\nAccepted values 1..9999", Dialog.Message.MessageButtons.OK);
                    return this.tbWaitingSeconds;
                }
            }

            // The box text is saved as typed, not the parsed float, so a comma or extra spaces are
            // kept in the attribute and shown again by ParseParameter.
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("odic");
            data.SetTagValue("val", "");
            data.SetTagAttribute("val", "vid", this.cbVar.SelectedIndex + "");
            data.SetTagAttribute("val", "type", this.cbType.SelectedIndex + "");
            data.SetTagAttribute("val", "rmin", this.tbRawMin.Text);
            data.SetTagAttribute("val", "rmax", this.tbRawMax.Text);
            data.SetTagAttribute("val", "smin", this.tbScaleMin.Text);
            data.SetTagAttribute("val", "smax", this.tbScaleMax.Text);
            data.SetTagAttribute("val", "tmin", this.tbThresholdMin.Text);
            data.SetTagAttribute("val", "tmax", this.tbThresholdMax.Text);

            VXMLObjectDescriptor data_wh = new VXMLObjectDescriptor("wh");
            data_wh.AddTag("rev", this.cbReversed.Checked ? "1" : "0");
            // Seconds become milliseconds by appending "000", e.g. "12" becomes "12000"; the raw
            // text is used, so "05" is saved as "05000" and reloaded as "05".
            data_wh.AddTag("ms_time", this.cbSafeRelease.Checked ? this.tbWaitingSeconds.Text + "000" : "0");
            
            // The two fragments are concatenated with no shared parent, which is why
            // ParseParameter and GetXmlUIDescription load Param under a "root" wrapper.
            this.techData.Param = data.ToString() + data_wh.ToString();

            data = null;
            data_wh = null;

            return null;
        }

        /// <summary>
        /// Reading always gives null and assignments are discarded.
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
        /// Reading always gives null and assignments are discarded.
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
        /// Every toggle, on or off, resets the wait time to 5 seconds; the box is editable only
        /// while the box is checked. ParseParameter relies on this by setting the seconds only
        /// after checking the box.
        /// </summary>
        private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
        {
            this.tbWaitingSeconds.Text = ODIC_pulse.DEFAULT_WAITING_TIME;
            this.tbWaitingSeconds.Enabled = this.cbSafeRelease.Checked;
        }

        /// <summary>
        /// Mirrors the scale minimum into the threshold minimum so the threshold range starts equal
        /// to the scale range and passes the containment check in TestValues until edited.
        /// </summary>
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            this.tbThresholdMin.Text = this.tbScaleMin.Text;
        }

        /// <summary>
        /// Same mirroring for the maximum bound.
        /// </summary>
        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            this.tbThresholdMax.Text = this.tbScaleMax.Text;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls; each label's and checkbox's Tag is the translation key
        /// the constructor looks up, and the TextChanged and CheckedChanged handlers wired here are
        /// what keep thresholds and the wait time in step.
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
            this.lblWaiting = new System.Windows.Forms.Label();
            this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
            this.cbSafeRelease = new System.Windows.Forms.CheckBox();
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
            this.cbVar.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbRawMax.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbRawMax.Location = new System.Drawing.Point(224, 97);
            this.tbRawMax.MaxLength = 12;
            this.tbRawMax.Name = "tbRawMax";
            this.tbRawMax.Size = new System.Drawing.Size(80, 20);
            this.tbRawMax.TabIndex = 4;
            this.tbRawMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbRawMax.WordWrap = false;
            // 
            // tbRawMin
            // 
            this.tbRawMin.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbRawMin.Location = new System.Drawing.Point(139, 97);
            this.tbRawMin.MaxLength = 12;
            this.tbRawMin.Name = "tbRawMin";
            this.tbRawMin.Size = new System.Drawing.Size(80, 20);
            this.tbRawMin.TabIndex = 3;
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
            this.cbType.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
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
            this.tbScaleMax.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbScaleMax.Location = new System.Drawing.Point(224, 123);
            this.tbScaleMax.MaxLength = 12;
            this.tbScaleMax.Name = "tbScaleMax";
            this.tbScaleMax.Size = new System.Drawing.Size(80, 20);
            this.tbScaleMax.TabIndex = 6;
            this.tbScaleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScaleMax.WordWrap = false;
            this.tbScaleMax.TextChanged += new System.EventHandler(this.tbScaleMax_TextChanged);
            // 
            // tbScaleMin
            // 
            this.tbScaleMin.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbScaleMin.Location = new System.Drawing.Point(139, 123);
            this.tbScaleMin.MaxLength = 12;
            this.tbScaleMin.Name = "tbScaleMin";
            this.tbScaleMin.Size = new System.Drawing.Size(80, 20);
            this.tbScaleMin.TabIndex = 5;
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
            this.tbThresholdMax.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbThresholdMax.Location = new System.Drawing.Point(224, 149);
            this.tbThresholdMax.MaxLength = 12;
            this.tbThresholdMax.Name = "tbThresholdMax";
            this.tbThresholdMax.Size = new System.Drawing.Size(80, 20);
            this.tbThresholdMax.TabIndex = 8;
            this.tbThresholdMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbThresholdMax.WordWrap = false;
            // 
            // tbThresholdMin
            // 
            this.tbThresholdMin.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbThresholdMin.Location = new System.Drawing.Point(139, 149);
            this.tbThresholdMin.MaxLength = 12;
            this.tbThresholdMin.Name = "tbThresholdMin";
            this.tbThresholdMin.Size = new System.Drawing.Size(80, 20);
            this.tbThresholdMin.TabIndex = 7;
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
            this.cbReversed.TabIndex = 9;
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
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(68, 234);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(47, 13);
            this.lblWaiting.TabIndex = 88;
            this.lblWaiting.Tag = "87";
            this.lblWaiting.Text = "seconds";
            // 
            // tbWaitingSeconds
            // 
            this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            this.tbWaitingSeconds.Location = new System.Drawing.Point(24, 231);
            this.tbWaitingSeconds.MaxLength = 4;
            this.tbWaitingSeconds.Name = "tbWaitingSeconds";
            this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbWaitingSeconds.TabIndex = 11;
            this.tbWaitingSeconds.Text = "0";
            this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbWaitingSeconds.WordWrap = false;
            // 
            // cbSafeRelease
            // 
            this.cbSafeRelease.AutoSize = true;
            this.cbSafeRelease.Location = new System.Drawing.Point(24, 205);
            this.cbSafeRelease.Name = "cbSafeRelease";
            this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
            this.cbSafeRelease.TabIndex = 10;
            this.cbSafeRelease.Tag = "86";
            this.cbSafeRelease.Text = "Activate \"auto release\" function";
            this.cbSafeRelease.UseVisualStyleBackColor = true;
            this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
            // 
            // ODIC_pulse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.tbWaitingSeconds);
            this.Controls.Add(this.cbSafeRelease);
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
            this.Name = "ODIC_pulse";
            this.Size = new System.Drawing.Size(330, 259);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
