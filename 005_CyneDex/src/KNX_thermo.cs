/*
 * Edits a temperature component's write address, feedback address and increase/decrease step, each
 * address as three group-address boxes. Assigning TechData parses its Param text into the boxes
 * and refills both combo boxes from the imported KNX data, filtered by the used/not-used check
 * box. Picking a combo entry or typing in a write box fills the address boxes, and each write box
 * copies its text into the matching feedback box. TestValues checks the boxes, writes a knx
 * element and a step element back into TechData.Param and rebuilds the tech data's address list.
 * The static methods read stored Param text without needing an instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using vCommonTools;
using CyneDex.Dialog;
using vXML;
using System.Xml;
using System.Collections;
using CyneDex.Konnex;
using System.Globalization;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public partial class KNX_thermo : UserControl, IJalrovexComponent
	{
		#region ATTRIBUTES
			/// <summary>
			/// Shared by every instance; its DPT code labels each address entry, and its bit width
			/// filters which imported addresses the combo boxes offer.
			/// </summary>
			private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Value_Temp);
			private const string UI_NAME = "thermo";
			private const string MID = "0";
			private IComponentTechData techData;
			private bool skipSelectedIndexChanged = false;
			/// <summary>
			/// Both ParseParameter and cbUsed_CheckedChanged reset this from the check box before
			/// FillCombo runs.
			/// </summary>
			ImportedData.USED filter = ImportedData.USED.NOT_USED;
		#endregion

		#region CONSTRUCTOR
			public KNX_thermo()
			{
				InitializeComponent();
				// Each caption is looked up by its Tag key, and the designer text stays when no
				// translation exists.
				if (LANGUAGES.GetTranslation(lblRead.Tag.ToString()) != null) lblRead.Text = LANGUAGES.GetTranslation(lblRead.Tag.ToString());
				if (LANGUAGES.GetTranslation(lblWrite.Tag.ToString()) != null) lblWrite.Text = LANGUAGES.GetTranslation(lblWrite.Tag.ToString());
				if (LANGUAGES.GetTranslation(lblStep.Tag.ToString()) != null) lblStep.Text = LANGUAGES.GetTranslation(lblStep.Tag.ToString());
                if (LANGUAGES.GetTranslation(cbUsed.Tag.ToString()) != null) cbUsed.Text = LANGUAGES.GetTranslation(cbUsed.Tag.ToString());
			}
		#endregion

		#region STATICS
			/// <summary>
			/// Returns null when tech is null or its Param cannot be loaded. A blank or missing
			/// step falls back to RES.THERMO_DEFAULT_STEP, or to "" if that is null. The result is
			/// a "thermo" element with iid, pid, sid and step attributes, a name tag and a
			/// parameters tag holding a "°C" suffix.
			/// </summary>
			public static XmlNode GetXmlUIDescription (int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
			{	
				if (tech == null) return null;
				VXMLObjectDescriptor rxvxml = new VXMLObjectDescriptor ();
				if (!rxvxml.LoadDataFromString("root", tech.Param)) return null;
				string step = rxvxml.GetTagValue("step"); if (((step==null)||(step.Trim()==""))) step = RES.THERMO_DEFAULT_STEP ?? "";
				VXMLObjectDescriptor xvxml = new VXMLObjectDescriptor (
				    UI_NAME,
					new string[] {"iid", "pid", "sid", "step"},
					new string[] {iid.ToString(), pid.ToString(), tech.SID.ToString(),step}
				);
				xvxml.AddTag ("name",descr,true);
				xvxml.SetTagValue ("parameters","");
                xvxml.AddTagTo("suffix", "°C", "parameters");
				step = null;
				return xvxml.GetXmlData();
			}
			public static int GetNextServerID (int val)
			{	return val+1;	}
			/// <summary>
			/// Accepts both stored forms: an "eib" form with r and w tags, and a "knx" form whose
			/// mid equals MID, with fbk and wrt attributes on val. Equal addresses give a single
			/// "rw" entry; otherwise "r" and "w" entries are added for whichever exist. For example
			/// r = w = "1/2/3" gives one "rw" entry, r only gives one "r" entry, and neither gives
			/// null rather than an empty list.
			/// </summary>
			public static ArrayList BuildAddressInfo (string data)
			{	string r=null, w=null;
				VXMLObjectDescriptor rx = new VXMLObjectDescriptor ();
				if (rx.LoadDataFromString(data)) {
			    	if (rx.GetTagValue("eib") != null) {
                        r = rx.GetTagValue("r"); w = rx.GetTagValue("w");
			    	} else if ((rx.GetTagValue("knx") != null)&&(rx.GetNodeAttributes("knx")["mid"].Value == MID)) {
                        r = rx.GetNodeAttributes("val")["fbk"].Value; w = rx.GetNodeAttributes("val")["wrt"].Value;
			    	}
                }
                ArrayList info = new ArrayList();
                KNX_TechData.ADDRESS_INFO i=new KNX_TechData.ADDRESS_INFO();
                if ((r!=null)&&(r.Equals(w))) {
                    i = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                    info.Add(i);
                    r=null;w=null;
                    return info;
                }
                if (r!=null) {
                    i = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                    info.Add(i);
                }
                if (w!=null) {
                    i = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                    info.Add(i);
                }
                r=null;w=null;
                if (info.Count <= 0) return null;
                return info;
			}
		#endregion METHODS

		#region PUBLIC / PROTECTED METHODS
			//<knx mid="0"><val dpt="DPT_Value_Tempd" wrt="xx/yy/zz" fbk="aa/bb/cc"></val></knx>
			private bool ParseParameter (string param)
			{
                // The combos are refilled before the boxes are set, so their selections are
                // cleared and cannot overwrite the parsed values.
                filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED);
                FillCombo();
                // A null Param yields empty addresses, the default step and false; every other
                // path returns true, even when the text could not be parsed.
                if (param == null)
                {
					tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = "";
					tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = "";
					tbStep.Text=RES.THERMO_DEFAULT_STEP;
					return false;
				}
			 	VXMLObjectDescriptor xvxml = new VXMLObjectDescriptor();
				// TestValues stores two sibling elements one after the other, so the text is
				// loaded under a "root" element.
				if (xvxml.LoadDataFromString("root", param)) {
			         string step = xvxml.GetTagValue("step"); if ((step!=null)&&(step!="")) tbStep.Text = step;
			         else tbStep.Text=RES.THERMO_DEFAULT_STEP;
			         step = null;
			    	// The write boxes are filled before the feedback boxes because
			    	// tbWrite_TextChanged copies each write box into its feedback box; filling
			    	// feedback first would have it overwritten by the write address.
			    	if (xvxml.GetTagValue("eib") != null) {
			    		string r=null,w=null;
			    		try {w = xvxml.GetTagValue("w");
			    		if (w != null) {
				    		// An address with fewer than three parts throws on indexing, and the
				    		// catch clears the boxes and drops that address.
				    		string[] waddr = w.Split('/'); 
							tbW1.Text = waddr[0]; tbW2.Text = waddr[1]; tbW3.Text = waddr[2]; waddr=null;
			    		}
			    		} catch {tbW1.Text=""; tbW2.Text=""; tbW3.Text=""; w=null;}
			    		try {
			    		r = xvxml.GetTagValue("r");
			    		if (r != null) { 
				    		string[] raddr = r.Split('/');
				    		tbR1.Text = raddr[0]; tbR2.Text = raddr[1]; tbR3.Text = raddr[2]; raddr=null;
			    		}
			    		} catch { tbR1.Text=""; tbR2.Text=""; tbR3.Text=""; r=null;}
			    		// Rebuilds TechData's address list from what was read; an address that
			    		// failed to split is passed as null and gets no entry.
			    		BuildAddressInfo(r, w);
			    		r=null; w=null;
			    	} else if ((xvxml.GetTagValue("knx") != null)&&(xvxml.GetNodeAttributes("knx")["mid"].Value == MID)) {
						string w = xvxml.GetNodeAttributes("val")["wrt"].Value;
						if (w != null) {
							try {
				    		string[] waddr = w.Split('/'); 
							tbW1.Text = waddr[0]; tbW2.Text = waddr[1]; tbW3.Text = waddr[2]; waddr=null;
			    			} catch {tbW1.Text=""; tbW2.Text=""; tbW3.Text="";}
						}
						string r = xvxml.GetNodeAttributes("val")["fbk"].Value;
						if (r != null) {
							try {
			    				string[] raddr = r.Split('/');
			    				tbR1.Text = raddr[0]; tbR2.Text = raddr[1]; tbR3.Text = raddr[2]; raddr=null;
			    			} catch {tbR1.Text=""; tbR2.Text=""; tbR3.Text="";}
			    		}
					   	BuildAddressInfo(r, w);
						r=null; w=null;
			    	} else { tbR1.Text=""; tbR2.Text=""; tbR3.Text=""; tbW1.Text=""; tbW2.Text=""; tbW3.Text=""; tbStep.Text=RES.THERMO_DEFAULT_STEP; }
				} else { tbR1.Text=""; tbR2.Text=""; tbR3.Text=""; tbW1.Text=""; tbW2.Text=""; tbW3.Text=""; tbStep.Text=RES.THERMO_DEFAULT_STEP; }
				return true;
			}
			/// <summary>
			/// Setting this immediately parses Param into the controls, so it must be assigned
			/// before TestValues, which writes back into it.
			/// </summary>
			public IComponentTechData TechData {
				get {	return techData;	}
				set {	techData = value; 
						ParseParameter(TechData.Param);
				}
			}
			/// <summary>
			/// Returns the first control holding an invalid value after showing a message, or null
			/// once every value passes and Param has been rewritten. The three address parts must
			/// be 0..15, 0..7 and 0..255; empty or non-numeric text fails the conversion and lands
			/// in the same catch.
			/// </summary>
			public Control TestValues()
			{//<knx mid="0"><val dpt="DPT_Value_Tempd" wrt="xx/yy/zz" fbk="aa/bb/cc"></val></knx>
				try {
					if ((Convert.ToInt16(tbR1.Text.Trim())<0)||(Convert.ToInt16(tbR1.Text.Trim())>15)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1185")!=null?LANGUAGES.GetTranslation("1185"):"Wrong 'feedback address'.\r\nAccepted values 0..15", Message.MessageButtons.OK); return tbR1;}
				try {
					if ((Convert.ToInt16(tbR2.Text.Trim())<0)||(Convert.ToInt16(tbR2.Text.Trim())>7)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1186")!=null?LANGUAGES.GetTranslation("1186"):"Wrong 'feedback address'.\r\nAccepted values 0..7", Message.MessageButtons.OK); return tbR2;}
				try {
					if ((Convert.ToInt16(tbR3.Text.Trim())<0)||(Convert.ToInt16(tbR3.Text.Trim())>255)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1187")!=null?LANGUAGES.GetTranslation("1187"):"Wrong 'feedback address'.\r\nAccepted values 0..255", Message.MessageButtons.OK); return tbR3;}
				try {
					if ((Convert.ToInt16(tbW1.Text.Trim())<0)||(Convert.ToInt16(tbW1.Text.Trim())>15)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1190")!=null?LANGUAGES.GetTranslation("1190"):"Wrong 'write address'.\r\nAccepted values 0..15", Message.MessageButtons.OK); return tbW1;}
				try {
					if ((Convert.ToInt16(tbW2.Text.Trim())<0)||(Convert.ToInt16(tbW2.Text.Trim())>7)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1191")!=null?LANGUAGES.GetTranslation("1191"):"Wrong 'write address'.\r\nAccepted values 0..7", Message.MessageButtons.OK); return tbW2;}
				try {
					if ((Convert.ToInt16(tbW3.Text.Trim())<0)||(Convert.ToInt16(tbW3.Text.Trim())>255)) throw (new Exception());
				} catch { Message.Show (LANGUAGES.GetTranslation("1192")!=null?LANGUAGES.GetTranslation("1192"):"Wrong 'write address'.\r\nAccepted values 0..255", Message.MessageButtons.OK); return tbW3;}					
	 			try {
					// Commas become dots and the text is parsed with the invariant culture, so
					// "2,5" and "2.5" both give 2.5; the normalized text is written back into the
					// box and stored.
					tbStep.Text = tbStep.Text.Trim().Replace (',','.');
					float step = Convert.ToSingle(tbStep.Text, CultureInfo.InvariantCulture.NumberFormat);
					if ((step<0.1)||(step>100)) throw (new Exception());
				} catch { Message.Show ((LANGUAGES.GetTranslation("1245")!=null?LANGUAGES.GetTranslation("1245"):"Wrong step value.\r\nAccepted values")+" 0.1-99.9", Message.MessageButtons.OK); return tbStep;}
				VXMLObjectDescriptor xknx = new VXMLObjectDescriptor ("knx");
				xknx.SetTagAttribute ("knx", "mid", MID);
				VXMLObjectDescriptor xgrp = new VXMLObjectDescriptor ("grp");
				xgrp.AddTag ("val","");
				string r = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
				string w = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();
				xgrp.SetTagAttribute ("val","dpt",dpt.GetData.DPT);
				xgrp.SetTagAttribute ("val","wrt",w);
				xgrp.SetTagAttribute ("val","fbk",r);
				xknx.AddNode(xgrp.GetXmlData());
				VXMLObjectDescriptor xwh = new VXMLObjectDescriptor ("wh");
				xwh.AddTag("step",tbStep.Text);
				// Param becomes the knx element followed by a wh element holding the step, the
				// layout ParseParameter reads back.
				techData.Param = xknx.ToString()+xwh.ToString();
				BuildAddressInfo (r, w);
				xwh = null; xgrp = null; xknx = null; r = null; w = null;
				return null;
			}
			/// <summary>
			/// Not used by this component: the getter always returns null and the setter ignores
			/// its value.
			/// </summary>
			public FunctionalBlock[] FunctionalBlocks {
				get { return null; }
				set {	}
			}
			public object CustomData {
				get { return null; }
				set {}
			}
			/// <summary>
			/// Replaces the tech data's address list with entries built like the static
			/// BuildAddressInfo, "rw" when both addresses are equal. It does nothing when no tech
			/// data is set, and techData must be a KNX_TechData for the cast to succeed.
			/// </summary>
			void BuildAddressInfo (string r, string w)
			{
				if (techData == null) return;
				((KNX_TechData)techData).Addresses = new ArrayList();
			    KNX_TechData.ADDRESS_INFO i;
                if ((r!=null)&&(r.Equals(w))) {
                    i = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                    ((KNX_TechData)techData).Addresses.Add(i);
                    return;
                }
                if (r!=null) {
                    i = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                    ((KNX_TechData)techData).Addresses.Add(i);
                }
                if (w!=null) {
                    i = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                    ((KNX_TechData)techData).Addresses.Add(i);
                }
			}
		#endregion
		
		#region EVENTS
			/// <summary>
			/// The last character of the sender's name picks the feedback box, so typing "5" into
			/// tbW2 also sets tbR2 to "5".
			/// </summary>
			void tbWrite_TextChanged(object sender, EventArgs e)
			{		string n = ((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length-1);
					this.Controls["tbR" + n].Text = ((TextBox)sender).Text;
			}
			/// <summary>
			/// A '.', ',' or '/' is swallowed and focus moves to the next control, so typing
			/// "1/2/3" fills the three boxes in turn.
			/// </summary>
			void tb_KeyPress(object sender, KeyPressEventArgs e)
			{	if ((e.KeyChar.Equals('.'))||(e.KeyChar.Equals(','))||(e.KeyChar.Equals('/'))) {
					e.Handled = true;
					this.SelectNextControl((Control)sender, true, true, true, true);		
				}
			}
            /// <summary>
            /// With no imported KNX data both combos are emptied. Otherwise both get the same
            /// filtered list, and the flag stops their SelectedIndexChanged handlers from copying
            /// values into the boxes while the data source is assigned and the selection reset to
            /// none.
            /// </summary>
            void FillCombo()
            {
                if (DelegateContainer.KNX_DATA!=null) {
                    cbFeedback.DisplayMember = "Display";
                    cbFeedback.ValueMember = "Value";
                    cbWrite.DisplayMember = "Display";
                    cbWrite.ValueMember = "Value";
                    skipSelectedIndexChanged = true;
                    cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                    // Both lists come from the same query, so the width measured on the feedback
                    // combo is reused for the write combo.
                    int fbkWidth = CalculateComboWidth(cbFeedback);
                    cbFeedback.DropDownWidth = fbkWidth;
                    cbFeedback.SelectedIndex = -1;
                    cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                    cbWrite.DropDownWidth = fbkWidth;
                    cbWrite.SelectedIndex = -1;
                    skipSelectedIndexChanged = false;
                } else {
                    cbWrite.DataSource = null;
                    cbFeedback.DataSource = null;
                }
            }
            /// <summary>
            /// Returns the width in pixels of the widest Display text, never less than 100. An item
            /// that is not a DisplayValuePair throws, and the empty catch keeps the widest width
            /// found so far.
            /// </summary>
            int CalculateComboWidth (ComboBox c)
            {
                int max_width = 100, total_width;
                Graphics graphics = c.CreateGraphics();
                try {
                    foreach (object o in c.Items) {
                        if (o != null) {
                            total_width = graphics.MeasureString ((((ImportedData.DisplayValuePair)o).Display), c.Font).ToSize().Width;
                            if (total_width > max_width) max_width = total_width;
                        }
                    }
                } catch { }
                graphics.Dispose(); 
                graphics = null;
                return max_width;
            }
            void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
            {
                if ((cbFeedback.SelectedIndex != -1)&&(!skipSelectedIndexChanged)) {
                    // Only a value that splits into exactly three parts is copied into the
                    // feedback boxes; any other value leaves them unchanged.
                    string s = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                    if (s != null) {
                        string[] values = s.Split('/');                      
                        if (values.Length == 3) {
                            tbR1.Text = values[0];
                            tbR2.Text = values[1];
                            tbR3.Text = values[2];
                        }                        
                    }
                }                
            }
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
            void cbWrite_SelectedIndexChanged(object sender, EventArgs e)
            {
                if ((cbWrite.SelectedIndex != -1)&&(!skipSelectedIndexChanged)) {
                    string s = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;
                    if (s != null) {
                        string[] values = s.Split('/');                      
                        if (values.Length == 3) {
                            tbW1.Text = values[0];
                            tbW2.Text = values[1];
                            tbW3.Text = values[2];
                        }       
                        // The component's Text becomes the part after "- ": for "Room - Kitchen"
                        // the dash is at 5, so the text from index 7 gives "Kitchen". A name
                        // without a dash, or with one in the last two characters, is used whole.
                        string name = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;
                        int i = name.IndexOf("-");
                        if (i != -1) {
                            if ((i+2) < name.Length) name = name.Substring(name.IndexOf("-")+2);
                        }
                        this.Text = name;
                        name = null;
                        this.TabIndex = base.TabIndex<=10 ? TabIndex = TabIndex + 1 : 1;
                    }
                }    
            }
            /// <summary>
            /// Checked shows only unused addresses, unchecked only used ones; refilling also clears
            /// both combo selections.
            /// </summary>
            void cbUsed_CheckedChanged(object sender, EventArgs e)
            {
                filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED);
                FillCombo();
            }
        #endregion
	}
}
