/*
 * A WinForms editor for one configuration: a variable index from 0 to 249, a value type (integer
 * or float), raw, scale and threshold min/max pairs, and a reversed flag. Assigning TechData
 * stores the object and loads its Param XML into the controls. TestValues then checks the fields
 * in screen order, returning the first bad control, or writes a new Param back into that same
 * object. So TechData must be set before TestValues is called. The static GetXmlUIDescription
 * builds a separate "power" node from ids, the tech SID and the rev tag found in Param.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    //---------------------------------------------------------
    public class ODIC_power : UserControl, IJalrovexComponent
    {
        #region Defines

        /// <summary>
        /// Serves as both the element name and the tag whose text is set in GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "power";

        /// <summary>
        /// Value types, in the order of the cbType items.
        /// </summary>
        private enum TYPE
        {
            /// <summary>
            /// Index 0 is the one TestValues tests to reject a decimal point in every min/max
            /// field; any other index lets decimals through.
            /// </summary>
            VAR_TYPE_INT = 0,
            VAR_TYPE_FLOAT = 1
        }

        #endregion Defines
        //---------------------------------------------------------
        #region Implementation of interface IJalrovexComponent

        private IComponentTechData techData = null;

        //---------------------------------------------------------
        public ODIC_power()
            : base()
        {
            // Must run first, because the translation lines below read the Tag and Text of labels
            // that this call creates.
            InitializeComponent();
            // Each label's Tag holds a translation key. When LANGUAGES has no entry for that key,
            // the designer's English text stays.
            if (LANGUAGES.GetTranslation((string)lblVar.Tag) != null)
                lblVar.Text = LANGUAGES.GetTranslation((string)lblVar.Tag);
            if (LANGUAGES.GetTranslation((string)lblType.Tag) != null)
                lblType.Text = LANGUAGES.GetTranslation((string)lblType.Tag);
            if (LANGUAGES.GetTranslation((string)lblMin.Tag) != null)
                lblMin.Text = LANGUAGES.GetTranslation((string)lblMin.Tag);
            if (LANGUAGES.GetTranslation((string)lblMax.Tag) != null)
                lblMax.Text = LANGUAGES.GetTranslation((string)lblMax.Tag);
            if (LANGUAGES.GetTranslation((string)lblRaw.Tag) != null)
                lblRaw.Text = LANGUAGES.GetTranslation((string)lblRaw.Tag);
            if (LANGUAGES.GetTranslation((string)lblScale.Tag) != null)
                lblScale.Text = LANGUAGES.GetTranslation((string)lblScale.Tag);
            if (LANGUAGES.GetTranslation((string)lblThreshold.Tag) != null)
                lblThreshold.Text = LANGUAGES.GetTranslation((string)lblThreshold.Tag);
            if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
                cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
            // The items are the integers 0 to 249 in order, so SelectedIndex equals the variable
            // ID. ParseParameter writes "vid" into SelectedIndex and TestValues reads it back,
            // both relying on this match.
            for (int i = 0; i < 250; i++)
                cbVar.Items.Add(i);
            // Items are added in TYPE order, so index 0 means integer and 1 means float. The
            // English text is used when no translation exists.
            cbType.Items.Add(LANGUAGES.GetTranslation("166") != null ? LANGUAGES.GetTranslation("166") : "Integer");
            cbType.Items.Add(LANGUAGES.GetTranslation("167") != null ? LANGUAGES.GetTranslation("167") : "Float");
            // Integer is preselected so a fresh control never has cbType at -1.
            cbType.SelectedIndex = 0;
        }
        //---------------------------------------------------------
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // With no tech data there is nothing to describe, so no node is built and null is
            // returned.
            if (tech == null)
                return null;
            //---------------------------------------------
            string[] attr = { "iid", "pid", "sid", "rev" };
            //---------------------------------------------
            VXMLObjectDescriptor vod = new VXMLObjectDescriptor();
            // rev defaults to "0". It is replaced by the rev tag of Param, which TestValues writes
            // as a separate "wh" fragment, only when Param loads under a "root" element. A missing
            // tag gives null, which becomes "0" when the values are built below.
            string rev = "0";
            if (vod.LoadDataFromString("root", tech.Param))
                rev = vod.GetTagValue("rev");
            vod = null;
            //---------------------------------------------
            string[] vals = { 
				                iid.ToString(),
				                pid.ToString(),
				                tech.SID.ToString(),
                                (rev == null) ? "0" : rev
			                };
            //---------------------------------------------
            VXMLObjectDescriptor u = new VXMLObjectDescriptor(UI_NAME, attr, vals);
            // The attr and vals arrays pair up by position, so iid 3, pid 7, SID 12 and rev "1"
            // give the attributes iid=3, pid=7, sid=12, rev=1 on a "power" element whose text is
            // descr.
            u.SetTagValue(UI_NAME, descr, true);
            //---------------------------------------------
            return (u.GetXmlData());
        }
        //--------------------------------------------------------
        public static int GetNextServerID(int val)
        {
            // Server IDs are consecutive: 41 gives 42.
            return (val + 1);
        }
        //----------------------------------------------------------
        private bool ParseParameter(string param)
        {
            // A null Param clears every field except cbVar and returns false. cbVar keeps its
            // earlier selection in this branch and in every other reset branch below.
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
                // Only the null case returns false. Every other outcome, including text that
                // cannot be parsed, returns true, and the TechData setter ignores the result
                // anyway.
                return false;
            }
            VXMLObjectDescriptor vod = new VXMLObjectDescriptor();
            // Param is the concatenated "odic" and "wh" fragments written by TestValues, loaded
            // here under a "root" element.
            if (vod.LoadDataFromString("root", param))
            {
                // Only content that has an "odic" element is read. Anything else falls to the
                // reset branch further down.
                if (vod.GetTagValue("odic") != null)
                {
                    // Only the exact string "1" ticks the box. A missing rev or any other value
                    // leaves it unticked.
                    string rev = vod.GetTagValue("rev");
                    cbReversed.Checked = (rev != null) && ("1".Equals(rev));
                    rev = null;
                    // Only the first "val" node is read. Any further ones are ignored.
                    XmlNodeList nl = vod.GetXmlNodes("val");
                    if ((nl != null) && (nl.Count > 0))
                    {
                        VXMLObjectDescriptor val = new VXMLObjectDescriptor();
                        // The six min/max attributes are copied as raw text, and a missing one
                        // becomes empty; they are checked only later by TestValues. Order matters
                        // here: setting tbScaleMin or tbScaleMax fires a TextChanged handler that
                        // overwrites the matching threshold box. The threshold attributes are
                        // therefore assigned after the scale ones, so the stored thresholds win.
                        if (val.LoadDataFromXML(nl[0]))
                        {
                            try
                            {
                                // Convert.ToInt16 throws on non-numeric text, and SelectedIndex
                                // throws for an index of 250 or more. So vid "300" or "abc" lands
                                // in the catch and clears the selection, which TestValues later
                                // reports.
                                if (val.GetNodeAttributes("val")["vid"] != null)
                                    cbVar.SelectedIndex = Convert.ToInt16(val.GetNodeAttributes("val")["vid"].Value);
                                else
                                    cbVar.SelectedIndex = -1;
                            }
                            catch
                            {
                                cbVar.SelectedIndex = -1;
                            }
                            //----------------------------------------
                            try
                            {
                                // The type attribute is an index into cbType. An out-of-range
                                // value such as "5", or non-numeric text, falls back to 0
                                // (integer) in the catch.
                                if (val.GetNodeAttributes("val")["type"] != null)
                                    cbType.SelectedIndex = Convert.ToInt16(val.GetNodeAttributes("val")["type"].Value);
                                else
                                    cbType.SelectedIndex = 0;
                            }
                            catch
                            {
                                cbType.SelectedIndex = 0;
                            }
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["rmin"] != null)
                                tbRawMin.Text = val.GetNodeAttributes("val")["rmin"].Value;
                            else
                                tbRawMin.Text = "";
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["rmax"] != null)
                                tbRawMax.Text = val.GetNodeAttributes("val")["rmax"].Value;
                            else
                                tbRawMax.Text = "";
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["smin"] != null)
                                tbScaleMin.Text = val.GetNodeAttributes("val")["smin"].Value;
                            else
                                tbScaleMin.Text = "";
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["smax"] != null)
                                tbScaleMax.Text = val.GetNodeAttributes("val")["smax"].Value;
                            else
                                tbScaleMax.Text = "";
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["tmin"] != null)
                                tbThresholdMin.Text = val.GetNodeAttributes("val")["tmin"].Value;
                            else
                                tbThresholdMin.Text = "";
                            //----------------------------------------
                            if (val.GetNodeAttributes("val")["tmax"] != null)
                                tbThresholdMax.Text = val.GetNodeAttributes("val")["tmax"].Value;
                            else
                                tbThresholdMax.Text = "";
                        }
                        else
                        {
                            // The "val" node exists but could not be loaded, so the fields are
                            // reset to their defaults.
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
                        // "odic" exists but holds no "val" node, so the fields are reset.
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
                    // The XML parsed but has no "odic" element, so the fields are reset.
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
                // Param could not be parsed at all, so the fields are reset.
                cbType.SelectedIndex = 0;
                tbRawMax.Text = "";
                tbRawMin.Text = "";
                tbScaleMin.Text = "";
                tbScaleMax.Text = "";
                tbThresholdMin.Text = "";
                tbThresholdMax.Text = "";
                cbReversed.Checked = false;
            }
            // True only means Param was not null. It does not mean that any values were found.
            return true;
        }
        //---------------------------------------------------------

        #endregion Implementation of interface IJalrovexComponent

        public IComponentTechData TechData
        {
            get { return techData; }
            set
            {
                // The same object is kept, not a copy, so the Param written later by TestValues is
                // seen by whoever passed it in. The value must not be null, because its Param is
                // read right away.
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        //---------------------------------------------
        public Control TestValues()
        {
            // nothing selected
            if (cbVar.SelectedIndex == -1)
            {
                // The returned control is the one to focus; null means everything passed. cbVar is
                // at -1 when nothing was picked or when ParseParameter cleared it.
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbVar;
            }
            // The constructor and ParseParameter both leave cbType at a valid index, so this check
            // is only a guard.
            if (cbType.SelectedIndex == -1)
            {
                Message.Show((LANGUAGES.GetTranslation("1226") != null) ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbType;
            }
            // check data
            float fVal;
            // fVal and fMax first hold the raw pair and are then overwritten by the scale pair.
            // The final threshold check therefore compares against the scale values, not the raw
            // ones.
            float fMax;
            try
            {
                // Commas become dots and the text is parsed with the invariant culture, so "1,5"
                // and "1.5" both give 1.5. Empty or non-numeric text throws. A value outside
                // -32768..65536, such as 70000, is sent to the same catch on purpose.
                fVal = Convert.ToSingle(tbRawMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fVal < -32768) || (fVal > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbRawMin;
            }
            try
            {
                fMax = Convert.ToSingle(tbRawMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fMax < -32768) || (fMax > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbRawMax;
            }
            // check range
            if (fMax <= fVal)
            {
                // Equal bounds fail too: a min of 10 with a max of 10 ends up here.
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                return tbRawMax;
            }
            // type
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbRawMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                // The parse above accepts decimals, so the integer rule needs this separate text
                // test. After comma conversion, "5,0" is rejected just like "5.5".
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return tbRawMin;
            }
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbRawMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return tbRawMax;
            }
            // values scale -------------------------
            try
            {
                // Same parse and range rules as the raw pair. The results replace the raw values
                // in fVal and fMax.
                fVal = Convert.ToSingle(tbScaleMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fVal < -32768) || (fVal > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                // Only the bad field is focused; the raw values validated above are not kept.
                return tbScaleMin;
            }
            try
            {
                fMax = Convert.ToSingle(tbScaleMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fMax < -32768) || (fMax > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbScaleMax;
            }
            // check range
            if (fMax <= fVal)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                // The scale pair needs a strict order as well: a min of 0 with a max of 0 is
                // rejected.
                return tbScaleMax;
            }
            // type
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbScaleMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                // The integer rule applies to the scale fields exactly as it does to the raw ones.
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return tbScaleMin;
            }
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbScaleMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return tbScaleMax;
            }
            // values threshold -------------------
            float fValT;
            // Separate variables are used because the scale bounds in fVal and fMax are still
            // needed for the containment check at the end.
            float fMaxT;
            try
            {
                // Same parse rules. Unless edited, the threshold boxes mirror the scale boxes
                // through the TextChanged handlers.
                fValT = Convert.ToSingle(tbThresholdMin.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fValT < -32768) || (fValT > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbThresholdMin;
            }
            try
            {
                fMaxT = Convert.ToSingle(tbThresholdMax.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if ((fMaxT < -32768) || (fMaxT > 65536))
                    throw new Exception();
            }
            catch
            {
                string s = (LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(s, Message.MessageButtons.OK, "-32768..32767, 0..65536");
                return tbThresholdMax;
            }
            // check range
            if (fMaxT <= fValT)
            {
                Message.Show((LANGUAGES.GetTranslation("1249") != null) ? LANGUAGES.GetTranslation("1249") : "Invalid data value!\r\nMax value greater than min value", Message.MessageButtons.OK);
                // The threshold pair must also be strictly increasing, which the containment check
                // below relies on.
                return tbThresholdMax;
            }
            // type
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbThresholdMin.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                // The integer rule applies to the threshold fields exactly as it does to the scale
                // ones.
                return tbThresholdMin;
            }
            if ((cbType.SelectedIndex == (int)TYPE.VAR_TYPE_INT) && (tbThresholdMax.Text.Trim().Replace(',', '.').IndexOf(".") != -1))
            {
                Message.Show((LANGUAGES.GetTranslation("1250") != null) ? LANGUAGES.GetTranslation("1250") : "Selected integer value but float was found!", Message.MessageButtons.OK);
                return tbThresholdMax;
            }
            // Check threshold range
            if ((fValT < fVal) || (fValT > fMax) || (fMaxT > fMax) || (fMaxT < fVal))
            {
                // Both thresholds must lie within the scale range, bounds included. With scale
                // 0..100, thresholds 10..120 fail because fMaxT > fMax. The focus goes to
                // tbThresholdMin whichever bound failed.
                Message.Show((LANGUAGES.GetTranslation("1251") != null) ? LANGUAGES.GetTranslation("1251") : "Threshold range must fall within the scaling range", Message.MessageButtons.OK);
                return tbThresholdMin;
            }

            // The XML is built only after every check has passed. The texts are stored exactly as
            // typed, not as the parsed numbers, so "1,5" keeps its comma and ParseParameter gets
            // the same text back.
            VXMLObjectDescriptor vod = new VXMLObjectDescriptor("odic");
            vod.SetTagValue("val", "");
            vod.SetTagAttribute("val", "vid", "" + cbVar.SelectedIndex);
            vod.SetTagAttribute("val", "type", "" + cbType.SelectedIndex);
            vod.SetTagAttribute("val", "rmin", "" + tbRawMin.Text);
            vod.SetTagAttribute("val", "rmax", "" + tbRawMax.Text);
            vod.SetTagAttribute("val", "smin", "" + tbScaleMin.Text);
            vod.SetTagAttribute("val", "smax", "" + tbScaleMax.Text);
            vod.SetTagAttribute("val", "tmin", "" + tbThresholdMin.Text);
            vod.SetTagAttribute("val", "tmax", "" + tbThresholdMax.Text);
            // rev goes into its own "wh" fragment, where ParseParameter and GetXmlUIDescription
            // look it up by tag.
            VXMLObjectDescriptor cfg = new VXMLObjectDescriptor("wh");
            cfg.AddTag("rev", cbReversed.Checked ? "1" : "0");
            // This overwrites the Param of the object last assigned to TechData, replacing any
            // earlier content completely.
            techData.Param = vod.ToString() + cfg.ToString();
            vod = null;
            cfg = null;
            // Null tells the caller that all fields are valid and Param has been updated.
            return null;
        }

        //---------------------------------------------
        public FunctionalBlock[] FunctionalBlocks
        {
            // This control has no functional blocks: the getter returns null and the setter
            // discards its value.
            get { return null; }
            set { }
        }
        //---------------------------------------------
        public object CustomData
        {
            // No custom data is kept: reads return null and writes are ignored.
            get { return null; }
            set { }
        }
        //---------------------------------------------
        private void tbScaleMin_TextChanged(object sender, EventArgs e)
        {
            // Typing a scale min copies it into the threshold min, replacing whatever was there.
            // Editing the threshold does not flow back. The same happens while ParseParameter
            // fills the fields.
            tbThresholdMin.Text = tbScaleMin.Text;
        }
        //---------------------------------------------
        private void tbScaleMax_TextChanged(object sender, EventArgs e)
        {
            // Mirrors tbScaleMax into tbThresholdMax, with the same overwrite behaviour as the min
            // handler.
            tbThresholdMax.Text = tbScaleMax.Text;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Extra resources are released only on explicit disposal. The base call still runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.cbVar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbRawMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbRawMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.cbType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbScaleMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbScaleMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbThresholdMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbThresholdMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            // ODIC_power
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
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
            this.Name = "ODIC_power";
            this.Size = new System.Drawing.Size(330, 242);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblVar;
        /// <summary>
        /// Its SelectedIndex is saved as "vid", so the item order must stay 0 to 249.
        /// </summary>
        private System.Windows.Forms.ComboBox cbVar;
        private System.Windows.Forms.TextBox tbRawMax;
        private System.Windows.Forms.TextBox tbRawMin;
        private System.Windows.Forms.Label lblRaw;
        private System.Windows.Forms.Label lblType;
        /// <summary>
        /// Its index is saved as "type" and compared with TYPE, so the item order must match the
        /// enum.
        /// </summary>
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        /// <summary>
        /// Its TextChanged handler copies the text into tbThresholdMax.
        /// </summary>
        private System.Windows.Forms.TextBox tbScaleMax;
        /// <summary>
        /// Its TextChanged handler copies the text into tbThresholdMin.
        /// </summary>
        private System.Windows.Forms.TextBox tbScaleMin;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.TextBox tbThresholdMax;
        private System.Windows.Forms.TextBox tbThresholdMin;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Saved as rev "1" when ticked and "0" otherwise, in the "wh" fragment.
        /// </summary>
        private System.Windows.Forms.CheckBox cbReversed;
        private System.Windows.Forms.PictureBox pictureBox2;

        #endregion Component Designer generated code
    }
}
