/*
 * A WinForms control that edits a switch component's write and feedback group addresses, each
 * split over three text boxes, plus a reversed flag, and stores them in the tech data's Param
 * string. Setting TechData refills both combos from DelegateContainer.KNX_DATA, then parses Param
 * into the boxes and rebuilds the address list. Param can be in either of two styles: an "eib"
 * style with r and w tags, or a "knx" style whose mid attribute is MID, with val attributes wrt
 * and fbk. TestValues checks the ranges, writes Param back in the knx style, and refreshes the
 * address list. The static helpers build the navigator XML and an address list from stored data
 * without an instance.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using vXML;
using CyneDex.Dialog;
using CyneDex.Konnex;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class KNX_pswswitch : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		#region private
		private const string UI_NAME = "pswswitch";
		/// <summary>
		/// Both parse paths need the knx element's mid attribute to equal this value, and
		/// TestValues writes it.
		/// </summary>
		private const string MID = "0"; // group

		private IComponentTechData techData = null;
        /// <summary>
        /// Shared by all instances: its DPT string tags every address entry, and its Bits value
        /// limits what the combos list.
        /// </summary>
        private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
        /// <summary>
        /// Recomputed from cbUsed in ParseParameter and cbUsed_CheckedChanged: checked gives
        /// NOT_USED, unchecked gives USED.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;
        /// <summary>
        /// Set while FillCombo rebinds the combos, so the SelectedIndexChanged handlers don't copy
        /// a bound item into the text boxes.
        /// </summary>
        private bool skipSelectedIndexChanged = false;

		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.ComboBox cbWrite;
		private System.Windows.Forms.ComboBox cbFeedback;
		private System.Windows.Forms.CheckBox cbUsed;
		#endregion
		/// <summary>
		/// Each control's Tag is a translation key; the designer text stays when no translation
		/// exists.
		/// </summary>
		public KNX_pswswitch()
		{
			InitializeComponent();
			if (LANGUAGES.GetTranslation((string)lblRead.Tag) != null)
				lblRead.Text = LANGUAGES.GetTranslation((string)lblRead.Tag);
			if (LANGUAGES.GetTranslation((string)lblWrite.Tag) != null)
				lblWrite.Text = LANGUAGES.GetTranslation((string)lblWrite.Tag);
			if (LANGUAGES.GetTranslation((string)cbReversed.Tag) != null)
				cbReversed.Text = LANGUAGES.GetTranslation((string)cbReversed.Tag);
            if (LANGUAGES.GetTranslation((string)cbUsed.Tag) != null)
                cbUsed.Text = LANGUAGES.GetTranslation((string)cbUsed.Tag);
        }
		/// <summary>
		/// Generates XML to be used by the navigator
		/// </summary>
		/// <param name="iid">iid (installation ID)</param>
		/// <param name="pid">projectID</param>
		/// <param name="descr">Textual description of the type</param>
		/// <param name="tech">Techdata associated with the ui</param>
		/// <param name="uiData">Client reference data passed from the navigator</param>
		/// <returns>XmlNode to be added</returns>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			// Without tech data there is nothing to describe, so no node is returned.
			if (tech == null)
				return null;

			string[] TAGS =
				{
					"iid",
					"pid",
					"sid",
					"rev",
					"psw"
				};

			// rev stays "0" when Param doesn't load under "root"; a missing rev tag is turned into
			// "0" below.
			string rev = "0";
			VXMLObjectDescriptor k = new VXMLObjectDescriptor();
			if (k.LoadDataFromString("root", tech.Param))
				rev = k.GetTagValue("rev");
			k = null;

			// Must stay in the same order as TAGS. psw falls back to Component.DEFAULT_UI_PASSWORD
			// when uiPsw is null or only whitespace.
			string[] TAGDATA =
				{
					iid.ToString(),
					pid.ToString(),
					tech.SID.ToString(),
					rev != null ? rev : "0",
					(uiData.uiPsw != null && !"".Equals(uiData.uiPsw.Trim())) ? uiData.uiPsw : Component.DEFAULT_UI_PASSWORD
				};

			VXMLObjectDescriptor o = new VXMLObjectDescriptor(UI_NAME, TAGS, TAGDATA);
			o.SetTagValue(UI_NAME, descr, true);
			return o.GetXmlData();
		}
		/// <summary>
		/// The component uses a single server ID, so the next free one is val + 1.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return val + 1;
		}
		public static string GetEveType()
		{
			return "switch";
		}
		/// <summary>
		/// Reads the same two Param styles as ParseParameter, but loads without the "root" wrapper
		/// and touches no instance state.
		/// </summary>
		public static ArrayList BuildAddressInfo(string data)
		{
			string r = null;
			string w = null;

			VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
			if (xml.LoadDataFromString(data))
			{
				if (xml.GetTagValue("eib") != null)
				{
					r = xml.GetTagValue("r");
					w = xml.GetTagValue("w");
				}else if (xml.GetTagValue("knx") != null && xml.GetNodeAttributes("knx")["mid"].Value == MID)
				{
					// "r"
					r = xml.GetNodeAttributes("val")["fbk"].Value;
					// "w"
					w = xml.GetNodeAttributes("val")["wrt"].Value;
				}
			}		

			ArrayList list = new ArrayList();
			KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();

			// Equal strings give one "rw" entry. For example, r = w = "1/2/3" gives one entry,
			// while r = "1/2/3" and w = "1/2/4" give an "r" entry and then a "w" entry.
			if (r != null && r.Equals(w))
			{
				ai = new KNX_TechData.ADDRESS_INFO(r,"rw", KNX_pswswitch.dpt.GetData.DPT);
				list.Add(ai);
				r = null; w = null;
				return list;
			}
			if (r != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(r,"r", KNX_pswswitch.dpt.GetData.DPT);
				list.Add(ai);
			}
			if (w != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(w,"w", KNX_pswswitch.dpt.GetData.DPT);
				list.Add(ai);
			}
			r = null; w = null;
			// Callers get null rather than an empty list when neither address was found.
			return list.Count > 0 ? list : null;
		}
		/// <summary>
		/// The filter and combos are refreshed before anything else. Returns false only for a null
		/// param; unreadable or unknown formats still return true after clearing the boxes.
		/// </summary>
		private bool ParseParameter(string param)
		{
            this.filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
			if (param == null)
			{
				tbR1.Text = "";
				tbR2.Text = "";
				tbR3.Text = "";

				tbW1.Text = "";
				tbW2.Text = "";
				tbW3.Text = "";
				return false;
			}

			VXMLObjectDescriptor o = new VXMLObjectDescriptor();
			if (o.LoadDataFromString("root", param))
			{
				// Only the exact value "1" checks Reversed.
				string rev = o.GetTagValue("rev");
				if (rev != null && "1".Equals(rev))
					cbReversed.Checked = true;
				else
					cbReversed.Checked = false;
				rev = null;

				// ProjectManager style
				if (o.GetTagValue("eib") != null)
				{
					//write
					string w = o.GetTagValue("w");
					// Write boxes are filled first because each tbW change copies into its tbR box
					// through tbWrite_TextChanged; the feedback step then overwrites those copies.
					// When r is null, the feedback boxes keep the copied write values.
					if (w != null)
					{
						try
						{
							// Fewer than three parts throws IndexOutOfRangeException, and the
							// catch clears all three boxes. For example, "1/2" fills two boxes,
							// then all three are cleared. Extra parts, as in "1/2/3/4", are
							// ignored.
							string[] addr = w.Split(new char[] { '/' });
							tbW1.Text = addr[0];
							tbW2.Text = addr[1];
							tbW3.Text = addr[2];
							addr = null;
						}
						catch (Exception e)
						{
							tbW1.Text = "";
							tbW2.Text = "";
							tbW3.Text = "";
						}
					}
					//feedback
					string r = o.GetTagValue("r");
					if (r != null)
					{
						try
						{
							string[] addr = r.Split(new char[] { '/' });
							tbR1.Text = addr[0];
							tbR2.Text = addr[1];
							tbR3.Text = addr[2];
							addr = null;
						}
						catch (Exception e)
						{
							tbR1.Text = "";
							tbR2.Text = "";
							tbR3.Text = "";
						}
					}
					// Refreshes techData.Addresses from the raw strings; techData is already set
					// when this runs from the TechData setter.
					BuildAddressInfo(r, w);
					r = null;
					w = null;
				}
				// xml gen style
				else if (o.GetTagValue("knx") != null && o.GetNodeAttributes("knx")["mid"].Value == MID)
				{
					//write
					string w = o.GetNodeAttributes("val")["wrt"].Value;
					if (w != null)
					{
						try
						{
							string[] addr = w.Split(new char[] { '/' });
							tbW1.Text = addr[0];
							tbW2.Text = addr[1];
							tbW3.Text = addr[2];
							addr = null;
						}
						catch (Exception e)
						{
							tbW1.Text = "";
							tbW2.Text = "";
							tbW3.Text = "";
						}
					}
					//feedback
					string r = o.GetNodeAttributes("val")["fbk"].Value;
					if (r != null)
					{
						try
						{
							string[] addr = r.Split(new char[] { '/' });
							tbR1.Text = addr[0];
							tbR2.Text = addr[1];
							tbR3.Text = addr[2];
							addr = null;
						}
						catch (Exception e)
						{
							tbR1.Text = "";
							tbR2.Text = "";
							tbR3.Text = "";
						}
					}
					this.BuildAddressInfo(r, w);
					r = null;
					w = null;
				}else
				{
					tbR1.Text = "";
					tbR2.Text = "";
					tbR3.Text = "";

					tbW1.Text = "";
					tbW2.Text = "";
					tbW3.Text = "";
				}
			}else
			{
				tbR1.Text = "";
				tbR2.Text = "";
				tbR3.Text = "";

				tbW1.Text = "";
				tbW2.Text = "";
				tbW3.Text = "";
			}
			return true;
		}

		#region IJalrovexComponent Members

		/// <summary>
		/// The setter reads value.Param, so value must not be null.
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
				// Assigning techData first matters: the instance BuildAddressInfo that
				// ParseParameter calls returns early while techData is null.
				ParseParameter(techData.Param);
				techData.EveType = KNX_pswswitch.GetEveType();
			}
		}


		/// <summary>
		/// Checks the six boxes in order. The first failure shows a translated message, or the
		/// English fallback, and returns that box so the caller can focus it. null means success. A
		/// value that isn't a number or is empty fails through Convert.ToInt16; for example, tbR2 =
		/// "8" shows message 1186 and returns tbR2.
		/// </summary>
		public Control TestValues()
		{
			Int16 data = 0;
			try
			{
				data = Convert.ToInt16(tbR1.Text.Trim());
				if (data < 0 || data > 15)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", Message.MessageButtons.OK);
				return tbR1;
			}
			try
			{
				data = Convert.ToInt16(tbR2.Text.Trim());
				if (data < 0 || data > 7)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", Message.MessageButtons.OK);
				return tbR2;
			}
			try
			{
				data = Convert.ToInt16(tbR3.Text.Trim());
				if (data < 0 || data > 255)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", Message.MessageButtons.OK);
				return tbR3;
			}
			try
			{
				data = Convert.ToInt16(tbW1.Text.Trim());
				if (data < 0 || data > 15)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Message.MessageButtons.OK);
				return tbW1;
			}
			try
			{
				data = Convert.ToInt16(tbW2.Text.Trim());
				if (data < 0 || data > 7)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Message.MessageButtons.OK);
				return tbW2;
			}
			try
			{
				data = Convert.ToInt16(tbW3.Text.Trim());
				if (data < 0 || data > 255)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Message.MessageButtons.OK);
				return tbW3;
			}

			// build string when pass the test
			// KNX/xml
			VXMLObjectDescriptor knx = new VXMLObjectDescriptor( "knx" );
			// The knx node holds a grp node whose val tag carries the dpt, wrt and fbk attributes.
			// The knx branch of ParseParameter and the static BuildAddressInfo read it back.
			knx.SetTagAttribute("knx", "mid", MID);

			// building group-structure
			VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
			grp.AddTag("val","");
			// feedback value
			string r_value = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
			// write address
			string w_address = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();

			grp.SetTagAttribute("val","dpt",dpt.GetData.DPT);
			grp.SetTagAttribute("val","wrt",w_address);
			grp.SetTagAttribute("val","fbk",r_value);

			knx.AddNode(grp.GetXmlData());

			// Zenvelia style
			VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
			wh.AddTag("rev",cbReversed.Checked ? "1" : "0");
			// The rev tag inside wh is what ParseParameter and GetXmlUIDescription read back.
			// Trimmed box text is stored as typed, so "01/2/3" passes and is kept.
			techData.Param = knx.ToString()+wh.ToString();

			// add string to addressData			
			BuildAddressInfo(r_value, w_address);

			grp = null; knx = null; wh = null;
			r_value = null; w_address = null;
			return null;
		}

		/// <summary>
		/// This component has no functional blocks; the setter ignores its value.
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
		/// <summary>
		/// Replaces Addresses with a new list on each call and casts techData, so it must be a
		/// KNX_TechData. Unlike the static version, it leaves an empty list rather than null when
		/// both strings are null.
		/// </summary>
		private void BuildAddressInfo(string r, string w)
		{
			if (this.techData == null)
				return;

			((KNX_TechData)this.techData).Addresses = new System.Collections.ArrayList();

			KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();
			if (r != null && r.Equals(w))
			{
				ai = new KNX_TechData.ADDRESS_INFO(r,"rw", KNX_pswswitch.dpt.GetData.DPT);
				((KNX_TechData)this.techData).Addresses.Add(ai);
				return;
			}
			if (r != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(r,"r", KNX_pswswitch.dpt.GetData.DPT);
				((KNX_TechData)this.techData).Addresses.Add(ai);
			}
			if (w != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(w,"w", KNX_pswswitch.dpt.GetData.DPT);
				((KNX_TechData)this.techData).Addresses.Add(ai);
			}
 		}
		/// <summary>
		/// The last character of the sender's name is the box number. For example, "tbW2" gives
		/// "2", so tbR2 receives the text. The feedback boxes mirror the write boxes through this,
		/// which relies on the tbW1..3 and tbR1..3 names.
		/// </summary>
		private void tbWrite_TextChanged(object sender, EventArgs e)
		{
			string index = ((Control)sender).Name.Substring( ((Control)sender).Name.Length-1 );
			this.Controls["tbR"+index].Text = ((Control)sender).Text;
		}

		/// <summary>
		/// '.', ',' and '/' are swallowed and move focus to the next control in tab order, so
		/// typing "1/2/3" spreads over the three boxes.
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
        /// Each combo gets its own list from GetComponents, filtered by the current filter and the
        /// dpt bit size. The width is measured once from the feedback combo and used for both.
        /// SelectedIndex -1 leaves both with no selection. Without KNX_DATA, both are unbound.
        /// </summary>
        void FillCombo()
        {
            if (DelegateContainer.KNX_DATA != null)
            {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";

                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";

                skipSelectedIndexChanged = true;

                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { KNX_pswswitch.dpt.GetData.Bits });
                int tempWidth = this.CalculateComboWidth(cbFeedback);
                cbFeedback.DropDownWidth = tempWidth;
                cbFeedback.SelectedIndex = -1;

                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { KNX_pswswitch.dpt.GetData.Bits });
                cbWrite.DropDownWidth = tempWidth;
                cbWrite.SelectedIndex = -1;

                skipSelectedIndexChanged = false;
            }
            else
            {
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
            }
        }
        /// <summary>
        /// Returns the widest Display text in pixels, but at least 100. For example, item widths 80
        /// and 180 give 180, and all items under 100 give 100. Any exception ends the loop and
        /// keeps the widest width so far.
        /// </summary>
        int CalculateComboWidth(ComboBox c)
        {
            int maxWidth = 100;
            System.Drawing.Graphics g = c.CreateGraphics();
            int width = 0;
            try
            {
                foreach (object item in c.Items)
                {
                    if (item != null)
                    {
                        width = (int)g.MeasureString(((ImportedData.DisplayValuePair)item).Display, c.Font).ToSize().Width;
                        if (width > maxWidth)
                            maxWidth = width;
                    }
                }
            }
            catch { }
            g.Dispose(); g = null;
            return maxWidth;
        }
        /// <summary>
        /// Only a Value with exactly three '/' parts is copied into the feedback boxes; anything
        /// else leaves them unchanged.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string val = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (val != null)
                {
                    string[] temp = val.Split(new char[] { '/' });
                    if (temp.Length == 3)
                    {
                        this.tbR1.Text = temp[0];
                        this.tbR2.Text = temp[1];
                        this.tbR3.Text = temp[2];
                    }
                }
            }
        }
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// Besides filling the write boxes (which also copies them into the feedback boxes), sets
        /// the control Text from the Display string and advances TabIndex.
        /// </summary>
        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string val = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;
                if (val != null)
                {
                    string[] temp = val.Split(new char[] { '/' });
                    if (temp.Length == 3)
                    {
                        this.tbW1.Text = temp[0];
                        this.tbW2.Text = temp[1];
                        this.tbW3.Text = temp[2];
                    }

                    // extract name and set to control
                    string s = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;
                    // Keeps the text starting two characters after the first '-'. For example,
                    // "1/2/3 - Lamp" has the dash at 6, so Text becomes "Lamp". With no dash, or a
                    // dash too near the end, the whole Display string is used.
                    int index = s.IndexOf("-");
                    if (index != -1 && index + 2 < s.Length)
                        s = s.Substring(s.IndexOf("-") + 2);
                    // The TabIndex step below counts up and wraps: 10 becomes 11, and 11 becomes
                    // 1.
                    this.Text = s;

                    // set next tab item
                    this.TabIndex = (this.TabIndex > 10) ? 1 : ++this.TabIndex;
                }
            }
        }
        /// <summary>
        /// Rebinding clears both combo selections but leaves the address boxes unchanged.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the tbW boxes have TextChanged wired, which gives the one-way write-to-feedback
		/// mirroring. cbUsed starts checked, so the first filter is NOT_USED.
		/// </summary>
		private void InitializeComponent()
		{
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
			// KNX_pswswitch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.cbUsed);
			this.Controls.Add(this.cbWrite);
			this.Controls.Add(this.cbFeedback);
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
			this.Name = "KNX_pswswitch";
			this.Size = new System.Drawing.Size(334, 167);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
