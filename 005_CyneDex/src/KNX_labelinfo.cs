/*
 * Implements a settings panel that configures two texts and two colours, one pair for value 0 and
 * one for value 1, and keeps them in the component's tech data as an XML parameter string.
 * Assigning TechData drives loading. ParseTagValue lists eligible components from the node tree in
 * Tag, ParseParameter restores the colours and texts plus either a linked component or a
 * three-part feedback address, and a second ParseTagValue reselects the linked entry. TestValues
 * is the save path: it validates the input, writes Param back as a knx block followed by a wh
 * block, and refreshes the address list through the private BuildAddressInfo. The static members
 * build a UI description node and an address list from a stored parameter string without an
 * instance, while the feedback combo, bound to DelegateContainer.KNX_DATA, offers another way to
 * fill the address boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vCommonTools;
using vXML;

namespace CyneDex
{
    public partial class KNX_labelinfo : UserControl, IJalrovexComponent
    {
        #region Used constant
        /// <summary>
        /// Fallback texts that ParseParameter applies when the text0 or text1 tag is missing or
        /// empty.
        /// </summary>
        private const string DEFAULT_TEXT_VALUE_0     = "";
        private const string DEFAULT_TEXT_VALUE_1     = "";
        /// <summary>
        /// Root tag name of the descriptor built by GetXmlUIDescription, and also a component type
        /// that ParseTagValue leaves out, so components of this same type are not offered as
        /// references.
        /// </summary>
        private const string UI_NAME                     = "labelinfo";
        /// <summary>
        /// TestValues writes this as the mid attribute of the knx tag; BuildAddressInfo and
        /// ParseParameter read a knx block only when its mid equals this value.
        /// </summary>
        private const string MID                         = "0";
        #endregion

        #region EIB related constants
        /// <summary>
        /// Shared by every instance: its DPT string is stamped on each address entry and on the val
        /// tag, and its Bits value filters the feedback list in FillCombo.
        /// </summary>
        private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
        #endregion

        #region Fields
        /// <summary>
        /// Settings of the component being edited; the TechData setter replaces it and TestValues
        /// writes Param and Addresses into it. The casts to KNX_TechData elsewhere require that
        /// runtime type.
        /// </summary>
        private IComponentTechData techData;

        /// <summary>
        /// Components offered in cbComponent, added in the same order as the combo items, so an
        /// index into cbComponent is also an index into this list.
        /// </summary>
        private ArrayList alComponents                = new ArrayList();
        /// <summary>
        /// Index of the linked component found by ParseParameter, -1 for none; ParseTagValue uses
        /// it to reselect the entry after rebuilding the combo.
        /// </summary>
        private int referenceSelectedIndex            = -1;
        #endregion

        /// <summary>
        /// True while FillCombo rebinds cbFeedback, so selection events raised by the binding do
        /// not copy an address into the boxes.
        /// </summary>
        private bool skipSelectedIndexChanged;

        /// <summary>
        /// Which imported addresses the feedback combo lists; the default NOT_USED matches cbUsed
        /// starting checked.
        /// </summary>
        private CyneDex.Konnex.ImportedData.USED filter = CyneDex.Konnex.ImportedData.USED.NOT_USED;
        
        /// <summary>
        /// Applies translations keyed by each control's Tag; when no translation exists for a key,
        /// the designer text stays.
        /// </summary>
        public KNX_labelinfo()
        {
            InitializeComponent();

            // Translations
            if (LANGUAGES.GetTranslation(rbChoiceReference.Tag as string) != null)
                rbChoiceReference.Text = LANGUAGES.GetTranslation(rbChoiceReference.Tag as string);
            if (LANGUAGES.GetTranslation(lblComponent.Tag as string) != null)
                lblComponent.Text      = LANGUAGES.GetTranslation(lblComponent.Tag as string);
            if (LANGUAGES.GetTranslation(rbChoiceComponent.Tag as string) != null)
                rbChoiceComponent.Text = LANGUAGES.GetTranslation(rbChoiceComponent.Tag as string);
            if (LANGUAGES.GetTranslation(lblRead.Tag as string) != null)
                lblRead.Text           = LANGUAGES.GetTranslation(lblRead.Tag as string);
            if (LANGUAGES.GetTranslation(lblText.Tag as string) != null)
                lblText.Text           = LANGUAGES.GetTranslation(lblText.Tag as string);
            if (LANGUAGES.GetTranslation(lblColor.Tag as string) != null)
                lblColor.Text          = LANGUAGES.GetTranslation(lblColor.Tag as string);
            if (LANGUAGES.GetTranslation(lblWhen0.Tag as string) != null)
                lblWhen0.Text          = LANGUAGES.GetTranslation(lblWhen0.Tag as string);
            if (LANGUAGES.GetTranslation(lblWhen1.Tag as string) != null)
                lblWhen1.Text          = LANGUAGES.GetTranslation(lblWhen1.Tag as string);
            if (LANGUAGES.GetTranslation(cbUsed.Tag as string) != null)
                cbUsed.Text            = LANGUAGES.GetTranslation(cbUsed.Tag as string);
        }

        /// <summary> Required designer variable. </summary>
        private IContainer components = null;

        #region ParseParameter, GetXmlUIDescription, NextServedID, GetEveType
        /// <summary>
        /// Builds the labelinfo description node for the given ids from tech.Param; returns null
        /// when tech is null. When Param does not load, the colours keep their red and green
        /// defaults and the texts go out as null.
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
        {            
            if (tech == null)
                return null;
                       
            // These names pair by position with fieldValueList below, so both arrays must keep the
            // same order and the same seven entries.
            String[] fieldList = { "iid", "pid", "sid"
                               , "color0", "color1", "text0", "text1" };

            // Defaults in 0xRRGGBB form, kept when a colour tag is missing, empty or not a valid
            // integer.
            string              colorValue0     = "0xFF0000", colorValue1 = "0x00FF00";
            string              textValue0      = null, textValue1 = null;
           
            vXML.VXMLObjectDescriptor ob = new vXML.VXMLObjectDescriptor();
            if (ob.LoadDataFromString("root", tech.Param))
            {
                #region Get informations from tag
                try
                {
                    if (ob.GetTagValue("color0") != null && !"".Equals(ob.GetTagValue("color0")))
                    {
                        // The tag holds a signed ARGB integer as TestValues writes it, and the
                        // alpha byte is dropped. Example: -65536 is 0xFFFF0000, giving R=255, G=0,
                        // B=0 and the text 0xFF0000.
                        Color c = Color.FromArgb(Convert.ToInt32(ob.GetTagValue("color0")));
                        colorValue0 = "0x" + System.Convert.ToByte(c.R).ToString("X2") + System.Convert.ToByte(c.G).ToString("X2") + System.Convert.ToByte(c.B).ToString("X2");
                    }
                }
                catch
                {
                    colorValue0 = "0xFF0000";
                }

                try
                {
                    if (ob.GetTagValue("color1") != null && !"".Equals(ob.GetTagValue("color1")))
                    {
                        Color c = Color.FromArgb(Convert.ToInt32(ob.GetTagValue("color1")));
                        colorValue1 = "0x" + System.Convert.ToByte(c.R).ToString("X2") + System.Convert.ToByte(c.G).ToString("X2") + System.Convert.ToByte(c.B).ToString("X2");
                    }
                }
                catch
                {
                    colorValue1 = "0x00FF00";
                }

                // Texts are taken as stored and are null when the tag is absent.
                textValue0 = ob.GetTagValue("text0");
                textValue1 = ob.GetTagValue("text1");
                #endregion
            }

            // sid comes from the tech data itself, not from the parameter string.
            String[] fieldValueList = { iid.ToString(), pid.ToString(), tech.SID.ToString()
                                      , colorValue0, colorValue1, textValue0, textValue1 };
            ob = null;
            colorValue0 = null; colorValue1 = null; textValue0 = null; textValue1 = null;

            // prepare xml description data
            vXML.VXMLObjectDescriptor xmlDescrObj = new vXML.VXMLObjectDescriptor(UI_NAME, fieldList, fieldValueList);
            // Puts descr as the value of the labelinfo root tag.
            xmlDescrObj.SetTagValue(UI_NAME, descr, true);
            return xmlDescrObj.GetXmlData();
        }
        
        /// <summary>
        /// Reserves one id after val for this component type, e.g. 41 gives 42.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }
        /// <summary>
        /// Same event type that the TechData setter writes into the tech data.
        /// </summary>
        public static string GetEveType()
        {
            return "switch";
        }

        /// <summary>
        /// Derives an address list from a stored parameter string. The feedback address comes from
        /// the r tag of an eib block or from the fbk attribute of val in a knx block whose mid
        /// equals MID; any other content returns null. The result holds one entry flagged r with
        /// the switch DPT, or is null when no address is found or the entry cannot be built.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            string feedback = null;

            vXML.VXMLObjectDescriptor ob = new vXML.VXMLObjectDescriptor();
            // If the string does not load, feedback stays null and the method falls through to
            // return null.
            if (ob.LoadDataFromString("param", data))
            {
                if (ob.GetTagValue("eib") != null)
                {
                    feedback = ob.GetTagValue("r");
                }
                else if (ob.GetTagValue("knx") != null && ob.GetNodeAttributes("knx")["mid"].Value == MID)
                {
                    feedback = ob.GetNodeAttributes("val")["fbk"].Value;
                }
                else
                {
                    return null;
                }
            }

            ArrayList list = new ArrayList();

            KNX_TechData.ADDRESS_INFO adrInfo = new KNX_TechData.ADDRESS_INFO();
            if (feedback != null)
            {
                try
                {
                    // Any exception from building the entry is caught below, written to the
                    // console and turned into a null result.
                    adrInfo = new KNX_TechData.ADDRESS_INFO(feedback, "r", dpt.GetData.DPT);
                    list.Add(adrInfo);
                    feedback = null;

                    return list;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    feedback = null;

                    return null;
                }
            }
            else
            {
                feedback = null;
                return null;
            }
        }
        #endregion

        #region Data handling
        /// <summary>
        /// Parses the parameter string that comes from the layout/database
        /// </summary>
        /// <param name="param">The parameter string to parse</param>
        /// <returns>False if param is null, otherwise true</returns>
        private bool ParseParameter(string param)
        {
            // Resets the panel to a blank state before anything is read: the filter follows
            // cbUsed, the feedback combo is refilled and every box is cleared.
            this.filter = ( cbUsed.Checked ) ? CyneDex.Konnex.ImportedData.USED.NOT_USED : CyneDex.Konnex.ImportedData.USED.USED;
            FillCombo();
           
            // Cleared so that a link found for an earlier parameter does not carry over.
            referenceSelectedIndex = -1;

            tbR1.Text           = "";
            tbR2.Text           = "";
            tbR3.Text           = "";

            tbText0.Text           = "";
            tbText1.Text           = "";

            // With the index just reset to -1, this clears the selection; the range check guards
            // against an index past the end of the rebuilt list.
            if (referenceSelectedIndex < cbComponent.Items.Count)
            {
                cbComponent.SelectedIndex = referenceSelectedIndex;
            }
            else
            {
                cbComponent.SelectedIndex = -1;
            }

            // A selected reference means reference mode; otherwise the manual address boxes are
            // used.
            if (cbComponent.SelectedIndex != -1)
            {
                rbChoiceComponent.Checked   = false;
                rbChoiceReference.Checked   = true;
            }
            else
            {
                rbChoiceReference.Checked   = false;
                rbChoiceComponent.Checked   = true;
            }
            // Called directly because setting Checked to its current value raises no event, and
            // the enabled state of the boxes and cbComponent would then not follow the chosen
            // button.
            rbChoiceReference_CheckedChanged(this, null);            
            

            // No parameterstring => nothing to parse
            if (param == null)
                return false;


            vXML.VXMLObjectDescriptor xmlObj = new vXML.VXMLObjectDescriptor();

            // Only a well formatted parameter is parsed
            if (xmlObj.LoadDataFromString("root", param))
            {
                #region Get informations from tag
                try
                {
                    // Colours are read first as decimal ARGB integers, the form TestValues stores,
                    // with red and green used for missing tags.
                    pbColor0.BackColor = ( xmlObj.GetTagValue("color0") != null ) ? Color.FromArgb(Convert.ToInt32(xmlObj.GetTagValue("color0"))) : Color.Red;
                    pbColor1.BackColor = ( xmlObj.GetTagValue("color1") != null ) ? Color.FromArgb(Convert.ToInt32(xmlObj.GetTagValue("color1"))) : Color.Green;
                }
                catch
                {
                    try
                    {
                        // The second attempt reads the values as hexadecimal. Example: FF0000
                        // gives 16711680, that is 0x00FF0000, so the colour is red with alpha 0.
                        pbColor0.BackColor = ( xmlObj.GetTagValue("color0") != null ) ? Color.FromArgb(Convert.ToInt32(xmlObj.GetTagValue("color0"), 16)) : Color.Red;
                        pbColor1.BackColor = ( xmlObj.GetTagValue("color1") != null ) ? Color.FromArgb(Convert.ToInt32(xmlObj.GetTagValue("color1"), 16)) : Color.Green;
                    }
                    catch
                    {
                        // A value that parses neither way resets both colours, even when only one
                        // of them was bad.
                        pbColor0.BackColor = Color.Red;
                        pbColor1.BackColor = Color.Green;
                    }
                }

                // An empty or missing tag falls back to the default text.
                tbText0.Text =  ( xmlObj.GetTagValue("text0") != null && !"".Equals(xmlObj.GetTagValue("text0")) ) ? xmlObj.GetTagValue("text0") : DEFAULT_TEXT_VALUE_0;
                tbText1.Text =  ( xmlObj.GetTagValue("text1") != null && !"".Equals(xmlObj.GetTagValue("text1")) ) ? xmlObj.GetTagValue("text1") : DEFAULT_TEXT_VALUE_1;
                #endregion

                #region Reference
                // A linkedsid tag means reference mode. The SID is matched against the components
                // listed by the earlier ParseTagValue call, and the first match gives the combo
                // index; no match leaves the index at -1, which selects manual mode below.
                string r = xmlObj.GetTagValue("linkedsid");
                if (r != null)
                {
                    for (int i = 0; i < alComponents.Count; i++)
                    {
                        if (Convert.ToInt32(r) == ((Component)(alComponents[i])).TechData.SID)
                        {
                            referenceSelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    referenceSelectedIndex = -1;
                    // Without a link, the address is read from the same two layouts that the
                    // static BuildAddressInfo accepts.
                    if (xmlObj.GetTagValue("eib") != null)
                    {
                        r = xmlObj.GetTagValue("r");
                    }
                    else if (xmlObj.GetTagValue("knx") != null && xmlObj.GetNodeAttributes("knx")["mid"].Value == MID)
                    {
                        r = xmlObj.GetNodeAttributes("val")["fbk"].Value;
                    }
                    else
                    {
                        r = null;
                    }

                    if (r != null)
                    {
                        try
                        {                        
                            // Expects three parts such as 1/2/3. With fewer parts the indexing
                            // throws and the catch clears all three boxes; parts beyond the third
                            // are ignored.
                            string[] buffer = r.Split('/');
                            tbR1.Text = buffer[0];
                            tbR2.Text = buffer[1];
                            tbR3.Text = buffer[2];
                            buffer = null;
                            
                            // Rebuilds techData.Addresses as a single read entry for this address.
                            BuildAddressInfo(r, null);

                            r = null;
                        }
                        catch
                        {
                            r = null;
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
                #endregion
            }
            
            // Applies the index found above and runs the same selection and mode logic as at the
            // start, so the radio buttons reflect the parsed parameter.
            if (referenceSelectedIndex < cbComponent.Items.Count)
            {
                cbComponent.SelectedIndex = referenceSelectedIndex;
            }
            else
            {
                cbComponent.SelectedIndex = -1;
            }

            if (cbComponent.SelectedIndex != -1)
            {
                rbChoiceComponent.Checked   = false;
                rbChoiceReference.Checked   = true;
            }
            else
            {
                rbChoiceReference.Checked   = false;
                rbChoiceComponent.Checked   = true;
            }
            rbChoiceReference_CheckedChanged(this, null);            

            return true;
        }

        /// <summary>
        /// Rebuilds alComponents and cbComponent from the node tree held in Tag: the root's
        /// children carry floor names, and their children carry Component objects. A null Tag
        /// leaves the current list untouched, and every path returns true.
        /// </summary>
        private bool ParseTagValue()
        {
            if (this.Tag == null)
                return true;
            
            alComponents = new ArrayList();
            cbComponent.Items.Clear();

            vCommonTools.Node room = (vCommonTools.Node)(this.Tag);            
            
            if (room != null)
            {
                vCommonTools.Node[] floor = room.GetChildren;

                if (floor != null && floor.Length > 0)
                {
                    for (int i = 0; i < floor.Length; i++)
                    {
                        vCommonTools.Node[] rooms = floor[i].GetChildren;

                        if (rooms != null && rooms.Length > 0)
                        {
                            for (int j = 0; j < rooms.Length; j++)
                            {
                                // Only components whose bus type is knx, in any letter case, are
                                // considered; the types excluded below are not listed as
                                // references.
                                if (((Component)rooms[j].Value).TechData.BusType.ToLower().Equals("knx"))
                                {
                                    // Our components are all from basetype KNX ...
                                    String floorName = null;
                                    String techName = null;
                                    String busType = null;
                                    String type = null;
                                        
                                    if (((Component)rooms[j].Value).TechData.Type != UI_NAME &&
                                        ((Component)rooms[j].Value).TechData.Type != "pwrcons" &&
                                        ((Component)rooms[j].Value).TechData.Type != "gfxinfo" &&
                                        ((Component)rooms[j].Value).TechData.Type != "thermoChronoWeek" &&
                                        ((Component)rooms[j].Value).TechData.Type != "info" &&
                                        ((Component)rooms[j].Value).TechData.Type != "dropdown"
                                        )
                                    {
                                        alComponents.Add(rooms[j].Value);
                                        // Item text takes the form floor: name (bus - type), e.g.
                                        // Ground: Lamp (KNX - switch).
                                        floorName = (string)(floor[i].Value) + ": ";
                                        techName = ((Component)rooms[j].Value).TechData.TechName;
                                        busType = ((Component)rooms[j].Value).TechData.BusType;
                                        type = ((Component)rooms[j].Value).TechData.Type;

                                        cbComponent.Items.Add(floorName + techName + " (" + busType + " - " + type + ")");

                                        floorName = null;
                                        techName = null;
                                        busType = null;
                                        type = null;
                                    }
                                }                                
                            }
            
                            // Runs after each floor and reselects the stored index once enough
                            // items exist; on the second call from the TechData setter, this shows
                            // the link found by ParseParameter.
                            if (referenceSelectedIndex != -1 && referenceSelectedIndex < cbComponent.Items.Count)
                            {
                                cbComponent.SelectedIndex = referenceSelectedIndex;
                            }
                        }
                    }                   

                }
            }
            return true;
        }
        #endregion
        #region IJalrovexComponent Member
        /// <summary>
        /// Gets or Sets the component settings
        /// </summary>
        public IComponentTechData TechData
        {
            get { return techData; }
            set
            {
                techData = value;
                // ParseTagValue builds the list before the linkedsid search in ParseParameter;
                // it runs again afterwards to rebuild the list and reselect the index that was
                // found.
                ParseTagValue();
                ParseParameter(TechData.Param);
                ParseTagValue();
                // The event type is fixed after parsing and matches GetEveType.
                techData.EveType = "switch";
            }
        }

        /// <summary>
        /// Tests the user enteres values
        /// </summary>
        /// <returns>null if test succeed or ofender otherwise</returns>
        public Control TestValues()
        {
            // Returns the first control whose input is rejected, after showing a message, or null
            // once the values are accepted and Param has been rewritten. Translation keys select
            // the message text, with English fallbacks.
            if (tbText0.Text == null)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1175") != null ? LANGUAGES.GetTranslation("1175") : "You must specify a text for value 0!", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbText0;
            }

            if (tbText1.Text == null)
            {
                CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1176") != null ? LANGUAGES.GetTranslation("1176") : "You must specify a text for value 1!", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbText1;
            }

            // Reference mode copies the first readable address of the linked component instead of
            // using the boxes.
            if (rbChoiceReference.Checked)
            {
                // Use component as reference
                if (cbComponent.SelectedItem == null || cbComponent.SelectedIndex == -1)
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1184") != null ? LANGUAGES.GetTranslation("1184") : "You must select a component as reference!", CyneDex.Dialog.Message.MessageButtons.OK);
                    return this.cbComponent;
                }

                // If reference contains KNX data then there will be added addresses in tech data
                try
                {
                    // The knx block carries mid, and its val tag carries the DPT and, when one is
                    // found, the fbk address. Any exception in this block is swallowed, which
                    // leaves Param unchanged while the method still returns null.
                    vXML.VXMLObjectDescriptor tagKNX = new VXMLObjectDescriptor("knx");
                    tagKNX.SetTagAttribute("knx", "mid", MID);

                    vXML.VXMLObjectDescriptor tagGRP = new VXMLObjectDescriptor("grp");
                    tagGRP.AddTag("val", "");
                    tagGRP.SetTagAttribute("val", "dpt", dpt.GetData.DPT);

                    // When the linked component has no address list, this component's Addresses
                    // keeps its previous value and val gets no fbk attribute.
                    ArrayList addr = ((KNX_TechData)((Component)alComponents[cbComponent.SelectedIndex]).TechData).Addresses;
                    if (addr != null)
                    {
                        ((KNX_TechData)techData).Addresses = new ArrayList();

                        foreach (KNX_TechData.ADDRESS_INFO a in addr)
                        {
                            // Only the first address whose flags contain r is used; it is also
                            // copied into this component's Addresses, which was just replaced by
                            // an empty list.
                            if (a.flags != null && a.flags.IndexOf("r") != -1)
                            {
                                tagGRP.SetTagAttribute("val", "fbk", a.address);
                                ((KNX_TechData)techData).Addresses.Add(a);
                                break;
                            }
                        }
                    }

                    tagKNX.AddNode(tagGRP.GetXmlData());

                    vXML.VXMLObjectDescriptor xmlObj = new vXML.VXMLObjectDescriptor("wh");
                    // linkedsid stores the referenced component's SID, which ParseParameter later
                    // matches to reselect it; the colours go out as decimal ARGB integers.
                    xmlObj.AddTag("linkedsid", ((Component)alComponents[cbComponent.SelectedIndex]).TechData.SID.ToString());
                    xmlObj.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
                    xmlObj.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
                    xmlObj.AddTag("text0", tbText0.Text);
                    xmlObj.AddTag("text1", tbText1.Text);
                    
                    // Param is the knx block followed by the wh block, and ParseParameter reads
                    // both sets of tags back from it.
                    techData.Param = tagKNX.ToString() + xmlObj.ToString();

                    BuildAddressInfo(((Component)alComponents[cbComponent.SelectedIndex]).TechData.Param);
                    
                    xmlObj = null;
                    tagGRP = null;
                    tagKNX = null;
                }
                catch
                {

                }
            }
            else
            {
                // Manual mode: each box must parse as a 16-bit integer within its range. Empty,
                // non-numeric or overflowing text throws and is treated as a rejection.
                int x;

                #region Feedback address input
                try
                {
                    // Example: 16 fails the 0..15 check and an empty box fails parsing; both show
                    // the same message and return tbR1.
                    x = Convert.ToInt16(tbR1.Text.Trim());
                    if (x < 0 || x > 15)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR1;
                }

                try
                {
                    x = Convert.ToInt16(tbR2.Text.Trim());
                    if (x < 0 || x > 7)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR2;
                }

                try
                {
                    x = Convert.ToInt16(tbR3.Text.Trim());
                    if (x < 0 || x > 255)
                        throw new Exception();
                }
                catch
                {
                    CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", CyneDex.Dialog.Message.MessageButtons.OK);
                    return tbR3;
                }
                #endregion

                try
                {
                    vXML.VXMLObjectDescriptor tagKNX = new VXMLObjectDescriptor("knx");
                    tagKNX.SetTagAttribute("knx", "mid", MID);

                    vXML.VXMLObjectDescriptor tagGRP = new VXMLObjectDescriptor("grp");
                    tagGRP.AddTag("val", "");
                    // Built from the trimmed text rather than the parsed numbers, so 07 stays 07;
                    // boxes holding 1, 2 and 3 give 1/2/3.
                    string feedback = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
                    tagGRP.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
                    tagGRP.SetTagAttribute("val", "fbk", feedback);
                                        
                    tagKNX.AddNode(tagGRP.GetXmlData());

                    // Replaces techData.Addresses with one read entry for this address before
                    // Param is written.
                    this.BuildAddressInfo(feedback, null);

                    vXML.VXMLObjectDescriptor xmlObj = new vXML.VXMLObjectDescriptor("wh");
                    xmlObj.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
                    xmlObj.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
                    xmlObj.AddTag("text0", tbText0.Text);
                    xmlObj.AddTag("text1", tbText1.Text);
                                        
                    techData.Param = tagKNX.ToString() + xmlObj.ToString();

                    xmlObj = null;
                    tagGRP = null;
                    tagKNX = null;
                    feedback = null;
                }
                catch
                {

                }
            }                        
            return null;
        }

        /// <summary>
        /// The eIbview is not supporting FunctionalBlocks
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return null; }
            // Assigned values are ignored.
            set { }
        }

        /// <summary>
        /// No extra data for now
        /// </summary>
        public object CustomData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Replaces techData.Addresses with entries for the given read and write addresses. Equal
        /// non-null addresses give one rw entry; otherwise each non-null address gets its own r or
        /// w entry. Both callers here pass null for w, so the result is a single r entry.
        /// </summary>
        private void BuildAddressInfo(string r, string w)
        {
            // Nothing happens before TechData has been assigned.
            if (techData == null)
                return;

            ((KNX_TechData)techData).Addresses = new ArrayList();

            if (r != null && r.Equals(w))
            {
                KNX_TechData.ADDRESS_INFO data = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(data);
            }
            else
            {
                if (r != null)
                {
                    KNX_TechData.ADDRESS_INFO data = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                    ((KNX_TechData)techData).Addresses.Add(data);
                }
                if (w != null)
                {
                    KNX_TechData.ADDRESS_INFO data = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                    ((KNX_TechData)techData).Addresses.Add(data);
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the two modes exclusive. Component mode enables the address boxes and disables
        /// cbComponent, reference mode does the reverse, and the other button is unchecked
        /// explicitly. Only rbChoiceReference is wired to this handler, and it also fires when that
        /// button is unchecked by its partner.
        /// </summary>
        private void rbChoiceReference_CheckedChanged(object sender, EventArgs e)
        {
            if (rbChoiceComponent.Checked)
            {
                tbR1.Enabled = true;
                tbR2.Enabled = true;
                tbR3.Enabled = true;
                this.cbComponent.Enabled = false;
                this.rbChoiceReference.Checked = false;
            }
            else
            {
                tbR1.Enabled = false;
                tbR2.Enabled = false;
                tbR3.Enabled = false;
                this.cbComponent.Enabled = true;
                this.rbChoiceComponent.Checked = false;
            }
        }

        /// <summary>
        /// Shared by the three address boxes: a typed dot, comma or slash is swallowed and moves
        /// focus to the next control, so an address can be typed as 1/2/3 in one go.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                this.SelectNextControl(((Control)sender), true, true, true, true);
            }            
        }

        /// <summary>
        /// Both colour boxes use this handler; the chosen colour becomes the box's BackColor, which
        /// TestValues saves.
        /// </summary>
        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            if (color.ShowDialog() == DialogResult.OK)
                ((PictureBox)sender).BackColor = color.Color;
        }

        #region KNX Feedback addresss combobox related
        /// <summary>
        /// Rebinds cbFeedback to the imported addresses that match the current filter and the bit
        /// size of the switch DPT, then clears the selection. With no imported data, the combo is
        /// left unbound.
        /// </summary>
        private void FillCombo()
        {
            if (DelegateContainer.KNX_DATA != null)
            {
                this.cbFeedback.DisplayMember = "Display";
                this.cbFeedback.ValueMember = "Value";

                // Binding a data source raises SelectedIndexChanged; the flag stops the handler
                // from overwriting the address boxes and Text meanwhile.
                skipSelectedIndexChanged = true;
                this.cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, dpt.GetData.Bits);
                this.cbFeedback.DropDownWidth = CalculateComboWidth(cbFeedback);
                this.cbFeedback.SelectedIndex = -1;
                skipSelectedIndexChanged = false;
            }
            else
            {
                this.cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the pixel width of the widest item text, never less than 100. A non-null item
        /// that is not a DisplayValuePair ends the loop through the catch, keeping the widest width
        /// found so far.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int width = 100;

            Graphics g = c.CreateGraphics();
            int newWidth = 0;

            try
            {
                foreach (object o in c.Items)
                {
                    if (o != null)
                    {
                        newWidth = (int)g.MeasureString(((CyneDex.Konnex.ImportedData.DisplayValuePair)o).Display, c.Font).Width;
                        if (newWidth > width)
                            width = newWidth;
                    }
                }
            }
            catch
            { }

           
            // Released after the loop whether or not measuring failed.
            g.Dispose();
            g = null;

            return width;
        }

        /// <summary>
        /// Passes straight through to the base; cbFeedback_SelectedIndexChanged writes the chosen
        /// entry's name here.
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

        /// <summary>
        /// A user pick in the feedback combo fills the three address boxes when the value has
        /// exactly three parts, sets Text from the display string and steps TabIndex.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                String val = ((CyneDex.Konnex.ImportedData.DisplayValuePair)(cbFeedback.SelectedItem)).Value;
                if (val != null)
                {
                    string[] buffer = val.Split('/');

                    if (buffer.Length == 3)
                    {                        
                        tbR1.Text = buffer[0];
                        tbR2.Text = buffer[1];
                        tbR3.Text = buffer[2];
                    }

                    string newText = ((CyneDex.Konnex.ImportedData.DisplayValuePair)(cbFeedback.SelectedItem)).Display;
                    // Keeps the text that starts two characters after the first hyphen. Example:
                    // in 1/0/5 - Kitchen the hyphen is at 6, giving Kitchen from index 8; with no
                    // hyphen, or one too near the end, the whole text is kept.
                    int index = newText.IndexOf("-");
                    if (index != -1 && index + 2 < newText.Length)
                    {
                        newText = newText.Substring(newText.IndexOf("-") + 2);
                    }
                    this.Text = newText;

                    newText = null;

                    // Raises TabIndex by one while it is at most 10 and wraps to 1 otherwise, e.g.
                    // 10 becomes 11 and 11 becomes 1.
                    this.TabIndex = ((this.TabIndex <= 10) ? ++this.TabIndex : 1);
                }
                
            }
        }

        /// <summary>
        /// Toggling the checkbox switches between unused and used addresses and rebinds the combo
        /// at once.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            this.filter = ( cbUsed.Checked ) ? CyneDex.Konnex.ImportedData.USED.NOT_USED : CyneDex.Konnex.ImportedData.USED.USED;
            FillCombo();
        }
        #endregion

        /// <summary>
        /// Disposes the components container only when disposing and one exists; base disposal
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
