/*
 * Provides an editor control for a slider element's settings: it reads a stored XML parameter
 * string into combo boxes and text boxes, validates the edited values and writes them back as a
 * new XML parameter string. Assigning TechData triggers ParseParameter, which fills the controls
 * from the tech data's Param. TestValues later checks the controls in a fixed order and replaces
 * that same Param only when every check passes. The techData field is the state both paths share,
 * so TechData must be set before TestValues can store a result. Text typed into the scale boxes is
 * copied into the threshold boxes, so the order in which fields are filled matters.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    /// UI for scaled silder component
    /// </summary>
    public partial class ODIC_slider : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Element name used for the descriptor built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "slider";
        /// <summary>
        /// Assigned through TechData and written by TestValues on success, so TechData must be set
        /// before a successful TestValues call.
        /// </summary>
        private IComponentTechData techData = null;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ODIC_slider()
        {
            // The designer must build the controls first, because the translations below read each
            // label's Tag key.
            InitializeComponent();

            // Each label keeps its designer text as a fallback and changes only when a translation
            // exists for its Tag key; when the lookup for lblVar returns null, its caption stays
            // as the designer set it.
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

            // The variable list holds 0 to 249 in order, so an item's index equals its value;
            // ParseParameter and TestValues rely on this by treating SelectedIndex as the variable
            // ID.
            for (int inx = 0; inx < 250; inx++)
                this.cbVar.Items.Add(inx);
            // Item order defines the stored type code: TestValues treats index 0 as Integer and
            // index 1 as Float, matching the type attribute written to and read from the
            // parameter.
            this.cbType.Items.Add((LANGUAGES.GetTranslation("166") != null) ? LANGUAGES.GetTranslation("166") : "Integer");
            this.cbType.Items.Add((LANGUAGES.GetTranslation("167") != null) ? LANGUAGES.GetTranslation("167") : "Float");
            // Starting on Integer means a missing or unusable parameter still leaves a type
            // selected.
            this.cbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets the component UI description a XmlNode
        /// </summary>
        /// <param name="iid">Interface ID</param>
        /// <param name="pid">Parent ID</param>
        /// <param name="descr">Element descriptor</param>
        /// <param name="tech">Technical data needed</param>
        /// <param name="uiData">For custom UI</param>
        /// <returns></returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, 
                IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no SID to write, so no description is produced.
            if (tech == null)
                return null;

            // The two arrays are matched by position: iid, pid and sid receive the interface ID,
            // the parent ID and the tech data's SID, in that order.
            string[] attrNames = new string[] { "iid", "pid", "sid" };
            string[] attrValues = new string[] { iid.ToString(), 
                                pid.ToString(), tech.SID.ToString() };

            // The descriptor holds a single slider element carrying those attributes.
            VXMLObjectDescriptor xmlDescr = new VXMLObjectDescriptor(UI_NAME, attrNames, attrValues);
            // The caller's description string becomes the text content of the element named by
            // UI_NAME.
            xmlDescr.SetTagValue(UI_NAME, descr, true);

            return xmlDescr.GetXmlData();
        }

        /// <summary>
        /// Returns a new free server id
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // Only one component is actually used
            return ++val;
        }

        /// <summary>
        /// ODIC parameter parser
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool ParseParameter(string param)
        {
            #region ODIC slider example
            // ODIC slider sample
            /*
                <root>
                    <odic>
                       <val vid="1" type="0(int)|1(float)" rmin="0" rmax="10" smin="0" smax="10" tmin="0" tmax="10"/>
                    </odic>
                </root>

            */
            #endregion ODIC slider sample

            // Check empty parameter
            if (param == null)
            {
                // A null parameter clears every text box and resets the type to Integer, while the
                // variable combo keeps whatever it had selected before.
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";

                // False marks only the null case; every non-null input returns true below, even
                // when it could not be parsed.
                return false;
            }

            // Create element descriptor object
            VXMLObjectDescriptor xmlDescr = new VXMLObjectDescriptor();
            // The parameter must load as XML under a root element; if loading fails, control goes
            // to the final else branch, which resets the fields.
            if (xmlDescr.LoadDataFromString("root", param))
            {
                // Is an ODIC descriptor?
                if (xmlDescr.GetTagValue("odic") != null)
                {
                    // Only the first val element is read; any further val elements are ignored.
                    XmlNodeList nodes = xmlDescr.GetXmlNodes("val");
                    if (nodes != null && nodes.Count > 0)
                    {
                        // A separate descriptor is loaded from that node, so the attribute lookups
                        // below address it by the tag name val.
                        VXMLObjectDescriptor val = new VXMLObjectDescriptor();
                        if (val.LoadDataFromXML(nodes[0]))
                        {
                            // Parse Variable ID
                            try
                            {
                                // Convert.ToInt16 throws on non-numeric text, and the
                                // SelectedIndex setter throws for values below -1 or above 249;
                                // both cases land in the catch. For example, vid="12" selects item
                                // 12, while vid="300" or vid="x" leaves no selection.
                                if (val.GetNodeAttributes("val")["vid"] != null)
                                    this.cbVar.SelectedIndex = 
                                        Convert.ToInt16(val.GetNodeAttributes("val")["vid"].Value);
                                else
                                    this.cbVar.SelectedIndex = -1;
                            }
                            catch
                            {
                                // Leaving no selection makes TestValues reject the form until a
                                // variable is chosen.
                                this.cbVar.SelectedIndex = -1;
                            }

                            // Parse type
                            try
                            {
                                // Only 0 and 1 are valid indices for the two type items; any other
                                // number, or text that cannot be parsed, falls back to Integer
                                // through the catch.
                                if (val.GetNodeAttributes("val")["type"] != null)
                                    this.cbType.SelectedIndex = 
                                        Convert.ToInt16(val.GetNodeAttributes("val")["type"].Value);
                                else
                                    this.cbType.SelectedIndex = 0;
                            }
                            catch
                            {
                                this.cbType.SelectedIndex = 0;
                            }

                            // Raw min and max
                            if (val.GetNodeAttributes("val")["rmin"] != null)
                                this.tbRawMin.Text = val.GetNodeAttributes("val")["rmin"].Value;
                            else
                                this.tbRawMin.Text = "";

                            // Attribute text is copied unchanged, so malformed numbers appear in
                            // the boxes and are rejected only later by TestValues.
                            if (val.GetNodeAttributes("val")["rmax"] != null)
                                this.tbRawMax.Text = val.GetNodeAttributes("val")["rmax"].Value;
                            else
                                this.tbRawMax.Text = "";

                            // Scale min and max
                            if (val.GetNodeAttributes("val")["smin"] != null)
                                this.tbScaleMin.Text = val.GetNodeAttributes("val")["smin"].Value;
                            else
                                this.tbScaleMin.Text = "";

                            // Setting tbScaleMax fires its TextChanged handler, which overwrites
                            // tbThresholdMax; applying tmax after smax lets the stored threshold
                            // win. With smax=100 and tmax=80, the threshold box first shows 100
                            // and then 80.
                            if (val.GetNodeAttributes("val")["smax"] != null)
                                this.tbScaleMax.Text = val.GetNodeAttributes("val")["smax"].Value;
                           else
                                this.tbScaleMax.Text = "";

                            // Threshold min and max
                            if (val.GetNodeAttributes("val")["tmin"] != null)
                                this.tbThresholdMin.Text = val.GetNodeAttributes("val")["tmin"].Value;
                            else
                                this.tbThresholdMin.Text = "";

                            // If tmax is absent, this clears the box and discards the value just
                            // mirrored from smax; the same holds for tmin and smin above.
                            if (val.GetNodeAttributes("val")["tmax"] != null)
                                this.tbThresholdMax.Text = val.GetNodeAttributes("val")["tmax"].Value;
                            else
                                this.tbThresholdMax.Text = "";
                        }
                        else
                        {
                            // A val node that cannot be loaded resets the fields the same way as a
                            // null parameter, again leaving cbVar unchanged.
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
                        // No val element was found, so the same reset applies.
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
                    // The XML loaded but the odic tag lookup returned null, so the input is
                    // treated as empty.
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
                // Parameter text that cannot be loaded gets the same reset, yet the method still
                // returns true.
                this.cbType.SelectedIndex = 0;
                this.tbRawMax.Text = "";
                this.tbRawMin.Text = "";
                this.tbScaleMin.Text = "";
                this.tbScaleMax.Text = "";
                this.tbThresholdMin.Text = "";
                this.tbThresholdMax.Text = "";
            }

            return true;
        }

        /// <summary>
        /// The element technical data
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                // The field is stored before parsing, so the instance kept here is the one whose
                // Param TestValues later replaces.
                this.techData = value;
                // Reads value.Param at once, so assigning null throws. Reassigning the same object
                // re-reads its Param and overwrites edits made in the controls since the last
                // save.
                this.ParseParameter(this.techData.Param);
            }
        }

        /// <summary>
        /// Test the element values
        /// </summary>
        /// <returns>
        /// OK: returns null
        /// Error: return the control with error
        /// </returns>
        public Control TestValues()
        {
            // check variable combo
            if (this.cbVar.SelectedIndex == -1)
            {
                // Checks run top to bottom and stop at the first failure, returning that control
                // to the caller; nothing is saved unless every check passes.
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                                        Message.MessageButtons.OK);
                return this.cbVar;
            }

            // check variable type combo
            if (this.cbType.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                                        Message.MessageButtons.OK);
                return this.cbType;
            }

            // check raw data
            float rawMin = 0;
            float rawMax = 0;
            try
            {
                // Commas become dots and the invariant culture is used, so "1,5" and "1.5" both
                // read as 1.5 whatever the system locale; empty or non-numeric text throws and is
                // reported through the catch.
                rawMin = Convert.ToSingle(this.tbRawMin.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                // Both ends are inclusive: -32768 and 65536 pass, while -32769 fails. Throwing
                // here routes range errors to the same message as parse errors.
                if ((rawMin < -32768) || (rawMin > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                // The accepted-range text is passed along as the message's argument for its %s
                // placeholder.
                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbRawMin;
            }
            try
            {
                // Same parse and range rule as rawMin; both values are known to be valid numbers
                // before they are compared.
                rawMax = Convert.ToSingle(this.tbRawMax.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                if ((rawMax < -32768) || (rawMax > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbRawMax;
            }

            // check raw range integrity
            if (rawMax <= rawMin)
            {
                // Max must be strictly greater than min: rmin=5 with rmax=5 is rejected, and the
                // max box is the one returned.
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ?
                            LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                                    Message.MessageButtons.OK);
                return this.tbRawMax;
            }

            // Check type
            if (this.cbType.SelectedIndex == 0)     // Integer
            {
                // Raw min
                if (this.tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    // For the Integer type any decimal separator is refused, even for a whole
                    // value: "10.0" or "10,0" fails here although it parsed as 10 above.
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbRawMin;
                }

                // Raw max
                 if (this.tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbRawMax;
                }               
            }

            // check scale data
            float scaleMin = 0;
            float scaleMax = 0;
            // Scale values follow the same parse, range, strict-order and integer rules as the raw
            // values, each returning its own box on failure.
            try
            {
                scaleMin = Convert.ToSingle(this.tbScaleMin.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                if ((scaleMin < -32768) || (scaleMin > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbScaleMin;
            }
            try
            {
                scaleMax = Convert.ToSingle(this.tbScaleMax.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                if ((scaleMax < -32768) || (scaleMax > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbScaleMax;
            }

            // check scale range integrity
            if (scaleMax <= scaleMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ?
                            LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                                    Message.MessageButtons.OK);
                return this.tbScaleMax;
            }

            // Check type
            if (this.cbType.SelectedIndex == 0)     // Integer
            {
                // Scale min
                if (this.tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbScaleMin;
                }

                // Scale max
                 if (this.tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbScaleMax;
                }               
            }

             // check threshold data
            float thrsMin = 0;
            // Threshold values go through the same parse, range and integer checks as the scale
            // values.
            float thrsMax = 0;
            try
            {
                thrsMin = Convert.ToSingle(this.tbThresholdMin.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                if ((thrsMin < -32768) || (thrsMin > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbThresholdMin;
            }
            try
            {
                thrsMax = Convert.ToSingle(this.tbThresholdMax.Text.Trim().Replace(',', '.'),
                            CultureInfo.InvariantCulture.NumberFormat);

                if ((thrsMax < -32768) || (thrsMax > 65536))
                    throw new Exception();
            }
            catch
            {
                string errMsg = (LANGUAGES.GetTranslation("1051") != null) ?
                        LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";

                Message.Show(errMsg, Message.MessageButtons.OK,
                                        new object[] { "-32768..32767, 0..65536" });
                return this.tbThresholdMax;
            }

            // Equal threshold ends are rejected just like equal raw or scale ends.
            if (thrsMax <= thrsMin)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ?
                            LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                                    Message.MessageButtons.OK);
                return this.tbThresholdMax;
            }

            // Check type
            if (this.cbType.SelectedIndex == 0)     // Integer
            {
                // Threshold min
                if (this.tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbThresholdMin;
                }

                // Threshold max
                 if (this.tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1)
                {
                    Message.Show((LANGUAGES.GetTranslation("1250") != null) ?
                                    LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                                        Message.MessageButtons.OK);
                    return this.tbThresholdMax;
                }               
            }

            // check scale-threshold range integrity
            if (thrsMin < scaleMin || thrsMin > scaleMax || thrsMax > scaleMax || thrsMax < scaleMin)
            {
                // Both threshold ends must lie inside the scale range, inclusive: with scale
                // 0..100, threshold 10..90 or 0..100 passes and 10..120 fails. The min box is
                // returned even when only the max is out of range.
                Message.Show((LANGUAGES.GetTranslation("1251") != null) ?
                            LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range",
                                    Message.MessageButtons.OK);
                return this.tbThresholdMin;
            }

            // The current texts are stored as attributes of a val element under odic, exactly as
            // typed, so "1,5" is kept with its comma and reconverted on the next check.
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("odic");
            param.SetTagValue("val", "");
            // vid and type are the combo indices, which equal the variable number and the type
            // code because of the order in which the lists were filled.
            param.SetTagAttribute("val", "vid", this.cbVar.SelectedIndex.ToString());
            param.SetTagAttribute("val", "type", this.cbType.SelectedIndex.ToString());
            param.SetTagAttribute("val", "rmin", this.tbRawMin.Text);
            param.SetTagAttribute("val", "rmax", this.tbRawMax.Text);
            param.SetTagAttribute("val", "smin", this.tbScaleMin.Text);
            param.SetTagAttribute("val", "smax", this.tbScaleMax.Text);
            param.SetTagAttribute("val", "tmin", this.tbThresholdMin.Text);
            param.SetTagAttribute("val", "tmax", this.tbThresholdMax.Text);

            // Replacing Param is the only place the edited values leave this control, and it
            // depends on TechData having been assigned.
            this.techData.Param = param.ToString();
            param = null;

            // Null means every check passed and the parameter was written.
            return null;
        }

        /// <summary>
        /// Functional block manager for IJalrovexComponent interface
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            // This component keeps no functional blocks or custom data: both getters return null
            // and both setters discard the value.
            get { return null; }
            set { ; }
        }

        /// <summary>
        /// Custom data for IJalrovexComponent interface
        /// </summary>
        public object CustomData
        {
            // Same as FunctionalBlocks: nothing is stored.
            get { return null; }
            set { ; }
        }

        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            // Editing the scale min copies it into the threshold min, so a threshold typed earlier
            // is lost when the scale changes; this also fires while ParseParameter fills the
            // boxes.
            this.tbThresholdMin.Text = this.tbScaleMin.Text;
        }

        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the scale max into the threshold max in the same way, which is why
            // ParseParameter applies tmax after smax.
            this.tbThresholdMax.Text = this.tbScaleMax.Text;
        }
    }
}
