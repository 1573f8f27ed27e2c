/*
 * Provides an editor panel for a tuner component's step size and show-decimals flag, plus the
 * matching UI description. Assigning TechData fills both controls from the stored parameter
 * string, or from defaults when that string is null, unloadable or lacks a "ghost" value.
 * TestValues checks the step and, only if the check passes, stores step and decs back into
 * TechData as a "ghost" descriptor. GetXmlUIDescription reads the stored step and decs on its own,
 * with its own default constants, to build the "tuner" node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public partial class Ghost_tuner : UserControl, IJalrovexComponent
    {
        private const string UI_NAME = "tuner";

        /// <summary>
        /// Set only through TechData; TestValues writes its Param, so TechData must be assigned
        /// first.
        /// </summary>
        private IComponentTechData techData = null;

        public Ghost_tuner()
        {
            InitializeComponent();

            // Each label's Tag is a translation key; the designer text stays when no translation
            // is found.
            if (LANGUAGES.GetTranslation((string)lblStep.Tag) != null)
            {
                lblStep.Text = LANGUAGES.GetTranslation((string)lblStep.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblDecimals.Tag) != null)
            {
                lblDecimals.Text = LANGUAGES.GetTranslation((string)lblDecimals.Tag);
            }
        }

        #region STATIC METHODS
        /// <summary>
        /// Returns null when tech is null or its Param cannot be loaded. Blank step or decs values
        /// fall back to defaults before they become attributes alongside iid, pid and sid.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
            {
                return null;
            }

            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (!data.LoadDataFromString("root", tech.Param))
            {
                return null;
            }

            String deviceType = (data.GetTagValue("step") != null && data.GetTagValue("step").Trim() != "")
                                    ? data.GetTagValue("step")
                                    : RES.ODIC_TUNER_DEFAULT_STEP;

            String decs = (data.GetTagValue("decs") != null && data.GetTagValue("decs").Trim() != "")
                                    ? data.GetTagValue("decs")
                                    : RES.ODIC_TUNER_DEFAULT_DECS;

            // create UI system description
            VXMLObjectDescriptor vXMLDescriptor = new VXMLObjectDescriptor(UI_NAME, new string[] { "iid", "pid", "sid", "step", "decs" }, new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), deviceType, decs });
            // The description becomes the value of the tuner tag itself rather than of a separate
            // name tag.
            vXMLDescriptor.SetTagValue(UI_NAME, descr, true);

            return vXMLDescriptor.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion

        #region LOCAL METHODS

        /// <summary>
        /// Returns false only for a null param; the other paths return true even when they fall
        /// back to defaults.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
                cbDecimals.Checked = true;
                return false;
            }

            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                // Step and decs are read only when a "ghost" tag value is present. Any other
                // loadable param gets the default step with decimals checked.
                if (data.GetTagValue("ghost") != null)
                {
                    // 1. step
                    String deviceTypeStep = data.GetTagValue("step");
                    if (deviceTypeStep != null && deviceTypeStep != "")
                    {
                        tbStep.Text = deviceTypeStep;
                    }
                    else
                    {
                        tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
                    }

                    // 2. decs
                    String deviceTypeDecs = data.GetTagValue("decs");
                    // The box is checked only when decs equals the constant that TestValues writes
                    // for a checked box; any other non-empty value, or no value, leaves it
                    // unchecked.
                    if ((deviceTypeDecs != null) && (deviceTypeDecs != ""))
                    {
                        if (deviceTypeDecs == RES.VIVALDI_TUNER_DEFAULT_DECS)
                            cbDecimals.Checked = true;
                        else
                            cbDecimals.Checked = false;
                    }
                    else
                    {
                        cbDecimals.Checked = false;
                    }
                }
                else
                {
                    tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
                    cbDecimals.Checked = true;
                }
            }
            else
            {
                tbStep.Text = RES.VIVALDI_TUNER_DEFAULT_STEP;
                cbDecimals.Checked = true;
            }

            return true;
        }
        #endregion


        #region IJalrovexComponent Members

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

        public Control TestValues()
        {
            // Step
            try
            {
                // "1,5" becomes "1.5" and parses to 1.5, which passes; "0.05", "abc" or an empty
                // box all end in the catch.
                tbStep.Text = tbStep.Text.Trim().Replace(',', '.');
                float step = Convert.ToSingle(tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (step < 0.1 || step > 100f)
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(
                    (LANGUAGES.GetTranslation("1245") == null ? "Wrong step value.\r\nAccepted values" : LANGUAGES.GetTranslation("1245")) + " 0.1-99.9",
                    Dialog.Message.MessageButtons.OK);
                // Returns the box so the caller can focus it; techData is not changed.
                return tbStep;
            }

            VXMLObjectDescriptor vXMLDescriptor = new VXMLObjectDescriptor("ghost");
            vXMLDescriptor.AddTag("step", tbStep.Text);
            // The checkbox maps to one of two constants, and ParseParameter reverses this by
            // comparing decs against the checked-state constant.
            vXMLDescriptor.AddTag("decs", cbDecimals.Checked ? RES.VIVALDI_TUNER_DEFAULT_DECS : RES.ODIC_TUNER_DEFAULT_DECS);

            this.techData.Param = vXMLDescriptor.ToString();

            return null;
        }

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

        public Object CustomData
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
    }
}
