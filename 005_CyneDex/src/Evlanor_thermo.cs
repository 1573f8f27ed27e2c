/*
 * A WinForms panel edits one component's Param string, which holds a mode chosen from a list, an
 * address from 0 to 249 and a step value. CustomData binds the mode list from the Hashtable entry
 * keyed "thermo". TechData loads Param into the controls through ParseParameter. TestValues checks
 * the controls in order and writes them back into Param as an evlanor element followed by a wh
 * element. GetXmlUIDescription works from Param alone and builds a thermo element with the step
 * and a °C suffix. CustomData should be set before TechData so the stored fid can select an item
 * in the bound list.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    public partial class Evlanor_thermo : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Each label's Tag holds a translation key. The label text is replaced only when LANGUAGES
        /// returns a translation, so otherwise the designer text stays as the fallback.
        /// </summary>
        public Evlanor_thermo()
        {
            InitializeComponent();

            if (LANGUAGES.GetTranslation(lblMode.Tag.ToString()) != null)
                lblMode.Text = LANGUAGES.GetTranslation(lblMode.Tag.ToString());
            if (LANGUAGES.GetTranslation(lblAddress.Tag.ToString()) != null)
                lblAddress.Text = LANGUAGES.GetTranslation(lblAddress.Tag.ToString());
            if (LANGUAGES.GetTranslation(lblStep.Tag.ToString()) != null)
                lblStep.Text = LANGUAGES.GetTranslation(lblStep.Tag.ToString());
        }
     
        /// <summary>
        /// Serves both as the key of this panel's mode list in the CustomData Hashtable and as the
        /// element name of the XML built by GetXmlUIDescription.
        /// </summary>
        private const string UI_NAME = "thermo";

        /// <summary>
        /// Assigned through TechData; TestValues writes the new Param back into this same object.
        /// </summary>
        private IComponentTechData techData;

        /// <summary>
        /// The Hashtable passed in through CustomData, which its getter returns unchanged; null
        /// until CustomData is set.
        /// </summary>
        private Hashtable fids = null;

        /// <summary>
        /// Returns null when tech is null or when Param fails to load under a root wrapper. A step
        /// that is missing, empty or whitespace-only falls back to RES.THERMO_DEFAULT_STEP, or to
        /// an empty string if that is null. uiData is not read.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null) return null;

            vXML.VXMLObjectDescriptor data = new vXML.VXMLObjectDescriptor();
            if (!data.LoadDataFromString("root", tech.Param)) return null;

            string step = (data.GetTagValue("step") == null || data.GetTagValue("step").Trim() == "") ? (RES.THERMO_DEFAULT_STEP ?? "") : data.GetTagValue("step");

            // The result is a thermo element with attributes iid, pid, sid and step, a name tag
            // holding descr, and a parameters tag holding a °C suffix.
            vXML.VXMLObjectDescriptor desc = new vXML.VXMLObjectDescriptor(UI_NAME, new string[] { "iid", "pid", "sid", "step" }, new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), step });
            desc.AddTag("name", descr, true);
            desc.SetTagValue("parameters", "");
            desc.AddTagTo("suffix", "°C", "parameters");

            step = null;

            return desc.GetXmlData();
        }
        /// <summary>
        /// Returns the input plus one; for example, 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }

        /// <summary>
        /// Fills the controls from Param and returns false only when Param is null. A Param that
        /// fails to load or has no evlanor tag still returns true after every field is reset.
        /// Unlike GetXmlUIDescription, a whitespace-only step is copied as it is, because only null
        /// and empty fall back to the default.
        /// </summary>
        private bool ParseParameter(string param)
        {
            if (param == null)
            {
                cbMode.SelectedIndex = -1;
                tbAddress.Text = "";
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
                return false;
            }

            vXML.VXMLObjectDescriptor param_od = new vXML.VXMLObjectDescriptor();

            if (param_od.LoadDataFromString("root", param))
            {
                // Without an evlanor tag, Param is not treated as this panel's data and all fields
                // reset to defaults.
                if (param_od.GetTagValue("evlanor") != null)
                {
                    string step = param_od.GetTagValue("step");
                    if (step != null && step != "")
                        tbStep.Text = step;
                    else
                        tbStep.Text = RES.THERMO_DEFAULT_STEP;
                    step = null;

                    // Only the first obj node is read; any further obj nodes are ignored.
                    XmlNodeList nodes = param_od.GetXmlNodes("obj");

                    if (nodes != null && nodes.Count > 0)
                    {
                        vXML.VXMLObjectDescriptor obj_od = new vXML.VXMLObjectDescriptor();
                        if (obj_od.LoadDataFromXML(nodes[0]))
                        {
                            try
                            {
                                // Matching the fid needs cbMode already bound by CustomData with
                                // ValueMember FID. A non-numeric fid or a failing assignment ends
                                // in the catch, which clears the selection.
                                if (obj_od.GetNodeAttributes("obj")["fid"] != null)
                                    cbMode.SelectedValue = Convert.ToInt32(obj_od.GetNodeAttributes("obj")["fid"].Value);
                                else
                                    cbMode.SelectedIndex = -1;
                            }
                            catch
                            {
                                cbMode.SelectedIndex = -1;
                            }

                            // The address is copied as text with no range check; the range is
                            // enforced only when TestValues saves.
                            if (obj_od.GetNodeAttributes("obj")["adr"] != null)
                                tbAddress.Text = obj_od.GetNodeAttributes("obj")["adr"].Value;
                            else
                                tbAddress.Text = "";
                        }
                        else
                        {
                            tbAddress.Text = "";
                            cbMode.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        tbAddress.Text = "";
                        cbMode.SelectedIndex = -1;
                    }
                }
                else
                {
                    tbAddress.Text = "";
                    cbMode.SelectedIndex = -1;
                    tbStep.Text = RES.THERMO_DEFAULT_STEP;
                }
            }
            else
            {
                tbAddress.Text = "";
                cbMode.SelectedIndex = -1;
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
            }

            return true;
        }

        /// <summary>
        /// Setting this reloads every control from value.Param; the result of ParseParameter is
        /// discarded.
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
        /// Returns null after writing Param, or else the first invalid control so the caller can
        /// focus it. The checks run in the order mode, address, step; the first failure shows a
        /// message and returns without changing Param.
        /// </summary>
        public Control TestValues()
        {
            if (cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return cbMode;
            }

            int adr = 0;
            try
            {
                // The address must parse as an integer from 0 to 249 inclusive. For example, 250
                // or "abc" ends in the catch, and the message shows "0..249" in place of its %s.
                adr = Convert.ToInt32(tbAddress.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (adr < 0 || adr > 249)
                    throw new Exception();
            }
            catch
            {
                string msg = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, "0..249");

                return tbAddress;
            }

            try
            {
                // The textbox keeps the trimmed, dot-separated form, so "2,5" is saved as "2.5"
                // and parsed with invariant culture. Values below 0.1 or above 100 are rejected.
                tbStep.Text = tbStep.Text.Trim().Replace(',', '.');
                float step = Convert.ToSingle(tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (step < 0.1 || step > 100)
                    throw new Exception();
            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1245") != null ? LANGUAGES.GetTranslation("1245") : "Wrong step value.\r\nAccepted values") + " 0.1-99.9", Message.MessageButtons.OK);
                return tbStep;
            }

            // With address 12, fid 3 and step 0.5, Param becomes an evlanor element with pid 0
            // holding an obj carrying adr 12 and fid 3, followed by a wh element whose step tag is
            // 0.5.
            vXML.VXMLObjectDescriptor root_xml = new vXML.VXMLObjectDescriptor("evlanor", "pid", "0");

            vXML.VXMLObjectDescriptor obj_xml = new vXML.VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { tbAddress.Text, Convert.ToString(cbMode.SelectedValue) });
            root_xml.AddNode(obj_xml.GetXmlData());

            vXML.VXMLObjectDescriptor param_xml = new vXML.VXMLObjectDescriptor("wh");
            param_xml.AddTag("step", tbStep.Text);

            // Param holds two sibling elements: evlanor with the obj node, and wh with step.
            // ParseParameter reads them back under a "root" wrapper.
            techData.Param = root_xml.ToString() + param_xml.ToString();

            root_xml = null;
            obj_xml = null;
            param_xml = null;

            return null;
        }

        /// <summary>
        /// Unused by this panel: the getter always returns null and the setter ignores its value.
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
        /// Setting this casts value to Hashtable and binds cbMode to the entry under thermo,
        /// showing Description and using FID as the value that ParseParameter selects and
        /// TestValues saves. If that key is absent, the list stays unbound.
        /// </summary>
        public object CustomData
        {
            get
            {
                return fids;
            }
            set
            {
                fids = (Hashtable)value;
                if (fids.ContainsKey(UI_NAME))
                {
                    cbMode.DataSource = fids[UI_NAME];
                    cbMode.DisplayMember = "Description";
                    cbMode.ValueMember = "FID";
                }
            }
        }
    }
}
