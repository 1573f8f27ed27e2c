/*
 * A WinForms control edits one switch-style component: a variable index (0..249), a value type
 * (integer or float), raw, scale and threshold min/max pairs, and a reversed flag. Assigning
 * TechData parses its Param XML into the fields, and any structural mismatch resets them to
 * blanks. TestValues checks the fields in a fixed order; if every check passes, it writes a new
 * Param made of an "odic" element followed by a "wh" element. GetXmlUIDescription separately
 * builds a UI descriptor, reading "rev" back out of that same Param. Typing in a scale box copies
 * its text into the matching threshold box, so the threshold follows the scale until edited.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using vCommonTools;

namespace CyneDex
{
    /// <summary>
    /// Editor control for the switch parameters; TechData must be assigned before TestValues can
    /// write its result anywhere.
    /// </summary>
    public class ODIC_pswswitch : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Used both as the root element name and as the tag that receives the description in
        /// GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "pswswitch";

        /// <summary>
        /// Set only through the TechData setter; TestValues writes the validated Param into this
        /// object, so it must be non-null by the time validation succeeds.
        /// </summary>
        private IComponentTechData techData = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblVar;
        private System.Windows.Forms.ComboBox cbVar;
        private System.Windows.Forms.TextBox tbRawMax;
        private System.Windows.Forms.TextBox tbRawMin;
        private System.Windows.Forms.Label lblRaw;
        private System.Windows.Forms.Label lblType;
        private ComboBox cbType;
        private Label lblMin;
        private Label lblMax;
        private TextBox tbScaleMax;
        private TextBox tbScaleMin;
        private Label lblScale;
        private TextBox tbThresholdMax;
        private TextBox tbThresholdMin;
        private Label lblThreshold;
        private PictureBox pictureBox1;
        private CheckBox cbReversed;
        private PictureBox pictureBox2;
       

        /// <summary>
        /// Designer controls must exist before translation, so InitializeComponent runs first.
        /// </summary>
        public ODIC_pswswitch()
        {
            InitializeComponent();

            // Each label's Tag holds a translation key; the designer text stays when no
            // translation is returned.
            if (LANGUAGES.GetTranslation(lblVar.Tag as string) != null)
            {
                lblVar.Text = LANGUAGES.GetTranslation(lblVar.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblType.Tag as string) != null)
            {
                lblType.Text = LANGUAGES.GetTranslation(lblType.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblMin.Tag as string) != null)
            {
                lblMin.Text = LANGUAGES.GetTranslation(lblMin.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblMax.Tag as string) != null)
            {
                lblMax.Text = LANGUAGES.GetTranslation(lblMax.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblRaw.Tag as string) != null)
            {
                lblRaw.Text = LANGUAGES.GetTranslation(lblRaw.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblScale.Tag as string) != null)
            {
                lblScale.Text = LANGUAGES.GetTranslation(lblScale.Tag as string);
            }
            if (LANGUAGES.GetTranslation(lblThreshold.Tag as string) != null)
            {
                lblThreshold.Text = LANGUAGES.GetTranslation(lblThreshold.Tag as string);
            }
            if (LANGUAGES.GetTranslation(cbReversed.Tag as string) != null)
            {
                cbReversed.Text = LANGUAGES.GetTranslation(cbReversed.Tag as string);
            }


            // Item i sits at index i, so SelectedIndex doubles as the variable id; ParseParameter
            // sets it straight from "vid" and TestValues writes it back unchanged.
            for (int i = 0; i < 250; i++)
            {
                cbVar.Items.Add(i);
            }

            // Index 0 means integer and index 1 float; the index itself is stored as "type", and
            // index 0 turns on the no-decimal-point checks in TestValues.
            cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
            cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");
            // New controls start in integer mode.
            cbType.SelectedIndex = 0;
        }

        #region XML
        /// <summary>
        /// Returns null when tech is null. Otherwise it builds a UI_NAME element with iid, pid,
        /// sid, rev and psw children and returns its XML node.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            string[] tags = new string[] { "iid", "pid", "sid", "rev", "psw"};

            vXML.VXMLObjectDescriptor paramData = new VXMLObjectDescriptor();
            string rev = "0";
            // Param holds sibling elements, so it is loaded under a "root" wrapper; rev stays "0"
            // when loading fails or the tag is absent.
            if (paramData.LoadDataFromString("root", tech.Param))
            {
                rev = paramData.GetTagValue("rev");
            }
            paramData = null;

            // The password falls back to Component.DEFAULT_UI_PASSWORD when uiPsw is null, empty
            // or only whitespace.
            string[] values = new string[] { "" + iid, "" + pid, "" + tech.SID, rev != null ? rev : "0", uiData.uiPsw != null && !"".Equals(uiData.uiPsw.Trim()) ? uiData.uiPsw :  Component.DEFAULT_UI_PASSWORD };
            vXML.VXMLObjectDescriptor xml = new VXMLObjectDescriptor(UI_NAME, tags, values);
            xml.SetTagValue(UI_NAME, descr, true);

            return xml.GetXmlData();
        }

        /// <summary>
        /// Simple successor, for example 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills the fields from a Param string and returns false only for a null param. Every
        /// other input returns true, even when the fields were reset because the XML did not match.
        /// None of the reset branches touch cbVar, so its previous selection is kept.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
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

            vXML.VXMLObjectDescriptor odic = new vXML.VXMLObjectDescriptor();
            // The "root" wrapper is needed because TestValues stores "odic" and "wh" as two
            // top-level elements.
            if (odic.LoadDataFromString("root", param))
            {
                if (odic.GetTagValue("odic") != null)
                {
                    string rev = odic.GetTagValue("rev");
                    // Only the exact text "1" checks the box; "0", "true" or a missing tag all
                    // leave it unchecked.
                    cbReversed.Checked = rev != null &&"1".Equals(rev);
                    rev = null;
                    // Only the first "val" node is read; any further ones are ignored.
                    XmlNodeList nodes = odic.GetXmlNodes("val");

                    if ((nodes != null) && (nodes.Count > 0))
                    {
                        vXML.VXMLObjectDescriptor desc = new VXMLObjectDescriptor();
                        if (desc.LoadDataFromXML(nodes[0]))
                        {
                            try
                            {
                                // A non-numeric vid, or one outside 0..249, throws from
                                // Convert.ToInt16 or from SelectedIndex; either way the catch
                                // clears the selection. For example, "300" parses as a short but
                                // is past the last item, so it ends as -1, which TestValues then
                                // rejects.
                                if (desc.GetNodeAttributes("val")["vid"] != null)
                                {
                                    cbVar.SelectedIndex = Convert.ToInt16(desc.GetNodeAttributes("val")["vid"].Value);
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
                                // Same pattern for the type: anything other than 0 or 1 falls back
                                // to integer. For example, "2" throws inside SelectedIndex and
                                // ends as 0.
                                if (desc.GetNodeAttributes("val")["type"] != null)
                                {
                                    cbType.SelectedIndex = Convert.ToInt16(desc.GetNodeAttributes("val")["type"].Value);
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

                            // The numeric attributes are copied as raw text without parsing; a
                            // missing attribute gives an empty box, which TestValues will reject.
                            if (desc.GetNodeAttributes("val")["rmin"] != null)
                            {
                                tbRawMin.Text = desc.GetNodeAttributes("val")["rmin"].Value;
                            }
                            else
                            {
                                tbRawMin.Text = "";
                            }
                            if (desc.GetNodeAttributes("val")["rmax"] != null)
                            {
                                tbRawMax.Text = desc.GetNodeAttributes("val")["rmax"].Value;
                            }
                            else
                            {
                                tbRawMax.Text = "";
                            }
                            if (desc.GetNodeAttributes("val")["smin"] != null)
                            {
                                tbScaleMin.Text = desc.GetNodeAttributes("val")["smin"].Value;
                            }
                            else
                            {
                                tbScaleMin.Text = "";
                            }
                            if (desc.GetNodeAttributes("val")["smax"] != null)
                            {
                                tbScaleMax.Text = desc.GetNodeAttributes("val")["smax"].Value;
                            }
                            else
                            {
                                tbScaleMax.Text = "";
                            }
                            // Threshold values must be assigned after the scale values, because
                            // setting scale text fires TextChanged and overwrites the threshold
                            // boxes. Swapping the order would replace stored thresholds with the
                            // scale bounds.
                            if (desc.GetNodeAttributes("val")["tmin"] != null)
                            {
                                tbThresholdMin.Text = desc.GetNodeAttributes("val")["tmin"].Value;
                            }
                            else
                            {
                                tbThresholdMin.Text = "";
                            }
                            if (desc.GetNodeAttributes("val")["tmax"] != null)
                            {
                                tbThresholdMax.Text = desc.GetNodeAttributes("val")["tmax"].Value;
                            }
                            else
                            {
                                tbThresholdMax.Text = "";
                            }
                        }
                        else
                        {
                            // Reached when the first "val" node cannot be loaded as its own
                            // descriptor.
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
                        // Reached when "odic" exists but holds no "val" node.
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
                    // Reached when the wrapped XML has no "odic" tag.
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
                // Reached when param is not well-formed enough to load under the wrapper.
                cbType.SelectedIndex = 0;
                tbRawMax.Text = "";
                tbRawMin.Text = "";
                tbScaleMin.Text = "";
                tbScaleMax.Text = "";
                tbThresholdMin.Text = "";
                tbThresholdMax.Text = "";
                cbReversed.Checked = false;
            }

            return true;
        }

        #endregion

        #region IJalrovexComponent Members

        /// <summary>
        /// Part of the component interface; setting it immediately repopulates every field from
        /// Param.
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }
            set
            {
                // The value's Param is read at once, so the assigned object must be non-null.
                techData = value;

                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Returns null on success, or the control holding the first invalid entry after showing a
        /// message. The order of checks is variable, type, raw pair, scale pair, threshold pair,
        /// then threshold within scale. Only a full pass rewrites techData.Param.
        /// </summary>
        public Control TestValues()
        {
            if (cbVar.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                    Dialog.Message.MessageButtons.OK);

                return cbVar;
            }

            if (cbType.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!",
                    Dialog.Message.MessageButtons.OK);

                return cbType;
            }

            float min;
            float max;
            string errMessage;

            #region Raw verify
            try
            {
                // Commas become dots and parsing uses the invariant culture, so "1,5" and "1.5"
                // both read as 1.5. Empty or non-numeric text throws and lands in the catch.
                min = Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                // Values from -32768 up to 65536 inclusive are accepted; anything else is forced
                // into the same error path as a parse failure.
                if (((min < short.MinValue) || (min > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                // The third argument supplies the accepted-ranges text for the %s placeholder in
                // the message.
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbRawMin;
            }

            try
            {
                max = Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (((max < short.MinValue) || (max > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbRawMax;
            }

            // Max must be strictly greater than min; for example, raw 0..0 is rejected and focus
            // goes to the max box.
            if (max <= min)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                    Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }

            // In integer mode any decimal point, after comma normalization, is rejected. For
            // example, "10,0" parses fine but fails here because it becomes "10.0".
            if ((cbType.SelectedIndex == 0) && (tbRawMin.Text.Trim().Replace(',','.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbRawMin;
            }

            if ((cbType.SelectedIndex == 0) && (tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbRawMax;
            }
            #endregion

            #region Scale verify
            // min and max are reused, so after this section they hold the scale bounds that the
            // final containment check compares against.
            try
            {
                min = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (((min < short.MinValue) || (min > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbScaleMin;
            }

            try
            {
                max = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (((max < short.MinValue) || (max > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbScaleMax;
            }

            if (max <= min)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                    Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }

            if ((cbType.SelectedIndex == 0) && (tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbScaleMin;
            }

            if ((cbType.SelectedIndex == 0) && (tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbScaleMax;
            }
            #endregion

            float thmin;
            float thmax;
            #region Threshold verify
            try
            {
                // Separate variables keep the scale bounds in min and max intact for the
                // containment check.
                thmin = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (((thmin < short.MinValue) || (thmin > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbThresholdMin;
            }

            try
            {
                thmax = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                if (((thmax < short.MinValue) || (thmax > 65536f)))
                {
                    throw new Exception();
                }
            }
            catch
            {
                errMessage = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Dialog.Message.Show(errMessage,
                    Dialog.Message.MessageButtons.OK, "-32768..32767, 0..65536");

                return tbThresholdMax;
            }

            if (thmax <= thmin)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1249") != null ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value",
                    Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }

            if ((cbType.SelectedIndex == 0) && (tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }

            if ((cbType.SelectedIndex == 0) && (tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1250") != null ? LANGUAGES.GetTranslation("1250")  : "Selected integer value but float was found!",
                    Dialog.Message.MessageButtons.OK);
                return tbThresholdMax;
            }


            // Once thmin < thmax is known, this reduces to min <= thmin and thmax <= max. For
            // example, scale 0..100 with threshold 10..120 fails because 120 > 100, and focus
            // returns to the threshold min box.
            if ((thmin < min) || (thmin > max) || (thmax > max) || (thmax < min))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1251") != null ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range",
                    Dialog.Message.MessageButtons.OK);
                return tbThresholdMin;
            }
            #endregion

            // Attribute values are stored exactly as typed, untrimmed and with commas kept, so
            // ParseParameter restores the same text.
            vXML.VXMLObjectDescriptor odic = new VXMLObjectDescriptor("odic");
            odic.SetTagValue("val", "");
            // The stored vid and type are combo indices, which equal the variable id and the type
            // code because of how the constructor filled the lists.
            odic.SetTagAttribute("val", "vid", "" + cbVar.SelectedIndex);
            odic.SetTagAttribute("val", "type", "" + cbType.SelectedIndex);
            odic.SetTagAttribute("val", "rmin", tbRawMin.Text);
            odic.SetTagAttribute("val", "rmax", tbRawMax.Text);
            odic.SetTagAttribute("val", "smin", tbScaleMin.Text);
            odic.SetTagAttribute("val", "smax", tbScaleMax.Text);
            odic.SetTagAttribute("val", "tmin", tbThresholdMin.Text);
            odic.SetTagAttribute("val", "tmax", tbThresholdMax.Text);

            // The reversed flag goes in its own element as "1" or "0", which is the form
            // ParseParameter and GetXmlUIDescription read back.
            vXML.VXMLObjectDescriptor extra = new VXMLObjectDescriptor("wh");
            extra.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // Two top-level elements are concatenated with no common parent, which is why the
            // readers wrap Param in "root" before loading.
            techData.Param = odic.ToString() + extra.ToString();
            odic = null;
            extra = null;
            return null;
        }


        /// <summary>
        /// This control exposes no functional blocks; the getter returns null and the setter
        /// discards its value.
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
        /// No custom data is kept; the getter returns null and the setter discards its value.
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
        /// Keeps the threshold minimum equal to the scale minimum while the scale is edited. A
        /// threshold typed earlier is overwritten if the scale box changes afterwards.
        /// </summary>
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMin.Text = tbScaleMin.Text;
        }

        /// <summary>
        /// Mirrors the scale maximum into the threshold maximum, with the same overwrite behaviour
        /// as the minimum.
        /// </summary>
        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            tbThresholdMax.Text = tbScaleMax.Text;
        }

        /// <summary>
        /// Disposes designer-managed components before the base control's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: label Tags hold the translation keys used by the constructor, numeric
        /// boxes are limited to 12 characters, and only the two scale boxes get TextChanged
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            lblVar = new Label();
            cbVar = new ComboBox();
            tbRawMax = new TextBox();
            tbRawMin = new TextBox();
            lblRaw = new Label();
            lblType = new Label();
            cbType = new ComboBox();
            lblMin = new Label();
            lblMax = new Label();
            tbScaleMax = new TextBox();
            tbScaleMin = new TextBox();
            lblScale = new Label();
            tbThresholdMax = new TextBox();
            tbThresholdMin = new TextBox();
            lblThreshold = new Label();
            pictureBox1 = new PictureBox();
            cbReversed = new CheckBox();
            pictureBox2 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            SuspendLayout();
            // 
            // lblVar
            // 
            lblVar.Location = new System.Drawing.Point(21, 23);
            lblVar.Name = "lblVar";
            lblVar.Size = new System.Drawing.Size(111, 13);
            lblVar.TabIndex = 23;
            lblVar.Tag = "165";
            lblVar.Text = "Variable ID";
            // 
            // cbVar
            // 
            cbVar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            cbVar.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVar.FlatStyle = FlatStyle.Flat;
            cbVar.FormattingEnabled = true;
            cbVar.Location = new System.Drawing.Point(139, 20);
            cbVar.Name = "cbVar";
            cbVar.Size = new System.Drawing.Size(165, 21);
            cbVar.TabIndex = 1;
            // 
            // tbRawMax
            // 
            tbRawMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbRawMax.Location = new System.Drawing.Point(224, 97);
            tbRawMax.MaxLength = 12;
            tbRawMax.Name = "tbRawMax";
            tbRawMax.Size = new System.Drawing.Size(80, 20);
            tbRawMax.TabIndex = 4;
            tbRawMax.TextAlign = HorizontalAlignment.Center;
            tbRawMax.WordWrap = false;
            // 
            // tbRawMin
            // 
            tbRawMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbRawMin.Location = new System.Drawing.Point(139, 97);
            tbRawMin.MaxLength = 12;
            tbRawMin.Name = "tbRawMin";
            tbRawMin.Size = new System.Drawing.Size(80, 20);
            tbRawMin.TabIndex = 3;
            tbRawMin.TextAlign = HorizontalAlignment.Center;
            tbRawMin.WordWrap = false;
            // 
            // lblRaw
            // 
            lblRaw.Location = new System.Drawing.Point(22, 100);
            lblRaw.Name = "lblRaw";
            lblRaw.Size = new System.Drawing.Size(111, 13);
            lblRaw.TabIndex = 19;
            lblRaw.Tag = "168";
            lblRaw.Text = "Raw value";
            // 
            // lblType
            // 
            lblType.Location = new System.Drawing.Point(21, 50);
            lblType.Name = "lblType";
            lblType.Size = new System.Drawing.Size(111, 13);
            lblType.TabIndex = 25;
            lblType.Tag = "166";
            lblType.Text = "Value type";
            // 
            // cbType
            // 
            cbType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.FlatStyle = FlatStyle.Flat;
            cbType.FormattingEnabled = true;
            cbType.Location = new System.Drawing.Point(139, 47);
            cbType.Name = "cbType";
            cbType.Size = new System.Drawing.Size(165, 21);
            cbType.TabIndex = 2;
            // 
            // lblMin
            // 
            lblMin.Location = new System.Drawing.Point(139, 81);
            lblMin.Name = "lblMin";
            lblMin.Size = new System.Drawing.Size(74, 13);
            lblMin.TabIndex = 26;
            lblMin.Tag = "169";
            lblMin.Text = "Min";
            lblMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMax
            // 
            lblMax.Location = new System.Drawing.Point(224, 81);
            lblMax.Name = "lblMax";
            lblMax.Size = new System.Drawing.Size(74, 13);
            lblMax.TabIndex = 27;
            lblMax.Tag = "170";
            lblMax.Text = "Max";
            lblMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbScaleMax
            // 
            tbScaleMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbScaleMax.Location = new System.Drawing.Point(224, 123);
            tbScaleMax.MaxLength = 12;
            tbScaleMax.Name = "tbScaleMax";
            tbScaleMax.Size = new System.Drawing.Size(80, 20);
            tbScaleMax.TabIndex = 6;
            tbScaleMax.TextAlign = HorizontalAlignment.Center;
            tbScaleMax.WordWrap = false;
            tbScaleMax.TextChanged += new System.EventHandler(tbScaleMax_TextChanged);
            // 
            // tbScaleMin
            // 
            tbScaleMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbScaleMin.Location = new System.Drawing.Point(139, 123);
            tbScaleMin.MaxLength = 12;
            tbScaleMin.Name = "tbScaleMin";
            tbScaleMin.Size = new System.Drawing.Size(80, 20);
            tbScaleMin.TabIndex = 5;
            tbScaleMin.TextAlign = HorizontalAlignment.Center;
            tbScaleMin.WordWrap = false;
            tbScaleMin.TextChanged += new System.EventHandler(tbScaleMin_TextChanged);
            // 
            // lblScale
            // 
            lblScale.Location = new System.Drawing.Point(22, 126);
            lblScale.Name = "lblScale";
            lblScale.Size = new System.Drawing.Size(111, 13);
            lblScale.TabIndex = 29;
            lblScale.Tag = "171";
            lblScale.Text = "Scale value";
            // 
            // tbThresholdMax
            // 
            tbThresholdMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbThresholdMax.Location = new System.Drawing.Point(224, 149);
            tbThresholdMax.MaxLength = 12;
            tbThresholdMax.Name = "tbThresholdMax";
            tbThresholdMax.Size = new System.Drawing.Size(80, 20);
            tbThresholdMax.TabIndex = 8;
            tbThresholdMax.TextAlign = HorizontalAlignment.Center;
            tbThresholdMax.WordWrap = false;
            // 
            // tbThresholdMin
            // 
            tbThresholdMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            tbThresholdMin.Location = new System.Drawing.Point(139, 149);
            tbThresholdMin.MaxLength = 12;
            tbThresholdMin.Name = "tbThresholdMin";
            tbThresholdMin.Size = new System.Drawing.Size(80, 20);
            tbThresholdMin.TabIndex = 7;
            tbThresholdMin.TextAlign = HorizontalAlignment.Center;
            tbThresholdMin.WordWrap = false;
            // 
            // lblThreshold
            // 
            lblThreshold.Location = new System.Drawing.Point(22, 152);
            lblThreshold.Name = "lblThreshold";
            lblThreshold.Size = new System.Drawing.Size(111, 13);
            lblThreshold.TabIndex = 32;
            lblThreshold.Tag = "172";
            lblThreshold.Text = "Threshold value";
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.DarkGray;
            pictureBox1.Location = new System.Drawing.Point(1, 76);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(328, 1);
            pictureBox1.TabIndex = 83;
            pictureBox1.TabStop = false;
            // 
            // cbReversed
            // 
            cbReversed.AutoSize = true;
            cbReversed.Location = new System.Drawing.Point(24, 182);
            cbReversed.Name = "cbReversed";
            cbReversed.Size = new System.Drawing.Size(188, 17);
            cbReversed.TabIndex = 84;
            cbReversed.Tag = "85";
            cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
            cbReversed.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = System.Drawing.Color.DarkGray;
            pictureBox2.Location = new System.Drawing.Point(1, 175);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(328, 1);
            pictureBox2.TabIndex = 85;
            pictureBox2.TabStop = false;
            // 
            // ODIC_pswswitch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            Controls.Add(pictureBox2);
            Controls.Add(cbReversed);
            Controls.Add(pictureBox1);
            Controls.Add(tbThresholdMax);
            Controls.Add(tbThresholdMin);
            Controls.Add(lblThreshold);
            Controls.Add(tbScaleMax);
            Controls.Add(tbScaleMin);
            Controls.Add(lblScale);
            Controls.Add(lblMax);
            Controls.Add(lblMin);
            Controls.Add(lblType);
            Controls.Add(cbType);
            Controls.Add(lblVar);
            Controls.Add(cbVar);
            Controls.Add(tbRawMax);
            Controls.Add(tbRawMin);
            Controls.Add(lblRaw);
            DoubleBuffered = true;
            Name = "ODIC_pswswitch";
            Size = new System.Drawing.Size(330, 242);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }

    /// <summary>
    /// Tech-data variant whose constructors both mark the component's EveType as "switch".
    /// </summary>
    public class ODIC_TechData_pswswitch : ODIC_TechData
    {
        /// <summary>
        /// Builds the data from an XML descriptor through the base class, then sets the type tag.
        /// </summary>
        public ODIC_TechData_pswswitch(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }

        /// <summary>
        /// Builds the data from explicit values through the base class, then sets the same type
        /// tag.
        /// </summary>
        public ODIC_TechData_pswswitch(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
    }

}
