/*
 * A WinForms editor for a KNX switch-style display component. The user either links another KNX
 * component from the project tree or types a three-part feedback group address, and picks one
 * colour for value 0 and one for value 1. Setting TechData lists the linkable components from Tag,
 * loads the stored Param XML into the controls, then rebuilds the list so the linked entry is
 * selected again. TestValues checks the input and writes Param and the read address back into that
 * same techData object. The static helpers turn a Param string into UI description XML or into
 * address info without needing a control instance.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using CyneDex.Konnex;
using vCommonTools;
using vXML;
using Button = System.Windows.Forms.Button;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	public class KNX_gfxinfo : System.Windows.Forms.UserControl, IJalrovexComponent
	{
		private const string UI_NAME = "gfxinfo";
		private const string MID = "0";
		
		/// <summary>
		/// Shared by every instance; its DPT string tags each address entry, and its bit width
		/// filters the feedback list in FillCombo.
		/// </summary>
		private static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);

		private IComponentTechData techData = null;
        /// <summary>
        /// True while FillCombo rebinds cbFeedback, so the change handler does not overwrite the
        /// address boxes during binding.
        /// </summary>
        private bool skipSelectedIndexChanged = false;
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblComponent;
		private System.Windows.Forms.ComboBox cbComponent;
		private System.Windows.Forms.Label lblRSlash2;
		private System.Windows.Forms.Label lblRSlash1;
		private System.Windows.Forms.TextBox tbR3;
		private System.Windows.Forms.TextBox tbR2;
		private System.Windows.Forms.TextBox tbR1;
		private System.Windows.Forms.Label lblRead;
		private System.Windows.Forms.RadioButton rbChoiceComponent;
		private System.Windows.Forms.RadioButton rbChoiceReference;
		private System.Windows.Forms.ColorDialog color;
		private System.Windows.Forms.Label lblWhen1;
		private System.Windows.Forms.Label lblWhen0;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.PictureBox pbColor1;
		private System.Windows.Forms.PictureBox pbColor0;
        private System.Windows.Forms.ComboBox cbFeedback;
        private System.Windows.Forms.CheckBox cbUsed;

		/// <summary>
		/// Holds Component objects in the same order as cbComponent.Items, so combo index i maps to
		/// alComponents[i]; ParseTagValue rebuilds both together.
		/// </summary>
		ArrayList alComponents = new ArrayList();
		/// <summary>
		/// Position of the linked component in alComponents, or -1 when none is linked;
		/// ParseParameter sets it and ParseTagValue re-applies it after refilling the combo.
		/// </summary>
		int referenceSelectedIndex = -1;

        /// <summary>
        /// Starts as NOT_USED to match cbUsed, which the designer creates checked.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;


		/// <summary>
		/// Each label replaces its designer text with the translation keyed by its Tag; when no
		/// translation is found, the English designer text stays.
		/// </summary>
		public KNX_gfxinfo()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			if (LANGUAGES.GetTranslation((String)rbChoiceReference.Tag) != null)
				rbChoiceReference.Text = LANGUAGES.GetTranslation((String)rbChoiceReference.Tag);
			if (LANGUAGES.GetTranslation((String)lblComponent.Tag) != null)
				lblComponent.Text = LANGUAGES.GetTranslation((String)lblComponent.Tag);
			if (LANGUAGES.GetTranslation((String)rbChoiceComponent.Tag) != null)
				rbChoiceComponent.Text = LANGUAGES.GetTranslation((String)rbChoiceComponent.Tag);
			if (LANGUAGES.GetTranslation((String)lblRead.Tag) != null)
				lblRead.Text = LANGUAGES.GetTranslation((String)lblRead.Tag);
			if (LANGUAGES.GetTranslation((String)lblColor.Tag) != null)
				lblColor.Text = LANGUAGES.GetTranslation((String)lblColor.Tag);
			if (LANGUAGES.GetTranslation((String)lblWhen0.Tag) != null)
				lblWhen0.Text = LANGUAGES.GetTranslation((String)lblWhen0.Tag);
			if (LANGUAGES.GetTranslation((String)lblWhen1.Tag) != null)
				lblWhen1.Text = LANGUAGES.GetTranslation((String)lblWhen1.Tag);
			if (LANGUAGES.GetTranslation((String)cbUsed.Tag) != null)
				cbUsed.Text = LANGUAGES.GetTranslation((String)cbUsed.Tag);
		}

		/// <summary>
		/// Returns null when tech is null. color0/color1 in Param are decimal ARGB integers, as
		/// TestValues writes them; they are turned into "0x"+RRGGBB with the alpha dropped. For
		/// example, Color.Blue is stored as -16776961, giving R=0, G=0, B=255 and so "0x0000FF". A
		/// missing, empty or unparsable value keeps the red/green default, and so does a Param that
		/// does not load.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			//Return null if TechData is empty
			if (tech == null)
				return null;

			// tags and values are paired by position, so both arrays must keep the same order.
			string[] tags = new string[] { "iid", "pid", "sid", "color0", "color1" };
			vXML.VXMLObjectDescriptor id = new vXML.VXMLObjectDescriptor();
			String sColor0 = "0xFF0000";
			String sColor1 = "0x00FF00";
			if (id.LoadDataFromString("root", tech.Param))
			{
				try
				{
					if(id.GetTagValue("color0") != null && !"".Equals(id.GetTagValue("color0")))
					{
						Color cColor0 = Color.FromArgb(Convert.ToInt32(id.GetTagValue("color0")));
						sColor0 = "0x" + cColor0.R.ToString("X2") + cColor0.G.ToString("X2") + cColor0.B.ToString("X2");					
					}
				}
				catch
				{
					sColor0 = "0xFF0000";
				}
				try
				{
					if(id.GetTagValue("color1") != null && !"".Equals(id.GetTagValue("color1")))
					{
						Color cColor1 = Color.FromArgb(Convert.ToInt32(id.GetTagValue("color1")));
						sColor1 = "0x" + cColor1.R.ToString("X2") + cColor1.G.ToString("X2") + cColor1.B.ToString("X2");					
					}
				}
				catch
				{
					sColor1 = "0x00FF00";
				}
			}

			String[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString(), sColor0, sColor1 };
				
			id = null;
			sColor0 = null;
			sColor1 = null;
		
			VXMLObjectDescriptor vXMLObjDescr = new VXMLObjectDescriptor(UI_NAME, tags, values);
			vXMLObjDescr.SetTagValue(UI_NAME, descr, true);
			return (vXMLObjDescr.GetXmlData());						
		}

		/// <summary>
		/// val is a copy, so the increment only affects the returned value: 7 gives 8.
		/// </summary>
		public static int GetNextServerID(int val)
		{
			return ++val;
		}

		/// <summary>
		/// Matches the EveType that the TechData setter forces onto techData.
		/// </summary>
		public static string GetEveType()
		{
			return "switch";
		}

        /// <summary>
        /// Reads the feedback address from a Param string in either layout: an "eib" tag with an
        /// "r" tag, or a "knx" node whose mid equals MID with an fbk attribute on "val". Any other
        /// layout returns null, as does a string that fails to load. On success it returns a
        /// one-element list holding a read-only ("r") entry with the switch DPT; if ADDRESS_INFO
        /// rejects the address, it returns null.
        /// </summary>
        public static ArrayList BuildAddressInfo(string data)
        {
            String r = null;

            VXMLObjectDescriptor xmlData = new VXMLObjectDescriptor();
            if (xmlData.LoadDataFromString("param", data))
            {
                if (xmlData.GetTagValue("eib") != null)
                    r = xmlData.GetTagValue("r");
                else
                    if (xmlData.GetTagValue("knx") != null && xmlData.GetNodeAttributes("knx")["mid"].Value == MID)
                        r = xmlData.GetNodeAttributes("val")["fbk"].Value;
                    else
                        return null;
            }
            ArrayList addrs = new ArrayList();
            KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();
            if (r != null)
            {
                try
                {
                    // Read address only
                    ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                    addrs.Add(ai);
                    r = null;
                    return addrs;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    r = null;
                    return null;
                }
            }
            else
            {
                r = null;
                return null;
            }
        }

        /// <summary>
        /// Resets the UI, then loads Param into it. The first selection block always lands on
        /// component mode, because referenceSelectedIndex was just set to -1. It returns false only
        /// for a null param, in which case the colours keep their current values.
        /// </summary>
        private bool ParseParameter(String param)
		{
            filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.BOTH);
            FillCombo();
			referenceSelectedIndex = -1;
						
			tbR1.Text = "";
			tbR2.Text = "";
			tbR3.Text = "";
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
				rbChoiceComponent.Checked = false;
				rbChoiceReference.Checked = true;
			}
			else
			{
				rbChoiceReference.Checked = false;
				rbChoiceComponent.Checked = true;
			}
			// Called directly because setting Checked to its current value raises no
			// CheckedChanged, and the enabled state of the boxes and combo must still follow the
			// radio buttons.
			rbChoiceReference_CheckedChanged(this, null);

			//If param is null return false
			if (param == null)
				return false;

			VXMLObjectDescriptor xmlData = new VXMLObjectDescriptor();
			//Load data from params if possible
			if (xmlData.LoadDataFromString("root", param))
			{
				// Colours are read first as decimal ARGB, which is what TestValues writes, then as
				// base-16 text such as "0xFF0000" (16711680), and otherwise red and green are
				// used.
				try
				{
					pbColor0.BackColor = xmlData.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xmlData.GetTagValue("color0"))) : Color.Red;
					pbColor1.BackColor = xmlData.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xmlData.GetTagValue("color1"))) : Color.Green;
				}
				catch
				{
					try
					{
						pbColor0.BackColor = xmlData.GetTagValue("color0") != null ? Color.FromArgb(Convert.ToInt32(xmlData.GetTagValue("color0"), 16)) : Color.Red;
						pbColor1.BackColor = xmlData.GetTagValue("color1") != null ? Color.FromArgb(Convert.ToInt32(xmlData.GetTagValue("color1"), 16)) : Color.Green;
					}
					catch
					{
						pbColor0.BackColor = Color.Red;
						pbColor1.BackColor = Color.Green;
					}
				}
								
				// A linkedsid is matched against the SID of each listed component; if none
				// matches, referenceSelectedIndex stays -1 and component mode is shown.
				String s = xmlData.GetTagValue("linkedsid");
				if (s != null)
				{
					for(int i = 0; i < alComponents.Count; i++)
					{
						if (Convert.ToInt32(s) == ((Component)alComponents[i]).TechData.SID)
						{
							referenceSelectedIndex = i;
							break;
						}
					}
				}
				else
				{
					// Without a link, the address comes from the eib or knx layout, the same way
					// the static BuildAddressInfo reads it.
					referenceSelectedIndex = -1;
					
					if (xmlData.GetTagValue("eib") != null)
						s = xmlData.GetTagValue("r");
					else
						if (xmlData.GetTagValue("knx") != null && xmlData.GetNodeAttributes("knx")["mid"].Value == MID)
							s = xmlData.GetNodeAttributes("val")["fbk"].Value;

					if (s != null)
					{
						try
						{
							// "1/2/3" fills the three boxes. With fewer than three parts, arr[2]
							// throws and the boxes are cleared; extra parts are ignored.
							string[]arr = s.Split('/');
							tbR1.Text = arr[0];
							tbR2.Text = arr[1];
							tbR3.Text = arr[2];
							arr = null;
							// Replaces techData.Addresses with a single read entry for the loaded
							// address.
							BuildAddressInfo(s, null);
							s = null;
						}
						catch
						{
							s = null;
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
            // Second pass: referenceSelectedIndex may now point at the linked component, which
            // switches the control to reference mode.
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
				rbChoiceComponent.Checked = false;
				rbChoiceReference.Checked = true;
			}
			else
			{
				rbChoiceReference.Checked = false;
				rbChoiceComponent.Checked = true;
			}
			rbChoiceReference_CheckedChanged(this, null);

			return true;
		}

		/// <summary>
		/// Tag is read as a two-level Node tree. Each first-level Value becomes a name prefix, and
		/// each second-level Value is a Component. Only KNX components (bus type compared
		/// case-insensitively) whose type is not in the exclusion list are added, and this
		/// control's own type is among those left out. When Tag is null, the existing list is kept.
		/// The method always returns true.
		/// </summary>
		private bool ParseTagValue()
		{
			if (this.Tag == null)
				return true;
			
			alComponents = new ArrayList();

			cbComponent.Items.Clear();

			Node n = (Node)this.Tag;

			if (n == null)
				return true;
			Node[] nLT1 = n.GetChildren;
			
			if (nLT1 == null || nLT1.Length <= 0)
				return true;

			for(int nInd1 = 0; nInd1 < nLT1.Length; nInd1++)
			{												
				Node[] nLT2 = nLT1[nInd1].GetChildren;
				
				if (nLT2 == null || nLT2.Length <= 0)
					continue;

				for(int nInd2 = 0; nInd2 < nLT2.Length; nInd2++)
				{					
					if(((Component)nLT2[nInd2].Value).TechData.BusType.ToLower().Equals("knx"))
					{
						String sRoomName  = null;
						String sDeviceName = null;
						String sTechName = null;
						String sBusType = null;
						String sType = null;
						if(((Component)nLT2[nInd2].Value).TechData.Type != "labelinfo" &&
							((Component)nLT2[nInd2].Value).TechData.Type != "pwrcons" &&
							((Component)nLT2[nInd2].Value).TechData.Type != UI_NAME &&
							((Component)nLT2[nInd2].Value).TechData.Type != "thermoChronoWeek" && 
							((Component)nLT2[nInd2].Value).TechData.Type != "info" && 
							((Component)nLT2[nInd2].Value).TechData.Type != "dropdown")
						{
							alComponents.Add(nLT2[nInd2].Value);
							
							sRoomName = nLT1[nInd1].Value + ": ";

							sDeviceName = ((Component)nLT2[nInd2].Value).TechData.TechName;
							sBusType = ((Component)nLT2[nInd2].Value).TechData.BusType;
							sType = ((Component)nLT2[nInd2].Value).TechData.Type;

							// Label format: "<first-level value>: <TechName> (<BusType> -
							// <Type>)".
							cbComponent.Items.Add(sRoomName + sDeviceName + " (" + sBusType + " - " + sType + ")");

							sRoomName = null;
							sDeviceName = null;
							sTechName = null;
							sBusType = null;
							sType = null;
						}
					}
					// Clearing Items drops any selection, so the saved index is re-applied once
					// the combo has grown past it; this is what restores the linked entry on the
					// second call from the TechData setter.
					if(referenceSelectedIndex != -1 && referenceSelectedIndex < cbComponent.Items.Count)
					{
						cbComponent.SelectedIndex = referenceSelectedIndex;
					}
				}
			}
			return true;
		}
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

                // ParseTagValue builds the list before ParseParameter looks up the linked
                // component, and runs again afterwards. EveType is always forced to "switch".
                // The value must not be null, because its Param is read right away.
                ParseTagValue();
                ParseParameter(techData.Param);

                // This second call repopulates the combo and reselects the linked component that
                // ParseParameter has just found.
                ParseTagValue();

                techData.EveType = "switch";
            }
        }

        /// <summary>
        /// Returns the control that should get focus when validation fails, or null when it passes.
        /// Exceptions while building Param are swallowed and also give null. techData must be a
        /// KNX_TechData, because it is cast directly.
        /// </summary>
        public Control TestValues()
		{
			// Check if read component set as a reference
			if (rbChoiceReference.Checked)
			{
				// Confirm that is set a component
				if (this.cbComponent.SelectedItem == null || this.cbComponent.SelectedIndex == -1)
				{
					Message.Show((LANGUAGES.GetTranslation("1184") != null) ? LANGUAGES.GetTranslation("1184") : "You must select a component as reference!", 
						Message.MessageButtons.OK);
					return cbComponent;										
				}
				try
				{
					VXMLObjectDescriptor param = new VXMLObjectDescriptor("knx");
					param.SetTagAttribute("knx", "mid", MID);
					VXMLObjectDescriptor writeBuffer = new VXMLObjectDescriptor("grp");
					writeBuffer.AddTag("val", "");
					writeBuffer.SetTagAttribute("val", "dpt", dpt.GetData.DPT);

					// The combo index is valid for alComponents because both lists are filled in
					// step.
					ArrayList a = ((KNX_TechData)(((Component)alComponents[this.cbComponent.SelectedIndex]).TechData)).Addresses; 
					if (a != null)
					{
						((KNX_TechData)this.techData).Addresses = new ArrayList();
						// Only the first address whose flags contain "r" is copied, so an "rw"
						// entry also matches. If the linked component has no Addresses list,
						// techData.Addresses is left unchanged.
						foreach(KNX_TechData.ADDRESS_INFO ai in a)
						{
							if (ai.flags != null && ai.flags.IndexOf("r") != -1)
							{
								writeBuffer.SetTagAttribute("val", "fbk", ai.address);
								((KNX_TechData)this.techData).Addresses.Add(ai);
								break;
							}
						}
					}

					param.AddNode(writeBuffer.GetXmlData());
					
					VXMLObjectDescriptor param1 = new VXMLObjectDescriptor("wh");
					// linkedsid is what ParseParameter later uses to find and select this
					// component again.
					param1.AddTag("linkedsid", ((Component)alComponents[this.cbComponent.SelectedIndex]).TechData.SID.ToString());
					param1.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
					param1.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
	
					// Param is the knx fragment followed by the wh fragment; ParseParameter reads
					// linkedsid, color0/color1 and the knx/val attributes back from this string.
					techData.Param = param.ToString() + param1.ToString();

					BuildAddressInfo(((Component)alComponents[this.cbComponent.SelectedIndex]).TechData.Param);

					param1 = null;
					param = null;
				}
				catch
				{
				}
				return null;
			}

			// Check if read component set directly
			int tmp;
			try
			{
				// Convert.ToInt16 throws on empty or non-numeric text, which leads to the same
				// message as an out-of-range value. For example, "16" fails the 0..15 check.
				tmp = Convert.ToInt16(tbR1.Text.Trim());
				if (tmp < 0 || tmp > 15) throw new Exception();
			}
			catch
			{
				// Because of operator precedence, the line break and the range hint are only part
				// of the English fallback, not of a found translation.
				Message.Show((LANGUAGES.GetTranslation("1185") != null) ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'." +
					Environment.NewLine + "Accepted values 0..15", 
					Message.MessageButtons.OK);
				return tbR1;
			}

			try
			{
				tmp = Convert.ToInt16(tbR2.Text.Trim());
				if (tmp < 0 || tmp > 7) throw new Exception();
			}
			catch
			{
				Message.Show((LANGUAGES.GetTranslation("1186") != null) ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'." +
					Environment.NewLine + "Accepted values 0..7", Message.MessageButtons.OK);
				return tbR2;
			}

			try
			{
				tmp = Convert.ToInt16(tbR3.Text.Trim());
				if (tmp < 0 || tmp > 255) throw new Exception();
			}
			catch
			{
				Message.Show((LANGUAGES.GetTranslation("1187") != null) ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'." +
					Environment.NewLine + "Accepted values 0..255", Message.MessageButtons.OK);
				return tbR3;
			}

			try
			{
				// Builds the same knx/grp structure as reference mode, with fbk set to the trimmed
				// boxes, such as "1/2/3". There is no linkedsid, so the next load goes back to the
				// typed address.
				VXMLObjectDescriptor param = new VXMLObjectDescriptor("knx");
				param.SetTagAttribute("knx", "mid", MID);
				VXMLObjectDescriptor writeBuffer = new VXMLObjectDescriptor("grp");
				writeBuffer.AddTag("val", "");
				String sFbk = tbR1.Text.Trim() + "/" +
					tbR2.Text.Trim() + "/" +
					tbR3.Text.Trim();
				writeBuffer.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
				writeBuffer.SetTagAttribute("val", "fbk", sFbk);
				param.AddNode(writeBuffer.GetXmlData());
				BuildAddressInfo(sFbk, null);
				
				VXMLObjectDescriptor param1 = new VXMLObjectDescriptor("wh");
				param1.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
				param1.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());
				techData.Param = param.ToString() + param1.ToString();
				param1 = null;
				param = null; 
				sFbk = null;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Not used by this control: the getter returns null and assignments are ignored.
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
		/// Same as FunctionalBlocks: the getter returns null and the setter discards the value.
		/// </summary>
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
		/// Replaces techData.Addresses with a new list. Equal r and w give a single "rw" entry;
		/// otherwise the list gets an "r" entry, then a "w" entry, each only if non-null. Callers
		/// here pass w as null, so the result is one read entry, or an empty list when r is null.
		/// Does nothing while techData is null.
		/// </summary>
		private void BuildAddressInfo(String r, String w)
		{
			if (techData == null)
				return;
			((KNX_TechData)techData).Addresses = new ArrayList();
			KNX_TechData.ADDRESS_INFO ai;
			if (r != null && r.Equals(w))
			{
				ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(ai);
				return;
			}
			if (r != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(ai);
			}
			if (w != null)
			{
				ai = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(ai);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.rbChoiceReference = new System.Windows.Forms.RadioButton();
			this.rbChoiceComponent = new System.Windows.Forms.RadioButton();
			this.color = new System.Windows.Forms.ColorDialog();
			this.lblWhen1 = new System.Windows.Forms.Label();
			this.lblWhen0 = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this.pbColor1 = new System.Windows.Forms.PictureBox();
			this.pbColor0 = new System.Windows.Forms.PictureBox();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).BeginInit();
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
            // lblWhen1
            // 
            this.lblWhen1.AutoSize = true;
            this.lblWhen1.Location = new System.Drawing.Point(218, 162);
            this.lblWhen1.Name = "lblWhen1";
            this.lblWhen1.Size = new System.Drawing.Size(84, 13);
            this.lblWhen1.TabIndex = 71;
            this.lblWhen1.Tag = "83";
            this.lblWhen1.Text = "When value is 1";
            // 
            // lblWhen0
            // 
            this.lblWhen0.AutoSize = true;
            this.lblWhen0.Location = new System.Drawing.Point(74, 162);
            this.lblWhen0.Name = "lblWhen0";
            this.lblWhen0.Size = new System.Drawing.Size(84, 13);
            this.lblWhen0.TabIndex = 70;
            this.lblWhen0.Tag = "82";
            this.lblWhen0.Text = "When value is 0";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(17, 202);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(31, 13);
            this.lblColor.TabIndex = 69;
            this.lblColor.Tag = "81";
            this.lblColor.Text = "Color";
            // 
            // pbColor1
            // 
            this.pbColor1.BackColor = System.Drawing.Color.Green;
            this.pbColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor1.Location = new System.Drawing.Point(205, 186);
            this.pbColor1.Name = "pbColor1";
            this.pbColor1.Size = new System.Drawing.Size(100, 50);
            this.pbColor1.TabIndex = 68;
            this.pbColor1.TabStop = false;
            this.pbColor1.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // pbColor0
            // 
            this.pbColor0.BackColor = System.Drawing.Color.Red;
            this.pbColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbColor0.Location = new System.Drawing.Point(64, 186);
            this.pbColor0.Name = "pbColor0";
            this.pbColor0.Size = new System.Drawing.Size(100, 50);
            this.pbColor0.TabIndex = 67;
            this.pbColor0.TabStop = false;
            this.pbColor0.DoubleClick += new System.EventHandler(this.pbColor_DoubleClick);
            // 
            // cbFeedback
            // 
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(176, 117);
            this.cbFeedback.Name = "cbFeedback";
            this.cbFeedback.Size = new System.Drawing.Size(142, 21);
            this.cbFeedback.TabIndex = 45;
            this.cbFeedback.SelectedIndexChanged += new System.EventHandler(this.cbFeedback_SelectedIndexChanged);
            // 
            // cbUsed
            // 
            this.cbUsed.AutoSize = true;
            this.cbUsed.Checked = true;
            this.cbUsed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUsed.Location = new System.Drawing.Point(176, 101);
            this.cbUsed.Name = "cbUsed";
            this.cbUsed.Size = new System.Drawing.Size(97, 17);
            this.cbUsed.TabIndex = 72;
            this.cbUsed.Tag = "178";
            this.cbUsed.Text = "Filter: Not used";
            this.cbUsed.UseVisualStyleBackColor = true;
            this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
            // 
            // KNX_gfxinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.lblWhen1);
            this.Controls.Add(this.lblWhen0);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.pbColor1);
            this.Controls.Add(this.pbColor0);
            this.Controls.Add(this.rbChoiceComponent);
            this.Controls.Add(this.rbChoiceReference);
            this.Controls.Add(this.lblRSlash2);
            this.Controls.Add(this.lblRSlash1);
            this.Controls.Add(this.tbR3);
            this.Controls.Add(this.tbR2);
            this.Controls.Add(this.tbR1);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblComponent);
            this.Controls.Add(this.cbComponent);
            this.Controls.Add(this.cbUsed);
            this.DoubleBuffered = true;
            this.Name = "KNX_gfxinfo";
            this.Size = new System.Drawing.Size(330, 260);
            ((System.ComponentModel.ISupportInitialize)(this.pbColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only rbChoiceReference is wired to this handler; checking the other radio button
		/// unchecks it within the same parent, which also runs it. Component mode enables the
		/// address boxes and disables the reference combo, and reference mode does the reverse.
		/// </summary>
		private void rbChoiceReference_CheckedChanged(object sender, EventArgs e)
		{
			if (rbChoiceComponent.Checked)
			{
				tbR1.Enabled = true;
				tbR2.Enabled = true;
				tbR3.Enabled = true;
				cbComponent.Enabled = false;
				rbChoiceReference.Checked = false;
			}
			else
			{
				tbR1.Enabled = false;
				tbR2.Enabled = false;
				tbR3.Enabled = false;
				cbComponent.Enabled = true;
				rbChoiceComponent.Checked = false;
			}
		}

		/// <summary>
		/// '.', ',' and '/' are swallowed and move focus to the next control in tab order, so
		/// typing "1.2.3" steps through the three boxes. Other characters pass through, and
		/// TestValues rejects non-digits.
		/// </summary>
		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/'))
			{
				e.Handled = true;
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}

		/// <summary>
		/// Both colour boxes share one ColorDialog; sender decides which box gets the new colour,
		/// and Cancel leaves it unchanged.
		/// </summary>
		private void pbColor_DoubleClick(object sender, EventArgs e)
		{
			if(color.ShowDialog() == DialogResult.OK)
				((PictureBox)sender).BackColor = color.Color;
		}

        /// <summary>
        /// Binds cbFeedback to the global KNX data, filtered by used state and by the switch DPT
        /// bit width. The selection is cleared afterwards so nothing is chosen by default. Without
        /// data the list is simply unbound.
        /// </summary>
        private void FillCombo()
        {
            if (DelegateContainer.KNX_DATA != null)
            {
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";
                skipSelectedIndexChanged = true;
                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                cbFeedback.DropDownWidth = CalculateComboWidth(cbFeedback);
                cbFeedback.SelectedIndex = -1;
                skipSelectedIndexChanged = false;
            }
            else
            {
                cbFeedback.DataSource = null; 
            }
        }

        /// <summary>
        /// Measures each item's Display text in the combo's font and returns the widest, with 100
        /// pixels as the minimum. An exception, such as an item of another type, stops measuring
        /// and keeps the widest value found so far.
        /// </summary>
        private int CalculateComboWidth(ComboBox c)
        {
            int maxWidth = 100;
            Graphics graphics = c.CreateGraphics();
            int newWidth = 0;

            try
            {
                foreach (Object obj in c.Items)
                {
                    if (obj != null)
                    {
                        newWidth = (int)graphics.MeasureString(((ImportedData.DisplayValuePair)obj).Display, c.Font).ToSize().Width;
                        if (newWidth > maxWidth) maxWidth = newWidth;
                    }
                }
            }
            catch { }

            graphics.Dispose();
            graphics = null;

            return maxWidth;
        }

        /// <summary>
        /// Passes straight through to the base; cbFeedback_SelectedIndexChanged sets it to the
        /// chosen item's name.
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
        /// Reacts only to real picks, not to binding. A three-part Value fills the address boxes.
        /// Text takes the Display from two characters after the first '-': "1/2/3 - Kitchen light"
        /// has '-' at index 6 and gives "Kitchen light". Without a '-' the whole Display is used.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string s = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (s != null)
                {
                    string[] arr = s.Split(Convert.ToChar("/"));
                    if (arr.Length == 3)
                    {
                        tbR1.Text = arr[0];
                        tbR2.Text = arr[1];
                        tbR3.Text = arr[2];
                    }

                    s = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Display;
                    int i = s.IndexOf("-");
                    if (i != -1 && i + 2 < s.Length)
                    {
                        s = s.Substring(s.IndexOf("-") + 2);
                    }

                    Text = s;
                    s = null;

                    // TabIndex steps up while it is 10 or below and then wraps: 10 becomes 11, and
                    // 11 becomes 1.
                    this.TabIndex = (this.TabIndex <= 10) ? (++this.TabIndex) : 1;
                }
            }
        }

        /// <summary>
        /// Checked lists only entries that are not yet used, and unchecked lists all of them;
        /// rebinding clears the combo selection but leaves the address boxes as they are.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            filter = (cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.BOTH);
            FillCombo();
        }
     }
}
