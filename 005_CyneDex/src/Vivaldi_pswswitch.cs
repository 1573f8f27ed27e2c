using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	#region Vivaldi_pswswitch
	/// <summary>Bottone a pulsante</summary>
	public class Vivaldi_pswswitch : UserControl, IJalrovexComponent
	{
		private const int UNKNOWN_FID = 0;
		private const int CID = 1;	//WH type component code Add Library
		private const string UI_NAME = "pswswitch";
		/// <summary>
		/// Only functional blocks belonging to this group are offered in the combo.
		/// </summary>
		private const int SWITCH_GFID = -2;
		
		#region Constructor
		public Vivaldi_pswswitch()
		{
			InitializeComponent();

			if (LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag) != null)
				this.lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag);
			if (LANGUAGES.GetTranslation((string)this.lblRCRange.Tag) != null)
				this.lblRCRange.Text = LANGUAGES.GetTranslation((string)this.lblRCRange.Tag);
		}
		#endregion Constructor

		#region Property
		private FunctionalBlock[] fblocks; 													//FunctionalBlocks della componente grafica
		/// <summary>Ritorna un array di FunctionalBlock disponibili per la componente</summary>
		public FunctionalBlock[] FunctionalBlocks
		{
			get
			{
				return fblocks;
			}
			set
			{
				//Vengono filtrati i SWITCH_GFID dagli oggetti in value
				fblocks = null;
				if (value != null)
					for (int i = 0; i < value.Length; i++)
					{
						if (value[i].IsInsertedGroupFID(SWITCH_GFID) == true)
						{
							if (fblocks == null)
							{
								fblocks = new FunctionalBlock[1];
								fblocks[0] = value[i];
							}
							else
							{
								Array.Resize(ref fblocks, fblocks.Length + 1);
								fblocks[fblocks.Length - 1] = value[i];
							}
						}
					}
				//Impostazione
				if ( fblocks != null ) 
				{
					cbFunctionalBlock.DataSource = fblocks;
					cbFunctionalBlock.DisplayMember = "Description";
					// Re-applies the fid read from TechData, so the saved selection survives when
					// the blocks arrive after TechData.
					SelectFunctionalBlock(fid);
				}
				else 
				{
					cbFunctionalBlock.SelectedIndex = -1;
					cbFunctionalBlock.Enabled = false;
				}
			}
		}
		
		private IComponentTechData techData; 												//Dati, tecnologici e non, contenuti nella componente
		/// <summary>Ritorna o imposta l'oggetto che contiene le descrizioni delle funzioni tecnologiche</summary>
		/// <remarks>Imposta o ritorna l'oggetto che contiene le descrizioni delle funzioni tecnologiche</remarks>
		public IComponentTechData TechData
		{
			get
			{
				return techData;
			}
			set
			{
				techData = value;
				// Parsing happens on assignment: the three combos, fid and possibly techData.PID
				// are refreshed from Param here.
				ParseParameter(techData.Param);
			}
		}

		private int fid; /* UserControl.FunctionalBlockID */ 									//ID del functional block associato alla UI
		
		/// <summary>Ritorna o imposta un custom data object</summary>
		/// <remarks>Si tratta di un generico C#.Object con i dati della componente grafica</remarks>
		public object CustomData
		{
			get {return null;}		//Non restituisco un C#.Object particolare, ritorno i parametri nel formato di HOP ma da altri moduli NO!
			set {}					//Non accetto un C#.Object particolare, accetto un array di stringhe
		}
		#endregion Property
		
		#region Method
		#region Public
		#region Static
		/// <summary>
		/// id and gid hold zero-based combo indexes, with -1 meaning no selection. Param stores
		/// them one-based.
		/// </summary>
		private int id = -1; //Valore UI
		private int gid = -1;//Valore UI
		
		/// <summary>Ritorna lo status code WH relativo all'ingresso button con data l'ingresso toggle</summary>
		/// <param name="val">ID WH dell'ingresso toggle</param>
		/// <returns>Il valore dell'ID corrispondente agli ingressi toggle (pulsanti): 1..16</returns>
		public static int GetNextServerID(int val)
		{
			return ++val;
		}

		/// <summary>Ritorna una descrizione XML della gaphUserInterface all'interno di una componente</summary>
		/// <param name="iid">Pintura interna della componente tecnologica</param>
		/// <param name="pid">Pintura della componente tecnologica</param>
		/// <param name="descr">Descrizione della componente tecnologica</param>
		/// <param name="tech">Dati tecnologici della componente</param>
		/// <param name="uiData">
		/// Elemento di tipo Component.UI_DATA
		/// </param>
		/// <returns>Un XmlNode contenente la descrizione della gaphUserInterface appartenente a componentManager</returns>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
		{
			if (tech == null) 
				return null;
			
			string[] qstring_tag_attributes = { "iid", "pid", "sid", "rev"};
			//Parsing del tech data per rev, se non corretto allora è 0
			VXMLObjectDescriptor parser = new VXMLObjectDescriptor();
			string rev = "0";
			if ( parser.LoadDataFromString("root", tech.Param) == true )
			{
				rev = parser.GetTagValue("rev");
			}
			parser = null;
			string[] qstring_tag_attributes_values = { 	iid.ToString(), 
			                                           	pid.ToString(), 
			                                           	tech.SID.ToString(), 
			                                           	rev != null ? rev : "0"};
			VXMLObjectDescriptor toRet = new VXMLObjectDescriptor(Vivaldi_pswswitch.UI_NAME , qstring_tag_attributes , qstring_tag_attributes_values);
			toRet.SetTagValue(Vivaldi_pswswitch.UI_NAME, descr, true);
			return toRet.GetXmlData();
		}
		#endregion Static
		
		/// <summary>Parsing del parametro contenuto nel TechData</summary>
		/// <remarks>Lo stringa passata deve essere in formato XML</remarks>
		/// <param name="param">Stringa XML dalla quale eseguire il parsing</param>
		private bool ParseParameter(string param)
		{
			if (param == null) 
			{
				this.gid = -1;
				this.cbGioveID.SelectedIndex = gid;
				this.id = -1;
				this.cbRCRange.SelectedIndex = id;
				this.fid = UNKNOWN_FID;
				this.cbFunctionalBlock.SelectedIndex = -1;
				return false;
			}
			VXMLObjectDescriptor parser = new VXMLObjectDescriptor();
			if ( parser.LoadDataFromString("root", param) == true )
			{
				if (parser.GetTagValue("vivaldi") != null) 
				{
					// PID is overwritten only when the attribute is present; otherwise the current
					// PID is kept.
					if ( parser.GetNodeAttributes("vivaldi")["pid"] != null )
						this.techData.PID = parser.GetNodeAttributes("vivaldi")["pid"].Value;
					// A missing fid becomes -1. Unless a block has that ID, SelectFunctionalBlock
					// then falls back to the first item.
					this.fid = parser.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(parser.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
					SelectFunctionalBlock(fid);
					// Stored one-based, e.g. gid "3" selects index 2. An index past the end of the
					// list clears the selection.
					this.gid = parser.GetNodeAttributes("vivaldi")["gid"] != null ? Convert.ToInt32(parser.GetNodeAttributes("vivaldi")["gid"].Value) - 1 : -1;
					if ( gid < cbGioveID.Items.Count )
						cbGioveID.SelectedIndex = gid;
					else
						cbGioveID.SelectedIndex = -1;
					// Same conversion as gid, e.g. id "40" selects index 39.
					this.id = parser.GetNodeAttributes("vivaldi")["id"] != null ? Convert.ToInt32(parser.GetNodeAttributes("vivaldi")["id"].Value) - 1 : -1;
					if ( id < cbRCRange.Items.Count )
						cbRCRange.SelectedIndex = id;
					else
						cbRCRange.SelectedIndex = -1;
				}
				else
				{
					this.fid = UNKNOWN_FID;
					this.cbFunctionalBlock.SelectedIndex = -1;
					this.gid = -1;
					this.cbGioveID.SelectedIndex = gid;
					this.id = -1;
					this.cbRCRange.SelectedIndex = id;
				}
			}
			else
			{
				this.fid = UNKNOWN_FID;
				this.cbFunctionalBlock.SelectedIndex = -1;
				this.gid = -1;
				this.cbGioveID.SelectedIndex = gid;
				this.id = -1;
				this.cbRCRange.SelectedIndex = id;
			}
			return true;
		}
		
		/// <summary>Esegue il controllo dei valori accettati per il dato tecnologico</summary>
		/// <returns>null se non ci sono errori oppure la References che ha generato l'eccezione</returns>
		/// <remarks>Il valore di ritorno può essere: null se non ci sono errori oppure la References 
		///          del control che ha generato l'eccezione</remarks>
		public Control TestValues()
		{
			// Both combos are DropDownList, so a selection is always one of the listed values; -1
			// means nothing was chosen.
			if (this.cbGioveID.SelectedIndex == -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", Message.MessageButtons.OK);
				return this.cbGioveID;
			}
			if (this.cbRCRange.SelectedIndex == -1)
			{
				Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", Message.MessageButtons.OK);
				return this.cbRCRange;
			}
			//Check funtional block
			//Se è abilitato allora deve essere selezionato un elemento
			if (this.cbFunctionalBlock.Enabled && this.cbFunctionalBlock.SelectedItem == null)
			{
				Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
				return this.cbFunctionalBlock;
			}
			
			// Param is rebuilt only after every check has passed; a failed check returns early and
			// leaves the previous Param untouched.
			VXMLObjectDescriptor wh = new VXMLObjectDescriptor("vivaldi");
			wh.SetTagAttribute("vivaldi", "cid", CID.ToString());
			wh.SetTagAttribute("vivaldi", "pid", this.techData.PID);
			// fid rule: an enabled combo uses its selection. A disabled combo holding exactly one
			// item uses that item. Otherwise UNKNOWN_FID is written.
			if (this.cbFunctionalBlock.Enabled) 
			{
				if ( this.cbFunctionalBlock.SelectedIndex != -1 )
					this.fid = ((FunctionalBlock)this.cbFunctionalBlock.SelectedItem).ID;
				else 
					this.fid = UNKNOWN_FID;
			}
			else if (this.cbFunctionalBlock != null && this.cbFunctionalBlock.Items.Count == 1)
				this.fid = ((FunctionalBlock)this.cbFunctionalBlock.Items[0]).ID;
			else
				this.fid = UNKNOWN_FID;
			wh.SetTagAttribute("vivaldi", "fid", this.fid.ToString());
			// Indexes go back to one-based form, e.g. index 0 is written as "1", matching the - 1
			// applied in ParseParameter.
			wh.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + 1).ToString());
			wh.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());
			// Param is a single vivaldi element carrying cid, pid, fid, id and gid.
			this.techData.Param = wh.ToString();
			wh = null;
			return null; 
		}			
		#endregion Public
		#region Private
		#region Method
		#region FunctionalBlock
		/// <summary>
		/// Selects the block whose ID equals id, falling back to the first item. An empty list
		/// clears the selection and disables the combo, so the Enabled state always tracks whether
		/// items exist.
		/// </summary>
		private void SelectFunctionalBlock(int id)
		{
			if (this.cbFunctionalBlock != null && this.cbFunctionalBlock.Items != null && this.cbFunctionalBlock.Items.Count > 0) 
			{
				this.cbFunctionalBlock.Enabled = true;
				for (int i = 0; i < this.cbFunctionalBlock.Items.Count; i++) 
				{
					if ( ((FunctionalBlock)this.cbFunctionalBlock.Items[i]).ID == id)
					{	
						this.cbFunctionalBlock.SelectedIndex = i;
						return;
					}
				}
				this.cbFunctionalBlock.SelectedIndex = 0;
			}
			else
			{
				this.cbFunctionalBlock.SelectedIndex = -1;
				this.cbFunctionalBlock.Enabled = false;
			}
		}
		#endregion FunctionalBlock
		#endregion Method
		#endregion Private
		#endregion Method

		#region Designer
		private IContainer components = null;
		private ComboBox cbFunctionalBlock;
		private Label lblFuctionalBlock;
		private Label lblGioveID;
		private ComboBox cbGioveID;
		private Label lblRCRange;
		private ComboBox cbRCRange;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cbFunctionalBlock = new ComboBox();
			this.lblFuctionalBlock = new Label();
			this.lblGioveID = new Label();
			this.cbGioveID = new ComboBox();
			this.lblRCRange = new Label();
			this.cbRCRange = new ComboBox();
			this.SuspendLayout();

			this.cbFunctionalBlock.BackColor = Color.FromArgb(229, 230, 232);
			this.cbFunctionalBlock.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFunctionalBlock.FlatStyle = FlatStyle.Flat;
			this.cbFunctionalBlock.FormattingEnabled = true;
			this.cbFunctionalBlock.Location = new Point(130, 74);
			this.cbFunctionalBlock.Name = "cbFunctionalBlock";
			this.cbFunctionalBlock.Size = new Size(182, 21);
			this.cbFunctionalBlock.TabIndex = 16;

			this.lblFuctionalBlock.AutoSize = true;
			this.lblFuctionalBlock.Location = new Point(15, 77);
			this.lblFuctionalBlock.Name = "lblFuctionalBlock";
			this.lblFuctionalBlock.Size = new Size(48, 13);
			this.lblFuctionalBlock.TabIndex = 17;
			this.lblFuctionalBlock.Tag = "144";
			this.lblFuctionalBlock.Text = "Function";

			this.lblGioveID.AutoSize = true;
			this.lblGioveID.Location = new Point(15, 23);
			this.lblGioveID.Name = "lblGioveID";
			this.lblGioveID.Size = new Size(109, 13);
			this.lblGioveID.TabIndex = 19;
			this.lblGioveID.Tag = "";
			this.lblGioveID.Text = "Giove CA20/CA21 ID";

			this.cbGioveID.BackColor = Color.FromArgb(229, 230, 232);
			this.cbGioveID.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbGioveID.FlatStyle = FlatStyle.Flat;
			this.cbGioveID.FormattingEnabled = true;
			this.cbGioveID.Items.AddRange(new object[] {
				"1", "2", "3", "4", "5", "6", "7", "8"});
			this.cbGioveID.Location = new Point(130, 20);
			this.cbGioveID.Name = "cbGioveID";
			this.cbGioveID.Size = new Size(182, 21);
			this.cbGioveID.TabIndex = 18;

			this.lblRCRange.AutoSize = true;
			this.lblRCRange.Location = new Point(15, 50);
			this.lblRCRange.Name = "lblRCRange";
			this.lblRCRange.Size = new Size(74, 13);
			this.lblRCRange.TabIndex = 21;
			this.lblRCRange.Tag = "143";
			this.lblRCRange.Text = "RC20 address";

			this.cbRCRange.BackColor = Color.FromArgb(229, 230, 232);
			this.cbRCRange.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbRCRange.FlatStyle = FlatStyle.Flat;
			this.cbRCRange.FormattingEnabled = true;
			this.cbRCRange.Items.AddRange(new object[] {
				"1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
				"11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
				"21", "22", "23", "24", "25", "26", "27", "28", "29", "30",
				"31", "32", "33", "34", "35", "36", "37", "38", "39", "40",
				"41", "42", "43", "44", "45", "46", "47", "48", "49", "50",
				"51", "52", "53", "54", "55", "56", "57", "58", "59", "60"});
			this.cbRCRange.Location = new Point(130, 47);
			this.cbRCRange.Name = "cbRCRange";
			this.cbRCRange.Size = new Size(182, 21);
			this.cbRCRange.TabIndex = 20;

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.lblRCRange);
			this.Controls.Add(this.cbRCRange);
			this.Controls.Add(this.lblGioveID);
			this.Controls.Add(this.cbGioveID);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.cbFunctionalBlock);
			this.DoubleBuffered = true;
			this.Name = "Vivaldi_pswswitch";
			this.Size = new Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Designer
	}
	#endregion Vivaldi_pswswitch
}
