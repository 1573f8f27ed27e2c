/*
 * Provides a WinForms editor for a KNX tuner component, which has a write group address, a
 * feedback group address, a step value and a decimals flag. Assigning TechData parses its Param
 * XML into the text boxes, and TestValues validates the boxes and writes a new Param back. Both
 * static and instance BuildAddressInfo turn a read and write address pair into ADDRESS_INFO
 * entries: one "rw" entry when the two are equal, otherwise separate "r" and "w" entries. Two
 * combo boxes, filled from DelegateContainer.KNX_DATA, let the user pick known addresses instead
 * of typing them. The write boxes mirror into the read boxes, so a read address must be set after
 * its write address.
 */
namespace CyneDex
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using vXML;

	public class KNX_tuner : System.Windows.Forms.UserControl, IJalrovexComponent
	{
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
		private System.Windows.Forms.TextBox tbStep;
		private System.Windows.Forms.Label lblStep;
		private System.Windows.Forms.ComboBox cbWrite;
		private System.Windows.Forms.ComboBox cbFeedback;
		private System.Windows.Forms.CheckBox cbUsed;
		private System.Windows.Forms.Label lblDecimals;
		private System.Windows.Forms.CheckBox cbDecimals;

		private const string UI_NAME = "tuner";
		private const string MID     = "0";

		/// <summary>
		/// Single datapoint type shared by every instance; its DPT code tags each address entry,
		/// and its Bits value filters the combo lists.
		/// </summary>
		static EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Value_Temp);

		// Declare the input KNX address filter.
		private Konnex.ImportedData.USED filter = Konnex.ImportedData.USED.NOT_USED;

		/// <summary>
		/// True while FillCombo rebinds the combos, because assigning DataSource fires
		/// SelectedIndexChanged, which would otherwise overwrite the address boxes.
		/// </summary>
		private bool skipSelectedIndexChanged;

		IComponentTechData techData;


		public KNX_tuner()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Translate the text labels.
			if ( LANGUAGES.GetTranslation( (string)lblRead.Tag ) != null )
				lblRead.Text = LANGUAGES.GetTranslation( (string)lblRead.Tag );
			if ( LANGUAGES.GetTranslation( (string)lblWrite.Tag ) != null )
				lblWrite.Text = LANGUAGES.GetTranslation( (string)lblWrite.Tag );
			if ( LANGUAGES.GetTranslation( (string)lblStep.Tag ) != null )
				lblStep.Text = LANGUAGES.GetTranslation( (string)lblStep.Tag );
			if ( LANGUAGES.GetTranslation( (string)cbUsed.Tag ) != null )
				cbUsed.Text  = LANGUAGES.GetTranslation( (string)cbUsed.Tag );
			if ( LANGUAGES.GetTranslation( (string)lblDecimals.Tag ) != null )
				lblDecimals.Text = LANGUAGES.GetTranslation( (string)lblDecimals.Tag );
		}

		/// <summary>
		/// Funcion que devuelve un XmlNode con la descripcion de la UI
		/// </summary>
		static public XmlNode GetXmlUIDescription( int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData )
		{
			// Returns null when tech is missing or its Param does not load under a "root" wrapper.
			if ( tech == null )
				return null;

			VXMLObjectDescriptor par = new VXMLObjectDescriptor();
			if ( !par.LoadDataFromString( "root",tech.Param ) )
				return null;

			string step;
			// A missing or blank step or decs falls back to the resource default, or to "" if that
			// default is null.
			if ( par.GetTagValue( "step" ) == null || par.GetTagValue( "step" ).Trim() == "" )
				step = RES.THERMO_DEFAULT_STEP ?? "";
			else
				step = par.GetTagValue( "step" );

			string decs;
			if ( par.GetTagValue( "decs" ) == null || par.GetTagValue( "decs" ).Trim() == "" )
				decs = RES.VIVALDI_TUNER_DEFAULT_DECS ?? "";
			else
				decs = par.GetTagValue( "decs" );

			string[] att = new string[] { "iid", "pid", "sid", "step", "decs" };
			string[] val = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), step, decs };
			// Produces a "tuner" element whose attributes are iid, pid, sid, step and decs, with
			// descr as its text.
			VXMLObjectDescriptor uiXml = new VXMLObjectDescriptor( UI_NAME, att, val );
			uiXml.SetTagValue( UI_NAME, descr, true );
			step = null;
			decs = null;
			return uiXml.GetXmlData();
		}



		/// <summary>
		/// The component takes one server ID, so the next free one is val + 1; for example, 7 gives
		/// 8.
		/// </summary>
		static public int GetNextServerID( int val )
		{
			return val + 1;
		}



		/// <summary>
		/// Extrae los parámetros concretos de direccionamiento utilizados
		/// por este componente a partir del localData de su L2. Los
		/// parámetros los genera ListaL2.
		/// </summary>
		/// <param name="data">Parámetros de direccionamiento de los GA.</param>
		static public ArrayList BuildAddressInfo( String data )
		{
			string r = null;
			string w = null;

			VXMLObjectDescriptor localDataXml = new VXMLObjectDescriptor();

			// Two stored layouts are accepted: a legacy "eib" one with r and w tags, and a "knx"
			// one whose mid must equal MID, with fbk and wrt attributes on val.
			if ( localDataXml.LoadDataFromString( data ) )
			{
				if ( localDataXml.GetTagValue( "eib" ) != null )		// Por si hay datos residuales de EIB
				{
					r = localDataXml.GetTagValue( "r" );
					w = localDataXml.GetTagValue( "w" );
				}
				else if ( localDataXml.GetTagValue( "knx" ) != null && localDataXml.GetNodeAttributes( "knx" )[ "mid" ].Value == MID )
				{
					r = localDataXml.GetNodeAttributes( "val" )[ "fbk" ].Value;
					w = localDataXml.GetNodeAttributes( "val" )[ "wrt" ].Value;
				}
			}

			ArrayList addresses=new ArrayList();
			KNX_TechData.ADDRESS_INFO ai=new KNX_TechData.ADDRESS_INFO();
			// Example: r "1/2/3" and w "1/2/3" give one "rw" entry, while r "1/2/3" and w "1/2/4"
			// give an "r" entry then a "w" entry.
			if ( r != null && r.Equals( w ) )
			{
				ai = new KNX_TechData.ADDRESS_INFO( r, "rw", dpt.GetData.DPT );
				addresses.Add( ai );
				r = null;
				w = null;
				return addresses;		// ------------------------->
			}
			if ( r != null )
			{
				ai = new KNX_TechData.ADDRESS_INFO(r,"r",dpt.GetData.DPT);
				addresses.Add(ai);
			}
			if ( w != null )
			{
				ai = new KNX_TechData.ADDRESS_INFO(w,"w",dpt.GetData.DPT);
				addresses.Add(ai);
			}
			r = null;
			w = null;
			// Returns null instead of an empty list when neither address was found.
			if( addresses.Count <=0 )
			{
				// La lista está vacía y en el .NET 1.0 no tiene SetEmpty
				return null;		// ------------------------->
			}
			return addresses;
		}	//BuildAddressInfo





		/// <summary>
		/// Returns false only for a null param; malformed or unrecognised XML still returns true
		/// after the boxes are reset to defaults.
		/// </summary>
		private bool ParseParameter( string param )
		{
			// Checked means NOT_USED and unchecked means CONFIGURED; the combos are refilled
			// before any address is shown.
			filter = cbUsed.Checked ? Konnex.ImportedData.USED.NOT_USED : Konnex.ImportedData.USED.CONFIGURED;
			FillCombo();

			if ( param == null )
			{
                tbR1.Text = "";
				tbR2.Text = "";
				tbR3.Text = "";

				tbW1.Text = "";
				tbW2.Text = "";
				tbW3.Text = "";

                tbStep.Text = RES.THERMO_DEFAULT_STEP;
				// For missing or unrecognised data, decimals defaults to checked, while a blank
				// decs inside valid data unchecks it.
				cbDecimals.Checked = true;

				return false;		// ------------------------------>
			}

			// Se parsea el parametro XML
			VXMLObjectDescriptor param_xml = new VXMLObjectDescriptor();
			if ( param_xml.LoadDataFromString( "root", param ) )
			{
				string step = param_xml.GetTagValue( "step" );
				if (step != null && step != "")
					tbStep.Text = step;
				else
                    tbStep.Text = RES.THERMO_DEFAULT_STEP;
				step = null;

				string decs = param_xml.GetTagValue( "decs" );
				if ( decs != null && decs != "" )
					cbDecimals.Checked = decs == ( RES.VIVALDI_TUNER_DEFAULT_DECS ?? "" );
				else
					cbDecimals.Checked = false;		// Usamos el estandar ODIC
				decs = null;

				if ( param_xml.GetTagValue( "eib" ) != null )
				{
					string read = null;
					string write = null;
					// Write addresses
					try
					{
						// Write is filled before read because each write box change copies into
						// its read box; the read parse that follows restores the real feedback
						// address.
						write = param_xml.GetTagValue( "w" );
						if ( write != null )
						{
							// A value with fewer than three parts, such as "1/2", throws on index
							// 2; the catch clears the boxes and nulls write so that no address is
							// registered.
							string[] split_w = write.Split( '/' );
							tbW1.Text = split_w[ 0 ];
							tbW2.Text = split_w[ 1 ];
							tbW3.Text = split_w[ 2 ];
							split_w = null;
						}
					}
					catch (System.Exception)
					{
						tbW1.Text = "";
						tbW2.Text = "";
						tbW3.Text = "";
						write = null;
					}
					// Read addresses
					try
					{
						read = param_xml.GetTagValue( "r" );
						if ( read != null )
						{
							string[] split_r = read.Split( '/' );
							tbR1.Text = split_r[ 0 ];
							tbR2.Text = split_r[ 1 ];
							tbR3.Text = split_r[ 2 ];
							split_r = null;
						}
					}
					catch
					{
						tbR1.Text = "";
						tbR2.Text = "";
						tbR3.Text = "";
						read = null;
					}
					// Rebuilds techData.Addresses from what was parsed; a null read or write just
					// leaves that entry out.
					BuildAddressInfo( read, write );
					read = null;
					write = null;
				}
				else if ( param_xml.GetTagValue( "knx" ) != null && param_xml.GetNodeAttributes( "knx" )[ "mid" ].Value == MID )
				{
					// Write address.
					string wrt = param_xml.GetNodeAttributes( "val" )[ "wrt" ].Value;
					// In this layout a partly split address clears the boxes but is still passed
					// on to BuildAddressInfo.
					if ( wrt != null )
					{
						try
						{
							string[] headers = wrt.Split( '/' );
							tbW1.Text = headers[ 0 ];
							tbW2.Text = headers[ 1 ];
							tbW3.Text = headers[ 2 ];
							headers = null;
						}
						catch
						{
							tbW1.Text = "";
							tbW2.Text = "";
							tbW3.Text = "";
						}
					}

					// Read group addres.
					string fbk = param_xml.GetNodeAttributes( "val" )[ "fbk" ].Value;
					if ( fbk != null )
					{
						try
						{
							string[] headers = fbk.Split( '/' );
							tbR1.Text = headers[ 0 ];
							tbR2.Text = headers[ 1 ];
							tbR3.Text = headers[ 2 ];
							headers = null;
						}
						catch
						{
							tbR1.Text = "";
							tbR2.Text = "";
							tbR3.Text = "";
						}
					}
					BuildAddressInfo( fbk, wrt );
					fbk = null;
					wrt = null;
				}
				else
				{
					tbR1.Text = "";
					tbR2.Text = "";
					tbR3.Text = "";
					tbW1.Text = "";
					tbW2.Text = "";
					tbW3.Text = "";
					tbStep.Text = RES.THERMO_DEFAULT_STEP;
					cbDecimals.Checked = true;
				}
			}
			else
			{	// El formato no es el correcto
				tbR1.Text = "";
				tbR2.Text = "";
				tbR3.Text = "";
				tbW1.Text = "";
				tbW2.Text = "";
				tbW3.Text = "";
                tbStep.Text = RES.THERMO_DEFAULT_STEP;
				cbDecimals.Checked = true;
			}
			return true;		// ------------------------------>
		}	//ParseParameter




		/// <summary>
		/// Gets/sets the technical data of this component.
		/// </summary>
		public IComponentTechData TechData
		{
			get
			{
				return techData;
			}
			// techData is stored before parsing because the parse writes its Addresses list back
			// into techData.
			set
			{
				techData = value;
				// Param is parsed at once, so assigning TechData refreshes every box and both
				// combos.
				ParseParameter( TechData.Param );
			}
		}



		/// <summary>
		/// TestValues function
		/// Checks if the input values are OK
		/// </summary>
		public Control TestValues()
		{
			int valorEntero;
			float valorFloat;
			VXMLObjectDescriptor par;
			VXMLObjectDescriptor val;
			string feedback;
			string write;


			//OJO! Si el formato de la division es incorrecto  va entero!!!
			// Se comprueban las direcciones de grupo
			try
			{
				// Convert.ToInt16 throws on non-numeric text or values outside short, and the
				// range check throws too, so each failure reaches the same message; main group is
				// 0..15, middle group 0..7, sub group 0..255.
				valorEntero = System.Convert.ToInt16( tbR1.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 15) )
					throw new System.Exception("");
			}
			catch
			{
                Dialog.Message.Show( LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK );
				return tbR1;		// ------------------------------->
			}

			try
			{
				valorEntero = System.Convert.ToInt16( tbR2.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 7) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK );
				return tbR2;		// ------------------------------->
			}

			try
			{
				valorEntero = System.Convert.ToInt16( tbR3.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 255) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK );
				return tbR3;		// ------------------------------->
			}

			try
			{
				valorEntero = System.Convert.ToInt16( tbW1.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 15) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", Dialog.Message.MessageButtons.OK );
				return tbW1;		// ------------------------------->
			}

			try
			{
				valorEntero = System.Convert.ToInt16( tbW2.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 7) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", Dialog.Message.MessageButtons.OK );
				return tbW2;		// ------------------------------->
			}

			try
			{
				valorEntero = System.Convert.ToInt16( tbW3.Text.Trim() );
				if ( (valorEntero < 0) || (valorEntero > 255) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", Dialog.Message.MessageButtons.OK );
				return tbW3;		// ------------------------------->
			}

			// Se comprueba el incremento/decremento de temperaturas por click
			try
			{
				// Commas become dots and the text is parsed with the invariant culture, so "0,5"
				// and "0.5" both give 0.5 whatever the UI locale is.
				tbStep.Text = tbStep.Text.Trim().Replace( ',', '.' );
				valorFloat = System.Convert.ToSingle( tbStep.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat );
				if ( (valorFloat < 0.1) || (valorFloat > 100) )
					throw new System.Exception("");
			}
			catch
			{
				Dialog.Message.Show( ( LANGUAGES.GetTranslation("1245") != null ? LANGUAGES.GetTranslation("1245") : "Wrong step value.\r\nAccepted values" ) + " 0.1-99.9", Dialog.Message.MessageButtons.OK );
				return tbStep;		// --------------------->
			}



			// Crear el XML
			par = new VXMLObjectDescriptor( "knx" );
			par.SetTagAttribute( "knx", "mid", MID );

			// knx Value address
			VXMLObjectDescriptor val_grp = new VXMLObjectDescriptor("grp");
			val_grp.AddTag( "val", "" );
			feedback = tbR1.Text.Trim() + "/" + tbR2.Text.Trim() + "/" + tbR3.Text.Trim();
			write = tbW1.Text.Trim() + "/" + tbW2.Text.Trim() + "/" + tbW3.Text.Trim();
			val_grp.SetTagAttribute( "val", "dpt", dpt.GetData.DPT );
			val_grp.SetTagAttribute( "val", "wrt", write );
			val_grp.SetTagAttribute( "val", "fbk", feedback );
			par.AddNode( val_grp.GetXmlData() );

			// wh
			val = new VXMLObjectDescriptor( "wh" );
			val.AddTag( "step", tbStep.Text );
            val.AddTag( "decs", cbDecimals.Checked ? RES.VIVALDI_TUNER_DEFAULT_DECS : RES.ODIC_TUNER_DEFAULT_DECS );


			// Jalrovex parameters to KNX runtime.
			techData.Param = par.ToString() + val.ToString();
			BuildAddressInfo( feedback, write );

			par		= null;
			val_grp	= null;
			val		= null;
			feedback= null;
			write	= null;

			// No se han producido errores -> ok
			return null;
		}	//TestValues





		#region IJalrovexComponent Members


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

		#region Handlers

		/// <summary>
		/// Requires techData to be a KNX_TechData, because it is cast without a check; the
		/// Addresses list is replaced and never appended to.
		/// </summary>
		private void BuildAddressInfo( string r, string w )
		{
			if ( techData == null )
				return;		// ---------->

			((KNX_TechData)techData).Addresses = new ArrayList();
			KNX_TechData.ADDRESS_INFO addressInfo;

			if ( r != null  &&  r.Equals( w ) )		// Solo se hace el if exterior puesto que lo demás es lo equivalente para el read / write por separado
			{
				addressInfo = new KNX_TechData.ADDRESS_INFO( r, "rw", dpt.GetData.DPT );
				((KNX_TechData)techData).Addresses.Add( addressInfo );
				return; 	// -------------------->
			}
			if ( r != null )
			{
				addressInfo = new KNX_TechData.ADDRESS_INFO( r, "r", dpt.GetData.DPT );
				((KNX_TechData)techData).Addresses.Add( addressInfo );
			}
			if ( w != null )
			{
				addressInfo = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
				((KNX_TechData)techData).Addresses.Add(addressInfo);
			}
		}

		/// <summary>
		/// Takes the last character of the sender's name, so "tbW2" gives "2", and copies the text
		/// into "tbR2"; this makes the feedback address follow the write address as it is typed.
		/// </summary>
		private void tbWrite_TextChanged(object sender, System.EventArgs e)
		{
            string sufix = ((Control)sender).Name.Substring( ((Control)sender).Name.Length - 1 );
			Controls[ "tbR" + sufix ].Text = ((Control)sender).Text;
		}

		/// <summary>
		/// Typing '.', ',' or '/' is swallowed and focus moves to the next control in tab order, so
		/// "1/2/3" can be typed straight across the three boxes.
		/// </summary>
		private void tb_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			if ( e.KeyChar.Equals( '.' ) || e.KeyChar.Equals( ',' ) || e.KeyChar.Equals( '/' ) )
			{
				e.Handled = true;
				SelectNextControl( (Control) sender, true, true, true, true );
			}
		}

		#endregion Handlers

		#region FancyComboBox

		/// <summary>
		/// Each combo is bound to its own list from GetComponents, and the selection is cleared to
		/// -1 so that no address is picked until the user chooses one.
		/// </summary>
		void FillCombo()
		{
			if ( DelegateContainer.KNX_DATA != null )
			{
				cbFeedback.DisplayMember = "Display";
				cbFeedback.ValueMember = "Value";
				cbWrite.DisplayMember = "Display";
				cbWrite.ValueMember = "Value";

				skipSelectedIndexChanged = true;

				cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents( filter, dpt.GetData.Bits );
				// The width is measured once on the feedback combo and reused for the write combo,
				// since both lists come from the same query.
				int dropWidth = CalculateComboWidth( cbFeedback );
				cbFeedback.DropDownWidth = dropWidth;
				cbFeedback.SelectedIndex = -1;

				cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents( filter, dpt.GetData.Bits );
				cbWrite.DropDownWidth = dropWidth;
				cbWrite.SelectedIndex = -1;

				skipSelectedIndexChanged = false;
			}
			else
			{
				// With no KNX data source, both combos are unbound and left empty.
				cbWrite.DataSource = null;
				cbFeedback.DataSource = null;
			}
		}

		/// <summary>
		/// Starts at a 100-pixel floor and widens to the longest Display text; any exception stops
		/// measuring and keeps the widest width found so far.
		/// </summary>
		int CalculateComboWidth( ComboBox c )
		{
			int width = 100;
			Graphics g = c.CreateGraphics();
			int newWidth = 0;
			try
			{
				foreach ( object item in c.Items )
				{
					if ( item != null )
					{
						newWidth = g.MeasureString( ( (Konnex.ImportedData.DisplayValuePair) item ).Display, c.Font ).ToSize().Width;
						if ( newWidth > width )
							width = newWidth;
					}
				}
			}
			catch {}
			// The Graphics object from CreateGraphics is disposed even after a swallowed
			// exception, because the catch block is empty.
			g.Dispose();
			g = null;

			return width;
		}

		void cbFeedback_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged )
			{
				string cad = ( (Konnex.ImportedData.DisplayValuePair) cbFeedback.SelectedItem ).Value;
				if ( cad != null )
				{
					string[]  split = cad.Split( '/' );
					// Only values that split into exactly three parts are copied; anything else
					// leaves the feedback boxes as they were.
					if ( split.Length == 3 )
					{
						tbR1.Text = split[ 0 ];
						tbR2.Text = split[ 1 ];
						tbR3.Text = split[ 2 ];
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

		void cbWrite_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged )
			{
				string cad = ( (Konnex.ImportedData.DisplayValuePair) cbWrite.SelectedItem ).Value;
				if ( cad != null )
				{
					string[]  split = cad.Split( '/' );
					if ( split.Length == 3 )
					{
						// Setting the write boxes also copies each part into the matching feedback
						// box through tbWrite_TextChanged.
						tbW1.Text = split[ 0 ];
						tbW2.Text = split[ 1 ];
						tbW3.Text = split[ 2 ];
					}
					cad = ( (Konnex.ImportedData.DisplayValuePair) cbWrite.SelectedItem ).Display;
					// The control's Text becomes whatever follows the first "-" plus one more
					// character; for example, "1/2/3 - Hall" gives "Hall", and a dash near the end
					// leaves the full display text.
					int index = cad.IndexOf( "-" );
					if ( index != -1 && ( index + 2 ) < cad.Length )
						cad = cad.Substring( cad.IndexOf( "-" ) + 2 );
					this.Text = cad;
					cad = null;
					this.TabIndex = ( this.TabIndex <= 10 ? ++this.TabIndex : 1 );
				}
			}
		}

		void cbUsed_CheckedChanged( object sender, EventArgs e )
		{
			// Switching the filter rebinds both combos and clears their selections, but the
			// address boxes keep their current text.
			filter = ( cbUsed.Checked ? Konnex.ImportedData.USED.NOT_USED : Konnex.ImportedData.USED.CONFIGURED );
			FillCombo();
		}

		#endregion

		private void lblStep_Click( object sender, EventArgs e )
		{
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees the designer container when disposing, then lets the base class release the
			// child controls.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: all six address boxes share tb_KeyPress, and only the write boxes are
		/// wired to mirror into the read boxes. MaxLength is 2, 2 and 3 to match the validated
		/// ranges, and cbUsed starts checked, so the first filter is NOT_USED.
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
			this.tbStep = new System.Windows.Forms.TextBox();
			this.lblStep = new System.Windows.Forms.Label();
			this.cbWrite = new System.Windows.Forms.ComboBox();
			this.cbFeedback = new System.Windows.Forms.ComboBox();
			this.cbUsed = new System.Windows.Forms.CheckBox();
			this.lblDecimals = new System.Windows.Forms.Label();
			this.cbDecimals = new System.Windows.Forms.CheckBox();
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
			// tbStep
			// 
			this.tbStep.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
			this.tbStep.Location = new System.Drawing.Point(10, 137);
			this.tbStep.MaxLength = 4;
			this.tbStep.Name = "tbStep";
			this.tbStep.Size = new System.Drawing.Size(40, 20);
			this.tbStep.TabIndex = 16;
			this.tbStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblStep
			// 
			this.lblStep.Location = new System.Drawing.Point(10, 117);
			this.lblStep.Name = "lblStep";
			this.lblStep.Size = new System.Drawing.Size(233, 13);
			this.lblStep.TabIndex = 44;
			this.lblStep.Tag = "157";
			this.lblStep.Text = "Increase/decrease steps";
			this.lblStep.Click += new System.EventHandler(this.lblStep_Click);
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
			this.cbWrite.TabIndex = 7;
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
			this.cbFeedback.TabIndex = 8;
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
			this.cbUsed.TabIndex = 45;
			this.cbUsed.Tag = "178";
			this.cbUsed.Text = "Filter: Not used";
			this.cbUsed.UseVisualStyleBackColor = true;
			this.cbUsed.CheckedChanged += new System.EventHandler(this.cbUsed_CheckedChanged);
			// 
			// lblDecimals
			// 
			this.lblDecimals.Location = new System.Drawing.Point(7, 169);
			this.lblDecimals.Name = "lblDecimals";
			this.lblDecimals.Size = new System.Drawing.Size(198, 13);
			this.lblDecimals.TabIndex = 97;
			this.lblDecimals.Tag = "181";
			this.lblDecimals.Text = "Show decimals";
			// 
			// cbDecimals
			// 
			this.cbDecimals.AutoSize = true;
			this.cbDecimals.Location = new System.Drawing.Point(289, 172);
			this.cbDecimals.Name = "cbDecimals";
			this.cbDecimals.Size = new System.Drawing.Size(15, 14);
			this.cbDecimals.TabIndex = 96;
			this.cbDecimals.UseVisualStyleBackColor = true;
			// 
			// KNX_tuner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.lblDecimals);
			this.Controls.Add(this.cbDecimals);
			this.Controls.Add(this.cbUsed);
			this.Controls.Add(this.cbWrite);
			this.Controls.Add(this.cbFeedback);
			this.Controls.Add(this.tbStep);
			this.Controls.Add(this.lblStep);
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
			this.Name = "KNX_tuner";
			this.Size = new System.Drawing.Size(330, 196);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
