/*
 * Edits the write and feedback group addresses and options of one KNX switch-type pulse component,
 * converting between the form fields and an XML parameter string. Assigning TechData parses its
 * Param, in either the "eib" layout or the "knx" layout with mid "0", into the text boxes and
 * rebuilds the component's address list. TestValues validates the fields, writes a new
 * "knx"-layout Param and rebuilds the list again. Typing a write address mirrors it into the
 * feedback boxes, and two combo boxes offer imported addresses, filtered by used state, that fill
 * the boxes when one is picked. The static methods derive a UI description and an address list
 * from a stored parameter string without needing an instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using CyneDex.Konnex;
using vCommonTools;
using vXML;

namespace CyneDex {
	/// <summary>
	/// Form control for one pulse component; the host assigns TechData to load it and calls
	/// TestValues to validate and save it.
	/// </summary>
	public class KNX_pulse : System.Windows.Forms.UserControl, IJalrovexComponent {
		/// <summary>
		/// Shared switch data point; its DPT goes into every address entry, and its bit size
		/// filters the combo lists.
		/// </summary>
		static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);

		/// <summary>
		/// Element name of the UI description built by GetXmlUIDescription.
		/// </summary>
		private const string UI_NAME = "pulse";
		/// <summary>
		/// Seconds put into the waiting box whenever auto release is switched on.
		/// </summary>
		private const string DEFAULT_WAITING_TIME = "5";
		/// <summary>
		/// Only a "knx" element whose mid attribute equals this value is parsed; any other mid is
		/// treated like an unknown layout.
		/// </summary>
		private const string MID = "0";

		private IComponentTechData techData;
        /// <summary>
        /// Set while FillCombo rebinds the combos, so the selection events fired by binding do not
        /// overwrite the address boxes.
        /// </summary>
        private bool skipSelectedIndexChanged;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblRead;
		private System.Windows.Forms.Label lblWrite;
		private System.Windows.Forms.TextBox tbR1;
		private System.Windows.Forms.TextBox tbR2;
		private System.Windows.Forms.TextBox tbR3;
		private System.Windows.Forms.Label lblRSlash1;
		private System.Windows.Forms.Label lblRSlash2;
		private System.Windows.Forms.Label lblWSlash2;
		private System.Windows.Forms.Label lblWSlash1;
		private System.Windows.Forms.TextBox tbW3;
		private System.Windows.Forms.TextBox tbW2;
		private System.Windows.Forms.TextBox tbW1;
		private System.Windows.Forms.CheckBox cbReversed;
		private System.Windows.Forms.CheckBox cbSafeRelease;
		private System.Windows.Forms.TextBox tbWaitingSeconds;
		private System.Windows.Forms.Label lblWaiting;
        private ComboBox cbWrite;
        private ComboBox cbFeedback;
        private CheckBox cbUsed;
        /// <summary>
        /// Starts as NOT_USED to match cbUsed, which the designer creates checked; ParseParameter
        /// and cbUsed_CheckedChanged re-sync it from the checkbox.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;

		public KNX_pulse() {
			InitializeComponent();
			// Setting false on an unchecked box raises no CheckedChanged, so the waiting box is
			// disabled explicitly on the next line.
			cbSafeRelease.Checked = false;
			tbWaitingSeconds.Enabled = false;

			// Each Tag holds a translation key; the designer text stays whenever no translation
			// exists for that key.
			if (LANGUAGES.GetTranslation((string) this.lblRead.Tag) != null) this.lblRead.Text = LANGUAGES.GetTranslation((string) this.lblRead.Tag);
			if (LANGUAGES.GetTranslation((string) this.lblWrite.Tag) != null) this.lblWrite.Text = LANGUAGES.GetTranslation((string) this.lblWrite.Tag);
			if (LANGUAGES.GetTranslation((string) this.cbReversed.Tag) != null) this.cbReversed.Text = LANGUAGES.GetTranslation((string) this.cbReversed.Tag);
			if (LANGUAGES.GetTranslation((string) this.cbSafeRelease.Tag) != null) this.cbSafeRelease.Text = LANGUAGES.GetTranslation((string) this.cbSafeRelease.Tag);
			if (LANGUAGES.GetTranslation((string) this.lblWaiting.Tag) != null) this.lblWaiting.Text = LANGUAGES.GetTranslation((string) this.lblWaiting.Tag);
            if (LANGUAGES.GetTranslation((string)this.cbUsed.Tag) != null) this.cbUsed.Text = LANGUAGES.GetTranslation((string)this.cbUsed.Tag);
		}

		//-------------------- INITIAL METHODS

		#region STATIC METHODS
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData) {
			// No description is built without tech data.
			if (tech == null) return null;

			string[] attNames = {"iid", "pid", "sid", "rev"};
			VXMLObjectDescriptor tmpVXML = new VXMLObjectDescriptor();
			string rev = "0";

			// The revision comes from the "rev" tag of tech.Param; it stays "0" if the string does
			// not load, and a missing tag is also mapped to "0" below.
			if (tmpVXML.LoadDataFromString("root", tech.Param)) rev = tmpVXML.GetTagValue("rev");

			tmpVXML = null;

			// Example: iid 4, pid 2, SID 7 and rev "1" give a "pulse" element with those four
			// attributes and descr as its value.
			string[] attValues = {iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0"};
			VXMLObjectDescriptor vxml = new VXMLObjectDescriptor(UI_NAME, attNames, attValues);
			vxml.SetTagValue(UI_NAME, descr, true);

			return vxml.GetXmlData();
		}

        public static int GetNextServerID(int val) {
            
            // Next server ID is always one above the given one, e.g. 4 gives 5.
            return val + 1;
        }

		public static string GetEveType() {
			// Same event type string that the TechData setter stores.
			return "switchrelease";
		}

		/// <summary>
		/// Returns one entry per address as the "rw", "r" or "w" role, or null when neither address
		/// is found in data.
		/// </summary>
		public static System.Collections.ArrayList BuildAddressInfo(string data) {
			string r = null, w = null;
			VXMLObjectDescriptor vxml = new VXMLObjectDescriptor();

			if (vxml.LoadDataFromString("root", data)) {
				// "eib" layout keeps the addresses in "r" and "w" tags; the "knx" layout keeps
				// them as the fbk and wrt attributes of "val".
				if (vxml.GetTagValue("eib") != null) {
					r = vxml.GetTagValue("r");
					w = vxml.GetTagValue("w");
				}
				else if (vxml.GetTagValue("knx") != null && vxml.GetNodeAttributes("knx")["mid"].Value == MID) {
					r = vxml.GetNodeAttributes("val")["fbk"].Value;
					w = vxml.GetNodeAttributes("val")["wrt"].Value;
				}
			}

			System.Collections.ArrayList addresses = new System.Collections.ArrayList();
			KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();

			// Equal addresses collapse into a single "rw" entry, e.g. r and w both "1/2/3" give
			// one entry instead of two.
			if (r != null && r.Equals(w)) {
				ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
				addresses.Add(ai);

				r = null;
				w = null;

				return addresses;
			}

			if (r != null) {
				ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
				addresses.Add(ai);
			}

			if (w != null) {
				ai = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
				addresses.Add(ai);
			}

			r = null;
			w = null;

			// Empty result is reported as null, unlike the instance BuildAddressInfo, which leaves
			// an empty list.
			if (addresses.Count <= 0) return null;
			return addresses;
		}

		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// Loads param into the fields; returns false only for null param, and true for every other
		/// input, even one whose layout is not recognised.
		/// </summary>
		private bool ParseParameter(string param) {
			// The filter is synced with the checkbox before the lists are filled.
			this.filter = this.cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.OK;
		    // Combos are refilled and their selection cleared even when param is null.
		    FillCombo(); // Must be before null check

		    // Null param resets every field to its blank state.
		    if (param == null) {
				this.tbR1.Text = "";
				this.tbR2.Text = "";
				this.tbR3.Text = "";
				this.tbW1.Text = "";
				this.tbW2.Text = "";
				this.tbW3.Text = "";
			
				this.cbReversed.Checked = false;
				this.cbSafeRelease.Checked = false;
				this.tbWaitingSeconds.Text = "0";
				this.tbWaitingSeconds.Enabled = false;
		
				return false;
			}

			VXMLObjectDescriptor vxml = new VXMLObjectDescriptor();

			if (vxml.LoadDataFromString("root", param)) {
				if (vxml.GetTagValue("eib") != null) {
					// REVERSED
					string revVal = vxml.GetTagValue("invert");

					if (revVal != null && "1".Equals(revVal)) {
						this.cbReversed.Checked = true;
					}
					else {
						this.cbReversed.Checked = false;
					}

					// The waiting time is stored in milliseconds, so the last three characters are
					// cut off: "5000" gives "5" seconds.
					revVal = null;

					// WAITING TIME
					string sVal = null;
					sVal = vxml.GetTagValue("time");

					// A missing tag or a string shorter than three characters makes Substring
					// throw, and the catch turns auto release off.
					if (sVal != null && "0".Equals(sVal)) {
						this.tbWaitingSeconds.Text = "0";
						this.tbWaitingSeconds.Enabled = false;
						this.cbSafeRelease.Checked = false;
					}
					else {
						this.tbWaitingSeconds.Enabled = true;

						try {
							string seconds = sVal.Substring(0, sVal.Length - 3);
							// Checked must be set before Text: the CheckedChanged handler writes
							// the default "5", which the next line then overwrites.
							this.cbSafeRelease.Checked = true;
							this.tbWaitingSeconds.Text = seconds;
						}
						catch {
							this.tbWaitingSeconds.Text = "0";
							this.tbWaitingSeconds.Enabled = false;
							this.cbSafeRelease.Checked = false;
						}
					}

					// WRITE ADDRESS
					string w = vxml.GetTagValue("w");

					if (w != null) {
						try {
							// Fewer than three parts throws IndexOutOfRangeException, and the
							// catch clears all three boxes; a null tag leaves the boxes unchanged.
							string[] s = w.Split('/');
							this.tbW1.Text = s[0];
							this.tbW2.Text = s[1];
							this.tbW3.Text = s[2];

							s = null;
						}
						catch {
							this.tbW1.Text = "";
							this.tbW2.Text = "";
							this.tbW3.Text = "";
						}
					}

					// READ ADDRESS
					string r = vxml.GetTagValue("r");

					if (r != null) {
						try {
							string[] s = r.Split('/');
							this.tbR1.Text = s[0];
							this.tbR2.Text = s[1];
							this.tbR3.Text = s[2];

							s = null;
						}
						catch {
							this.tbR1.Text = "";
							this.tbR2.Text = "";
							this.tbR3.Text = "";
						}
					}

					// Requires techData to be set already, which the TechData setter does before
					// calling this method.
					BuildAddressInfo(r, w);

					r = null;
					w = null;
				}
				else if (vxml.GetTagValue("knx") != null && vxml.GetNodeAttributes("knx")["mid"].Value == MID) {
					// REVERSED
					string revVal = vxml.GetTagValue("rev");
					// Same handling as the "eib" branch, but with the tag names "rev" and
					// "ms_time" and the addresses taken from the attributes of "val".
					this.cbReversed.Checked = revVal != null && "1".Equals(revVal);

					revVal = null;

					// WAITING TIME
					string sVal = null;
					sVal = vxml.GetTagValue("ms_time");

					if (sVal != null && "0".Equals(sVal)) {
						this.tbWaitingSeconds.Text = "0";
						this.tbWaitingSeconds.Enabled = false;
						this.cbSafeRelease.Checked = false;
					}
					else {
						this.tbWaitingSeconds.Enabled = true;

						try {
							string seconds = sVal.Substring(0, sVal.Length - 3);
							this.cbSafeRelease.Checked = true;
							this.tbWaitingSeconds.Text = seconds;
						}
						catch {
							this.tbWaitingSeconds.Text = "0";
							this.tbWaitingSeconds.Enabled = false;
							this.cbSafeRelease.Checked = false;
						}
					}

					sVal = null;

					// WRITE ADDRESS
					string w = vxml.GetNodeAttributes("val")["wrt"].Value;

					if (w != null) {
						try {
							string[] s = w.Split('/');
							this.tbW1.Text = s[0];
							this.tbW2.Text = s[1];
							this.tbW3.Text = s[2];

							s = null;
						}
						catch {
							this.tbW1.Text = "";
							this.tbW2.Text = "";
							this.tbW3.Text = "";
						}
					}

					// READ ADDRESS
					string r = vxml.GetNodeAttributes("val")["fbk"].Value;

					if (r != null) {
						try {
							string[] s = r.Split('/');
							this.tbR1.Text = s[0];
							this.tbR2.Text = s[1];
							this.tbR3.Text = s[2];

							s = null;
						}
						catch {
							this.tbR1.Text = "";
							this.tbR2.Text = "";
							this.tbR3.Text = "";
						}
					}

					BuildAddressInfo(r, w);

					r = null;
					w = null;
				}
				else {
					this.tbR1.Text = "";
					this.tbR2.Text = "";
					this.tbR3.Text = "";
					this.tbW1.Text = "";
					this.tbW2.Text = "";
					this.tbW3.Text = "";
				}
			}
			else {
				this.tbR1.Text = "";
				this.tbR2.Text = "";
				this.tbR3.Text = "";
				this.tbW1.Text = "";
				this.tbW2.Text = "";
				this.tbW3.Text = "";
				this.tbWaitingSeconds.Text = "0";
				this.tbWaitingSeconds.Enabled = false;
				this.cbSafeRelease.Checked = false;
				this.cbReversed.Checked = false;
			}

			return true;
		}

		#endregion

		//-------------------- PROPERTIES

		#region INTERFACE IMPLEMENTATION
		public IComponentTechData TechData {
			get { return this.techData; }
			// Value must not be null since its Param is read at once; parsing also resets EveType.
			set { this.techData = value; this.ParseParameter(techData.Param); techData.EveType = "switchrelease"; }
		}

		/// <summary>
		/// Returns the first control with a bad value after showing a message about it, or null
		/// once every field is valid and Param has been rewritten.
		/// </summary>
		public Control TestValues() {
			int i;

			try {
				// Empty, non-numeric or out-of-Int16 text makes Convert throw, and that case is
				// reported like an out-of-range value.
				i = Convert.ToInt16(this.tbR1.Text.Trim());

				// Three-level group address: main group 0..15, middle group 0..7, subgroup 0..255;
				// the box MaxLengths of 2, 2 and 3 match these ranges.
				if (i < 0 || i > 15) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1185") ?? "Wrong 'feedback address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbR1;
			}

			try {
				i = Convert.ToInt16(this.tbR2.Text.Trim());

				if (i < 0 || i > 7) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1186") ?? "Wrong 'feedback address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbR2;
			}

			try {
				i = Convert.ToInt16(this.tbR3.Text.Trim());

				if (i < 0 || i > 255) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1187") ?? "Wrong 'feedback address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbR3;
			}

			try {
				i = Convert.ToInt16(this.tbW1.Text.Trim());

				if (i < 0 || i > 15) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1190") ?? "Wrong 'write address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK);
				return this.tbW1;
			}

			try {
				i = Convert.ToInt16(this.tbW2.Text.Trim());

				if (i < 0 || i > 7) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1191") ?? "Wrong 'write address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK);
				return this.tbW2;
			}

			try {
				i = Convert.ToInt16(this.tbW3.Text.Trim());

				if (i < 0 || i > 255) throw new Exception();
			}
			catch {
			    Dialog.Message.Show(LANGUAGES.GetTranslation("1192") ?? "Wrong 'write address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK);
				return this.tbW3;
			}

			// Waiting time is checked only while auto release is on; otherwise "0" is saved.
			if (this.cbSafeRelease.Checked) {
				try {
					i = Convert.ToInt16(this.tbWaitingSeconds.Text.Trim());

					if (i < 1 || i > 9999) throw new Exception();
				}
				catch {
				    Dialog.Message.Show(LANGUAGES.GetTranslation("1177") ?? "Wrong 'auto release' value.\r\nAccepted values 1..9999", Dialog.Message.MessageButtons.OK);
					return this.tbWaitingSeconds;
				}
			}

			// Builds the "knx" layout that ParseParameter and the static BuildAddressInfo read
			// back: mid on "knx", and dpt, wrt and fbk on "val".
			VXMLObjectDescriptor rootVxml = new VXMLObjectDescriptor("knx");
			rootVxml.SetTagAttribute("knx", "mid", MID);

			VXMLObjectDescriptor vxml = new VXMLObjectDescriptor("grp");
			vxml.AddTag("val", "");

			string r = this.tbR1.Text.Trim() + "/" + this.tbR2.Text.Trim() + "/" + this.tbR3.Text.Trim();
			string w = this.tbW1.Text.Trim() + "/" + this.tbW2.Text.Trim() + "/" + this.tbW3.Text.Trim();
			vxml.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
			vxml.SetTagAttribute("val", "wrt", w);
			vxml.SetTagAttribute("val", "fbk", r);

			rootVxml.AddNode(vxml.GetXmlData());

			VXMLObjectDescriptor userData = new VXMLObjectDescriptor("wh");
			userData.AddTag("rev", this.cbReversed.Checked ? "1" : "0");
			// Seconds become milliseconds by appending "000", e.g. "12" is saved as "12000".
			userData.AddTag("ms_time", this.cbSafeRelease.Checked ? this.tbWaitingSeconds.Text + "000" : "0");

			// Param holds two sibling XML fragments, the "knx" address part followed by the "wh"
			// options part.
			this.techData.Param = rootVxml.ToString() + userData.ToString();
			BuildAddressInfo(r, w);

			vxml = null;
			rootVxml = null;
			userData = null;

			r = null;
			w = null;

			return null;
		}

		/// <summary>
		/// No functional blocks or custom data; the setters ignore what they are given.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks {
			get { return null; }
			set { }
		}

		public object CustomData {
			get { return null; }
			set { }
		}
		#endregion

        /// <summary>
        /// Replaces the Addresses list of the tech data on each call, using the same rw/r/w rule as
        /// the static overload; does nothing while no tech data is set.
        /// </summary>
        private void BuildAddressInfo(string r, string w) {
            if (techData == null) return;

            KNX_TechData.ADDRESS_INFO ai;
        
            ((KNX_TechData) techData).Addresses = new System.Collections.ArrayList();
            
            if (r != null && r.Equals(w)) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData) techData).Addresses.Add(ai);

                return;
            }

            if (r != null) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                ((KNX_TechData) techData).Addresses.Add(ai);
            }

            if (w != null) {
                ai = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                ((KNX_TechData) techData).Addresses.Add(ai);
            }
        }

        //-------------------- EVENTS

        #region WIDGET EVENTS
        private void tbWrite_TextChanged(object sender, System.EventArgs e) {
			// Takes the last character of the sender's name ("tbW2" gives "2") and copies the text
			// into the read box with the same index, so the feedback address follows the write
			// address as it is typed.
			string n = ((Control) sender).Name.Substring(((Control) sender).Name.Length - 1);
			this.Controls["tbR" + n].Text = ((Control) sender).Text;
		}

		private void tb_KeyPress(object sender, KeyPressEventArgs e) {
			// Separator keys are swallowed and focus moves to the next control in tab order, so
			// typing "1/2/3" fills the three boxes one after another.
			if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))  {
				e.Handled = true;
				SelectNextControl((Control) sender, true, true, true, true);
			}
		}

		private void cbSafeRelease_CheckedChanged(object sender, System.EventArgs e) {
			if (this.cbSafeRelease.Checked) {
				this.tbWaitingSeconds.Enabled = true;
				this.tbWaitingSeconds.Text = DEFAULT_WAITING_TIME;
			}
			else {
				this.tbWaitingSeconds.Text = "0";
				this.tbWaitingSeconds.Enabled = false;
			}
		}

        /// <summary>
        /// Binds both combos to imported components matching the used filter and the switch bit
        /// size, and leaves nothing selected; with no imported data both are unbound.
        /// </summary>
        private void FillCombo() {
            if (DelegateContainer.KNX_DATA != null) {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";
                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";

                this.skipSelectedIndexChanged = true;

                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, dpt.GetData.Bits);
                // The feedback list's width is reused for the write list, since both come from the
                // same query.
                int width = CalculateComboWidth(cbFeedback);
                cbFeedback.DropDownWidth = width;
                cbFeedback.SelectedIndex = -1;

                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, dpt.GetData.Bits);
                cbWrite.DropDownWidth = width;
                cbWrite.SelectedIndex = -1;

                this.skipSelectedIndexChanged = false;
            }
            else {
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Drop-down width is at least 100 pixels, or the widest item text in the combo's font if
        /// wider, e.g. items measuring 80 and 140 give 140.
        /// </summary>
        private int CalculateComboWidth(ComboBox c) {
            int result = 100;

           Graphics g = c.CreateGraphics();
           int tmpWidth = 0;

           try {
               foreach (ImportedData.DisplayValuePair dvp in c.Items) {
                   if (dvp != null) {
                       tmpWidth = g.MeasureString(dvp.Display, c.Font).ToSize().Width;
                       if (tmpWidth > result) result = tmpWidth;
                   }
               }
           }
                catch { }
            

            g.Dispose();
            g = null;

            return result;
        }

        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e) {
            // Ignores a cleared selection and the events raised while FillCombo rebinds the combo.
            if (this.cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged) {
                string value = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (value != null) {
                    string[] tokens = value.Split('/');

                    // Only a three-part value such as "1/2/3" is copied; any other value leaves
                    // the read boxes unchanged.
                    if (tokens.Length == 3) {
                        tbR1.Text = tokens[0];
                        tbR2.Text = tokens[1];
                        tbR3.Text = tokens[2];
                    }
                }
            }
        }

        public override string Text {
            set {
                base.Text = value;
            }
            get {
                return base.Text;
            }
        }

        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged) {
                string value = ((ImportedData.DisplayValuePair) cbWrite.SelectedItem).Value;
                if (value != null) {
                    string[] tokens = value.Split('/');

                    // Filling the write boxes also copies the address into the read boxes through
                    // tbWrite_TextChanged.
                    if (tokens.Length == 3) {
                        tbW1.Text = tokens[0];
                        tbW2.Text = tokens[1];
                        tbW3.Text = tokens[2];
                    }

                    string display = ((ImportedData.DisplayValuePair) cbWrite.SelectedItem).Display;
                    // Text after the first '-' and one more character becomes the control text,
                    // e.g. "1/2/3 - Hall lamp" gives "Hall lamp"; without a '-' the whole display
                    // text is used.
                    int i = display.IndexOf("-");

                    if (i != -1 && (i + 2) < display.Length) display = display.Substring(display.IndexOf("-") + 2);

                    this.Text = display;

                    // Tab index climbs by one up to 11, then wraps to 1: 10 becomes 11 and 11
                    // becomes 1.
                    this.TabIndex = (TabIndex <= 10) ? TabIndex = TabIndex + 1 : 1;
                }
            }
        }
        #endregion

        private void cbUsed_CheckedChanged(object sender, EventArgs e) {
            // Checked lists only unused components, unchecked lists those marked OK; refilling
            // also clears both selections.
            this.filter = this.cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.OK;
            FillCombo();
        }

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Tag values are translation keys read by the constructor; only the write boxes carry the
		/// mirroring TextChanged handler, and cbUsed is checked before its handler is attached, so
		/// constructing the control triggers no refill.
		/// </summary>
		private void InitializeComponent() {
			this.lblRead = new System.Windows.Forms.Label();
			this.lblWrite = new System.Windows.Forms.Label();
			this.tbR1 = new System.Windows.Forms.TextBox();
			this.tbR2 = new System.Windows.Forms.TextBox();
			this.tbR3 = new System.Windows.Forms.TextBox();
			this.lblRSlash1 = new System.Windows.Forms.Label();
			this.lblRSlash2 = new System.Windows.Forms.Label();
			this.lblWSlash2 = new System.Windows.Forms.Label();
			this.lblWSlash1 = new System.Windows.Forms.Label();
			this.tbW3 = new System.Windows.Forms.TextBox();
			this.tbW2 = new System.Windows.Forms.TextBox();
			this.tbW1 = new System.Windows.Forms.TextBox();
			this.cbReversed = new System.Windows.Forms.CheckBox();
			this.cbSafeRelease = new System.Windows.Forms.CheckBox();
			this.tbWaitingSeconds = new System.Windows.Forms.TextBox();
			this.lblWaiting = new System.Windows.Forms.Label();
			this.cbWrite = new System.Windows.Forms.ComboBox();
			this.cbFeedback = new System.Windows.Forms.ComboBox();
			this.cbUsed = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblRead
			// 
			this.lblRead.AutoSize = true;
			this.lblRead.Location = new System.Drawing.Point(10, 61);
			this.lblRead.Name = "lblRead";
			this.lblRead.Size = new System.Drawing.Size(95, 13);
			this.lblRead.TabIndex = 2;
			this.lblRead.Tag = "97";
			this.lblRead.Text = "Feedback address";
			// 
			// lblWrite
			// 
			this.lblWrite.AutoSize = true;
			this.lblWrite.Location = new System.Drawing.Point(10, 5);
			this.lblWrite.Name = "lblWrite";
			this.lblWrite.Size = new System.Drawing.Size(72, 13);
			this.lblWrite.TabIndex = 8;
			this.lblWrite.Tag = "98";
			this.lblWrite.Text = "Write address";
			// 
			// tbR1
			// 
			this.tbR1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbR1.Location = new System.Drawing.Point(10, 81);
			this.tbR1.MaxLength = 2;
			this.tbR1.Name = "tbR1";
			this.tbR1.Size = new System.Drawing.Size(40, 20);
			this.tbR1.TabIndex = 4;
			this.tbR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbR1.WordWrap = false;
			this.tbR1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbR2
			// 
			this.tbR2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbR2.Location = new System.Drawing.Point(70, 81);
			this.tbR2.MaxLength = 2;
			this.tbR2.Name = "tbR2";
			this.tbR2.Size = new System.Drawing.Size(40, 20);
			this.tbR2.TabIndex = 5;
			this.tbR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbR2.WordWrap = false;
			this.tbR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbR3
			// 
			this.tbR3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbR3.Location = new System.Drawing.Point(130, 81);
			this.tbR3.MaxLength = 3;
			this.tbR3.Name = "tbR3";
			this.tbR3.Size = new System.Drawing.Size(40, 20);
			this.tbR3.TabIndex = 6;
			this.tbR3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbR3.WordWrap = false;
			this.tbR3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// lblRSlash1
			// 
			this.lblRSlash1.AutoSize = true;
			this.lblRSlash1.Location = new System.Drawing.Point(54, 84);
			this.lblRSlash1.Name = "lblRSlash1";
			this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
			this.lblRSlash1.TabIndex = 4;
			this.lblRSlash1.Text = "/";
			// 
			// lblRSlash2
			// 
			this.lblRSlash2.AutoSize = true;
			this.lblRSlash2.Location = new System.Drawing.Point(114, 84);
			this.lblRSlash2.Name = "lblRSlash2";
			this.lblRSlash2.Size = new System.Drawing.Size(12, 13);
			this.lblRSlash2.TabIndex = 6;
			this.lblRSlash2.Text = "/";
			// 
			// lblWSlash2
			// 
			this.lblWSlash2.AutoSize = true;
			this.lblWSlash2.Location = new System.Drawing.Point(114, 28);
			this.lblWSlash2.Name = "lblWSlash2";
			this.lblWSlash2.Size = new System.Drawing.Size(12, 13);
			this.lblWSlash2.TabIndex = 12;
			this.lblWSlash2.Text = "/";
			// 
			// lblWSlash1
			// 
			this.lblWSlash1.AutoSize = true;
			this.lblWSlash1.Location = new System.Drawing.Point(54, 28);
			this.lblWSlash1.Name = "lblWSlash1";
			this.lblWSlash1.Size = new System.Drawing.Size(12, 13);
			this.lblWSlash1.TabIndex = 10;
			this.lblWSlash1.Text = "/";
			// 
			// tbW3
			// 
			this.tbW3.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbW3.Location = new System.Drawing.Point(130, 25);
			this.tbW3.MaxLength = 3;
			this.tbW3.Name = "tbW3";
			this.tbW3.Size = new System.Drawing.Size(40, 20);
			this.tbW3.TabIndex = 3;
			this.tbW3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW3.WordWrap = false;
			this.tbW3.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
			this.tbW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbW2
			// 
			this.tbW2.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbW2.Location = new System.Drawing.Point(70, 25);
			this.tbW2.MaxLength = 2;
			this.tbW2.Name = "tbW2";
			this.tbW2.Size = new System.Drawing.Size(40, 20);
			this.tbW2.TabIndex = 2;
			this.tbW2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW2.WordWrap = false;
			this.tbW2.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
			this.tbW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// tbW1
			// 
			this.tbW1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbW1.Location = new System.Drawing.Point(10, 25);
			this.tbW1.MaxLength = 2;
			this.tbW1.Name = "tbW1";
			this.tbW1.Size = new System.Drawing.Size(40, 20);
			this.tbW1.TabIndex = 1;
			this.tbW1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbW1.WordWrap = false;
			this.tbW1.TextChanged += new System.EventHandler(this.tbWrite_TextChanged);
			this.tbW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// cbReversed
			// 
			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new System.Drawing.Point(10, 123);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new System.Drawing.Size(188, 17);
			this.cbReversed.TabIndex = 10;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;
			// 
			// cbSafeRelease
			// 
			this.cbSafeRelease.AutoSize = true;
			this.cbSafeRelease.Location = new System.Drawing.Point(10, 159);
			this.cbSafeRelease.Name = "cbSafeRelease";
			this.cbSafeRelease.Size = new System.Drawing.Size(177, 17);
			this.cbSafeRelease.TabIndex = 11;
			this.cbSafeRelease.Tag = "86";
			this.cbSafeRelease.Text = "Activate \"auto release\" function";
			this.cbSafeRelease.UseVisualStyleBackColor = true;
			this.cbSafeRelease.CheckedChanged += new System.EventHandler(this.cbSafeRelease_CheckedChanged);
			// 
			// tbWaitingSeconds
			// 
			this.tbWaitingSeconds.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbWaitingSeconds.Location = new System.Drawing.Point(10, 186);
			this.tbWaitingSeconds.MaxLength = 4;
			this.tbWaitingSeconds.Name = "tbWaitingSeconds";
			this.tbWaitingSeconds.Size = new System.Drawing.Size(40, 20);
			this.tbWaitingSeconds.TabIndex = 12;
			this.tbWaitingSeconds.Text = "0";
			this.tbWaitingSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbWaitingSeconds.WordWrap = false;
			// 
			// lblWaiting
			// 
			this.lblWaiting.AutoSize = true;
			this.lblWaiting.Location = new System.Drawing.Point(56, 189);
			this.lblWaiting.Name = "lblWaiting";
			this.lblWaiting.Size = new System.Drawing.Size(47, 13);
			this.lblWaiting.TabIndex = 18;
			this.lblWaiting.Tag = "87";
			this.lblWaiting.Text = "seconds";
			// 
			// cbWrite
			// 
			this.cbWrite.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.cbWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbWrite.FormattingEnabled = true;
			this.cbWrite.Location = new System.Drawing.Point(176, 25);
			this.cbWrite.Name = "cbWrite";
			this.cbWrite.Size = new System.Drawing.Size(151, 21);
			this.cbWrite.TabIndex = 8;
			this.cbWrite.SelectedIndexChanged += new System.EventHandler(this.cbWrite_SelectedIndexChanged);
			// 
			// cbFeedback
			// 
			this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbFeedback.FormattingEnabled = true;
			this.cbFeedback.Location = new System.Drawing.Point(176, 81);
			this.cbFeedback.Name = "cbFeedback";
			this.cbFeedback.Size = new System.Drawing.Size(151, 21);
			this.cbFeedback.TabIndex = 9;
			this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
			// 
			// cbUsed
			// 
			this.cbUsed.AutoSize = true;
			this.cbUsed.Checked = true;
			this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbUsed.Location = new System.Drawing.Point(176, 4);
			this.cbUsed.Name = "cbUsed";
			this.cbUsed.Size = new System.Drawing.Size(97, 17);
			this.cbUsed.TabIndex = 7;
			this.cbUsed.Tag = "178";
			this.cbUsed.Text = "Filter: Not used";
			this.cbUsed.UseVisualStyleBackColor = true;
			this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
			// 
			// KNX_pulse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.cbUsed);
			this.Controls.Add(this.cbWrite);
			this.Controls.Add(this.cbFeedback);
			this.Controls.Add(this.lblWaiting);
			this.Controls.Add(this.tbWaitingSeconds);
			this.Controls.Add(this.cbSafeRelease);
			this.Controls.Add(this.cbReversed);
			this.Controls.Add(this.lblWSlash2);
			this.Controls.Add(this.lblWSlash1);
			this.Controls.Add(this.tbW3);
			this.Controls.Add(this.tbW2);
			this.Controls.Add(this.tbW1);
			this.Controls.Add(this.lblRSlash2);
			this.Controls.Add(this.lblRSlash1);
			this.Controls.Add(this.tbR3);
			this.Controls.Add(this.tbR2);
			this.Controls.Add(this.tbR1);
			this.Controls.Add(this.lblWrite);
			this.Controls.Add(this.lblRead);
			this.DoubleBuffered = true;
			this.Name = "KNX_pulse";
			this.Size = new System.Drawing.Size(335, 302);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
