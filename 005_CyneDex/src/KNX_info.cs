/*
 * Edits the settings of a KNX info component: the user either links it to another KNX component
 * from the page tree or enters a three-part feedback address with a data point type. Setting
 * TechData fills the list of linkable components from the control's Tag tree and turns the stored
 * Param XML back into the radio mode, combo selections and address boxes. TestValues checks the
 * input, writes Param back as a knx block followed by a wh block, and replaces the tech data's
 * address list. Static members build the component's UI XML and rebuild a read address list from a
 * saved Param string. A second combo, filled from DelegateContainer.KNX_DATA and narrowed by a
 * used/not-used checkbox, can fill the address boxes and the control's Text from imported data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using CyneDex.Konnex;

namespace CyneDex
{
	/// <summary>
	/// Works in two exclusive modes: reference mode (cbComponent enabled) and component mode
	/// (address boxes and cbDPT enabled). Which mode is active decides which tags TestValues writes
	/// into Param.
	/// </summary>
	public class KNX_info : System.Windows.Forms.UserControl, IJalrovexComponent
	{
        #region UI DATA
        // ***********************************************
        // Info specific data
        // ***********************************************
        static private EIB_DATA[] dataPoint = EibDataPoint.GetDPT();

        /// <summary>
        /// Return the XML description for the component
        /// </summary>
        /// <param name="iid">iid value as derived by the system</param>
        /// <param name="pid">pid value of the page this component resides onto</param>
        /// <param name="descr">[DHTML] descr for the component</param>
        /// <param name="tech">technical information about the component</param>
        /// <param name="uiData">UI information about the component</param>
        /// <returns>XML representation of the component</returns>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // The SID attribute comes from tech, so there is nothing to describe without it.
            if (tech == null)
                return null;

            // Attribute names and their values are parallel arrays: iid, pid and sid pair up by
            // position.
            string[] param = { "iid", "pid", "sid" };
            string[] paramV = { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            // The root tag is UI_NAME ("info").
            vXML.VXMLObjectDescriptor data = new vXML.VXMLObjectDescriptor(UI_NAME, param, paramV);
            data.SetTagValue(UI_NAME, descr, true);

            return data.GetXmlData();
        }

        /// <summary>
        /// Adds one to the given id, e.g. 7 gives 8.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return (val + 1);
        }

        /// <summary>
        /// Parses a saved Param string with a "param" root and returns a one-element list holding
        /// its read address, or null when no address, no matching mid or no usable DPT is found.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            string r = null;
            int dpt = -1;
            vXML.VXMLObjectDescriptor d = new vXML.VXMLObjectDescriptor();
            // If the string does not load, r stays null and the method falls through to the final
            // null return.
            if (d.LoadDataFromString("param", data))
            {
                if (d.GetTagValue("eib") != null)       // legacy from old iasp file
                    r = d.GetTagValue("r");
                else if (d.GetTagValue("knx") != null)
                {
                    // The current layout keeps the address in the fbk attribute of val, and only
                    // when the knx tag's mid equals MID. Any other mid rejects the whole string.
                    if (d.GetNodeAttributes("knx")["mid"].Value == MID)
                        r = d.GetNodeAttributes("val")["fbk"].Value;
                    else
                        return null;
                }
                else
                    return null;

                // The dpt tag is optional here. A value that does not convert to an int makes the
                // method return null.
                if (d.GetTagValue("dpt") != null)
                {
                    try
                    {
                        dpt = Convert.ToInt32(d.GetTagValue("dpt"));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        r = null;
                        return null;
                    }
                }
            }

            ArrayList ret = new ArrayList();
            KNX_TechData.ADDRESS_INFO add = new KNX_TechData.ADDRESS_INFO();
            // dpt indexes dataPoint. If no dpt tag was read it is still -1, and that or any other
            // out-of-range index throws inside the try, so null is returned.
            if (r != null)
            {
                try
                {
                    // The single entry carries the "r" flag and the DPT string taken from the data
                    // point table.
                    add = new KNX_TechData.ADDRESS_INFO(r, "r", dataPoint[dpt].DPT);
                    ret.Add(add);
                    r = null;
                    return ret;
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                    r = null;
                    return null;
                }
            }
            r = null;
            return null;
        }
        #endregion
        #region COMPATIBILITY
        /// <summary>
        /// Resets every field and control, then decodes Param. It returns false only for a null
        /// param and true otherwise, even when the XML does not load. Needs alComponents filled
        /// first so a linkedsid can be matched.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // The filter follows cbUsed in the same way cbUsed_CheckedChanged sets it.
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
            referenceSelectedIndex = -1;
            dptSelectedIndex = -1;
            tbR1.Text = "";
            tbR2.Text = "";
            tbR3.Text = "";
            cbComponent.SelectedIndex = referenceSelectedIndex;
            cbDPT.SelectedIndex = dptSelectedIndex;

            // dptSelectedIndex was just set to -1, so this always picks reference mode as the
            // reset state.
            if (dptSelectedIndex != -1)
                rbChoiceComponent.Checked = true;
            else
                rbChoiceReference.Checked = true;

            // CheckedChanged only fires when the value actually changes, so the handler is called
            // directly to bring the enabled states into line.
            rbChoiceReference_CheckedChanged(this, null);

            // A null param leaves the control in the reset state from above.
            if(param == null)
                return false;

            vXML.VXMLObjectDescriptor d = new vXML.VXMLObjectDescriptor();
            if (d.LoadDataFromString("root", param))
            {
                // A linkedsid tag marks reference mode. The SID is matched against alComponents,
                // and cbComponent's selection is applied later by ParseTagValue's second run.
                string ret = d.GetTagValue("linkedsid");
                if (ret != null)
                {
                    for (int i = 0; i < alComponents.Count; i++)
                    {
                        if (Convert.ToInt32(ret) == ((Component)alComponents[i]).TechData.SID)
                        {
                            referenceSelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // Here dpt holds the cbDPT index written by TestValues, not the DPT string. A
                    // non-numeric value falls back to -1.
                    ret = d.GetTagValue("dpt");
                    if (ret != null)
                    {
                        try
                        {
                            dptSelectedIndex =  Convert.ToInt32(ret);
                        }
                        catch
                        {
                            dptSelectedIndex = -1;
                        }
                    }
                    cbComponent.SelectedIndex = referenceSelectedIndex;
                    cbDPT.SelectedIndex = dptSelectedIndex;

                    if (d.GetTagValue("eib") != null)       // legacy from old iasp file
                        ret = d.GetTagValue("r");
                    else if (d.GetTagValue("knx") != null)
                    {
                        if (d.GetNodeAttributes("knx")["mid"].Value == MID)
                            ret = d.GetNodeAttributes("val")["fbk"].Value;
                        else
                            ret = null;
                    }
                    else
                        ret = null;
                    if (ret != null)
                    {
                        try
                        {
                            // Expects "a/b/c". With fewer than three parts the indexing throws and
                            // the catch clears the boxes. Parts after the third are ignored.
                            string[] rv = ret.Split('/');
                            tbR1.Text = rv[0];
                            tbR2.Text = rv[1];
                            tbR3.Text = rv[2];
                            rv = null;
                            // The instance overload reads cbDPT.SelectedIndex, which was just set.
                            // If it is -1 the call throws, and the catch clears the boxes that
                            // were filled above.
                            BuildAddressInfo(ret, null);
                            ret = null;
                        }
                        catch
                        {
                            ret = null;
                            tbR1.Text = "";
                            tbR2.Text = "";
                            tbR3.Text = "";
                        }
                    }
                    else
                    {
                        tbR1.Text = "";
                        tbR2.Text = "";
                        tbR3.Text = "";
                    }
                }
            }

            // The final mode comes from whether a dpt index was read: with an index the control
            // opens in component mode, and with none in reference mode.
            if (dptSelectedIndex != -1)
                rbChoiceComponent.Checked = true;
            else
                rbChoiceReference.Checked = true;

            rbChoiceReference_CheckedChanged(this, null);

            return true;
        }

        /// <summary>
        /// Rebuilds alComponents and the cbComponent items from the node tree stored in Tag. A null
        /// Tag leaves both unchanged.
        /// </summary>
        private bool ParseTagValue()
        {
            if (Tag == null)
                return true;

            alComponents = new ArrayList();
            cbComponent.Items.Clear();
            // Top-level children are groups whose Value is used as a label. Their children's
            // Values are cast to Component.
            vCommonTools.Node myNode = (vCommonTools.Node)Tag;
            if (myNode != null)
            {
                vCommonTools.Node[] myChildrenNodes = myNode.GetChildren;
                if (myChildrenNodes != null && myChildrenNodes.Length > 0)
                {
                    for (int i = 0; i < myChildrenNodes.Length; i++)
                    {
                        vCommonTools.Node[] groupChildren = myChildrenNodes[i].GetChildren;
                        if (groupChildren != null && groupChildren.Length > 0)
                        {
                            for (int j = 0; j < groupChildren.Length; j++)
                            {
                                // Every leaf Value is cast to Component; only components
                                // on the knx bus are listed.
                                if (((Component)groupChildren[j].Value).TechData.BusType.ToLower().Equals("knx"))
                                {
                                    string val = null;
                                    string extra = null;
                                    string type = null;
                                    string descr = null;

                                    // Some component types are left out, including UI_NAME itself,
                                    // so info components are never offered as link targets.
                                    if (((Component)groupChildren[j].Value).TechData.Type != "labelinfo" &&
                                        ((Component)groupChildren[j].Value).TechData.Type != "pwrcons" &&
                                        ((Component)groupChildren[j].Value).TechData.Type != "gfxinfo" &&
                                        ((Component)groupChildren[j].Value).TechData.Type != "thermoChronoWeek" &&
                                        ((Component)groupChildren[j].Value).TechData.Type != UI_NAME &&
                                        ((Component)groupChildren[j].Value).TechData.Type != "dropdown")
                                    {
                                        // alComponents and cbComponent.Items grow together, so a
                                        // combo index is also an alComponents index. TestValues
                                        // and ParseParameter rely on this.
                                        alComponents.Add(groupChildren[j].Value);
                                        val = myChildrenNodes[i].Value + ": ";
                                        type = ((Component)groupChildren[j].Value).TechData.BusType;
                                        descr = ((Component)groupChildren[j].Value).TechData.Type;

                                        // extra is always null here and adds nothing. A group
                                        // "Hall" with a knx "dimmer" gives "Hall:  (knx -
                                        // dimmer)", with the bus type shown as stored.
                                        cbComponent.Items.Add(val + extra + " (" + type + " - " + descr + ")");

                                        val = null;
                                        extra = null;
                                        type = null;
                                        descr = null;
                                    }
                                }
                                // Re-applied on every inner pass once enough items exist, so the
                                // stored reference is selected as soon as its entry is present.
                                if (referenceSelectedIndex != -1 && referenceSelectedIndex < cbComponent.Items.Count)
                                    cbComponent.SelectedIndex = referenceSelectedIndex;
                            }
                        }
                    }
                }
            }

            return true;
        }
        #endregion
        #region CONFIG MODEL SPECIFIC
        // ***********************************************
        // Config specific data
        // ***********************************************
        public IComponentTechData TechData
        {
            get
            {
                return this.techData;
            }
            set
            {
                this.techData = value;
                // ParseTagValue builds the list before ParseParameter looks up the linked
                // component; it runs again afterwards to rebuild the list and re-apply
                // referenceSelectedIndex.
                this.ParseTagValue();
                this.ParseParameter(TechData.Param);
                this.ParseTagValue();
            }
        }

        /// <summary>
        /// Returns the control that should get focus when input is rejected, or null when it is
        /// accepted. Exceptions while building Param are swallowed, so null comes back in that case
        /// too.
        /// </summary>
        public System.Windows.Forms.Control TestValues()
        {
            // Reference mode copies the linked component's readable address and records its SID.
            if (rbChoiceReference.Checked)
            {
                if (cbComponent.SelectedItem == null || cbComponent.SelectedIndex == -1)
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1184") != null ? LANGUAGES.GetTranslation("1184") : "You must select a component reference!", CyneDex.Dialog.Message.MessageButtons.OK);
                    return cbComponent;
                }
                try
                {
                    vXML.VXMLObjectDescriptor knx = new vXML.VXMLObjectDescriptor("knx");
                    knx.SetTagAttribute("knx", "mid", MID);

                    vXML.VXMLObjectDescriptor grp = new vXML.VXMLObjectDescriptor("grp");
                    grp.AddTag("val", "");

                    // Assumes the linked component's tech data is KNX_TechData. A failed cast
                    // lands in the empty catch and Param is left unchanged.
                    ArrayList addresses = ((KNX_TechData)((Component)alComponents[cbComponent.SelectedIndex]).TechData).Addresses;
                    if (addresses != null)
                    {
                        ((KNX_TechData)techData).Addresses = new ArrayList();
                        // Only the first address whose flags contain "r" is copied. If none
                        // qualifies, val gets no attributes and the address list stays empty.
                        foreach (KNX_TechData.ADDRESS_INFO r in addresses)
                        {
                            if (r.flags != null && r.flags.IndexOf("r") != -1)
                            {
                                grp.SetTagAttribute("val", "dpt", r.dpt);
                                grp.SetTagAttribute("val", "fbk", r.address);
                                ((KNX_TechData)techData).Addresses.Add(r);
                                break;
                            }
                        }
                    }

                    // grp's XML is nested inside the knx block.
                    knx.AddNode(grp.GetXmlData());

                    vXML.VXMLObjectDescriptor wh = new vXML.VXMLObjectDescriptor("wh");
                    wh.AddTag("linkedsid", ((Component)alComponents[cbComponent.SelectedIndex]).TechData.SID.ToString());

                    // Param is the knx block followed by the wh block. ParseParameter later loads
                    // this text under a "root" element.
                    techData.Param = knx.ToString() + wh.ToString();
                    BuildAddressInfo(((Component)alComponents[cbComponent.SelectedIndex]).TechData.Param);

                    wh = null;
                    knx = null;
                }
                catch
                {
                }
            }
            else
            {
                // Component mode needs a DPT and three address parts within their ranges.
                if (cbDPT.SelectedItem == null || cbDPT.SelectedIndex == -1)
                {
                    CyneDex.Dialog.Message.Show(
                        LANGUAGES.GetTranslation("1189") != null ? LANGUAGES.GetTranslation("1189") : "Wrong DPT value.",
                        CyneDex.Dialog.Message.MessageButtons.OK);
                    return cbComponent;
                }
                try
                {
                    // Convert.ToInt16 throws on empty, non-numeric or out-of-range text, and each
                    // of these shows the same message as a value outside 0..15.
                    int val = Convert.ToInt16(tbR1.Text.Trim());
                    if (val < 0 || val > 15)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR1;
                }
                try
                {
                    // The middle part accepts 0..7.
                    int val = Convert.ToInt16(tbR2.Text.Trim());
                    if (val < 0 || val > 7)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR2;
                }
                try
                {
                    // The last part accepts 0..255.
                    int val = Convert.ToInt16(tbR3.Text.Trim());
                    if (val < 0 || val > 255)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR3;
                }
                try
                {
                    vXML.VXMLObjectDescriptor knx = new vXML.VXMLObjectDescriptor("knx");
                    knx.SetTagAttribute("knx", "mid", MID);

                    vXML.VXMLObjectDescriptor grp = new vXML.VXMLObjectDescriptor("grp");
                    grp.AddTag("val", "");
                    // Inputs "1", "2" and "3" give "1/2/3".
                    string r = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
                    // val's dpt attribute holds the DPT string, while wh's dpt tag below holds the
                    // cbDPT index that ParseParameter reads back.
                    grp.SetTagAttribute("val", "dpt", dataPoint[cbDPT.SelectedIndex].DPT);
                    grp.SetTagAttribute("val", "fbk", r);
                    knx.AddNode(grp.GetXmlData());

                    BuildAddressInfo(r, null);

                    vXML.VXMLObjectDescriptor wh = new vXML.VXMLObjectDescriptor("wh");
                    wh.AddTag("dpt", cbDPT.SelectedIndex.ToString());

                    techData.Param = knx.ToString() + wh.ToString();
                    BuildAddressInfo(r, null);
                    knx = null;

                    wh = null;
                    r = null;
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Required by IJalrovexComponent. Not used by this component,
        /// so they return NULL or do nothing.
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
        #region COMPONENT SPECIFIC
        // ***********************************************
        // Component specific data
        // ***********************************************
        private void BuildAddressInfo(string r, string w)
        {
            // Replaces the tech data's address list with entries built from r and w, using the DPT
            // selected in cbDPT. Does nothing while techData is null.
            if (techData == null)
                return;

            ((KNX_TechData)techData).Addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO ai;

            // Equal non-null addresses collapse into one "rw" entry. The calls in this class
            // always pass null for w, so they add a single "r" entry.
            if (r != null && r.Equals(w))
            {
                // With no DPT selected the index is -1 and this throws after the list has already
                // been replaced by an empty one.
                ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dataPoint[cbDPT.SelectedIndex].DPT);
                ((KNX_TechData)techData).Addresses.Add(ai);
            }
            else
            {
                if (r != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(r, "r", dataPoint[cbDPT.SelectedIndex].DPT);
                    ((KNX_TechData)techData).Addresses.Add(ai);
                }

                if (w != null)
                {
                    ai = new KNX_TechData.ADDRESS_INFO(w, "w", dataPoint[cbDPT.SelectedIndex].DPT);
                    ((KNX_TechData)techData).Addresses.Add(ai);
                }
            }
        }

        /// <summary>
        /// Wired only to rbChoiceReference's CheckedChanged. Checking rbChoiceComponent unchecks
        /// rbChoiceReference, which raises this handler as well.
        /// </summary>
        private void rbChoiceReference_CheckedChanged(object sender, System.EventArgs e)
        {
            // Component mode enables the address boxes and DPT combo and locks the reference
            // combo. Reference mode does the opposite. cbFeedback and cbUsed are left as they are.
            if (rbChoiceComponent.Checked)
            {
                tbR1.Enabled = true;
                tbR2.Enabled = true;
                tbR3.Enabled = true;
                cbDPT.Enabled = true;
                cbComponent.Enabled = false;
                rbChoiceReference.Checked = false;
            }
            else
            {
                tbR1.Enabled = false;
                tbR2.Enabled = false;
                tbR3.Enabled = false;
                cbDPT.Enabled = false;
                cbComponent.Enabled = true;
                rbChoiceComponent.Checked = false;
            }
        }

        /// <summary>
        /// Lets '.', ',' or '/' act as a field separator: the key is swallowed and focus moves on,
        /// so "1/2/3" can be typed straight across the boxes. Other keys are not filtered here;
        /// TestValues checks them.
        /// </summary>
        private void tb_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                // Moves forward through tab stops, into nested controls, wrapping at the end. By
                // TabIndex the order is tbR1, tbR2, tbR3, then cbFeedback.
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }
        #endregion
        #region INTERFACE SPECIFIC
        // ***********************************************
        // Interface specific data
        // ***********************************************
        
        private void FillCombo()
        {
            // Rebinds cbFeedback to the imported components that match filter, or unbinds it when
            // no imported data is available.
            if (DelegateContainer.KNX_DATA != null) {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";
                // Rebinding raises SelectedIndexChanged. The flag stops that handler from copying
                // an address into the boxes while the list is replaced.
                skipSelectedIndexChanged = true;
                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter);
                cbFeedback.DropDownWidth = CalculateComboWidth(cbFeedback);
                // Leaves nothing selected after a rebind, so the address boxes are not changed.
                cbFeedback.SelectedIndex = -1;
                skipSelectedIndexChanged = false;
            }
            else
            {
                cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the widest item's Display text width in pixels, never less than 100. Items
        /// measuring 80 and 180 give 180, and items all under 100 give 100.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int maxWidth = 100;
            Graphics g = c.CreateGraphics();
            int width = 0;
            try
            {
                foreach (object o in c.Items)
                {
                    if (o != null)
                    {
                        // Items are cast to DisplayValuePair. A failed cast or measurement ends
                        // the loop through the empty catch, keeping the widest width found so far.
                        width = g.MeasureString(((ImportedData.DisplayValuePair)o).Display, c.Font).ToSize().Width;
                        if (width > maxWidth)
                            maxWidth = width;
                    }
                }
            }
            catch { }
            // The Graphics object from CreateGraphics is released whether or not measuring failed.
            g.Dispose();
            g = null;
            return (maxWidth);
        }

        /// <summary>
        /// Passes straight to the base property. cbFeedback_SelectedIndexChanged writes the chosen
        /// item's description here.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion
        #region STATIC & CONSTANTS

        /// <summary>
        /// Used as the root tag of the UI description and as the type left out of the linkable
        /// component list.
        /// </summary>
        private const string UI_NAME = "info";
        /// <summary>
        /// Written as the knx mid attribute by TestValues. A Param whose mid differs is treated as
        /// having no address.
        /// </summary>
        private const string MID = "0";

        #endregion
        #region CTOR
        /// <summary>
        /// Fills cbDPT in dataPoint order, so a cbDPT index is also a dataPoint index. It then
        /// applies translations to the labels.
        /// </summary>
        public KNX_info()
        {
            InitializeComponent();

            // dpt combo setup
            if (dataPoint != null)
            {
                for (int i = 0; i < dataPoint.Length; i++)
                    cbDPT.Items.Add(dataPoint[i].DPT + " - " + dataPoint[i].Name);
            }

            // Each control's Tag holds its translation key. The designer text stays when no
            // translation is found.
            if (LANGUAGES.GetTranslation((string)rbChoiceReference.Tag) != null)
                rbChoiceReference.Text = LANGUAGES.GetTranslation((string)rbChoiceReference.Tag);

            if (LANGUAGES.GetTranslation((string)lblComponent.Tag) != null)
                lblComponent.Text = LANGUAGES.GetTranslation((string)lblComponent.Tag);

            if (LANGUAGES.GetTranslation((string)rbChoiceComponent.Tag) != null)
                rbChoiceComponent.Text = LANGUAGES.GetTranslation((string)rbChoiceComponent.Tag);

            if (LANGUAGES.GetTranslation((string)lblRead.Tag) != null)
                lblRead.Text = LANGUAGES.GetTranslation((string)lblRead.Tag);

            if (LANGUAGES.GetTranslation((string)lblDPT.Tag) != null)
                lblDPT.Text = LANGUAGES.GetTranslation((string)lblDPT.Tag);
        }
        #endregion
        #region MEMBERS
        // ***********************************************
        // UI and members
        // ***********************************************
        private IComponentTechData techData;
        /// <summary>
        /// True while FillCombo rebinds cbFeedback, so its SelectedIndexChanged handler ignores the
        /// change.
        /// </summary>
        private bool skipSelectedIndexChanged;

		/// <summary>
		/// Components listed in cbComponent, at the same indices as the combo items.
		/// </summary>
		private ArrayList alComponents = new ArrayList();
		/// <summary>
		/// Index into alComponents and cbComponent of the linked component, or -1 for none.
		/// </summary>
		private int referenceSelectedIndex = -1;
		/// <summary>
		/// Index into cbDPT and dataPoint read from Param, or -1 for none. It also decides which
		/// mode ParseParameter opens in.
		/// </summary>
		private int dptSelectedIndex = -1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblComponent;
		private System.Windows.Forms.ComboBox cbComponent;
		private System.Windows.Forms.Label lblRSlash2;
		private System.Windows.Forms.Label lblRSlash1;
		private System.Windows.Forms.TextBox tbR3;
		private System.Windows.Forms.TextBox tbR2;
		private System.Windows.Forms.TextBox tbR1;
		private System.Windows.Forms.Label lblRead;
		private System.Windows.Forms.Label lblDPT;
		private System.Windows.Forms.ComboBox cbDPT;
		private System.Windows.Forms.RadioButton rbChoiceComponent;
        private System.Windows.Forms.RadioButton rbChoiceReference;
		/// <summary>
		/// Starts as NOT_USED, matching cbUsed being checked in the designer.
		/// </summary>
		private CyneDex.Konnex.ImportedData.USED filter = CyneDex.Konnex.ImportedData.USED.NOT_USED;
        private System.Windows.Forms.ComboBox cbFeedback;
        private CheckBox cbUsed;
        #endregion
        #region GENERATED CODE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.lblComponent = new System.Windows.Forms.Label();
            this.cbComponent = new System.Windows.Forms.ComboBox();
            this.lblRSlash2 = new System.Windows.Forms.Label();
            this.lblRSlash1 = new System.Windows.Forms.Label();
            this.tbR3 = new System.Windows.Forms.TextBox();
            this.tbR2 = new System.Windows.Forms.TextBox();
            this.tbR1 = new System.Windows.Forms.TextBox();
            this.lblRead = new System.Windows.Forms.Label();
            this.lblDPT = new System.Windows.Forms.Label();
            this.cbDPT = new System.Windows.Forms.ComboBox();
            this.rbChoiceReference = new System.Windows.Forms.RadioButton();
            this.rbChoiceComponent = new System.Windows.Forms.RadioButton();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblComponent
            // 
            this.lblComponent.AutoSize = true;
            this.lblComponent.Location = new System.Drawing.Point(11, 26);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(114, 13);
            this.lblComponent.TabIndex = 36;
            this.lblComponent.Tag = "95";
            this.lblComponent.Text = "Component Reference";
            // 
            // cbComponent
            // 
            this.cbComponent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbComponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComponent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbComponent.FormattingEnabled = true;
            this.cbComponent.Location = new System.Drawing.Point(11, 42);
            this.cbComponent.Name = "cbComponent";
            this.cbComponent.Size = new System.Drawing.Size(307, 21);
            this.cbComponent.TabIndex = 35;
            // 
            // lblRSlash2
            // 
            this.lblRSlash2.AutoSize = true;
            this.lblRSlash2.Location = new System.Drawing.Point(115, 120);
            this.lblRSlash2.Name = "lblRSlash2";
            this.lblRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash2.TabIndex = 43;
            this.lblRSlash2.Text = "/";
            // 
            // lblRSlash1
            // 
            this.lblRSlash1.AutoSize = true;
            this.lblRSlash1.Location = new System.Drawing.Point(55, 120);
            this.lblRSlash1.Name = "lblRSlash1";
            this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash1.TabIndex = 41;
            this.lblRSlash1.Text = "/";
            // 
            // tbR3
            // 
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR3.Enabled = false;
            this.tbR3.Location = new System.Drawing.Point(131, 117);
            this.tbR3.MaxLength = 3;
            this.tbR3.Name = "tbR3";
            this.tbR3.Size = new System.Drawing.Size(40, 20);
            this.tbR3.TabIndex = 44;
            this.tbR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR3.WordWrap = false;
            this.tbR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR2
            // 
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR2.Enabled = false;
            this.tbR2.Location = new System.Drawing.Point(71, 117);
            this.tbR2.MaxLength = 2;
            this.tbR2.Name = "tbR2";
            this.tbR2.Size = new System.Drawing.Size(40, 20);
            this.tbR2.TabIndex = 42;
            this.tbR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR2.WordWrap = false;
            this.tbR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbR1
            // 
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR1.Enabled = false;
            this.tbR1.Location = new System.Drawing.Point(11, 117);
            this.tbR1.MaxLength = 2;
            this.tbR1.Name = "tbR1";
            this.tbR1.Size = new System.Drawing.Size(40, 20);
            this.tbR1.TabIndex = 40;
            this.tbR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbR1.WordWrap = false;
            this.tbR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(11, 102);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(95, 13);
            this.lblRead.TabIndex = 39;
            this.lblRead.Tag = "97";
            this.lblRead.Text = "Feedback address";
            // 
            // lblDPT
            // 
            this.lblDPT.AutoSize = true;
            this.lblDPT.Location = new System.Drawing.Point(11, 144);
            this.lblDPT.Name = "lblDPT";
            this.lblDPT.Size = new System.Drawing.Size(56, 13);
            this.lblDPT.TabIndex = 46;
            this.lblDPT.Tag = "100";
            this.lblDPT.Text = "DPT Type";
            // 
            // cbDPT
            // 
            this.cbDPT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbDPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDPT.Enabled = false;
            this.cbDPT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDPT.FormattingEnabled = true;
            this.cbDPT.Location = new System.Drawing.Point(11, 160);
            this.cbDPT.Name = "cbDPT";
            this.cbDPT.Size = new System.Drawing.Size(307, 21);
            this.cbDPT.TabIndex = 46;
            // 
            // rbChoiceReference
            // 
            this.rbChoiceReference.AutoSize = true;
            this.rbChoiceReference.Checked = true;
            this.rbChoiceReference.Location = new System.Drawing.Point(11, 6);
            this.rbChoiceReference.Name = "rbChoiceReference";
            this.rbChoiceReference.Size = new System.Drawing.Size(90, 17);
            this.rbChoiceReference.TabIndex = 48;
            this.rbChoiceReference.TabStop = true;
            this.rbChoiceReference.Tag = "94";
            this.rbChoiceReference.Text = "As Reference";
            this.rbChoiceReference.UseVisualStyleBackColor = true;
            this.rbChoiceReference.CheckedChanged += new System.EventHandler(this.rbChoiceReference_CheckedChanged);
            // 
            // rbChoiceComponent
            // 
            this.rbChoiceComponent.AutoSize = true;
            this.rbChoiceComponent.Location = new System.Drawing.Point(11, 80);
            this.rbChoiceComponent.Name = "rbChoiceComponent";
            this.rbChoiceComponent.Size = new System.Drawing.Size(94, 17);
            this.rbChoiceComponent.TabIndex = 49;
            this.rbChoiceComponent.Tag = "96";
            this.rbChoiceComponent.Text = "As Component";
            this.rbChoiceComponent.UseVisualStyleBackColor = true;
            // 
            // cbFeedback
            // 
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(177, 117);
            this.cbFeedback.Name = "cbFeedback";
            this.cbFeedback.Size = new System.Drawing.Size(141, 21);
            this.cbFeedback.TabIndex = 45;
            this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(177, 101);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 50;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.rbChoiceComponent);
            this.Controls.Add(this.rbChoiceReference);
            this.Controls.Add(this.lblDPT);
            this.Controls.Add(this.cbDPT);
            this.Controls.Add(this.lblRSlash2);
            this.Controls.Add(this.lblRSlash1);
            this.Controls.Add(this.tbR3);
            this.Controls.Add(this.tbR2);
            this.Controls.Add(this.tbR1);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblComponent);
            this.Controls.Add(this.cbComponent);
            this.Controls.Add(this.cbUsed);
            this.Name = "KNX_info";
            this.Size = new System.Drawing.Size(330, 193);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion
        /// <summary>
        /// Copies the picked imported address into the three boxes and its description into Text,
        /// unless FillCombo is rebinding.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string res = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (res != null)
                {
                    string[] ofs = res.Split('/');
                    // Only a value with exactly three parts fills the boxes. Any other shape
                    // leaves them untouched, while Text is still updated.
                    if (ofs.Length == 3)
                    {
                        tbR1.Text = ofs[0];
                        tbR2.Text = ofs[1];
                        tbR3.Text = ofs[2];
                    }
                    string des = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Display;
                    // Keeps what follows the first hyphen and the character after it: "1/2/3 -
                    // Lamp" gives "Lamp". Without a hyphen, or with nothing after it, the whole
                    // Display is kept.
                    int pos = des.IndexOf("-");
                    if (pos != -1 && pos + 2 < des.Length)
                    {
                        des = des.Substring(des.IndexOf("-") + 2);
                    }
                    this.Text = des;
                    // Steps TabIndex up by one with each accepted selection, wrapping from above
                    // 10 back to 1, so 10 becomes 11 and 11 becomes 1.
                    this.TabIndex = (this.TabIndex <= 10 ? this.TabIndex += 1 : 1);
                }
            }
        }

        /// <summary>
        /// Checked shows components not yet used, unchecked shows used ones, and the feedback combo
        /// is refilled right away.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
        }
    }
}
