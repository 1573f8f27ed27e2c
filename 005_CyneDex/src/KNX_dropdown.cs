/*
 * Edits a KNX dropdown component. The user sets a write address and a feedback group address, each
 * typed as three number parts or picked from imported lists, plus a value range and a grid of
 * value IDs with descriptions. Setting TechData parses its Param XML into the controls and
 * rebuilds the address list. TestValues checks the controls and, only when every check passes,
 * writes a new Param string and address list back into that same TechData object. Typing in a
 * write box copies the text into the matching feedback box, so feedback follows the write address
 * unless it is set on its own. The static methods read the same Param format without a control
 * instance.
 */
using System ;
using System.Windows.Forms ;
using CyneDex.Konnex ;
using CyneDex.Dialog ;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	/// <summary>
	/// The user control that edits one dropdown component. Its tech data must be a KNX_TechData,
	/// because the address list is written through a cast to that type.
	/// </summary>
	public class KNX_dropdown : UserControl, IJalrovexComponent
	{
        private const string UI_NAME = "dropdown";
		/// <summary>
		/// Written as the mid attribute of the knx tag by TestValues. A Param is parsed only when
		/// its mid matches this value.
		/// </summary>
		private const string MID = "0" ;
		
		/// <summary>
		/// The object being edited. It is set through TechData and written back by TestValues and
		/// BuildAddressInfo.
		/// </summary>
		private IComponentTechData techData = null ;
		
		/// <summary>
		/// Raised while FillCombo rebinds the combos, so the selection events fired by the
		/// rebinding leave the address boxes alone.
		/// </summary>
		private bool skipSelectedIndexChanged = false ;

		private System.ComponentModel.IContainer components;

        private Label lblRead;
        private Label lblWrite;
        private TextBox tbR1;
        private TextBox tbR2;
        private TextBox tbR3;
        private Label lblRSlash1;
        private Label lblRSlash2;
        private Label lblWSlash2;
        private Label lblWSlash1;
        private TextBox tbW3;
        private TextBox tbW2;
        private TextBox tbW1;
        private ComboBox cbDataType;
        private Label lblDataType;
        private DataGridView valuesGrid;
        private CheckBox cbReadonly;
        private DataGridViewTextBoxColumn ValueID;
        private DataGridViewTextBoxColumn ValueDescription;
        /// <summary>
        /// Starts as NOT_USED to match cbUsed, which the designer creates checked.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;
        private ComboBox cbWrite;
        private ComboBox cbFeedback;
        private CheckBox cbUsed;

		/// <summary>
		/// Each label or check box keeps its designer text unless a translation exists for the key
		/// stored in its Tag.
		/// </summary>
		public KNX_dropdown()
		{
			// Required for designer support
			InitializeComponent();
			
			// Assign translation
			if( LANGUAGES.GetTranslation( ( string ) lblRead.Tag ) != null )
				lblRead.Text = LANGUAGES.GetTranslation( (string)lblRead.Tag );

			if( LANGUAGES.GetTranslation( ( string ) lblWrite.Tag ) != null )
				lblWrite.Text = LANGUAGES.GetTranslation( (string)lblWrite.Tag );

			if( LANGUAGES.GetTranslation( ( string ) lblDataType.Tag ) != null )
				lblDataType.Text = LANGUAGES.GetTranslation( (string)lblDataType.Tag );

            if (LANGUAGES.GetTranslation((string)cbReadonly.Tag) != null)
                cbReadonly.Text = LANGUAGES.GetTranslation((string)cbReadonly.Tag);

            if (LANGUAGES.GetTranslation((string)cbUsed.Tag) != null)
                cbUsed.Text = LANGUAGES.GetTranslation((string)cbUsed.Tag);
		
			// Starts on the first range, 6 bit, which is also the fallback for unknown dpt values.
			cbDataType.SelectedIndex = 0 ;
        }

        #region static
        /// <summary>
        /// Builds the UI description from the component's Param. It returns null when tech is null
        /// or Param does not load. The node carries iid, pid, the tech SID and the read-only flag
        /// as attributes, descr as its name, and one parameters item for each value description.
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            if (tech == null)
                return null;

            string[] attributes = { "iid", "pid", "sid", "ronly" }; // iid - Item identification
            vXML.VXMLObjectDescriptor doc = new vXML.VXMLObjectDescriptor();
            if (!doc.LoadDataFromString("root", tech.Param))
                return null;

            // A missing or blank ronly tag is treated as "0", not read-only.
            string ronly = (doc.GetTagValue("ronly") != null && doc.GetTagValue("ronly").Trim() != "" ? doc.GetTagValue("ronly") : "0");

            string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString(), ronly};
            vXML.VXMLObjectDescriptor root = new vXML.VXMLObjectDescriptor(UI_NAME, attributes, values);
            root.SetTagValue("name", descr, true);
            root.AddTag("parameters", "");

            string grps = doc.GetTagValue("grp");
            if (grps != null)
            {
                string[] all_grps = grps.Split(',');
                // Walks the group list from last to first. For grp "1,2" it adds the item for
                // str2, then the one for str1.
                for (int i = all_grps.Length - 1; i >= 0; i--)
                    root.AddTagTo("item", doc.GetTagValue("str" + all_grps[i]), "parameters", true);
            }

            return root.GetXmlData();
        }


        /// <summary>
        /// Hands back the next ID after the given one, for example 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }


        /// <summary>
        /// The event value type of this component. The TechData setter stores it on the tech data.
        /// </summary>
        public static string GetEveType()
        {
            return "byte";
        }

        /// <summary>
        /// Reads the write and feedback addresses and the dpt from a Param string and returns them
        /// as an ADDRESS_INFO list. It returns null when the data does not load, the mid does not
        /// match, or no address is found. An unknown or absent dpt falls back to the switch data
        /// point.
        /// </summary>
        public static System.Collections.ArrayList BuildAddressInfo(string data)
        {
            string fbk = null;
            string wrt = null;
            EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);

            vXML.VXMLObjectDescriptor doc = new vXML.VXMLObjectDescriptor();
            // All three conditions must hold. Otherwise fbk and wrt stay null and the method ends
            // with null.
            if (doc.LoadDataFromString(data) && doc.GetTagValue("knx") != null && doc.GetNodeAttributes("knx")["mid"].Value == MID)
            {
                fbk = doc.GetNodeAttributes("val")["fbk"].Value;
                wrt = doc.GetNodeAttributes("val")["wrt"].Value;
                string val = doc.GetNodeAttributes("val")["dpt"].Value;

                switch (val)
                {
                    case "1.001":
                        dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
                        break;
                    case "5.001":
                        dpt = new EibDataPoint(EEibDataPoint.DPT_Scaling);
                        break;
                    case "7.001":
                        dpt = new EibDataPoint(EEibDataPoint.DPT_Value_2_Ucount);
                        break;
                    default:
                        dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
                        break;
                }
            }

            System.Collections.ArrayList addr_inf = new System.Collections.ArrayList();
            KNX_TechData.ADDRESS_INFO address_info;

            // Equal addresses give a single "rw" entry. For example, fbk and wrt both "1/2/3"
            // yield one entry instead of an "r" and a "w".
            if (fbk != null && fbk.Equals(wrt))
            {
                address_info = new KNX_TechData.ADDRESS_INFO(fbk, "rw", dpt.GetData.DPT);
                addr_inf.Add(address_info);
                fbk = null;
                wrt = null;
                return addr_inf;
            }

            if (fbk != null)
            {
                address_info = new KNX_TechData.ADDRESS_INFO(fbk, "r", dpt.GetData.DPT);
                addr_inf.Add(address_info);
            }
            if (wrt != null)
            {
                address_info = new KNX_TechData.ADDRESS_INFO(wrt, "w", dpt.GetData.DPT);
                addr_inf.Add(address_info);
            }

            fbk = null;
            wrt = null;

            // Neither address was found, so null is returned rather than an empty list.
            if (addr_inf.Count <= 0)
                return null;

            return addr_inf;
        }
        #endregion

        /// <summary>
        /// Loads a Param string into the controls. The combos are refilled and the grid, range and
        /// read-only box reset first, so every path starts from a clean form. It returns false only
        /// for a null param. A param that fails to load or has another mid clears the fields and
        /// still returns true.
        /// </summary>
        private bool ParseParameter(string param)
		{
            // Sync the filter with cbUsed before filling the combos.
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            // Rebinding clears both combo selections without touching the address boxes, because
            // of skipSelectedIndexChanged.
            FillCombo();
			valuesGrid.Rows.Clear() ;
			cbDataType.SelectedIndex = 0 ;
			cbReadonly.Checked = false ;
			
			// With no Param, every address box is blanked.
			if( param == null )
			{
				tbR1.Text = "" ; tbR2.Text = "" ; tbR3.Text = "" ;
				tbW1.Text = "" ; tbW2.Text = "" ; tbW3.Text = "" ;
				return false ;
			}
			
			vXML.VXMLObjectDescriptor doc = new vXML.VXMLObjectDescriptor() ;
			
			if( doc.LoadDataFromString( "root", param ) )
			{
                // Only a knx node whose mid equals MID is read; any other content leaves the form
                // blank.
                if (doc.GetTagValue("knx") != null && doc.GetNodeAttributes("knx")["mid"].Value == MID.ToString())
				{
                    string wrt = doc.GetNodeAttributes("val")["wrt"].Value;
					
					// The write address must be set before the feedback address. Setting a tbW box
					// copies its text into the matching tbR box through tbWrite_TextChanged. The
					// feedback parsed below then overwrites that copy, and when no fbk is present
					// the feedback boxes keep the write address.
					if( wrt != null )
					{
						try
						{
							// "1/2/3" fills the boxes with 1, 2 and 3. "1/2" has no third part, so
							// the index error is caught and the boxes are cleared. Parts past the
							// third are ignored.
							string []addresses = wrt.Split('/') ;
							tbW1.Text = addresses[0] ;
							tbW2.Text = addresses[1] ;
							tbW3.Text = addresses[2] ;
							addresses = null ;
						}
						catch
						{
							tbW1.Text = "" ; tbW2.Text = "" ; tbW3.Text = "" ;
						}
					}
					
                    // The feedback address is parsed after the write address so that it takes
                    // priority over the copy.
                    string fbk = doc.GetNodeAttributes("val")["fbk"].Value;
					
					if( fbk != null )
					{
						try
						{
							string []addresses = fbk.Split('/') ;
							tbR1.Text = addresses[0] ;
							tbR2.Text = addresses[1] ;
							tbR3.Text = addresses[2] ;
							addresses = null ;
						}
						catch
						{
							tbR1.Text = "" ; tbR2.Text = "" ; tbR3.Text = "" ;
						}
					}

					EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);
                    string val = doc.GetNodeAttributes("val")["dpt"].Value;

					// Maps the stored dpt to the range index used by TestValues: "1.001" to 0,
					// "5.001" to 1, "7.001" to 2. Anything else falls back to 0.
					switch( val )
					{
						case "1.001":
							cbDataType.SelectedIndex = 0 ;
							dpt = new EibDataPoint( EEibDataPoint.DPT_Switch ) ;
							break;
						
						case "5.001":
							cbDataType.SelectedIndex = 1 ;
							dpt = new EibDataPoint( EEibDataPoint.DPT_Scaling ) ;
							break;

						case "7.001":
							cbDataType.SelectedIndex = 2 ;
							dpt = new EibDataPoint( EEibDataPoint.DPT_Value_2_Ucount ) ;
							break;

						default:
							cbDataType.SelectedIndex = 0 ;
							dpt = new EibDataPoint( EEibDataPoint.DPT_Switch ) ;
							break;
					}
			
					
                    // Rebuilds techData's address list from the raw strings read from Param, not
                    // from the text boxes.
                    BuildAddressInfo(fbk, wrt, dpt);

					fbk = null ;
					wrt = null ;

					string grps = doc.GetTagValue("grp") ;
					
					// Each ID in grp becomes a grid row with its description from the matching str
					// tag. For example, grp "3,1" gives rows (3, value of str3) and (1, value of
					// str1).
					if( grps != null && grps != "" )
					{
						string[] all_grps = grps.Split(',') ;
						
						if( all_grps != null )
						{
							string[] row = null ;
							
							foreach( string grp in all_grps )
							{
								row = new string[] { grp, doc.GetTagValue( "str" + grp ) } ;							
								valuesGrid.Rows.Add( row ) ;
								row = null ;
							}
							
							all_grps = null ;
						}
					}
					
					// Only the exact string "0" leaves the box unchecked.
					cbReadonly.Checked = (doc.GetTagValue("ronly") != "0") ;
				}
				else
				{
					tbR1.Text = "" ; tbR2.Text = "" ; tbR3.Text = "" ;
					tbW1.Text = "" ; tbW2.Text = "" ; tbW3.Text = "" ;
					cbDataType.SelectedIndex = 0 ;
					valuesGrid.Rows.Clear() ;
				}
			}
			else
			{
				tbR1.Text = "" ; tbR2.Text = "" ; tbR3.Text = "" ;
				tbW1.Text = "" ; tbW2.Text = "" ; tbW3.Text = "" ;
				cbDataType.SelectedIndex = 0 ;
				valuesGrid.Rows.Clear() ;
			}

            return true;
		}
		
		
		/// <summary>
		/// Setting the property loads the value's Param into the form and stamps its EveType. The
		/// value must not be null, since its Param is read at once.
		/// </summary>
		public IComponentTechData TechData
		{
			get { return techData ; }
			set
			{
				techData = value ;
				// The field is assigned first because ParseParameter's call to BuildAddressInfo
				// writes through techData.
				ParseParameter(TechData.Param) ;
				techData.EveType = GetEveType() ;
            }
		}


        /// <summary>
        /// Validates the form and, on success, saves it into techData and returns null. On the
        /// first failure it shows a message and returns the control to focus, whether an address
        /// box or the grid, leaving techData unchanged.
        /// </summary>
        public Control TestValues()
		{
            int i = 0;
            string errorMsg;

            // Each address part must parse as a 16-bit integer in range: 0..15 for the first part,
            // 0..7 for the second, 0..255 for the third. Empty or non-numeric text throws and is
            // reported the same way as a range error.
            try { i = Convert.ToInt16(tbR1.Text.Trim()); if (i < 0 || i > 15) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", Message.MessageButtons.OK); return tbR1; };

            try { i = Convert.ToInt16(tbR2.Text.Trim()); if (i < 0 || i > 7) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", Message.MessageButtons.OK); return tbR2; };

            try { i = Convert.ToInt16(tbR3.Text.Trim()); if (i < 0 || i > 255) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", Message.MessageButtons.OK); return tbR3; };

            try { i = Convert.ToInt16(tbW1.Text.Trim()); if (i < 0 || i > 15) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Message.MessageButtons.OK); return tbW1; };

            try { i = Convert.ToInt16(tbW2.Text.Trim()); if (i < 0 || i > 7) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Message.MessageButtons.OK); return tbW2; };

            try { i = Convert.ToInt16(tbW3.Text.Trim()); if (i < 0 || i > 255) throw new Exception(); }
            catch { Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Message.MessageButtons.OK); return tbW3; };


			errorMsg = null ;
			
			// Reset focus
			cbDataType.Focus() ;
		
			// The grid check is run only once all six address parts have passed.
			if( ! TestGridsValues( ref errorMsg) )
			{
                Message.Show(errorMsg, Message.MessageButtons.OK);
				return valuesGrid ;
			}

			// Param is built from two pieces. The knx node holds mid, the grp list and a val tag
			// with dpt, wrt and fbk attributes. The wh document holds one str tag per value and
			// the ronly flag.
			vXML.VXMLObjectDescriptor doc = new vXML.VXMLObjectDescriptor( "wh" ) ;
			vXML.VXMLObjectDescriptor node = new vXML.VXMLObjectDescriptor( "knx" ) ;
            node.SetTagAttribute("knx", "mid", MID);
			node.SetTagValue("grp", "");
			
			string grps = null ;
			
			// The last grid row is the new-row placeholder and is skipped. Appending to the null
			// grps works because C# string concatenation treats null as empty, so rows 1 and 2
			// give "1,2,".
			for (i = 0; i < valuesGrid.Rows.Count - 1; i++)
			{
				grps += ((string)valuesGrid.Rows[i].Cells[0].Value).Trim() + ",";
			}
			
			// Drops the final comma, so "1,2," becomes "1,2".
			if( grps != null && grps.Length > 0 )
				grps = grps.Substring(0, grps.Length - 1); // Remove trailing ','
			
			node.SetTagValue( "grp", grps, true ) ;

			// The parts are joined trimmed, so " 1 ", "2" and "3" give "1/2/3". These always
			// produce non-null strings, so the address list gets either one "rw" entry or an "r"
			// and a "w".
			string feedback = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
			string write	= tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();
			
			node.AddTagTo( "val", "", "grp" ) ;
			
			EibDataPoint dpt ;
			
			switch( cbDataType.SelectedIndex )
			{
				case 0:
                    node.SetTagAttribute("val", "dpt", "1.001");
					dpt = new EibDataPoint( EEibDataPoint.DPT_Switch ) ;
					break ;
				
				case 1:
                    node.SetTagAttribute("val", "dpt", "5.001");
					dpt = new EibDataPoint( EEibDataPoint.DPT_Scaling ) ;
					break ;

				case 2:
                    node.SetTagAttribute("val", "dpt", "7.001");
					dpt = new EibDataPoint( EEibDataPoint.DPT_Value_2_Ucount ) ;
					break ;

				default:
                    node.SetTagAttribute("val", "dpt", "1.001");
					dpt = new EibDataPoint( EEibDataPoint.DPT_Switch ) ;
					break ;
			}


			
            node.SetTagAttribute("val", "wrt", write);

            node.SetTagAttribute("val", "fbk", feedback);
							
			// Each value's description is stored under str followed by its trimmed ID, the same
			// key ParseParameter and GetXmlUIDescription look up.
			for (i = 0; i < valuesGrid.Rows.Count - 1; i++)
				doc.AddTag("str" + ((string)valuesGrid.Rows[i].Cells[0].Value).Trim(), (string) (valuesGrid.Rows[i].Cells[1].Value));
			
			doc.AddTag( "ronly", cbReadonly.Checked ? "1" : "0" ) ;
			// The two XML fragments are concatenated into one string, which ParseParameter later
			// loads under a "root" wrapper.
			techData.Param = node.ToString() + doc.ToString() ;

            // Refreshes the address list from the strings just saved.
            BuildAddressInfo(feedback, write, dpt);

			doc = null ;
			node = null ;
			feedback = null ;
			write = null ;
			grps = null ;
			
			return null ;
		}

        #region IJalrovexComponent Members

        /// <summary>
        /// This component has no functional blocks: the getter returns null and the setter discards
        /// its value.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get { return null; }
            set { }
        }

        public object CustomData
        {
            get { return null; }
            set { }
        }

        #endregion


        /// <summary>
        /// Replaces techData's address list with entries for the read and write addresses using the
        /// given data point. It does nothing when no tech data is set. Equal addresses give one
        /// "rw" entry; otherwise a non-null r gives "r" and a non-null w gives "w", in that order.
        /// </summary>
        private void BuildAddressInfo(string r, string w, EibDataPoint dpt)
        {
            if (techData == null)
                return;

            ((KNX_TechData)techData).Addresses = new System.Collections.ArrayList();
            KNX_TechData.ADDRESS_INFO address_info;

            if (r != null && r.Equals(w))
            {
                address_info = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(address_info);
                return;
            }

            if (r != null)
            {
                address_info = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(address_info);
            }
            if (w != null)
            {
                address_info = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(address_info);
            }
        }

		/// <summary>
		/// Wired to the three write boxes. The last character of the sender's name selects the
		/// feedback box, so tbW2 copies into tbR2.
		/// </summary>
		private void tbWrite_TextChanged( object sender, EventArgs e )
		{
			string tbCode = ( ( Control ) sender ).Name.Substring( ( ( Control ) sender ).Name.Length - 1 ) ;
			( ( TextBox ) ( this.Controls ) [ "tbR" + tbCode ] ).Text = ( ( TextBox ) sender ).Text ;
		}
		
		
		/// <summary>
		/// Typing '.', ',' or '/' is swallowed and moves focus to the next tab stop. Entering
		/// "1/2/3" therefore moves across the three boxes of an address.
		/// </summary>
		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/') )
			{
				e.Handled = true ;
				this.SelectNextControl((Control) sender, true, true, true, true );
			}
		}

		/// <summary>
		/// Asks before a row is deleted; answering No cancels the deletion.
		/// </summary>
		private void valuesGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (Message.Show( LANGUAGES.GetTranslation("1089") != null ? LANGUAGES.GetTranslation("1089") : "Remove selected item?", Message.MessageButtons.YesNo) == DialogResult.No)
				e.Cancel = true;
		}

		/// <summary>
		/// Checks the value IDs against the selected range and for duplicates, painting each bad
		/// row red. It returns true with errorMsg null when every row passes. A duplicate anywhere
		/// selects the duplicate message over the plain invalid-value message.
		/// </summary>
		private bool TestGridsValues(ref string errorMsg)
		{
			// With no range selected the check fails at once, leaving errorMsg unchanged.
			if (cbDataType.SelectedIndex == -1)
				return false;
			
			bool err = false ;
			bool duplicatedValues = false ;
			
			if( valuesGrid.SelectedRows != null && valuesGrid.SelectedRows.Count > 0 )
				valuesGrid.SelectedRows[0].Selected = false ;

            cbReadonly.Focus();
            
            // A count of 1 means only the new-row placeholder exists, so at least one value is
            // required.
            if (valuesGrid.Rows.Count == 1)
            {
                errorMsg = LANGUAGES.GetTranslation("1239") != null ? LANGUAGES.GetTranslation("1239") : "Expected at least one value";
                return false;
            }
			
			System.Collections.ArrayList aux = new System.Collections.ArrayList() ;
			string value = null ;
			
			// Every row is first reset to black so that rows fixed since the last check lose their
			// red.
			for (int i = 0; i < valuesGrid.Rows.Count - 1; i++)
			{
				valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
				
				value = (string)valuesGrid.Rows[i].Cells[0].Value ;
				
				if( value == null || value.Trim() == "" )
				{
					valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
					err = true;
				}
				else
				{
					try
					{
						value = value.Trim() ;
						// ushort.Parse rejects text, negatives and anything above 65535 by
						// throwing; the catch below marks that row red.
						int val = ushort.Parse(value);
						
						switch( cbDataType.SelectedIndex )
						{
							case 0:
								// Range index 0 allows 0..63 and index 1 allows 0..255.
								if( val > 63 )
								{
									valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
									err = true;
								}
								break ;
						
							case 1:
								if( val > 255 )
								{
									valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
									err = true;
								}
								break ;

							case 2:
								if( val > 65536 )
								{
									valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
									err = true;
								}
								break ;
						}
						
						// Duplicates are compared on the trimmed text. A value that is out of
						// range is still recorded, so a later copy of it is also flagged as a
						// duplicate.
						if( aux.Contains( value ) )
						{
							valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
							duplicatedValues = true ;
							err = true;
						}
						else
							aux.Add( value ) ;				
					}
					catch
					{
						valuesGrid.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
						err = true;
					}
				}
			}
			
			if( err )
			{
				// Picks the message according to whether any duplicate was seen.
				if( ! duplicatedValues )
					errorMsg = LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!" ;
				else
					errorMsg = LANGUAGES.GetTranslation("1235") != null ? LANGUAGES.GetTranslation("1235") : "Invalid data value! Duplicated values" ;
			}
			else
				errorMsg = null ;
			
			aux.Clear() ; aux = null ;
			return !err;
		}

		/// <summary>
		/// A row turns black again as soon as one of its cells is edited, clearing the red mark
		/// from the last check.
		/// </summary>
		private void valuesGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			valuesGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
		}
		
		/// <summary>
		/// Binds both address combos to the imported KNX component list for the current filter, or
		/// unbinds them when no KNX data is loaded. Both combos open no narrower than the widest
		/// feedback entry.
		/// </summary>
		private void FillCombo()
		{
			if( DelegateContainer.KNX_DATA != null )
			{
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";

                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";

				// Assigning a DataSource and resetting SelectedIndex raise SelectedIndexChanged.
				// The flag stops those events from overwriting the address boxes.
				skipSelectedIndexChanged = true ;

                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { 1, 8, 16 });
                // The width is measured on the feedback list and reused for the write combo, since
                // both come from the same query.
                int width = CalculateComboWidth(cbFeedback);
                cbFeedback.DropDownWidth = width;
                cbFeedback.SelectedIndex = -1;

                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { 1, 8, 16 });
                cbWrite.DropDownWidth = width;
                cbWrite.SelectedIndex = -1;

				skipSelectedIndexChanged = false ;
			}
			else
			{
                // Without KNX data both lists are emptied; the address boxes keep their text.
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
			}
		}
		
		/// <summary>
		/// Returns the pixel width of the widest item's Display text in the combo's font, and at
		/// least 100. For example, items measuring 80 and 140 give 140.
		/// </summary>
		private int CalculateComboWidth(ComboBox c)
		{
			int width = 100;
			System.Drawing.Graphics g = c.CreateGraphics();
						
			int comp_width = 0 ;
			
			try
			{
				// Any failure while measuring, such as an item that is not a DisplayValuePair,
				// stops the loop and keeps the widest value found so far.
				foreach( object it in c.Items )
				{
					if( it != null )
					{
                        comp_width = g.MeasureString(((ImportedData.DisplayValuePair)it).Display, c.Font).ToSize().Width;
          					if( comp_width > width )
							width = comp_width ;
					}
				}
			}
			catch
			{}
			
			g.Dispose();
			g = null;
			
			return width ;
		}

        /// <summary>
        /// Copies the chosen feedback address into the three tbR boxes. This is skipped while
        /// rebinding or when nothing is selected.
        /// </summary>
        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                string value = ((ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (value != null)
                {
                    string[] aux = value.Split('/');
                    // Only a value with exactly three parts, such as "1/2/3", is copied; any other
                    // shape leaves the boxes unchanged.
                    if (aux.Length == 3)
                    {
                        tbR1.Text = aux[0];
                        tbR2.Text = aux[1];
                        tbR3.Text = aux[2];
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

        /// <summary>
        /// Copies the chosen write address into the tbW boxes, which also mirror into the tbR
        /// boxes. The item's display name becomes the control's Text, and TabIndex is stepped
        /// forward: 10 becomes 11, while any value above 10 wraps to 1.
        /// </summary>
        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged)
            {
                // The address
                string value = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;

                if (value != null)
                {
                    // Only a three-part value such as "1/2/3" fills the boxes; the name is updated
                    // in either case.
                    string[] aux = value.Split('/');
                    if (aux.Length == 3)
                    {
                        tbW1.Text = aux[0];
                        tbW2.Text = aux[1];
                        tbW3.Text = aux[2];
                    }

                    // Try to remove the "Main group X - " string from the object and reflect it in the Name text
                    string name = ((ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;

                    // Keeps the text after the first "-" and the character following it. For
                    // example, "Main group 1 - Lights" becomes "Lights". When nothing would remain
                    // after the dash, the full name is kept.
                    if (name.IndexOf("-") != -1 && name.IndexOf("-") + 2 < name.Length)
                    {
                        name = name.Substring(name.IndexOf("-") + 2);
                    }

                    this.Text = name;

                    // Move the tabindex
                    this.TabIndex = (this.TabIndex <= 10 ? this.TabIndex = this.TabIndex + 1 : 1);
                }
            }
        }

        /// <summary>
        /// Checked lists components with the NOT_USED filter and unchecked lists the USED ones.
        /// Refilling clears both selections but leaves the address boxes as they are.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e)
        {
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
        }
		


    #region Windows Forms Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.cbDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new System.Windows.Forms.Label();
            this.valuesGrid = new System.Windows.Forms.DataGridView();
            this.ValueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbReadonly = new System.Windows.Forms.CheckBox();
            this.cbWrite = new System.Windows.Forms.ComboBox();
            this.cbFeedback = new System.Windows.Forms.ComboBox();
            this.cbUsed = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(10, 56);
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
            this.tbR1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR1.Location = new System.Drawing.Point(10, 76);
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
            this.tbR2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR2.Location = new System.Drawing.Point(70, 76);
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
            this.tbR3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.tbR3.Location = new System.Drawing.Point(130, 76);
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
            this.lblRSlash1.Location = new System.Drawing.Point(54, 79);
            this.lblRSlash1.Name = "lblRSlash1";
            this.lblRSlash1.Size = new System.Drawing.Size(12, 13);
            this.lblRSlash1.TabIndex = 4;
            this.lblRSlash1.Text = "/";
            // 
            // lblRSlash2
            // 
            this.lblRSlash2.AutoSize = true;
            this.lblRSlash2.Location = new System.Drawing.Point(114, 79);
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
            this.tbW3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbW2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.tbW1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            // cbDataType
            // 
            this.cbDataType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Items.AddRange(new object[] {
            "6 bit (0-63)",
            "8 bit (0-255)",
            "16 bit (0-65536)"});
            this.cbDataType.Location = new System.Drawing.Point(10, 127);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Size = new System.Drawing.Size(160, 21);
            this.cbDataType.TabIndex = 10;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.Location = new System.Drawing.Point(10, 107);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(69, 13);
            this.lblDataType.TabIndex = 27;
            this.lblDataType.Tag = "124";
            this.lblDataType.Text = "Values range";
            // 
            // valuesGrid
            // 
            this.valuesGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.valuesGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.valuesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.valuesGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.valuesGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.valuesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.valuesGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.valuesGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.valuesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.valuesGrid.ColumnHeadersHeight = 17;
            this.valuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.valuesGrid.ColumnHeadersVisible = false;
            this.valuesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ValueID,
            this.ValueDescription});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(224)))), ((int)(((byte)(226)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.valuesGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.valuesGrid.EnableHeadersVisualStyles = false;
            this.valuesGrid.GridColor = System.Drawing.Color.DarkGray;
            this.valuesGrid.Location = new System.Drawing.Point(10, 160);
            this.valuesGrid.MultiSelect = false;
            this.valuesGrid.Name = "valuesGrid";
            this.valuesGrid.RowHeadersVisible = false;
            this.valuesGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.valuesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.valuesGrid.Size = new System.Drawing.Size(317, 192);
            this.valuesGrid.TabIndex = 63;
            this.valuesGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.valuesGrid_UserDeletingRow);
            this.valuesGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.valuesGrid_CellBeginEdit);
            // 
            // ValueID
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.ValueID.DefaultCellStyle = dataGridViewCellStyle1;
            this.ValueID.FillWeight = 38.57868F;
            this.ValueID.HeaderText = "Value ID";
            this.ValueID.MaxInputLength = 5;
            this.ValueID.Name = "ValueID";
            // 
            // ValueDescription
            // 
            this.ValueDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ValueDescription.FillWeight = 151.4213F;
            this.ValueDescription.HeaderText = "Description";
            this.ValueDescription.MaxInputLength = 30;
            this.ValueDescription.Name = "ValueDescription";
            // 
            // cbReadonly
            // 
            this.cbReadonly.AutoSize = true;
            this.cbReadonly.Location = new System.Drawing.Point(10, 368);
            this.cbReadonly.Name = "cbReadonly";
            this.cbReadonly.Size = new System.Drawing.Size(76, 17);
            this.cbReadonly.TabIndex = 11;
            this.cbReadonly.Tag = "139";
            this.cbReadonly.Text = "Read Only";
            this.cbReadonly.UseVisualStyleBackColor = true;
            // 
            // cbWrite
            // 
            this.cbWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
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
            this.cbFeedback.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.cbFeedback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeedback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFeedback.FormattingEnabled = true;
            this.cbFeedback.Location = new System.Drawing.Point(176, 76);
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
            // KNX_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbUsed);
            this.Controls.Add(this.cbWrite);
            this.Controls.Add(this.cbFeedback);
            this.Controls.Add(this.cbReadonly);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.lblDataType);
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
            this.Controls.Add(this.valuesGrid);
            this.DoubleBuffered = true;
            this.Name = "KNX_dropdown";
            this.Size = new System.Drawing.Size(330, 391);
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
