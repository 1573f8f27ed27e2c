using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
	#region Melveto_switch
	/// <summary>Bottone a pulsante</summary>
	public class Melveto_switch : UserControl, IJalrovexComponent
	{
		/// <summary>
		/// Written as fid when no functional block can be determined from the combo.
		/// </summary>
		private const int UNKNOWN_FID = 0;
		private const string UI_NAME = "switch";
		
		/// <summary>
		/// A param is loaded only when its knx tag carries this same mid. The value is also written
		/// back into every knx tag TestValues builds.
		/// </summary>
		private int mid = 1;
		
		#region Constructor
		public Melveto_switch()
		{
			InitializeComponent();

			// Each label keeps its designer text unless a translation exists for the key stored in
			// its Tag.
			if (LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag) != null)
				this.lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)this.lblFuctionalBlock.Tag);
			if (LANGUAGES.GetTranslation((string)this.lblPhysicalAddress.Tag) != null)
				this.lblPhysicalAddress.Text = LANGUAGES.GetTranslation((string)this.lblPhysicalAddress.Tag);
			if (LANGUAGES.GetTranslation((string)this.lblGroupAddress.Tag) != null)
				this.lblGroupAddress.Text = LANGUAGES.GetTranslation((string)this.lblGroupAddress.Tag);
			if (LANGUAGES.GetTranslation((string)this.cbReversed.Tag) != null)
				this.cbReversed.Text = LANGUAGES.GetTranslation((string)this.cbReversed.Tag);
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
				fblocks = value;
				if ( fblocks != null ) 
				{
					cbFunctionalBlock.DataSource = fblocks;
					cbFunctionalBlock.DisplayMember = "Description";
					// Re-applies the fid read from TechData, so the saved selection survives when
					// the blocks arrive after TechData. If fid is not in the list, the first item
					// is selected.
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
				// Parsing happens on assignment: the text boxes, the checkbox, fid and
				// techData.PID are all refreshed from Param here.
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
		/// <summary>Ritorna lo status code WH relativo all'ingresso button con data l'ingresso toggle</summary>
		/// <param name="val">ID WH dell'ingresso toggle</param>
		/// <returns>Il valore dell'ID corrispondente agli ingressi toggle (pulsanti): 1..16</returns>
		public static int GetNextServerID(int val)
		{
			// Returns the next ID, e.g. 5 gives 6.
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
			// rev stays "0" if Param does not load. If Param loads but has no rev tag, the null is
			// turned into "0" below.
			if ( parser.LoadDataFromString("root", tech.Param) == true )
			{
				rev = parser.GetTagValue("rev");
			}
			parser = null;
			string[] qstring_tag_attributes_values = { 	iid.ToString(), 
			                                           	pid.ToString(), 
			                                           	tech.SID.ToString(), 
			                                           	rev != null ? rev : "0"};
			VXMLObjectDescriptor toRet = new VXMLObjectDescriptor(Melveto_switch.UI_NAME , qstring_tag_attributes , qstring_tag_attributes_values);
			toRet.SetTagValue(Melveto_switch.UI_NAME, descr, true);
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
				this.tbPA.Text = "";
				this.tbGA.Text = "";
				this.cbReversed.Checked = false;
				return false;
			}
			VXMLObjectDescriptor parser = new VXMLObjectDescriptor();
			if ( parser.LoadDataFromString("root", param) == true )
			{
				// Only a knx param whose mid matches this control's is loaded; any other param
				// clears the fields instead.
				if (parser.GetTagValue("knx") != null && parser.GetNodeAttributes("knx")["mid"].Value == this.mid.ToString())
				{
					// obj/adr holds the physical address and val/wrt the group address, the same
					// nodes TestValues writes.
					this.tbPA.Text = parser.GetNodeAttributes("obj")["adr"].Value;
					this.tbGA.Text = parser.GetNodeAttributes("val")["wrt"].Value;
					
					string val = parser.GetTagValue("rev");
					this.cbReversed.Checked = val != null && "1".Equals(val);
					val = null;
					
					this.techData.PID = parser.GetNodeAttributes("knx")["pid"].Value;
					this.fid = Convert.ToInt32(parser.GetNodeAttributes("obj")["fid"].Value);
					SelectFunctionalBlock(fid);
					
					// The matching condition above guarantees this equals the mid already held.
					this.mid = Convert.ToInt32(parser.GetNodeAttributes("knx")["mid"].Value);
				}
				else
				{
					this.tbPA.Text = "";
					this.tbGA.Text = "";
					this.cbReversed.Checked = false;
				}
			}
			else
			{
				this.tbPA.Text = "";
				this.tbGA.Text = "";
				this.cbReversed.Checked = false;
			}
			// True whenever param is not null, even if nothing was loaded and the fields were
			// cleared.
			return true;
		}
		
		/// <summary>Esegue il controllo dei valori accettati per il dato tecnologico</summary>
		/// <returns>null se non ci sono errori oppure la References che ha generato l'eccezione</returns>
		/// <remarks>Il valore di ritorno può essere: null se non ci sono errori oppure la References 
		///          del control che ha generato l'eccezione</remarks>
		public Control TestValues()
		{
			try
			{
				// Both addresses are hex. MaxLength 4 caps the text at FFFF, e.g. "1A0F" gives
				// 6671. Empty, zero or non-hex text throws or fails the range check and lands in
				// the catch.
				int val = Convert.ToInt32(this.tbPA.Text.Trim(), 16);
				if (val < 1 || val > 0xFFFF)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1224") != null ? LANGUAGES.GetTranslation("1224") : "Wrong 'physical address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
				return this.tbPA;
			}
			try
			{
				int val = Convert.ToInt32(this.tbGA.Text.Trim(), 16);
				if (val < 1 || val > 0xFFFF)
					throw new Exception();
			}
			catch
			{
				Message.Show(LANGUAGES.GetTranslation("1225") != null ? LANGUAGES.GetTranslation("1225") : "Wrong 'group address'.\r\nAccepted values 1..FFFF", Message.MessageButtons.OK);
				return this.tbGA;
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
			VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
			knx.SetTagAttribute("knx", "mid", this.mid.ToString());
			knx.SetTagAttribute("knx", "pid", this.techData.PID);
			VXMLObjectDescriptor obj = new VXMLObjectDescriptor("obj");
			obj.SetTagAttribute("obj", "adr", this.tbPA.Text.Trim());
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
			obj.SetTagAttribute("obj", "fid", this.fid.ToString());
			VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
			grp.AddTag("val", "");
			grp.SetTagAttribute("val", "wrt", this.tbGA.Text.Trim());
			knx.AddNode(obj.GetXmlData());
			knx.AddNode(grp.GetXmlData());
			VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
			wh.AddTag("rev", (this.cbReversed.Checked ? "1" : "0"));
			// Param is two sibling elements: knx (with obj and grp/val) followed by wh with rev.
			// ParseParameter and GetXmlUIDescription read it back by loading it under "root".
			this.techData.Param = knx.ToString() + wh.ToString();
			grp = null;
			obj = null;
			knx = null;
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
		private Label lblPhysicalAddress;
		private TextBox tbPA;
		private TextBox tbGA;
		private Label lblGroupAddress;
		private CheckBox cbReversed;
		private ComboBox cbFunctionalBlock;
		private Label lblFuctionalBlock;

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
			this.lblPhysicalAddress = new Label();
			this.tbPA = new TextBox();
			this.tbGA = new TextBox();
			this.lblGroupAddress = new Label();
			this.cbReversed = new CheckBox();
			this.cbFunctionalBlock = new ComboBox();
			this.lblFuctionalBlock = new Label();
			this.SuspendLayout();

			this.lblPhysicalAddress.AutoSize = true;
			this.lblPhysicalAddress.Location = new Point(12, 53);
			this.lblPhysicalAddress.Name = "lblPhysicalAddress";
			this.lblPhysicalAddress.Size = new Size(86, 13);
			this.lblPhysicalAddress.TabIndex = 2;
			this.lblPhysicalAddress.Tag = "111";
			this.lblPhysicalAddress.Text = "Physical address";

			this.tbPA.BackColor = Color.FromArgb(229, 230, 232);
			this.tbPA.Location = new Point(130, 50);
			this.tbPA.MaxLength = 4;
			this.tbPA.Name = "tbPA";
			this.tbPA.Size = new Size(53, 20);
			this.tbPA.TabIndex = 1;
			this.tbPA.TextAlign = HorizontalAlignment.Center;
			this.tbPA.WordWrap = false;

			this.tbGA.BackColor = Color.FromArgb(229, 230, 232);
			this.tbGA.Location = new Point(130, 79);
			this.tbGA.MaxLength = 4;
			this.tbGA.Name = "tbGA";
			this.tbGA.Size = new Size(53, 20);
			this.tbGA.TabIndex = 2;
			this.tbGA.TextAlign = HorizontalAlignment.Center;
			this.tbGA.WordWrap = false;

			this.lblGroupAddress.AutoSize = true;
			this.lblGroupAddress.Location = new Point(12, 82);
			this.lblGroupAddress.Name = "lblGroupAddress";
			this.lblGroupAddress.Size = new Size(76, 13);
			this.lblGroupAddress.TabIndex = 14;
			this.lblGroupAddress.Tag = "112";
			this.lblGroupAddress.Text = "Group address";

			this.cbReversed.AutoSize = true;
			this.cbReversed.Location = new Point(15, 112);
			this.cbReversed.Name = "cbReversed";
			this.cbReversed.Size = new Size(188, 17);
			this.cbReversed.TabIndex = 15;
			this.cbReversed.Tag = "85";
			this.cbReversed.Text = "Reversed value (0 = ON, 1 = OFF)";
			this.cbReversed.UseVisualStyleBackColor = true;

			this.cbFunctionalBlock.BackColor = Color.FromArgb(229, 230, 232);
			this.cbFunctionalBlock.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFunctionalBlock.FlatStyle = FlatStyle.Flat;
			this.cbFunctionalBlock.FormattingEnabled = true;
			this.cbFunctionalBlock.Location = new Point(130, 20);
			this.cbFunctionalBlock.Name = "cbFunctionalBlock";
			this.cbFunctionalBlock.Size = new Size(182, 21);
			this.cbFunctionalBlock.TabIndex = 16;

			this.lblFuctionalBlock.AutoSize = true;
			this.lblFuctionalBlock.Location = new Point(12, 23);
			this.lblFuctionalBlock.Name = "lblFuctionalBlock";
			this.lblFuctionalBlock.Size = new Size(45, 13);
			this.lblFuctionalBlock.TabIndex = 17;
			this.lblFuctionalBlock.Tag = "110";
			this.lblFuctionalBlock.Text = "Element";

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(203, 204, 208);
			this.Controls.Add(this.lblFuctionalBlock);
			this.Controls.Add(this.cbFunctionalBlock);
			this.Controls.Add(this.cbReversed);
			this.Controls.Add(this.tbGA);
			this.Controls.Add(this.lblGroupAddress);
			this.Controls.Add(this.tbPA);
			this.Controls.Add(this.lblPhysicalAddress);
			this.DoubleBuffered = true;
			this.Name = "Melveto_switch";
			this.Size = new Size(330, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Designer
	}
	#endregion Melveto_switch
}
