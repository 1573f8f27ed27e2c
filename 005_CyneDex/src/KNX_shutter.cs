/*
 * Implements a WinForms control for editing a shutter's addresses: a write and a feedback group
 * address for the long operation and for the short operation, a hidden status pair, and a working
 * time in milliseconds. Assigning TechData stores the object and calls ParseParameter, which reads
 * its Param XML into three-part text boxes and rebuilds the object's address list. Both an older
 * "eib" layout and a "knx" layout whose "mid" equals MID are accepted. TestValues checks every
 * visible field, writes a fresh "knx" plus "wh" string back into Param, and returns the first
 * invalid box or null. The combo boxes list components from DelegateContainer.KNX_DATA, and
 * picking one copies its address into the boxes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vCommonTools;
using vXML;
using CyneDex.Konnex;
using USED = CyneDex.Konnex.ImportedData.USED;

namespace CyneDex
{
	#region COMMENTS
	/*
	1.0.0 Output: Initial version.
	1.0.1 Output: Added "no text".
	1.0.2 Type: Modified the previous "no text". No text is no longer accepted.
	:1.0.3 COMPATIBILITY: Modified communication with multiple objects: M high, B low, B right, B tilting, B left.
	2.0.0 Input/Output: Input and Putput Masters.
	:2.0.1 Output: No resize settings while attached.
	3.0.0 Type: Language management. Dependent from vCommonTools 1.0.7.
	4.0.0 Type: Object founded searching it by Type, SubType and ID. Dependent from vCommonTools 1.0.8.
    :4.1.0 GUI: Enlarged top box to take advantage of the unused space.
    5.0.0 GUI: Buttons positions.
	6.0.0 Organization: Concrete "techData" management.
	7.0.0 Integration of KNX_TechData object inside the base code.
	8.0.0 Object: Drag&Drop objects from a grid. Dependent of vCommonTools 1.0.11. Applied to Input Slave motions class.
	9.0.0 Organization: The bin content has been replacede by only one Transparent picture with value setted to 0.0.
	*/
	#endregion
	public class KNX_shutter : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		#region KNX_TechData

		/// <summary>
		/// Shared by every instance. Its DPT string tags each address entry this control builds,
		/// and its Bits value limits the combo lists to components of the same size.
		/// </summary>
		private static EibDataPoint dptSwitch = new EibDataPoint(EEibDataPoint.DPT_OpenClose);

		#endregion

		/// <summary>
		/// Element name used by GetXmlUIDescription.
		/// </summary>
		private const string	UI_NAME = "shutter";
		/// <summary>
		/// Used whenever the parameter has no time. It lies inside the 1000..86400000 range that
		/// TestValues accepts, so a default value passes validation.
		/// </summary>
		private const string	DEFAULT_TIME = "20000";
		/// <summary>
		/// ParseParameter and the static BuildAddressInfo read a "knx" element only when its "mid"
		/// attribute has this value. TestValues writes the same value, so saved data loads back.
		/// </summary>
		private const string	MID = "0";

		/// <summary>
		/// Set only through the TechData property. BuildAddressInfo replaces its Addresses and
		/// TestValues replaces its Param. Both casts to KNX_TechData throw if another
		/// implementation is assigned.
		/// </summary>
		private IComponentTechData		techData;
		/// <summary>
		/// Kept in step with cbUsed: checked gives NOT_USED, unchecked gives ALL. The initial
		/// NOT_USED matches the designer, which starts cbUsed checked.
		/// </summary>
		private USED					filter = USED.NOT_USED;

        #region Constructor

        /// <summary>
        /// The designer sets cbUsed.Checked before attaching its CheckedChanged handler, so the
        /// combos are not filled here. ParseParameter and the checkbox handler are the only callers
        /// of FillCombo.
        /// </summary>
        public KNX_shutter()
		{
            this.InitializeComponent();

            #region Languages

            // Each label's Tag holds a translation key. A key with no translation leaves the
            // designer's English text in place.
            if(LANGUAGES.GetTranslation(this.lblLOp.Tag as String) != null) this.lblLOp.Text = LANGUAGES.GetTranslation(this.lblLOp.Tag as String);
            if(LANGUAGES.GetTranslation(this.lblLOpRead.Tag as String) != null) this.lblLOpRead.Text = LANGUAGES.GetTranslation(this.lblLOpRead.Tag as String);
            if(LANGUAGES.GetTranslation(this.lblLOpWrite.Tag as String) != null) this.lblLOpWrite.Text = LANGUAGES.GetTranslation(this.lblLOpWrite.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblSOp.Tag as String) != null) this.lblSOp.Text = LANGUAGES.GetTranslation(this.lblSOp.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblSOpRead.Tag as String) != null) this.lblSOpRead.Text = LANGUAGES.GetTranslation(this.lblSOpRead.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblSOpWrite.Tag as String) != null) this.lblSOpWrite.Text = LANGUAGES.GetTranslation(this.lblSOpWrite.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblStatus.Tag as String) != null) this.lblStatus.Text = LANGUAGES.GetTranslation(this.lblStatus.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblStatusRead.Tag as String) != null) this.lblStatusRead.Text = LANGUAGES.GetTranslation(this.lblStatusRead.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblStatusWrite.Tag as String) != null) this.lblStatusWrite.Text = LANGUAGES.GetTranslation(this.lblStatusWrite.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblTiming.Tag as String) != null) this.lblTiming.Text = LANGUAGES.GetTranslation(this.lblTiming.Tag as String);
			if(LANGUAGES.GetTranslation(this.lblTime.Tag as String) != null) this.lblTime.Text = LANGUAGES.GetTranslation(this.lblTime.Tag as String);
			if(LANGUAGES.GetTranslation(this.cbUsed.Tag as String) != null) this.cbUsed.Text = LANGUAGES.GetTranslation(this.cbUsed.Tag as String);

            #endregion
        }

        #endregion

        #region Interface IComponent

        #region Public functions

        /// <summary>
        /// Returns null when tech is null. Otherwise it builds a "shutter" element whose iid, pid
        /// and sid attributes come from the arguments and tech.SID, with descr as its value. For
        /// example, iid 4, pid 2 and SID 7 give the attributes "4", "2" and "7".
        /// </summary>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if(tech == null) return null;

			string[]				attrName, attrValue;
			VXMLObjectDescriptor	uiXml;

			attrName = new string[3]{ "iid", "pid", "sid" };
			attrValue = new string[3]{ iid.ToString(), pid.ToString(), tech.SID.ToString() };

			uiXml = new vXML.VXMLObjectDescriptor(UI_NAME, attrName, attrValue);
			uiXml.SetTagValue(UI_NAME, descr, true);

			return uiXml.GetXmlData();
		}

		/// <summary>
		/// Increments only the parameter's own copy, so the caller's variable is unchanged; 9
		/// returns 10.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return ++val;
		}

        #region KNX_TechData management.

        /// <summary>
        /// Static counterpart of the private BuildAddressInfo, usable without a control. It returns
        /// ADDRESS_INFO entries for the long (or "value") pair and then the short pair, and ignores
        /// status and time. For each pair, equal read and write addresses give one "rw" entry;
        /// otherwise a present read gives "r" and a present write gives "w". For example, r
        /// "3/2/020" with w "2/0/012" gives an "r" entry then a "w" entry. It returns null on a
        /// load failure, when neither layout matches, or when no address was found.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            // eib
            //    value { "w" != "null" = "2/0/012" - "r" != "null" = "3/2/020" }
            //    short { "w" != "null" = "2/0/013" - "r" != "null" = "3/2/021" }
            // knx
            //    long { "wrt" = "2/0/012" - "fbk" = "3/2/020" }
            //    short { "wrt" = "2/0/013" - "fbk" = "3/2/021" }

            VXMLObjectDescriptor	root = new VXMLObjectDescriptor();

            // If the text does not load, both branches are skipped and the final return gives
            // null.
            if(root.LoadDataFromString("root", data))
            {
                #region EIB

                // This branch always returns, so the knx layout is tried only when no "eib" tag
                // exists.
                if(root.GetTagValue("eib") != null)
                {
                    // EIB PROTOCOL
                    ArrayList			addrInfo = new ArrayList();
                    KNX_TechData.ADDRESS_INFO		info = new KNX_TechData.ADDRESS_INFO();
                    string				r = null;
                    string				w = null;
                    VXMLObjectDescriptor xml = new VXMLObjectDescriptor();

                    // The same descriptor is reloaded for the "short" node below, and r and w are
                    // read afresh from it.
                    if(xml.LoadDataFromXML(root.GetXmlNodes("value")[0] as XmlNode))
                    {
                        r = xml.GetTagValue("r");
                        w = xml.GetTagValue("w");

                        // Equals is false when w is null. A read address with no write address
                        // therefore yields a single "r" entry, not "rw".
                        if(r != null && r.Equals(w))
                        {
                            info = new KNX_TechData.ADDRESS_INFO(r, "rw", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                        else
                        {
                            if(r != null)
                            {
                                info = new KNX_TechData.ADDRESS_INFO(r, "r", dptSwitch.GetData.DPT);
                                addrInfo.Add(info);
                            }
                            if(w != null)
                            {
                                info = new KNX_TechData.ADDRESS_INFO(w, "w", dptSwitch.GetData.DPT);
                                addrInfo.Add(info);
                            }
                        }

                        r = null;
                        w = null;
                    }

                    if(xml.LoadDataFromXML(root.GetXmlNodes("short")[0] as XmlNode))
                    {
                        r = xml.GetTagValue("r");
                        w = xml.GetTagValue("w");

                        if(r != null && r.Equals(w))
                        {
                            info = new KNX_TechData.ADDRESS_INFO(r, "rw", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                        else
                        {
                            if(r != null)
                            {
                                info = new KNX_TechData.ADDRESS_INFO(r, "r", dptSwitch.GetData.DPT);
                                addrInfo.Add(info);
                            }
                            if(w != null)
                            {
                                info = new KNX_TechData.ADDRESS_INFO(w, "w", dptSwitch.GetData.DPT);
                                addrInfo.Add(info);
                            }
                        }

                        r = null;
                        w = null;
                    }

                    // An empty list is reported as null rather than as an empty ArrayList.
                    if(addrInfo.Count > 0) return addrInfo;
                    return null;
                }

                #endregion

                #region KNX

                // A "knx" element whose mid differs from MID matches neither branch, and the
                // method returns null.
                if(root.GetTagValue("knx") != null && root.GetNodeAttributes("knx")["mid"].Value == MID)
                {
                    ArrayList			addrInfo = new ArrayList();
                    KNX_TechData.ADDRESS_INFO		info = new KNX_TechData.ADDRESS_INFO();
                    string				r = null;
                    string				w = null;

                    // In this layout "fbk" plays the role of the read address and "wrt" the write
                    // address.
                    r = root.GetNodeAttributes("long")["fbk"].Value;
                    w = root.GetNodeAttributes("long")["wrt"].Value;

                    if(r != null && r.Equals(w))
                    {
                        info = new KNX_TechData.ADDRESS_INFO(r, "rw", dptSwitch.GetData.DPT);
                        addrInfo.Add(info);
                    }
                    else
                    {
                        if(r != null)
                        {
                            info = new KNX_TechData.ADDRESS_INFO(r, "r", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                        if(w != null)
                        {
                            info = new KNX_TechData.ADDRESS_INFO(w, "w", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                    }

                    r = null;
                    w = null;

                    // The short pair follows the same rw/r/w rule as the long pair, and its
                    // entries always come after the long ones.
                    r = root.GetNodeAttributes("short")["fbk"].Value;
                    w = root.GetNodeAttributes("short")["wrt"].Value;

                    if(r != null && r.Equals(w))
                    {
                        info = new KNX_TechData.ADDRESS_INFO(r, "rw", dptSwitch.GetData.DPT);
                        addrInfo.Add(info);
                    }
                    else
                    {
                        if(r != null)
                        {
                            info = new KNX_TechData.ADDRESS_INFO(r, "r", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                        if(w != null)
                        {
                            info = new KNX_TechData.ADDRESS_INFO(w, "w", dptSwitch.GetData.DPT);
                            addrInfo.Add(info);
                        }
                    }

                    r = null;
                    w = null;

                    if(addrInfo.Count > 0) return addrInfo;
                    return null;
                }

                #endregion
            }

            return null;
        }

        #endregion

        #endregion

        #region Private functions

        /// <summary>
        /// Loads a Param string into the boxes. It returns false only for a null param; every other
        /// path returns true, including the ones that clear everything. The order matters: setting
        /// a long or short write box fires a TextChanged handler that copies the text into the
        /// matching feedback box. Write parts are therefore loaded before read parts, so a read
        /// address that is present overwrites the copy. If only "w" = "2/0/12" is present, the
        /// feedback boxes end up showing 2, 0 and 12.
        /// </summary>
        private bool ParseParameter(String param)
		{
            // The filter follows the checkbox before the lists are filled.
            filter = cbUsed.Checked ? USED.NOT_USED : USED.ALL;
            // Rebinding resets all four combos to no selection each time a parameter is loaded.
            // The skip flag stops that reset from touching the boxes.
            FillCombo();

            if (param == null)
            {
				// Clearing the write boxes also clears the mirrored feedback boxes, and the time
				// is set to its default.
				this.tbLOpR1.Text = String.Empty;
				this.tbLOpR2.Text = String.Empty;
				this.tbLOpR3.Text = String.Empty;

				this.tbLOpW1.Text = String.Empty;
				this.tbLOpW2.Text = String.Empty;
				this.tbLOpW3.Text = String.Empty;

				this.tbSOpR1.Text = String.Empty;
				this.tbSOpR2.Text = String.Empty;
				this.tbSOpR3.Text = String.Empty;

				this.tbSOpW1.Text = String.Empty;
				this.tbSOpW2.Text = String.Empty;
				this.tbSOpW3.Text = String.Empty;

				this.tbStatusR1.Text = String.Empty;
				this.tbStatusR2.Text = String.Empty;
				this.tbStatusR3.Text = String.Empty;

				this.tbStatusW1.Text = String.Empty;
				this.tbStatusW2.Text = String.Empty;
				this.tbStatusW3.Text = String.Empty;

                this.tbTime.Text = DEFAULT_TIME;

                return false;
            }

            // Both the eib and knx branches can call the instance BuildAddressInfo, which needs
            // techData. The TechData setter assigns it before calling this method.
            VXMLObjectDescriptor root = new VXMLObjectDescriptor();
			VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
			if (root.LoadDataFromString("root", param))
			{
				if (root.GetTagValue("eib") != null)
				{
					// EIB PROTOCOL
					string	longWrite = null, longRead = null, shortWrite = null, shortRead = null, statusRead = null, statusWrite = null, newValue = null;
                    string[]	arrLW, arrLR, arrSW, arrSR, arrTR, arrTW;

					if(xml.LoadDataFromXML(root.GetXmlNodes("value")[0] as XmlNode))
					{
						try
						{
							longWrite = xml.GetTagValue("w");

							if(longWrite != null)
							{
                                // "2/0/012" splits into "2", "0" and "012". Fewer than three parts
                                // throws IndexOutOfRangeException after the earlier boxes were
                                // filled. The catch then clears all three boxes and nulls the
                                // string, so no address entry is made for it. Parts beyond the
                                // third are ignored.
                                arrLW = longWrite.Split('/');

								this.tbLOpW1.Text = arrLW[0];
								this.tbLOpW2.Text = arrLW[1];
								this.tbLOpW3.Text = arrLW[2];

								arrLW = null;
							}
						}
						catch
						{
							// Clearing these write boxes also empties the long feedback boxes
							// through the mirror handler. The read block that follows then fills
							// them again if a read address exists.
							this.tbLOpW1.Text = String.Empty;
							this.tbLOpW2.Text = String.Empty;
							this.tbLOpW3.Text = String.Empty;

							longWrite = null;
						}
						try
						{
							longRead = xml.GetTagValue("r");

							if(longRead != null)
							{
                                arrLR = longRead.Split('/');

								this.tbLOpR1.Text = arrLR[0];
								this.tbLOpR2.Text = arrLR[1];
								this.tbLOpR3.Text = arrLR[2];

								arrLR = null;
							}
						}
						catch
						{
							this.tbLOpR1.Text = String.Empty;
							this.tbLOpR2.Text = String.Empty;
							this.tbLOpR3.Text = String.Empty;

							longRead = null;
						}
					}
					else
					{
						// A "value" node that fails to load leaves the whole long pair blank.
						this.tbLOpR1.Text = String.Empty;
						this.tbLOpR2.Text = String.Empty;
						this.tbLOpR3.Text = String.Empty;

						this.tbLOpW1.Text = String.Empty;
						this.tbLOpW2.Text = String.Empty;
						this.tbLOpW3.Text = String.Empty;
					}

					if(xml.LoadDataFromXML(root.GetXmlNodes("short")[0] as XmlNode))
					{
						try
						{
							shortWrite = xml.GetTagValue("w");

							if(shortWrite != null)
							{
								arrSW = shortWrite.Split('/');

								this.tbSOpW1.Text = arrSW[0];
								this.tbSOpW2.Text = arrSW[1];
								this.tbSOpW3.Text = arrSW[2];

								arrSW = null;
							}
						}
						catch
						{
							this.tbSOpW1.Text = String.Empty;
							this.tbSOpW2.Text = String.Empty;
							this.tbSOpW3.Text = String.Empty;

							shortWrite = null;
						}
						try
						{
							shortRead = xml.GetTagValue("r");

							if(shortRead != null)
							{
								arrSR = shortRead.Split('/');

								this.tbSOpR1.Text = arrSR[0];
								this.tbSOpR2.Text = arrSR[1];
								this.tbSOpR3.Text = arrSR[2];

								arrSR = null;
							}
						}
						catch
						{
							this.tbSOpR1.Text = String.Empty;
							this.tbSOpR2.Text = String.Empty;
							this.tbSOpR3.Text = String.Empty;

							shortRead = null;
						}
					}
					else
					{
						this.tbSOpR1.Text = String.Empty;
						this.tbSOpR2.Text = String.Empty;
						this.tbSOpR3.Text = String.Empty;

						this.tbSOpW1.Text = String.Empty;
						this.tbSOpW2.Text = String.Empty;
						this.tbSOpW3.Text = String.Empty;
					}

					// Status boxes have no mirror handler, so write and read are independent here.
					// Their strings are never passed on to the address list.
					if (xml.LoadDataFromXML(root.GetXmlNodes("status")[0] as XmlNode))
					{
						try
						{
							statusWrite = xml.GetTagValue("w");

							if (statusWrite != null)
							{
								arrTW = statusWrite.Split('/');

								this.tbStatusW1.Text = arrTW[0];
								this.tbStatusW2.Text = arrTW[1];
								this.tbStatusW3.Text = arrTW[2];

								arrTW = null;
							}
						}
						catch
						{
							this.tbStatusW1.Text = String.Empty;
							this.tbStatusW2.Text = String.Empty;
							this.tbStatusW3.Text = String.Empty;

							statusWrite = null;
						}
						try
						{
							statusRead = xml.GetTagValue("r");

							if (statusRead != null)
							{
								arrTR = statusRead.Split('/');

								this.tbStatusR1.Text = arrTR[0];
								this.tbStatusR2.Text = arrTR[1];
								this.tbStatusR3.Text = arrTR[2];

								arrTR = null;
							}
						}
						catch
						{
							this.tbStatusR1.Text = String.Empty;
							this.tbStatusR2.Text = String.Empty;
							this.tbStatusR3.Text = String.Empty;

							statusRead = null;
						}
					}
					else
					{
						this.tbStatusR1.Text = String.Empty;
						this.tbStatusR2.Text = String.Empty;
						this.tbStatusR3.Text = String.Empty;

						this.tbStatusW1.Text = String.Empty;
						this.tbStatusW2.Text = String.Empty;
						this.tbStatusW3.Text = String.Empty;
					}

					// The time is read from a "time" tag inside the "time" node. A missing tag
					// falls back to DEFAULT_TIME.
					if (xml.LoadDataFromXML(root.GetXmlNodes("time")[0] as XmlNode))
					{
						newValue = xml.GetTagValue("time");

						this.tbTime.Text = newValue != null ? newValue : DEFAULT_TIME;

						newValue = null;
					}
					else
					{
						this.tbTime.Text = DEFAULT_TIME;
					}

					// KNX_TechData management.

					// EIB PROTOCOL.

					this.BuildAddressInfo(longRead, longWrite, shortRead, shortWrite);

					// At this point the address list holds the strings exactly as they appeared in
					// the param, so "3/2/020" keeps its leading zero. A part that failed to split
					// was nulled above and adds nothing.
					longRead = null;
					longWrite = null;
					shortRead = null;
					shortWrite = null;

					statusRead = null;
					statusWrite = null;

					xml = null;
				}
				else if (root.GetTagValue("knx") != null && root.GetNodeAttributes("knx")["mid"].Value == MID)
				{
					string	longWrite = null, longRead = null, shortWrite = null, shortRead = null, newValue = null;
                    string[]	arrLW, arrLR, arrSW, arrSR;

					try
					{
						// Write is read before feedback, for the same mirroring reason as in the
						// eib branch.
						longWrite = (root.GetNodeAttributes("long")["wrt"].Value as string);

						if(longWrite != null)
						{
							arrLW = longWrite.Split('/');

							this.tbLOpW1.Text = arrLW[0];
							this.tbLOpW2.Text = arrLW[1];
							this.tbLOpW3.Text = arrLW[2];

							arrLW = null;
						}
					}
					catch
					{
						this.tbLOpW1.Text = String.Empty;
						this.tbLOpW2.Text = String.Empty;
						this.tbLOpW3.Text = String.Empty;

						longWrite = null;
					}

					try
					{
						longRead = (root.GetNodeAttributes("long")["fbk"].Value as string);

						if(longRead != null)
						{
							arrLR = longRead.Split('/');

							this.tbLOpR1.Text = arrLR[0];
							this.tbLOpR2.Text = arrLR[1];
							this.tbLOpR3.Text = arrLR[2];

							arrLR = null;
						}
					}
					catch
					{
						this.tbLOpR1.Text = String.Empty;
						this.tbLOpR2.Text = String.Empty;
						this.tbLOpR3.Text = String.Empty;

						longRead = null;
					}

					try
					{
						shortWrite = (root.GetNodeAttributes("short")["wrt"].Value as string);

						if(shortWrite != null)
						{
							arrSW = shortWrite.Split('/');

							this.tbSOpW1.Text = arrSW[0];
							this.tbSOpW2.Text = arrSW[1];
							this.tbSOpW3.Text = arrSW[2];

							arrSW = null;
						}
					}
					catch
					{
						this.tbSOpW1.Text = String.Empty;
						this.tbSOpW2.Text = String.Empty;
						this.tbSOpW3.Text = String.Empty;

						shortWrite = null;
					}

					try
					{
						shortRead = (root.GetNodeAttributes("short")["fbk"].Value as string);

						if(shortRead != null)
						{
							arrSR = shortRead.Split('/');

							this.tbSOpR1.Text = arrSR[0];
							this.tbSOpR2.Text = arrSR[1];
							this.tbSOpR3.Text = arrSR[2];

							arrSR = null;
						}
					}
					catch
					{
						this.tbSOpR1.Text = String.Empty;
						this.tbSOpR2.Text = String.Empty;
						this.tbSOpR3.Text = String.Empty;

						shortRead = null;
					}

					// "ms_time" is the tag TestValues writes inside its "wh" element.
					newValue = root.GetTagValue("ms_time");
					this.tbTime.Text = newValue != null ? newValue : DEFAULT_TIME;

					newValue = null;

					// KNX PROTOCOL.

					this.BuildAddressInfo(longRead, longWrite, shortRead, shortWrite);

					longRead = null;
					longWrite = null;
					shortRead = null;
					shortWrite = null;
				}
				else
				{
					// If nothing found, empty texboxes.
					this.tbLOpR1.Text = String.Empty;
					this.tbLOpR2.Text = String.Empty;
					this.tbLOpR3.Text = String.Empty;

					this.tbLOpW1.Text = String.Empty;
					this.tbLOpW2.Text = String.Empty;
					this.tbLOpW3.Text = String.Empty;

					this.tbSOpR1.Text = String.Empty;
					this.tbSOpR2.Text = String.Empty;
					this.tbSOpR3.Text = String.Empty;

					this.tbSOpW1.Text = String.Empty;
					this.tbSOpW2.Text = String.Empty;
					this.tbSOpW3.Text = String.Empty;

					this.tbStatusR1.Text = String.Empty;
					this.tbStatusR2.Text = String.Empty;
					this.tbStatusR3.Text = String.Empty;

					this.tbStatusW1.Text = String.Empty;
					this.tbStatusW2.Text = String.Empty;
					this.tbStatusW3.Text = String.Empty;

					this.tbTime.Text = DEFAULT_TIME;
				}
			}
			else
			{
				// If nothing found, empty texboxes.
				this.tbLOpR1.Text = String.Empty;
				this.tbLOpR2.Text = String.Empty;
				this.tbLOpR3.Text = String.Empty;

				this.tbLOpW1.Text = String.Empty;
				this.tbLOpW2.Text = String.Empty;
				this.tbLOpW3.Text = String.Empty;

				this.tbSOpR1.Text = String.Empty;
				this.tbSOpR2.Text = String.Empty;
				this.tbSOpR3.Text = String.Empty;

				this.tbSOpW1.Text = String.Empty;
				this.tbSOpW2.Text = String.Empty;
				this.tbSOpW3.Text = String.Empty;

				this.tbStatusR1.Text = String.Empty;
				this.tbStatusR2.Text = String.Empty;
				this.tbStatusR3.Text = String.Empty;

				this.tbStatusW1.Text = String.Empty;
				this.tbStatusW2.Text = String.Empty;
				this.tbStatusW3.Text = String.Empty;

				this.tbTime.Text = DEFAULT_TIME;				
			}

			// True does not mean any address was found; it only means param was not null.
			return true;
		}

		#region KNX_TechData management.

		/// <summary>
		/// Does nothing while techData is null. Otherwise it replaces the Addresses list with a new
		/// one: long pair first, then short pair. Equal read and write give one "rw" entry;
		/// otherwise a non-null read gives "r" and a non-null write gives "w". For example, Lr
		/// "1/0/5", Lw "1/0/5", Sr null and Sw "1/0/6" give one "rw" entry followed by one "w"
		/// entry.
		/// </summary>
		private void BuildAddressInfo(string Lr, string Lw, string Sr, string Sw)
		{
			if(techData == null) return;

			((KNX_TechData)techData).Addresses = new ArrayList();
			KNX_TechData.ADDRESS_INFO info;

			if(Lr != null && Lr.Equals(Lw))
			{
				info = new KNX_TechData.ADDRESS_INFO(Lr, "rw", dptSwitch.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(info);
			}
			else
			{
				if(Lr != null)
				{
					info = new KNX_TechData.ADDRESS_INFO(Lr, "r", dptSwitch.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
				if(Lw != null)
				{
					info = new KNX_TechData.ADDRESS_INFO(Lw, "w", dptSwitch.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
			}

			if(Sr != null && Sr.Equals(Sw))
			{
				info = new KNX_TechData.ADDRESS_INFO(Sr, "rw", dptSwitch.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(info);
			}
			else
			{
				if(Sr != null)
				{
					info = new KNX_TechData.ADDRESS_INFO(Sr, "r", dptSwitch.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
				if(Sw != null)
				{
					info = new KNX_TechData.ADDRESS_INFO(Sw, "w", dptSwitch.GetData.DPT);
					((KNX_TechData)techData).Addresses.Add(info);
				}
			}
		}

		#endregion

		#region Others

		/// <summary>
		/// The last character of the sender's name picks the box to copy into: tbLOpW2 gives "2",
		/// which targets tbLOpR2. This depends on the three-box naming ending in one digit. The
		/// Controls key lookup searches only direct children, which holds because the designer adds
		/// every box to this control.
		/// </summary>
		private void tbLOpWrite_TextChanged(object sender, EventArgs e)
		{
			string	number = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
			this.Controls["tbLOpR" + number].Text = ((Control)sender).Text;
		}

		/// <summary>
		/// Same mirroring for the short pair. It fires on code changes as well as typing, including
		/// when a write combo fills the boxes.
		/// </summary>
		private void tbSOpWrite_TextChanged(object sender, EventArgs e)
		{
			string	number = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
			this.Controls["tbSOpR" + number].Text = ((Control)sender).Text;
		}

		/// <summary>
		/// No status box has this handler attached in InitializeComponent, so it never runs with
		/// the current wiring.
		/// </summary>
		private void tbStatusWrite_TextChanged(object sender, EventArgs e)
		{
			string	number = ((Control)sender).Name.Substring(((Control)sender).Name.Length - 1);
			this.Controls["tbStatusR" + number].Text = ((Control)sender).Text;
		}

        /// <summary>
        /// Typing '.', ',' or '/' is swallowed and moves focus forward in tab order, wrapping at
        /// the end. Typing "2/0/12" into the first box therefore lands each part in its own box.
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
            {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        #endregion

        #region Value management

        /// <summary>
        /// True only while FillCombo rebinds the lists. The selection changes caused by assigning
        /// DataSource and resetting SelectedIndex then leave the boxes alone.
        /// </summary>
        private bool skipSelectedIndexChanged = false;

        /// <summary>
        /// All four combos are bound to results of the same query, filtered by filter and by the
        /// datapoint's bit size. The drop-down width is measured once, on cbLFeedback, and reused
        /// for the others. Without KNX_DATA the combos are unbound and left empty.
        /// </summary>
        private void FillCombo()
        {
            if (DelegateContainer.KNX_DATA != null)
            {
                cbLFeedback.DisplayMember = "Display";
                cbLFeedback.ValueMember = "Value";

                cbLWrite.DisplayMember = "Display";
                cbLWrite.ValueMember = "Value";

                cbSFeedback.DisplayMember = "Display";
                cbSFeedback.ValueMember = "Value";

                cbSWrite.DisplayMember = "Display";
                cbSWrite.ValueMember = "Value";

                skipSelectedIndexChanged = true;

                cbLFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptSwitch.GetData.Bits });
                int	w = CalculateComboWidth(cbLFeedback);
                cbLFeedback.DropDownWidth = w;
                // -1 leaves nothing selected, so the boxes keep their text until the user picks an
                // item.
                cbLFeedback.SelectedIndex = -1;

                cbLWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptSwitch.GetData.Bits });
                cbLWrite.DropDownWidth = w;
                cbLWrite.SelectedIndex = -1;

                cbSFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptSwitch.GetData.Bits });
                cbSFeedback.DropDownWidth = w;
                cbSFeedback.SelectedIndex = -1;

                cbSWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dptSwitch.GetData.Bits });
                cbSWrite.DropDownWidth = w;
                cbSWrite.SelectedIndex = -1;

                skipSelectedIndexChanged = false;
            }
            else
            {
                cbLWrite.DataSource = null;
                cbLFeedback.DataSource = null;
                cbSWrite.DataSource = null;
                cbSFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the widest Display text among the items, measured in this combo's font, with a
        /// floor of 100 pixels. Widths of 80 and 143 give 143; widths of 60 and 90 give 100. An
        /// exception, such as an item that is not a DisplayValuePair, ends the loop and keeps the
        /// widest value so far.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int			comboBoxWidth = 100;
            Graphics	g = c.CreateGraphics();
            int			temp = 0;
            try
            {
                foreach (object o in c.Items)
                {
                    if (o != null)
                    {
                        temp = g.MeasureString(((ImportedData.DisplayValuePair)o).Display, c.Font).ToSize().Width;
                        if (temp > comboBoxWidth) comboBoxWidth = temp;
                    }
                }
            }
            catch { }

            // Disposal follows the try, so the Graphics object from CreateGraphics is released
            // even after a swallowed exception.
            g.Dispose();
            g = null;

            return comboBoxWidth;
        }

        /// <summary>
        /// Only a user pick, made outside FillCombo, fills the boxes. A Value of "1/2/3" fills the
        /// three short feedback boxes; a value that does not split into exactly three parts is
        /// ignored.
        /// </summary>
        private void cbSFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string s = ((ImportedData.DisplayValuePair)cbSFeedback.SelectedItem).Value;

                if (s != null)
                {
                    string[] vals = s.Split('/');
                    if (vals.Length == 3)
                    {
                        this.tbSOpR1.Text = vals[0];
                        this.tbSOpR2.Text = vals[1];
                        this.tbSOpR3.Text = vals[2];
                    }
                }
            }
        }

        /// <summary>
        /// Filling the short write boxes also fires their mirror handler, so the short feedback
        /// boxes receive the same parts.
        /// </summary>
        private void cbSWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSWrite.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string s = ((ImportedData.DisplayValuePair)cbSWrite.SelectedItem).Value;

                if (s != null)
                {
                    string[] vals = s.Split('/');
                    if (vals.Length == 3)
                    {
                        this.tbSOpW1.Text = vals[0];
                        this.tbSOpW2.Text = vals[1];
                        this.tbSOpW3.Text = vals[2];
                    }
                }
            }
        }

        private void cbLFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string s = ((ImportedData.DisplayValuePair)cbLFeedback.SelectedItem).Value;

                if (s != null)
                {
                    string[] vals = s.Split('/');
                    if (vals.Length == 3)
                    {
                        this.tbLOpR1.Text = vals[0];
                        this.tbLOpR2.Text = vals[1];
                        this.tbLOpR3.Text = vals[2];
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base property. cbLWrite_SelectedIndexChanged writes the
        /// picked component's name through it.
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
        /// Besides filling the long write boxes, which mirror into the feedback boxes, this sets
        /// the control's Text from the item's Display. The Display is cut after the first "-" and
        /// the character that follows it. For example, "1/2/3 - Blind" has "-" at 6, and 8 &lt; 13,
        /// so Text becomes "Blind". With no "-", or nothing after "- ", the whole Display is used.
        /// TabIndex then counts up to 11 and wraps to 1, so 10 becomes 11 and 11 becomes 1.
        /// </summary>
        private void cbLWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLWrite.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string s = ((ImportedData.DisplayValuePair)cbLWrite.SelectedItem).Value;

                if (s != null)
                {
                    string[] vals = s.Split('/');
                    if (vals.Length == 3)
                    {
                        this.tbLOpW1.Text = vals[0];
                        this.tbLOpW2.Text = vals[1];
                        this.tbLOpW3.Text = vals[2];
                    }

                    string sText = ((ImportedData.DisplayValuePair)cbLWrite.SelectedItem).Display;
                    int	offset = sText.IndexOf("-");

                    if (offset != -1 && offset + 2 < sText.Length) sText = sText.Substring(sText.IndexOf("-") + 2);
                    this.Text = sText;

                    sText = null;

                    this.TabIndex = this.TabIndex <= 10 ? ++this.TabIndex : 1;
                }
            }
        }

        /// <summary>
        /// Rebinding clears the current combo selections but leaves the address boxes unchanged.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            filter = this.cbUsed.Checked ? USED.NOT_USED : USED.ALL;
            FillCombo();
        }

        #endregion

        #endregion

        #endregion

        #region Resources management

        /// <summary>
        /// Releases the designer's component container before the base control cleans up.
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

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblSOpRead;
		private System.Windows.Forms.Label lblSOpWrite;
		/// <summary>
		/// Each address is edited as three boxes whose names end in 1, 2 and 3. The mirror handlers
		/// depend on that suffix.
		/// </summary>
		private System.Windows.Forms.TextBox tbSOpR1;
		private System.Windows.Forms.TextBox tbSOpR2;
		private System.Windows.Forms.TextBox tbSOpR3;
		private System.Windows.Forms.Label lblSOpRSlash1;
		private System.Windows.Forms.Label lblSOpRSlash2;
		private System.Windows.Forms.Label lblSOpWSlash2;
		private System.Windows.Forms.Label lblSOpWSlash1;
		private System.Windows.Forms.TextBox tbSOpW3;
		private System.Windows.Forms.TextBox tbSOpW2;
		private System.Windows.Forms.TextBox tbSOpW1;
		private System.Windows.Forms.Label lblSOp;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblStatusWSlash2;
		private System.Windows.Forms.Label lblStatusWSlash1;
		private System.Windows.Forms.TextBox tbStatusW3;
		private System.Windows.Forms.TextBox tbStatusW2;
		private System.Windows.Forms.TextBox tbStatusW1;
		private System.Windows.Forms.Label lblStatusRSlash2;
		private System.Windows.Forms.Label lblStatusRSlash1;
		private System.Windows.Forms.TextBox tbStatusR3;
		private System.Windows.Forms.TextBox tbStatusR2;
		private System.Windows.Forms.TextBox tbStatusR1;
		private System.Windows.Forms.Label lblStatusWrite;
		private System.Windows.Forms.Label lblStatusRead;
		private System.Windows.Forms.Label lblTiming;
		private System.Windows.Forms.TextBox tbTime;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblLOpWSlash2;
		private System.Windows.Forms.Label lblLOpWSlash1;
		private System.Windows.Forms.TextBox tbLOpW3;
		private System.Windows.Forms.TextBox tbLOpW2;
		private System.Windows.Forms.TextBox tbLOpW1;
		private System.Windows.Forms.Label lblLOpRSlash2;
		private System.Windows.Forms.Label lblLOpRSlash1;
		private System.Windows.Forms.TextBox tbLOpR3;
		private System.Windows.Forms.TextBox tbLOpR2;
		private System.Windows.Forms.TextBox tbLOpR1;
		private System.Windows.Forms.Label lblLOpWrite;
		private System.Windows.Forms.Label lblLOpRead;
		private System.Windows.Forms.Label lblLOp;
		private System.Windows.Forms.ComboBox cbLWrite;
		private System.Windows.Forms.ComboBox cbLFeedback;
		private System.Windows.Forms.ComboBox cbSWrite;
		private System.Windows.Forms.ComboBox cbSFeedback;
		private System.Windows.Forms.CheckBox cbUsed;

		/// <summary>
		/// Label Tags are the translation keys used by the constructor. The status labels and boxes
		/// are created hidden, and the status boxes disabled. Only the long and short write boxes
		/// have the TextChanged mirror attached, and every address box has the separator key
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblSOpRead = new System.Windows.Forms.Label();
            this.lblSOpWrite = new System.Windows.Forms.Label();
            this.tbSOpR1 = new System.Windows.Forms.TextBox();
            this.tbSOpR2 = new System.Windows.Forms.TextBox();
            this.tbSOpR3 = new System.Windows.Forms.TextBox();
            this.lblSOpRSlash1 = new System.Windows.Forms.Label();
            this.lblSOpRSlash2 = new System.Windows.Forms.Label();
            this.lblSOpWSlash2 = new System.Windows.Forms.Label();
            this.lblSOpWSlash1 = new System.Windows.Forms.Label();
            this.tbSOpW3 = new System.Windows.Forms.TextBox();
            this.tbSOpW2 = new System.Windows.Forms.TextBox();
            this.tbSOpW1 = new System.Windows.Forms.TextBox();
            this.lblSOp = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusWSlash2 = new System.Windows.Forms.Label();
            this.lblStatusWSlash1 = new System.Windows.Forms.Label();
            this.tbStatusW3 = new System.Windows.Forms.TextBox();
            this.tbStatusW2 = new System.Windows.Forms.TextBox();
            this.tbStatusW1 = new System.Windows.Forms.TextBox();
            this.lblStatusRSlash2 = new System.Windows.Forms.Label();
            this.lblStatusRSlash1 = new System.Windows.Forms.Label();
            this.tbStatusR3 = new System.Windows.Forms.TextBox();
            this.tbStatusR2 = new System.Windows.Forms.TextBox();
            this.tbStatusR1 = new System.Windows.Forms.TextBox();
            this.lblStatusWrite = new System.Windows.Forms.Label();
            this.lblStatusRead = new System.Windows.Forms.Label();
            this.lblTiming = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblLOpWSlash2 = new System.Windows.Forms.Label();
            this.lblLOpWSlash1 = new System.Windows.Forms.Label();
            this.tbLOpW3 = new System.Windows.Forms.TextBox();
            this.tbLOpW2 = new System.Windows.Forms.TextBox();
            this.tbLOpW1 = new System.Windows.Forms.TextBox();
            this.lblLOpRSlash2 = new System.Windows.Forms.Label();
            this.lblLOpRSlash1 = new System.Windows.Forms.Label();
            this.tbLOpR3 = new System.Windows.Forms.TextBox();
            this.tbLOpR2 = new System.Windows.Forms.TextBox();
            this.tbLOpR1 = new System.Windows.Forms.TextBox();
            this.lblLOpWrite = new System.Windows.Forms.Label();
            this.lblLOpRead = new System.Windows.Forms.Label();
            this.lblLOp = new System.Windows.Forms.Label();
            this.cbLWrite = new System.Windows.Forms.ComboBox();
            this.cbLFeedback = new System.Windows.Forms.ComboBox();
            this.cbSWrite = new System.Windows.Forms.ComboBox();
            this.cbSFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblSOpRead
            // 
            this.lblSOpRead.AutoSize = true;
            this.lblSOpRead.Location = new System.Drawing.Point(4, 172);
            this.lblSOpRead.Name = "lblSOpRead";
            this.lblSOpRead.Size = new System.Drawing.Size(95, 13);
            this.lblSOpRead.TabIndex = 2;
            this.lblSOpRead.Tag = "97";
            this.lblSOpRead.Text = "Feedback address";
            // 
            // lblSOpWrite
            // 
            this.lblSOpWrite.AutoSize = true;
            this.lblSOpWrite.Location = new System.Drawing.Point(4, 128);
            this.lblSOpWrite.Name = "lblSOpWrite";
            this.lblSOpWrite.Size = new System.Drawing.Size(72, 13);
            this.lblSOpWrite.TabIndex = 8;
            this.lblSOpWrite.Tag = "98";
            this.lblSOpWrite.Text = "Write address";
            // 
            // tbSOpR1
            // 
            this.tbSOpR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpR1.Location = new System.Drawing.Point(7, 188);
            this.tbSOpR1.MaxLength = 2;
            this.tbSOpR1.Name = "tbSOpR1";
            this.tbSOpR1.Size = new System.Drawing.Size(40, 20);
            this.tbSOpR1.TabIndex = 13;
            this.tbSOpR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpR1.WordWrap = false;
            this.tbSOpR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbSOpR2
            // 
            this.tbSOpR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpR2.Location = new System.Drawing.Point(67, 188);
            this.tbSOpR2.MaxLength = 2;
            this.tbSOpR2.Name = "tbSOpR2";
            this.tbSOpR2.Size = new System.Drawing.Size(40, 20);
            this.tbSOpR2.TabIndex = 14;
            this.tbSOpR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpR2.WordWrap = false;
            this.tbSOpR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbSOpR3
            // 
            this.tbSOpR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpR3.Location = new System.Drawing.Point(127, 188);
            this.tbSOpR3.MaxLength = 3;
            this.tbSOpR3.Name = "tbSOpR3";
            this.tbSOpR3.Size = new System.Drawing.Size(40, 20);
            this.tbSOpR3.TabIndex = 15;
            this.tbSOpR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpR3.WordWrap = false;
            this.tbSOpR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblSOpRSlash1
            // 
            this.lblSOpRSlash1.AutoSize = true;
            this.lblSOpRSlash1.Location = new System.Drawing.Point(51, 191);
            this.lblSOpRSlash1.Name = "lblSOpRSlash1";
            this.lblSOpRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblSOpRSlash1.TabIndex = 4;
            this.lblSOpRSlash1.Text = "/";
            // 
            // lblSOpRSlash2
            // 
            this.lblSOpRSlash2.AutoSize = true;
            this.lblSOpRSlash2.Location = new System.Drawing.Point(111, 191);
            this.lblSOpRSlash2.Name = "lblSOpRSlash2";
            this.lblSOpRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblSOpRSlash2.TabIndex = 6;
            this.lblSOpRSlash2.Text = "/";
            // 
            // lblSOpWSlash2
            // 
            this.lblSOpWSlash2.AutoSize = true;
            this.lblSOpWSlash2.Location = new System.Drawing.Point(111, 147);
            this.lblSOpWSlash2.Name = "lblSOpWSlash2";
            this.lblSOpWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblSOpWSlash2.TabIndex = 12;
            this.lblSOpWSlash2.Text = "/";
            // 
            // lblSOpWSlash1
            // 
            this.lblSOpWSlash1.AutoSize = true;
            this.lblSOpWSlash1.Location = new System.Drawing.Point(51, 147);
            this.lblSOpWSlash1.Name = "lblSOpWSlash1";
            this.lblSOpWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblSOpWSlash1.TabIndex = 10;
            this.lblSOpWSlash1.Text = "/";
            // 
            // tbSOpW3
            // 
            this.tbSOpW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpW3.Location = new System.Drawing.Point(127, 144);
            this.tbSOpW3.MaxLength = 3;
            this.tbSOpW3.Name = "tbSOpW3";
            this.tbSOpW3.Size = new System.Drawing.Size(40, 20);
            this.tbSOpW3.TabIndex = 12;
            this.tbSOpW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpW3.WordWrap = false;
            this.tbSOpW3.TextChanged += new System.EventHandler(this.tbSOpWrite_TextChanged);
            this.tbSOpW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbSOpW2
            // 
            this.tbSOpW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpW2.Location = new System.Drawing.Point(67, 144);
            this.tbSOpW2.MaxLength = 2;
            this.tbSOpW2.Name = "tbSOpW2";
            this.tbSOpW2.Size = new System.Drawing.Size(40, 20);
            this.tbSOpW2.TabIndex = 11;
            this.tbSOpW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpW2.WordWrap = false;
            this.tbSOpW2.TextChanged += new System.EventHandler(this.tbSOpWrite_TextChanged);
            this.tbSOpW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbSOpW1
            // 
            this.tbSOpW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbSOpW1.Location = new System.Drawing.Point(7, 144);
            this.tbSOpW1.MaxLength = 2;
            this.tbSOpW1.Name = "tbSOpW1";
            this.tbSOpW1.Size = new System.Drawing.Size(40, 20);
            this.tbSOpW1.TabIndex = 10;
            this.tbSOpW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSOpW1.WordWrap = false;
            this.tbSOpW1.TextChanged += new System.EventHandler(this.tbSOpWrite_TextChanged);
            this.tbSOpW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblSOp
            // 
            this.lblSOp.AutoSize = true;
            this.lblSOp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSOp.Location = new System.Drawing.Point(4, 112);
            this.lblSOp.Name = "lblSOp";
            this.lblSOp.Size = new System.Drawing.Size(126, 13);
            this.lblSOp.TabIndex = 14;
            this.lblSOp.Tag = "106";
            this.lblSOp.Text = "SHORT OPERATION";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(116, 221);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(50, 13);
            this.lblStatus.TabIndex = 27;
            this.lblStatus.Tag = "107";
            this.lblStatus.Text = "STATUS";
            this.lblStatus.Visible = false;
            // 
            // lblStatusWSlash2
            // 
            this.lblStatusWSlash2.AutoSize = true;
            this.lblStatusWSlash2.Location = new System.Drawing.Point(265, 295);
            this.lblStatusWSlash2.Name = "lblStatusWSlash2";
            this.lblStatusWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblStatusWSlash2.TabIndex = 25;
            this.lblStatusWSlash2.Text = "/";
            this.lblStatusWSlash2.Visible = false;
            // 
            // lblStatusWSlash1
            // 
            this.lblStatusWSlash1.AutoSize = true;
            this.lblStatusWSlash1.Location = new System.Drawing.Point(205, 295);
            this.lblStatusWSlash1.Name = "lblStatusWSlash1";
            this.lblStatusWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblStatusWSlash1.TabIndex = 23;
            this.lblStatusWSlash1.Text = "/";
            this.lblStatusWSlash1.Visible = false;
            // 
            // tbStatusW3
            // 
            this.tbStatusW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusW3.Enabled = false;
            this.tbStatusW3.Location = new System.Drawing.Point(281, 292);
            this.tbStatusW3.MaxLength = 3;
            this.tbStatusW3.Name = "tbStatusW3";
            this.tbStatusW3.Size = new System.Drawing.Size(40, 20);
            this.tbStatusW3.TabIndex = 19;
            this.tbStatusW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusW3.Visible = false;
            this.tbStatusW3.WordWrap = false;
            this.tbStatusW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbStatusW2
            // 
            this.tbStatusW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusW2.Enabled = false;
            this.tbStatusW2.Location = new System.Drawing.Point(221, 292);
            this.tbStatusW2.MaxLength = 2;
            this.tbStatusW2.Name = "tbStatusW2";
            this.tbStatusW2.Size = new System.Drawing.Size(40, 20);
            this.tbStatusW2.TabIndex = 18;
            this.tbStatusW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusW2.Visible = false;
            this.tbStatusW2.WordWrap = false;
            this.tbStatusW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbStatusW1
            // 
            this.tbStatusW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusW1.Enabled = false;
            this.tbStatusW1.Location = new System.Drawing.Point(161, 292);
            this.tbStatusW1.MaxLength = 2;
            this.tbStatusW1.Name = "tbStatusW1";
            this.tbStatusW1.Size = new System.Drawing.Size(40, 20);
            this.tbStatusW1.TabIndex = 17;
            this.tbStatusW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusW1.Visible = false;
            this.tbStatusW1.WordWrap = false;
            this.tbStatusW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblStatusRSlash2
            // 
            this.lblStatusRSlash2.AutoSize = true;
            this.lblStatusRSlash2.Location = new System.Drawing.Point(265, 253);
            this.lblStatusRSlash2.Name = "lblStatusRSlash2";
            this.lblStatusRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblStatusRSlash2.TabIndex = 19;
            this.lblStatusRSlash2.Text = "/";
            this.lblStatusRSlash2.Visible = false;
            // 
            // lblStatusRSlash1
            // 
            this.lblStatusRSlash1.AutoSize = true;
            this.lblStatusRSlash1.Location = new System.Drawing.Point(205, 253);
            this.lblStatusRSlash1.Name = "lblStatusRSlash1";
            this.lblStatusRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblStatusRSlash1.TabIndex = 17;
            this.lblStatusRSlash1.Text = "/";
            this.lblStatusRSlash1.Visible = false;
            // 
            // tbStatusR3
            // 
            this.tbStatusR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusR3.Enabled = false;
            this.tbStatusR3.Location = new System.Drawing.Point(281, 250);
            this.tbStatusR3.MaxLength = 3;
            this.tbStatusR3.Name = "tbStatusR3";
            this.tbStatusR3.Size = new System.Drawing.Size(40, 20);
            this.tbStatusR3.TabIndex = 16;
            this.tbStatusR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusR3.Visible = false;
            this.tbStatusR3.WordWrap = false;
            this.tbStatusR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbStatusR2
            // 
            this.tbStatusR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusR2.Enabled = false;
            this.tbStatusR2.Location = new System.Drawing.Point(221, 250);
            this.tbStatusR2.MaxLength = 2;
            this.tbStatusR2.Name = "tbStatusR2";
            this.tbStatusR2.Size = new System.Drawing.Size(40, 20);
            this.tbStatusR2.TabIndex = 15;
            this.tbStatusR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusR2.Visible = false;
            this.tbStatusR2.WordWrap = false;
            this.tbStatusR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbStatusR1
            // 
            this.tbStatusR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbStatusR1.Enabled = false;
            this.tbStatusR1.Location = new System.Drawing.Point(161, 250);
            this.tbStatusR1.MaxLength = 2;
            this.tbStatusR1.Name = "tbStatusR1";
            this.tbStatusR1.Size = new System.Drawing.Size(40, 20);
            this.tbStatusR1.TabIndex = 14;
            this.tbStatusR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbStatusR1.Visible = false;
            this.tbStatusR1.WordWrap = false;
            this.tbStatusR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblStatusWrite
            // 
            this.lblStatusWrite.AutoSize = true;
            this.lblStatusWrite.Location = new System.Drawing.Point(158, 276);
            this.lblStatusWrite.Name = "lblStatusWrite";
            this.lblStatusWrite.Size = new System.Drawing.Size(72, 13);
            this.lblStatusWrite.TabIndex = 21;
            this.lblStatusWrite.Tag = "98";
            this.lblStatusWrite.Text = "Write address";
            this.lblStatusWrite.Visible = false;
            // 
            // lblStatusRead
            // 
            this.lblStatusRead.AutoSize = true;
            this.lblStatusRead.Location = new System.Drawing.Point(158, 234);
            this.lblStatusRead.Name = "lblStatusRead";
            this.lblStatusRead.Size = new System.Drawing.Size(95, 13);
            this.lblStatusRead.TabIndex = 15;
            this.lblStatusRead.Tag = "97";
            this.lblStatusRead.Text = "Feedback address";
            this.lblStatusRead.Visible = false;
            // 
            // lblTiming
            // 
            this.lblTiming.AutoSize = true;
            this.lblTiming.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiming.Location = new System.Drawing.Point(4, 218);
            this.lblTiming.Name = "lblTiming";
            this.lblTiming.Size = new System.Drawing.Size(51, 13);
            this.lblTiming.TabIndex = 40;
            this.lblTiming.Tag = "108";
            this.lblTiming.Text = "TIMING";
            // 
            // tbTime
            // 
            this.tbTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbTime.Location = new System.Drawing.Point(7, 250);
            this.tbTime.MaxLength = 8;
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(100, 20);
            this.tbTime.TabIndex = 18;
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTime.WordWrap = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(4, 234);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(96, 13);
            this.lblTime.TabIndex = 28;
            this.lblTime.Tag = "109";
            this.lblTime.Text = "Working time in ms";
            // 
            // lblLOpWSlash2
            // 
            this.lblLOpWSlash2.AutoSize = true;
            this.lblLOpWSlash2.Location = new System.Drawing.Point(111, 41);
            this.lblLOpWSlash2.Name = "lblLOpWSlash2";
            this.lblLOpWSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblLOpWSlash2.TabIndex = 51;
            this.lblLOpWSlash2.Text = "/";
            // 
            // lblLOpWSlash1
            // 
            this.lblLOpWSlash1.AutoSize = true;
            this.lblLOpWSlash1.Location = new System.Drawing.Point(51, 41);
            this.lblLOpWSlash1.Name = "lblLOpWSlash1";
            this.lblLOpWSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblLOpWSlash1.TabIndex = 49;
            this.lblLOpWSlash1.Text = "/";
            // 
            // tbLOpW3
            // 
            this.tbLOpW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpW3.Location = new System.Drawing.Point(127, 38);
            this.tbLOpW3.MaxLength = 3;
            this.tbLOpW3.Name = "tbLOpW3";
            this.tbLOpW3.Size = new System.Drawing.Size(40, 20);
            this.tbLOpW3.TabIndex = 3;
            this.tbLOpW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpW3.WordWrap = false;
            this.tbLOpW3.TextChanged += new System.EventHandler(this.tbLOpWrite_TextChanged);
            this.tbLOpW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbLOpW2
            // 
            this.tbLOpW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpW2.Location = new System.Drawing.Point(67, 38);
            this.tbLOpW2.MaxLength = 2;
            this.tbLOpW2.Name = "tbLOpW2";
            this.tbLOpW2.Size = new System.Drawing.Size(40, 20);
            this.tbLOpW2.TabIndex = 2;
            this.tbLOpW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpW2.WordWrap = false;
            this.tbLOpW2.TextChanged += new System.EventHandler(this.tbLOpWrite_TextChanged);
            this.tbLOpW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbLOpW1
            // 
            this.tbLOpW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpW1.Location = new System.Drawing.Point(7, 38);
            this.tbLOpW1.MaxLength = 2;
            this.tbLOpW1.Name = "tbLOpW1";
            this.tbLOpW1.Size = new System.Drawing.Size(40, 20);
            this.tbLOpW1.TabIndex = 1;
            this.tbLOpW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpW1.WordWrap = false;
            this.tbLOpW1.TextChanged += new System.EventHandler(this.tbLOpWrite_TextChanged);
            this.tbLOpW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblLOpRSlash2
            // 
            this.lblLOpRSlash2.AutoSize = true;
            this.lblLOpRSlash2.Location = new System.Drawing.Point(111, 85);
            this.lblLOpRSlash2.Name = "lblLOpRSlash2";
            this.lblLOpRSlash2.Size = new System.Drawing.Size(12, 13);
            this.lblLOpRSlash2.TabIndex = 45;
            this.lblLOpRSlash2.Text = "/";
            // 
            // lblLOpRSlash1
            // 
            this.lblLOpRSlash1.AutoSize = true;
            this.lblLOpRSlash1.Location = new System.Drawing.Point(51, 85);
            this.lblLOpRSlash1.Name = "lblLOpRSlash1";
            this.lblLOpRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblLOpRSlash1.TabIndex = 43;
            this.lblLOpRSlash1.Text = "/";
            // 
            // tbLOpR3
            // 
            this.tbLOpR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpR3.Location = new System.Drawing.Point(127, 82);
            this.tbLOpR3.MaxLength = 3;
            this.tbLOpR3.Name = "tbLOpR3";
            this.tbLOpR3.Size = new System.Drawing.Size(40, 20);
            this.tbLOpR3.TabIndex = 6;
            this.tbLOpR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpR3.WordWrap = false;
            this.tbLOpR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbLOpR2
            // 
            this.tbLOpR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpR2.Location = new System.Drawing.Point(67, 82);
            this.tbLOpR2.MaxLength = 2;
            this.tbLOpR2.Name = "tbLOpR2";
            this.tbLOpR2.Size = new System.Drawing.Size(40, 20);
            this.tbLOpR2.TabIndex = 5;
            this.tbLOpR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpR2.WordWrap = false;
            this.tbLOpR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // tbLOpR1
            // 
            this.tbLOpR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbLOpR1.Location = new System.Drawing.Point(7, 82);
            this.tbLOpR1.MaxLength = 2;
            this.tbLOpR1.Name = "tbLOpR1";
            this.tbLOpR1.Size = new System.Drawing.Size(40, 20);
            this.tbLOpR1.TabIndex = 4;
            this.tbLOpR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLOpR1.WordWrap = false;
            this.tbLOpR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // lblLOpWrite
            // 
            this.lblLOpWrite.AutoSize = true;
            this.lblLOpWrite.Location = new System.Drawing.Point(4, 22);
            this.lblLOpWrite.Name = "lblLOpWrite";
            this.lblLOpWrite.Size = new System.Drawing.Size(72, 13);
            this.lblLOpWrite.TabIndex = 47;
            this.lblLOpWrite.Tag = "98";
            this.lblLOpWrite.Text = "Write address";
            // 
            // lblLOpRead
            // 
            this.lblLOpRead.AutoSize = true;
            this.lblLOpRead.Location = new System.Drawing.Point(4, 66);
            this.lblLOpRead.Name = "lblLOpRead";
            this.lblLOpRead.Size = new System.Drawing.Size(95, 13);
            this.lblLOpRead.TabIndex = 41;
            this.lblLOpRead.Tag = "97";
            this.lblLOpRead.Text = "Feedback address";
            // 
            // lblLOp
            // 
            this.lblLOp.AutoSize = true;
            this.lblLOp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOp.Location = new System.Drawing.Point(4, 6);
            this.lblLOp.Name = "lblLOp";
            this.lblLOp.Size = new System.Drawing.Size(117, 13);
            this.lblLOp.TabIndex = 53;
            this.lblLOp.Tag = "105";
            this.lblLOp.Text = "LONG OPERATION";
            // 
            // cbLWrite
            // 
            this.cbLWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbLWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLWrite.FormattingEnabled = true;
            this.cbLWrite.Location = new System.Drawing.Point(173, 38);
            this.cbLWrite.Name = "cbLWrite";
            this.cbLWrite.Size = new System.Drawing.Size(151, 21);
            this.cbLWrite.TabIndex = 8;
            this.cbLWrite.SelectedIndexChanged += new System.EventHandler(this.cbLWrite_SelectedIndexChanged);
            // 
            // cbLFeedback
            // 
            this.cbLFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbLFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLFeedback.FormattingEnabled = true;
            this.cbLFeedback.Location = new System.Drawing.Point(173, 82);
            this.cbLFeedback.Name = "cbLFeedback";
            this.cbLFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbLFeedback.TabIndex = 9;
            this.cbLFeedback.SelectedIndexChanged += new System.EventHandler(this.cbLFeedback_SelectedIndexChanged);
            // 
            // cbSWrite
            // 
            this.cbSWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbSWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSWrite.FormattingEnabled = true;
            this.cbSWrite.Location = new System.Drawing.Point(173, 144);
            this.cbSWrite.Name = "cbSWrite";
            this.cbSWrite.Size = new System.Drawing.Size(151, 21);
            this.cbSWrite.TabIndex = 16;
            this.cbSWrite.SelectedIndexChanged += new System.EventHandler(this.cbSWrite_SelectedIndexChanged);
            // 
            // cbSFeedback
            // 
            this.cbSFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbSFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSFeedback.FormattingEnabled = true;
            this.cbSFeedback.Location = new System.Drawing.Point(173, 188);
            this.cbSFeedback.Name = "cbSFeedback";
            this.cbSFeedback.Size = new System.Drawing.Size(151, 21);
            this.cbSFeedback.TabIndex = 17;
            this.cbSFeedback.SelectedIndexChanged += new System.EventHandler(this.cbSFeedback_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(173, 21);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 7;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_shutter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbSWrite);
            this.Controls.Add(this.cbSFeedback);
            this.Controls.Add(this.cbLWrite);
            this.Controls.Add(this.cbLFeedback);
            this.Controls.Add(this.lblLOp);
            this.Controls.Add(this.lblLOpWSlash2);
            this.Controls.Add(this.lblLOpWSlash1);
            this.Controls.Add(this.tbLOpW3);
            this.Controls.Add(this.tbLOpW2);
            this.Controls.Add(this.tbLOpW1);
            this.Controls.Add(this.lblLOpRSlash2);
            this.Controls.Add(this.lblLOpRSlash1);
            this.Controls.Add(this.tbLOpR3);
            this.Controls.Add(this.tbLOpR2);
            this.Controls.Add(this.tbLOpR1);
            this.Controls.Add(this.lblLOpWrite);
            this.Controls.Add(this.lblLOpRead);
            this.Controls.Add(this.lblTiming);
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusWSlash2);
            this.Controls.Add(this.lblStatusWSlash1);
            this.Controls.Add(this.tbStatusW3);
            this.Controls.Add(this.tbStatusW2);
            this.Controls.Add(this.tbStatusW1);
            this.Controls.Add(this.lblStatusRSlash2);
            this.Controls.Add(this.lblStatusRSlash1);
            this.Controls.Add(this.tbStatusR3);
            this.Controls.Add(this.tbStatusR2);
            this.Controls.Add(this.tbStatusR1);
            this.Controls.Add(this.lblStatusWrite);
            this.Controls.Add(this.lblStatusRead);
            this.Controls.Add(this.lblSOp);
            this.Controls.Add(this.lblSOpWSlash2);
            this.Controls.Add(this.lblSOpWSlash1);
            this.Controls.Add(this.tbSOpW3);
            this.Controls.Add(this.tbSOpW2);
            this.Controls.Add(this.tbSOpW1);
            this.Controls.Add(this.lblSOpRSlash2);
            this.Controls.Add(this.lblSOpRSlash1);
            this.Controls.Add(this.tbSOpR3);
            this.Controls.Add(this.tbSOpR2);
            this.Controls.Add(this.tbSOpR1);
            this.Controls.Add(this.lblSOpWrite);
            this.Controls.Add(this.lblSOpRead);
            this.Controls.Add(this.cbUsed);
            this.DoubleBuffered = true;
            this.Name = "KNX_shutter";
            this.Size = new System.Drawing.Size(330, 334);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
        #endregion

        #region Interface IComponent

        #region Properties

        /// <summary>
        /// The setter requires a non-null value, since techData.Param is read at once. Assigning it
        /// reloads every box and rebuilds the address list from that Param.
        /// </summary>
        public IComponentTechData TechData
		{
			get{ return techData; }
			set
			{
				techData = value as IComponentTechData;
				ParseParameter(techData.Param);
			}
		}

		/// <summary>
		/// Checks fields in a fixed order: long feedback, long write, short feedback, short write,
		/// then the time. It shows a translated message, or an English fallback, and returns the
		/// first failing box so the caller can focus it. When every field is valid, it rebuilds the
		/// address list, stores a new Param and returns null. The status boxes are neither checked
		/// nor saved.
		/// </summary>
		public Control TestValues()
		{
			// INPUT VALIDATORS.             
			int			val;
			VXMLObjectDescriptor eib, value, timing;
			string		r, w, sr, sw;

			try
			{
				// Convert.ToInt16 throws on empty or non-numeric text and on values beyond the
				// short range. The catch treats these like an out-of-range value. "012" parses as
				// 12 and passes.
				val = Convert.ToInt16(this.tbLOpR1.Text.Trim());
				if(val < 0 || val > 15) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1211") != null ? LANGUAGES.GetTranslation("1211") : "Wrong 'LONG OPERATION feedback address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbLOpR1;
			}
			try
			{
				val = Convert.ToInt16(this.tbLOpR2.Text.Trim());
				// The three parts of every address use the ranges 0..15, 0..7 and 0..255, in that
				// order.
				if(val < 0 || val > 7) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1212") != null ? LANGUAGES.GetTranslation("1212") : "Wrong 'LONG OPERATION feedback address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbLOpR2;
			}
			try
			{
				val = Convert.ToInt16(this.tbLOpR3.Text.Trim());
				if(val < 0 || val > 255) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1213") != null ? LANGUAGES.GetTranslation("1213") : "Wrong 'LONG OPERATION feedback address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbLOpR3;
			}

			try
			{
				val = Convert.ToInt16(this.tbLOpW1.Text.Trim());
				if(val < 0 || val > 15) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1214") != null ? LANGUAGES.GetTranslation("1214") : "Wrong 'LONG OPERATION write address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbLOpW1;
			}
			try
			{
				val = Convert.ToInt16(this.tbLOpW2.Text.Trim());
				if(val < 0 || val > 7) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1215") != null ? LANGUAGES.GetTranslation("1215") : "Wrong 'LONG OPERATION write address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbLOpW2;
			}
			try
			{
				val = Convert.ToInt16(this.tbLOpW3.Text.Trim());
				if(val < 0 || val > 255) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1216") != null ? LANGUAGES.GetTranslation("1216") : "Wrong 'LONG OPERATION write address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbLOpW3;
			}

			try
			{
				val = Convert.ToInt16(this.tbSOpR1.Text.Trim());
				if(val < 0 || val > 15) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1217") != null ? LANGUAGES.GetTranslation("1217") : "Wrong 'SHORT OPERATION feedback address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbSOpR1;
			}
			try
			{
				val = Convert.ToInt16(this.tbSOpR2.Text.Trim());
				if(val < 0 || val > 7) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1218") != null ? LANGUAGES.GetTranslation("1218") : "Wrong 'SHORT OPERATION feedback address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbSOpR2;
			}
			try
			{
				val = Convert.ToInt16(this.tbSOpR3.Text.Trim());
				if(val < 0 || val > 255) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1219") != null ? LANGUAGES.GetTranslation("1219") : "Wrong 'SHORT OPERATION feedback address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbSOpR3;
			}

			try
			{
				val = Convert.ToInt16(this.tbSOpW1.Text.Trim());
				if(val < 0 || val > 15) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1220") != null ? LANGUAGES.GetTranslation("1220") : "Wrong 'SHORT OPERATION write address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbSOpW1;
			}
			try
			{
				val = Convert.ToInt16(this.tbSOpW2.Text.Trim());
				if(val < 0 || val > 7) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1221") != null ? LANGUAGES.GetTranslation("1221") : "Wrong 'SHORT OPERATION write address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbSOpW2;
			}
			try
			{
				val = Convert.ToInt16(this.tbSOpW3.Text.Trim());
				if(val < 0 || val > 255) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1222") != null ? LANGUAGES.GetTranslation("1222") : "Wrong 'SHORT OPERATION write address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbSOpW3;
			}

			try
			{
				// 86400000 ms equals 24 hours. DEFAULT_TIME, 20000, lies inside the range.
				val = Convert.ToInt32(this.tbTime.Text.Trim());
				if(val < 1000 || val > 86400000) throw new Exception();
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1223") != null ? LANGUAGES.GetTranslation("1223") : "Wrong 'TIMING' value.\r\nAccepted values 1000..86400000", Dialog.Message.MessageButtons.OK);
				return this.tbTime;
			}

			// KNX_TechData management.
			eib = new VXMLObjectDescriptor("knx");
			// These are the names ParseParameter's knx branch reads back: "mid", then "wrt" and
			// "fbk" on "long" and "short", under a "grp" element.
			eib.SetTagAttribute("knx", "mid", MID);

			value = new VXMLObjectDescriptor("grp");
			value.AddTag("long", "");
			value.AddTag("short", "");

			//Long Read.
			r = this.tbLOpR1.Text.Trim() + "/" + this.tbLOpR2.Text.Trim() + "/" + this.tbLOpR3.Text.Trim();
			//Long Write.
			w = this.tbLOpW1.Text.Trim() + "/" + this.tbLOpW2.Text.Trim() + "/" + this.tbLOpW3.Text.Trim();

			// The saved text is the trimmed box contents as typed, so a part entered as "012" is
			// stored as "012" and not as 12.
			value.SetTagAttribute("long", "dpt", dptSwitch.GetData.DPT);
			value.SetTagAttribute("long", "wrt", w);
			value.SetTagAttribute("long", "fbk", r);

			//Short Read.
			sr = this.tbSOpR1.Text.Trim() + "/" + this.tbSOpR2.Text.Trim() + "/" + this.tbSOpR3.Text.Trim();
			//Short Write.
			sw = this.tbSOpW1.Text.Trim() + "/" + this.tbSOpW2.Text.Trim() + "/" + this.tbSOpW3.Text.Trim();

			value.SetTagAttribute("short", "dpt", dptSwitch.GetData.DPT);
			value.SetTagAttribute("short", "wrt", sw);
			value.SetTagAttribute("short", "fbk", sr);

			eib.AddNode(value.GetXmlData());

			// The address list is rebuilt from the same strings just written into the XML. Read
			// and write addresses that are equal here become a single "rw" entry.
			BuildAddressInfo(r, w, sr, sw);

			//Timing.
			timing = new VXMLObjectDescriptor("wh");
			// Param becomes the "knx" element text followed directly by the "wh" element text.
			// ParseParameter loads this under a "root" name and looks up "ms_time" from there.
			timing.AddTag("ms_time", this.tbTime.Text.Trim());

			// Set parameters.
			techData.Param = eib.ToString() + timing.ToString();
			value = null;
			eib = null;
			timing = null;

			r = null;
			w = null;
			sr = null;
			sw = null;

			// Correct empty result.
			return null;
		}

		#endregion

		#region Events.

		/// <summary>
		/// Always returns null, and any assigned value is discarded.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks { get { return null; } set {} }

		#endregion

		#region CustomData

		/// <summary>
		/// Always returns null, and any assigned value is discarded.
		/// </summary>
		public object CustomData { get { return null; } set {} }

		#endregion

		#endregion
	}
}
