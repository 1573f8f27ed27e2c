/*
 * Provides an editor panel for a thermostat-style component's step setting, plus the matching UI
 * description. Assigning TechData fills the step box from the stored parameter string, or from a
 * default. TestValues then checks the box and writes the step back into that same TechData, but
 * only if the check passes. GetXmlUIDescription reads the stored step on its own to build the
 * "thermo" node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    public partial class Ghost_thermo : UserControl, IJalrovexComponent
    {
        private const string UI_NAME = "thermo";

        /// <summary>
        /// Set only through TechData, and TestValues writes into it, so TechData must be assigned
        /// before TestValues runs.
        /// </summary>
        private IComponentTechData techData = null;

        public Ghost_thermo()
        {
            InitializeComponent();

            // The label's Tag holds a translation key; the designer text stays when no translation
            // is found.
            if (LANGUAGES.GetTranslation((string)lblStep.Tag) != null)
            {
                lblStep.Text = LANGUAGES.GetTranslation((string)lblStep.Tag);
            }
        }

        #region STATIC METHODS
        /// <summary>
        /// Returns null when tech is null or its Param cannot be loaded. Otherwise it builds a
        /// "thermo" node with iid, pid, sid and step attributes, a name tag and a °C suffix under
        /// parameters.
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

            // A missing or whitespace-only step falls back to the default, so a stored " " still
            // gives the default.
            String deviceType = (data.GetTagValue("step") != null && data.GetTagValue("step").Trim() != "")
                                    ? data.GetTagValue("step")
                                    : RES.THERMO_DEFAULT_STEP;

            // create UI system description
            VXMLObjectDescriptor vXMLDescriptor = new VXMLObjectDescriptor(UI_NAME, new string[]{"iid","pid","sid","step"},new string[] {iid.ToString(),pid.ToString(),tech.SID.ToString(), deviceType});
            vXMLDescriptor.AddTag("name", descr, true);
            vXMLDescriptor.SetTagValue("parameters", "");
            vXMLDescriptor.AddTagTo("suffix", "°C", "parameters");

            return vXMLDescriptor.GetXmlData();
        }

        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        #endregion

        #region LOCAL METHODS

        private bool ParseParameter(string param)
        {
            // Returns false only for a null param; an unloadable or step-less param still gets the
            // default and returns true.
            if (param == null)
            {
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
                return false;
            }
        
            VXMLObjectDescriptor data = new VXMLObjectDescriptor();
            if (data.LoadDataFromString("root", param))
            {
                String deviceType = data.GetTagValue("step");
                if (deviceType != null && deviceType != "")
                {
                    tbStep.Text = deviceType;
                }
                else
                {
                    tbStep.Text = RES.THERMO_DEFAULT_STEP;
                }
                
            }
            else
            {
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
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
                // Turns a decimal comma into a point, so "1,5" becomes "1.5" and parses to 1.5
                // under the invariant culture; empty or non-numeric text throws and lands in the
                // catch.
                tbStep.Text = tbStep.Text.Trim().Replace(',', '.');
                float step = Convert.ToSingle(tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                // A step below 0.1 or above 100 goes through the same catch as text that won't
                // parse.
                if (step < 0.1 || step > 100f)
                    throw new Exception();
            }
            catch
            {
                Dialog.Message.Show(
                    (LANGUAGES.GetTranslation("1245") == null ? "Wrong step value.\r\nAccepted values" : LANGUAGES.GetTranslation("1245")) + " 0.1-99.9",
                    Dialog.Message.MessageButtons.OK);
                // Returning the text box lets the caller put focus on it; techData is left
                // untouched when the check fails.
                return tbStep;
            }

            VXMLObjectDescriptor vXMLDescriptor = new VXMLObjectDescriptor("ghost");
            vXMLDescriptor.AddTag("step", tbStep.Text);

            // The new string holds only the step, so it replaces whatever Param held before.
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
