/*
 * A WinForms user control for a component with a mode, an address, a reversed flag and an optional
 * auto-release time, entered in seconds and stored in Param as milliseconds. The host passes the
 * mode list through CustomData, then the tech data through TechData, whose setter fills the
 * controls via ParseParameter. TestValues validates the inputs and rewrites techData.Param as an
 * evlanor fragment plus a wh fragment holding rev and ms_time. cbSafeRelease_CheckedChanged resets
 * the seconds field on every toggle and enables it only while auto release is checked.
 * GetXmlUIDescription builds the UI node from ids and the rev value in Param.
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
    public partial class Evlanor_pulse : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Root element name of the UI description, and the CustomData key for the mode list.
        /// </summary>
        private const string UI_NAME = "pulse";
        /// <summary>
        /// The number of seconds shown whenever auto release is off or its stored time cannot be
        /// read.
        /// </summary>
        private const string DEFAULT_WAITING_TIME = "5";
        private IComponentTechData techData;
        private Hashtable fids;  

        /// <summary>
        /// constructor
        /// </summary>
        public Evlanor_pulse()
        {
            // Controls must exist before their texts are swapped for translations keyed by each
            // Tag; untranslated keys keep the designer text.
            InitializeComponent();
            // change controls text if any translations are available
            if (LANGUAGES.GetTranslation((string) this.lblMode.Tag) != null) this.lblMode.Text = LANGUAGES.GetTranslation((string) this.lblMode.Tag);
            if (LANGUAGES.GetTranslation((string) this.lblAddress.Tag) != null) this.lblAddress.Text = LANGUAGES.GetTranslation((string) this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string) this.cbReversed.Tag) != null) this.cbReversed.Text = LANGUAGES.GetTranslation((string) this.cbReversed.Tag);
            if (LANGUAGES.GetTranslation((string) this.cbSafeRelease.Tag) != null) this.cbSafeRelease.Text = LANGUAGES.GetTranslation((string) this.cbSafeRelease.Tag);
            if (LANGUAGES.GetTranslation((string) this.lblWaiting.Tag) != null) this.lblWaiting.Text = LANGUAGES.GetTranslation((string) this.lblWaiting.Tag);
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
            // No tech data means there is no Param to read, so the caller gets null.
            if (tech == null) return null;
            string[] objAttributes = { "iid", "pid", "sid", "rev" };
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor();
            // Stays "0" if Param does not load, and a missing rev tag is mapped to "0" below; only
            // iid, pid, sid and rev are written as attributes, with descr as the element content.
            string revision = "0";
            if (voCratos.LoadDataFromString("root", tech.Param))
                revision = voCratos.GetTagValue("rev");
            voCratos = null;
            string[] objValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), (revision != null) ? revision : "0" };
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
            // A null Param resets the mode, the reversed flag and auto release, and returns false;
            // the address text is left as it was.
            if (param == null)
            {
                this.cbMode.SelectedIndex = -1;
                cbReversed.Checked = false;
                tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                tbWaitingSeconds.Enabled = false;
                cbSafeRelease.Checked = false;
                return false;
            }
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor();
            // If any step below fails, the address is blanked and the mode deselected, and the
            // method still returns true.
            if (voCratos.LoadDataFromString("root", param))
            {
                if (voCratos.GetTagValue("evlanor") != null)
                {
                    // The reversed box is checked only for the exact value "1".
                    string _revparam = voCratos.GetTagValue("rev");
                    cbReversed.Checked = (_revparam != null && "1".Equals(_revparam));
                    _revparam = null;

                    _revparam = voCratos.GetTagValue("ms_time");
                    // An ms_time of "0" means auto release is off: the box is unchecked and the
                    // seconds field is disabled, showing the default.
                    if (_revparam != null && "0".Equals(_revparam))
                    {
                        tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                        tbWaitingSeconds.Enabled = false;
                        cbSafeRelease.Checked = false;
                    }
                    else
                    {
                        tbWaitingSeconds.Enabled = true;
                        try
                        {
                            // ms_time holds seconds followed by "000", so the last three
                            // characters are cut, e.g. "5000" gives "5"; a missing ms_time, or one
                            // shorter than three characters, throws here and falls to the catch.
                            string waitingSeconds = _revparam.Substring(0, _revparam.Length - 3);
                            // Checked is set before Text because its CheckedChanged handler resets
                            // the text to DEFAULT_WAITING_TIME; the parsed seconds written next
                            // overwrite that reset.
                            cbSafeRelease.Checked = true;
                            tbWaitingSeconds.Text = waitingSeconds;
                        }
                        catch
                        {
                            // If the stored time cannot be read, auto release is turned off and
                            // the field shows the default.
                            tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                            tbWaitingSeconds.Enabled = false;
                            cbSafeRelease.Checked = false;
                        }
                    }
                    _revparam = null;

                    // retrieve fid and address (if exists)
                    XmlNodeList lstObj = voCratos.GetXmlNodes("obj");
                    // Only the first obj node is read.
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
                                // Any exception while reading or selecting the fid leaves no mode
                                // selected.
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
                            // This fallback also resets the reversed flag and the seconds field
                            // read above; the auto release box is not changed here.
                            this.tbAddress.Text = "";
                            this.cbMode.SelectedIndex = -1;
                            cbReversed.Checked = false;
                            tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                            tbWaitingSeconds.Enabled = false;
                        }
                    }
                    else
                    {
                        this.tbAddress.Text = "";
                        this.cbMode.SelectedIndex = -1;
                        cbReversed.Checked = false;
                        tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                        tbWaitingSeconds.Enabled = false;
                    }
                }
                else
                {
                    // Without an evlanor value, the address, mode, reversed flag and seconds field
                    // fall back to their defaults.
                    this.tbAddress.Text = "";
                    this.cbMode.SelectedIndex = -1;
                    cbReversed.Checked = false;
                    cbReversed.Checked = false;
                    tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                    tbWaitingSeconds.Enabled = false;
                }
            }
            else
            {
                this.tbAddress.Text = "";
                this.cbMode.SelectedIndex = -1;
                cbReversed.Checked = false;
                cbReversed.Checked = false;
                tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
                tbWaitingSeconds.Enabled = false;
            }

            // True only means Param was non-null.
            return true;
        }
        #endregion

        #region UI events
        private void cbSafeRelease_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle, including those made by ParseParameter, resets the seconds to the
            // default; the field is editable only while auto release is checked.
            tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
            tbWaitingSeconds.Enabled = cbSafeRelease.Checked;
        }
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
                // Reads Param at once, so value must not be null; each assignment refills the
                // controls.
                this.ParseParameter(this.techData.Param);
            }
        }

        /// <summary>
        /// validate the data in UI
        /// </summary>
        /// <returns></returns>
        public Control TestValues() 
        {
            // Checks run in the order mode, address, release time; after a message, the first
            // failing control is returned for focus, and null means Param was rewritten.
            if (this.cbMode.SelectedIndex == -1)
            {
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
                return this.cbMode;
            }
            int nAdr;
            try
            {
                // The address must parse as an integer in 0..249 under the invariant culture; for
                // example, "250" fails.
                nAdr = Convert.ToInt32(this.tbAddress.Text.Trim().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                if (nAdr < 0 || nAdr > 249) throw new Exception();
            }
            catch
            {
                string message = LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s";
                Message.Show(message, Message.MessageButtons.OK, "0..249");
                return this.tbAddress;
            }

            // The release time is checked only when auto release is on; otherwise ms_time is
            // stored as "0" whatever the box holds.
            if (this.cbSafeRelease.Checked)
            {
                // check auto release timeout
                try
                {
                    // Must be 1..9999 seconds; non-numeric text or text outside the Int16 range
                    // also throws into the same catch, so "0" and "40000" are both rejected.
                    int waitingSeconds = Convert.ToInt16(tbWaitingSeconds.Text);
                    if (waitingSeconds < 1 || waitingSeconds > 9999) throw new Exception();
                }
                catch
                {
                    Message.Show(LANGUAGES.GetTranslation("1177") != null ? LANGUAGES.GetTranslation("1177") : "Wrong 'auto release' value.\r\nAccepted values 1..9999", Message.MessageButtons.OK);
                    return this.tbWaitingSeconds;
                }
            }

            // Rebuilds Param: evlanor with pid "0" holds one obj carrying the address text and the
            // selected FID, and wh holds rev and ms_time.
            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor("evlanor", "pid", "0");
            VXMLObjectDescriptor voObj = new VXMLObjectDescriptor("obj", new string[] { "adr", "fid" }, new string[] { this.tbAddress.Text, Convert.ToString(this.cbMode.SelectedValue) });
            voCratos.AddNode(voObj.GetXmlData());

            VXMLObjectDescriptor voWh = new VXMLObjectDescriptor("wh");
            voWh.AddTag("rev", (cbReversed.Checked) ? "1" : "0");
            // Seconds become milliseconds by appending "000", e.g. "12" is stored as "12000", the
            // form that ParseParameter strips again.
            voWh.AddTag("ms_time", (cbSafeRelease.Checked) ? this.tbWaitingSeconds.Text + "000" : "0");

            // Param is the evlanor fragment followed by the wh fragment, with no common parent;
            // ParseParameter loads it under a "root" name.
            techData.Param = voCratos.ToString() + voWh.ToString();

            voCratos = null;
            voObj = null;
            voWh = null;

            return null;
        }

        /// <summary>
        /// No functional blocks are exposed, and assigned values are discarded.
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
                // Without a UI_NAME entry, the combo box keeps its current data source.
                if (this.fids.ContainsKey(Evlanor_pulse.UI_NAME))
                {
                    this.cbMode.DataSource = this.fids[Evlanor_pulse.UI_NAME];
                    // Items in the list must expose Description for display and FID for the value
                    // that ParseParameter selects and TestValues stores.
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
