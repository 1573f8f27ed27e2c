/*
 * A WinForms user control that edits a component's mode (chosen from a list), its address and a
 * reversed flag, and stores them as XML in the shared tech data. The host passes the mode list
 * through CustomData, then the tech data through TechData, whose setter fills the controls via
 * ParseParameter. TestValues validates the inputs and, on success, overwrites techData.Param in
 * the same evlanor/wh layout that ParseParameter reads. The static GetXmlUIDescription builds the
 * UI node from ids, the rev value in Param and a UI password.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using Message = CyneDex.Dialog.Message;
using vXML;

namespace CyneDex
{
    public partial class Evlanor_pswswitch : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Root element name of the UI description, and the key looked up in the CustomData
        /// hashtable for the mode list.
        /// </summary>
        private const string UI_NAME = "pswswitch";
        /// <summary>
        /// The tech data being edited; it is set by TechData and written back by TestValues, so it
        /// must be set before TestValues runs.
        /// </summary>
        private IComponentTechData techData;
        private Hashtable fids;  

        /// <summary>
        /// constructor
        /// </summary>
        public Evlanor_pswswitch()
        {
            // Controls must exist before their texts are replaced; each control's Tag holds its
            // translation key, and the designer text stays when GetTranslation returns null.
            InitializeComponent();
            // change controls text if any translations are available
            if (LANGUAGES.GetTranslation((string) this.lblMode.Tag) != null) this.lblMode.Text = LANGUAGES.GetTranslation((string) this.lblMode.Tag);
            if (LANGUAGES.GetTranslation((string) this.lblAddress.Tag) != null) this.lblAddress.Text = LANGUAGES.GetTranslation((string) this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string) this.cbReversed.Tag) != null) this.cbReversed.Text = LANGUAGES.GetTranslation((string) this.cbReversed.Tag);
        }

        #region UI functions

        /// <summary>
        /// generate the jalroVex UI description for component
        /// </summary>
        /// <param name="iid"></param>
        /// <param name="pid"></param>
        /// <param name="descr"></param>
        /// <param name="tech"></param>
        /// <param name="uiData"></param>
        /// <returns></returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no Param to read, so no node is built and the caller gets
            // null.
            if (tech == null) return null;
            string[] objAttributes = { "iid", "pid", "sid", "rev", "psw" };
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor();
            // Stays "0" if Param does not load; if it loads but has no rev tag, the null from
            // GetTagValue is mapped to "0" below.
            string revision = "0";
            if (voCratos.LoadDataFromString("root", tech.Param))
                revision = voCratos.GetTagValue("rev");
            voCratos = null;
            // Values line up with objAttributes by position; a null or blank uiPsw is replaced by
            // Component.DEFAULT_UI_PASSWORD.
            string[] objValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), 
                                     (revision != null) ? revision : "0", 
                                     (uiData.uiPsw != null && !"".Equals(uiData.uiPsw.Trim())) ? uiData.uiPsw : Component.DEFAULT_UI_PASSWORD };
            VXMLObjectDescriptor vo = new VXMLObjectDescriptor(UI_NAME, objAttributes, objValues);
            vo.SetTagValue(UI_NAME, descr, true);
            return vo.GetXmlData();
        }

        /// <summary>
        /// generate next server ID for UI
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static int GetNextServerID(int val)
        {
            // Returns val plus one, e.g. 7 gives 8.
            return ++val;
        }
        #endregion

        #region Parameter manipulation functions

        /// <summary>
        /// parse the component parameters and update the UI
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool ParseParameter(string param)
        {
            // A null Param clears the mode and the reversed flag and returns false; the address
            // box keeps whatever text it had.
            if (param == null)
            {
                this.cbMode.SelectedIndex = -1;
                cbReversed.Checked = false;
                return false;
            }
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor();
            // If any step below fails, the address is blanked and the mode deselected, and the
            // method still returns true.
            if (voCratos.LoadDataFromString("root", param))
            {
                if (voCratos.GetTagValue("evlanor") != null)
                {
                    // Only the exact value "1" checks the reversed box; a missing or any other
                    // value unchecks it.
                    string _revparam = voCratos.GetTagValue("rev");
                    cbReversed.Checked = (_revparam != null && "1".Equals(_revparam));
                    _revparam = null;

                    // Only the first obj node is read.
                    XmlNodeList lstObj = voCratos.GetXmlNodes("obj");
                    if (lstObj != null && lstObj.Count > 0)
                    {
                        VXMLObjectDescriptor voObj = new VXMLObjectDescriptor();
                        if (voObj.LoadDataFromXML(lstObj[0]))
                        {
                            try
                            {
                                if (voObj.GetNodeAttributes("obj")["fid"] != null)
                                {
                                    // Selecting by value needs the list bound by CustomData with
                                    // FID as ValueMember; a non-numeric fid throws in Convert and
                                    // is caught below.
                                    cbMode.SelectedValue = Convert.ToInt32(voObj.GetNodeAttributes("obj")["fid"].Value);
                                }
                                else
                                {
                                    this.cbMode.SelectedIndex = -1;
                                }
                            }
                            catch
                            {
                                this.cbMode.SelectedIndex = -1;
                            }

                            if (voObj.GetNodeAttributes("obj")["adr"] != null)
                            {
                                // The address is copied as text; its range is checked only in
                                // TestValues.
                                this.tbAddress.Text = voObj.GetNodeAttributes("obj")["adr"].Value;
                            }
                            else
                            {
                                this.tbAddress.Text = "";
                            }
                        }
                        else
                        {
                            this.tbAddress.Text = "";
                            this.cbMode.SelectedIndex = -1;
                        }
                    }
                    else
                    {
                        // With no obj node, the address and mode are cleared, but the reversed
                        // flag read from rev is kept.
                        this.tbAddress.Text = "";
                        this.cbMode.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Without an evlanor value the whole parameter set is treated as absent,
                    // including the reversed flag.
                    this.tbAddress.Text = "";
                    this.cbMode.SelectedIndex = -1;
                    cbReversed.Checked = false;
                }
            }
            else
            {
                this.tbAddress.Text = "";
                this.cbMode.SelectedIndex = -1;
                cbReversed.Checked = false;
            }

            // True only means Param was non-null, not that it parsed.
            return true;
        }
        #endregion

        #region UI events
        #endregion

        #region Interface methods
        /// <summary>
        /// set the technical data and update the UI
        /// </summary>
        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                this.techData = value;
                // Reads Param straight away, so value must not be null; each assignment refills
                // all controls from Param.
                this.ParseParameter(this.techData.Param);
            }
        }

        /// <summary>
        /// validate the data in UI
        /// </summary>
        /// <returns></returns>
        public Control TestValues() 
        {
            // Shows a message and returns the first control that fails, for the caller to focus;
            // null means every check passed and Param was rewritten.
            if (this.cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbMode;
            }
            int nAdr;
            try
            {
                // The address must parse as an integer in 0..249 under the invariant culture; for
                // example, "250" or "12a" ends in the catch.
                nAdr = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (nAdr < 0 || nAdr > 249) throw new Exception();
            }
            catch
            {
                string message = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(message, Message.MessageButtons.OK, "0..249");
                return this.tbAddress;
            }

            // Rebuilds Param from the controls: evlanor with pid "0" holds one obj carrying the
            // address box text and the selected FID, and wh holds rev as "1" when reversed is
            // checked, otherwise "0".
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor("evlanor", "pid", "0");
            VXMLObjectDescriptor voObj = new VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { this.tbAddress.Text, Convert.ToString(this.cbMode.SelectedValue) });
            voCratos.AddNode(voObj.GetXmlData());

            VXMLObjectDescriptor voWh = new VXMLObjectDescriptor("wh");
            voWh.AddTag("rev", (cbReversed.Checked) ? "1" : "0");

            // Param is the evlanor fragment followed by the wh fragment, with no common parent;
            // ParseParameter loads it under a "root" name.
            techData.Param = voCratos.ToString() + voWh.ToString();

            voCratos = null;
            voObj = null;
            voWh = null;

            return null;
        }

        /// <summary>
        /// This control exposes no functional blocks, and the setter discards any value.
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
        /// setter for the hashtable
        /// </summary>
        public Object CustomData
        {
            set
            {
                // The value must be a Hashtable, or the cast throws InvalidCastException.
                this.fids = (Hashtable)value;
                // Without an entry under UI_NAME, the combo box keeps its current data source.
                if (this.fids.ContainsKey(Evlanor_pswswitch.UI_NAME))
                {
                    // Items in the list must expose Description for display and FID for the value
                    // that ParseParameter selects and TestValues stores.
                    this.cbMode.DataSource = this.fids[Evlanor_pswswitch.UI_NAME];
                    this.cbMode.DisplayMember = "Description";
                    this.cbMode.ValueMember = "FID";                    
                }
            }
            get
            {
                return this.fids;
            }
        }
        #endregion
    }
}
