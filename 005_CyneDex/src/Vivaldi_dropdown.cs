/*
 * Edits a configuration held as an XML string in techData.Param: a "vivaldi" element with pid,
 * fid, gid and id attributes whose text lists the enabled row numbers separated by commas,
 * followed by a "wh" element with str1..str9 names and chk1..chk9 flags. Assigning TechData parses
 * that string into the two address combo boxes, the function combo and the nine name and checkbox
 * rows. TestValues checks the selections and writes a fresh string back. The parser and the
 * FunctionalBlocks setter both call SelectFunctionalBlock(fid), so the stored block ends up
 * selected whichever of the two runs last.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using CyneDex.Dialog;
using vXML;
using Message = CyneDex.Dialog.Message;

namespace CyneDex
{
    /// <summary>
    ///     Vivaldi remote dropdown interface
    /// </summary>
    public partial class Vivaldi_dropdown : UserControl, IJalrovexComponent
    /*
        UI definition
        <ui name="dropdown">
            <component cid="1" td_interface="CyneDex.Vivaldi_dropdown">
                <vivaldi fid="" pid="" gid="" id=""/>
                <wh cid="">
                    <str1></str1>
                    <chk1></chk1>
                    ...
                     
                    
                    <str9></str9>
                    <chk9></chk9>
                </wh>            
            </component>
        </ui>        
    */
    {
		/// <summary>
		/// UNKNOWN_FID is written as fid when no block can be chosen, CID is written as the cid
		/// attribute, SOURCE_GFID filters the blocks offered, and UI_NAME is the root tag of the UI
		/// description.
		/// </summary>
		private const int UNKNOWN_FID = 0;
		private const int CID      = 1 ;
		private const int SOURCE_GFID = -5 ;
		private const string UI_NAME = "dropdown" ; 

		/// <summary>
		/// id and gid hold zero-based combo indexes, with -1 meaning no selection; the stored XML
		/// values are one-based, so gid="3" parses to index 2 and is written back as "3".
		/// </summary>
		private int id = -1;
		private int gid = -1;

		/// <summary>
		/// fblocks holds only the blocks that pass the group filter, and stays null when none do.
		/// </summary>
		private FunctionalBlock[] fblocks ;
		private IComponentTechData techData;
		/// <summary>
		/// fid holds the block ID read by the parser or last chosen in TestValues.
		/// </summary>
		private int fid;
		public Vivaldi_dropdown()
		{
			InitializeComponent();
            // Each label's Tag is a translation key; the designer text is kept when no translation
            // exists.
            if (LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag) != null)
                lblFuctionalBlock.Text = LANGUAGES.GetTranslation((string)lblFuctionalBlock.Tag); 
            if (LANGUAGES.GetTranslation((string)lblRCRange.Tag) != null)
                lblRCRange.Text = LANGUAGES.GetTranslation((string)lblRCRange.Tag); 
            if (LANGUAGES.GetTranslation((string)lblVisible.Tag) != null)
                lblVisible.Text = LANGUAGES.GetTranslation((string)lblVisible.Tag); 
            if (LANGUAGES.GetTranslation((string)lblName.Tag) != null)
                lblName.Text = LANGUAGES.GetTranslation((string)lblName.Tag); 
		}

		/// <summary>
		/// Returns null when tech is null or its Param does not load. Otherwise it emits one item
		/// per number in the vivaldi list, taken from the matching str tag. ronly falls back to "0"
		/// when it is missing or blank.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, 
			IComponentTechData tech, Component.UI_DATA uiData )
		{
			if (tech == null)
				return null;
			string[] TECH_ATTRIBS					= { "iid", "pid", "sid", "ronly" } ; 
			vXML.VXMLObjectDescriptor od_tech = new vXML.VXMLObjectDescriptor(); 
			if(od_tech.LoadDataFromString("root", tech.Param) != true) 
				return null; 
			string ronly = od_tech.GetTagValue("ronly") != null && od_tech.GetTagValue("ronly").Trim() != "" ?
				od_tech.GetTagValue("ronly")  : "0" ; 

			string[] TECH_ATTRIBS_VALUES = { iid.ToString(), pid.ToString(), 
											 tech.SID.ToString(), ronly } ; 
			
			vXML.VXMLObjectDescriptor od = new vXML.VXMLObjectDescriptor(UI_NAME, TECH_ATTRIBS, TECH_ATTRIBS_VALUES); 
			od.SetTagValue("name", descr, true) ; 
			od.AddTag("parameters", "") ;
                        string d = od_tech.GetTagValue("vivaldi");
                        if (d != null)
                        {
                            string[] rr = d.Split(',');
                            if (rr != null && rr.Length > 0)
                            {


                                // The list is walked from last to first, so "1,3" adds str3 and
                                // then str1.
                                for (int i = rr.Length - 1; i >= 0; i--)
                                {
                                    od.AddTagTo("item", od_tech.GetTagValue("str" + rr[i]), "parameters", true);
                                }
                            }
                        }
                        return od.GetXmlData(); 
		}

		/// <summary>
		/// Gives the next ID by adding one, so 5 becomes 6.
		/// </summary>
		public static int GetNextServerID(int val)
		{
				return val + 1; 
		}
		
		/// <summary>
		/// Returns false only for a null parameter. Null, unloadable or vivaldi-less input resets
		/// all three combos and leaves all nine rows ticked and editable.
		/// </summary>
		private bool ParseParameter(string param)
		{
				if(param == null)
				{
					gid = -1;
					cbGioveID.SelectedIndex = gid;
					id = -1;
                    cbRCRange.SelectedIndex = id;
					fid = UNKNOWN_FID; 
					cbFunctionalBlock.SelectedIndex = -1 ; 
					// tick boxes
                    for (int i = 1; i < 10; i++)
                    {
                        ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                        this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                    }

					return false ; 
				}
				
				vXML.VXMLObjectDescriptor  od = new vXML.VXMLObjectDescriptor();
				if(od.LoadDataFromString("root",  param))
				{


                    if (od.GetTagValue("vivaldi") != null)
                    {
                        // Writes into techData, so it depends on techData already being assigned,
                        // which the TechData setter does before calling.
                        if (od.GetNodeAttributes("vivaldi")["pid"] != null)
                            techData.PID = od.GetNodeAttributes("vivaldi")["pid"].Value;
                             
                        // A missing fid gives -1, which matches no block, so SelectFunctionalBlock
                        // falls back to the first item when any exist.
                        fid = od.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(od.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
                        SelectFunctionalBlock(fid); 
                        gid = od.GetNodeAttributes("vivaldi")["gid"] != null ? Convert.ToInt32(od.GetNodeAttributes("vivaldi")["gid"].Value) - 1 : -1;
                        // Out-of-range values clear the selection: gid="9" becomes 8, which is not
                        // below the 8 items, so the index is set to -1.
                        if (gid < cbGioveID.Items.Count)
                            cbGioveID.SelectedIndex = gid;
                        else
                            cbGioveID.SelectedIndex = -1;
                        id = od.GetNodeAttributes("vivaldi")["id"] != null ? Convert.ToInt32(od.GetNodeAttributes("vivaldi")["id"].Value) - 1 : -1;
                        if (id < cbRCRange.Items.Count)
                            cbRCRange.SelectedIndex = id;
                        else
                            cbRCRange.SelectedIndex = -1;
                        // tick boxes
                        for (int i = 0; i < 10; i++)
                        {
                            if (Controls["pnl1"].Controls["tb1_" + i] != null)
                            {
                                this.Controls["pnl1"].Controls["tb1_" + i].Enabled = false;
                                if (od.GetTagValue("str" + i) != null)
                                    this.Controls["pnl1"].Controls["tb1_" + i].Text = od.GetTagValue("str" + i);
                            }

                            if (Controls["pnl1"].Controls["cb1_" + i] != null)
                                ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = false;
                        }
                        string d = od.GetTagValue("vivaldi");
                        if (d != null)
                        {
                            string[] rr = d.Split(',');
                            if (rr != null)
                            {
                                foreach (string l in rr)
                                {
                                    if (Controls["pnl1"].Controls["tb1_" + l] != null)
                                    {
                                        this.Controls["pnl1"].Controls["tb1_" + l].Text = od.GetTagValue("str" + l);
                                        if (Controls["pnl1"].Controls["cb1_" + l] != null)
                                        {
                                            // A missing or empty chk tag counts as ticked, so a
                                            // listed row with no chk entry is shown checked and
                                            // editable.
                                            bool isSet = od.GetTagValue("chk" + l) == "1" || od.GetTagValue("chk" + l) == null || od.GetTagValue("chk" + l) == "";
                                            ((CheckBox)Controls["pnl1"].Controls["cb1_" + l]).Checked = isSet;
                                            this.Controls["pnl1"].Controls["tb1_" + l].Enabled = isSet;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        fid = UNKNOWN_FID;
                        cbFunctionalBlock.SelectedIndex = -1;
                        gid = -1;
                        cbGioveID.SelectedIndex = gid;
                        id = -1;
                        cbRCRange.SelectedIndex = id;
                        for (int i = 1; i < 10; i++)
                        {
                            ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                            this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                        }
                    }
				}
				else
				{
					fid = UNKNOWN_FID;
					cbFunctionalBlock.SelectedIndex = -1 ; 
					gid = -1;
					cbGioveID.SelectedIndex = gid;
					id = -1;
                    cbRCRange.SelectedIndex = id;
                    for (int i = 1; i < 10; i++)
                    {
                        ((CheckBox)Controls["pnl1"].Controls["cb1_" + i]).Checked = true;
                        this.Controls["pnl1"].Controls["tb1_" + i].Enabled = true;
                    }
				}
				return true ;  
		}

		/// <summary>
		/// Setting the property parses the new Param right away, replacing what the controls show.
		/// </summary>
		public IComponentTechData TechData
		{
			get
			{
				return techData;
			}
			set
			{
				techData = value;
				ParseParameter(techData.Param);
			}
		}

		/// <summary>
		/// Returns the first control that fails validation after showing a message, or null after
		/// writing techData.Param. TechData must be assigned before this is called.
		/// </summary>
		public Control TestValues()
		{
			if(cbGioveID.SelectedIndex == -1)
			{
                Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", Message.MessageButtons.OK);
				return cbGioveID ; 
			}
			if(cbRCRange.SelectedIndex == -1)
			{
                Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", Message.MessageButtons.OK);
				return cbRCRange ; 
			}	
			if( cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null  )
			{
                Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", Message.MessageButtons.OK);
				return cbFunctionalBlock ; 
			}
			vXML.VXMLObjectDescriptor   od = new vXML.VXMLObjectDescriptor("vivaldi");
			vXML.VXMLObjectDescriptor  od1 = new vXML.VXMLObjectDescriptor("wh") ;

			od.SetTagAttribute("vivaldi", "cid", CID.ToString()) ; 
			od.SetTagAttribute("vivaldi", "pid", techData.PID); 
			// When the combo is disabled, a single remaining item still supplies its ID; otherwise
			// UNKNOWN_FID is written.
			if( cbFunctionalBlock.Enabled )
			{
				if(cbFunctionalBlock.SelectedIndex != -1 )
					fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID; 
				else
					fid = UNKNOWN_FID ;
			}
			else
			{
				if( cbFunctionalBlock != null && cbFunctionalBlock.Items.Count == 1 )
					fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID ; 
				else 
					fid = UNKNOWN_FID ; 
			}
			od.SetTagAttribute("vivaldi", "fid", fid.ToString()) ; 
			// Indexes are converted back to the one-based stored form.
			od.SetTagAttribute("vivaldi", "id",  (cbRCRange.SelectedIndex + 1).ToString() ) ; 

            od.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());

            // d starts as null, and C# concatenation treats null as empty, so ticked boxes 1 and 3
            // build "1,3," and the trim gives "1,3". With none ticked, d ends as an empty string.
            string d = null;
			for (int i = 1 ; i < 10 ; i++ )
			{
				d += ((CheckBox)this.pnl1.Controls["cb1_" + i]).Checked  ? i + "," : "" ;						
				od1.AddTag("str" + i, this.pnl1.Controls["tb1_" + i].Text);
				od1.AddTag("chk" + i, ( (CheckBox) this.pnl1.Controls["cb1_" + i]).Checked ? "1" : "0" ) ;
			}
			if(d != null && d.Length > 0) 
				d = d.Substring(0, d.Length - 1 );
			od.SetTagValue("vivaldi", d, true ); 
			
			// The two descriptors are joined directly, vivaldi first and then wh, which is the
			// layout the parser reads back.
			techData.Param = od.ToString() + od1.ToString();
			od = null ; 
			od1 = null ;
			return null ; 
			
		}

		/// <summary>
		/// Keeps only the blocks whose IsInsertedGroupFID(SOURCE_GFID) is true, growing the array
		/// one slot per match, and binds them to the combo by Description. With none, the combo is
		/// cleared and disabled.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks 
		{
			get 
			{
				return fblocks; 
			}
			set 
			{
                fblocks = null;
				if(value != null)
				{
					for(int i = 0 ; i < value.Length ; i++)
					{
						if (value[i].IsInsertedGroupFID(SOURCE_GFID))
						{
							if(fblocks == null)
							{
								fblocks = new FunctionalBlock[1];
								fblocks[0] = value[i]; 
							}
							else
							{
								Array.Resize(ref fblocks, fblocks.Length + 1);
								fblocks[fblocks.Length -1 ] = value[i];
							}
						}
					}									
				}
				if(fblocks != null)
				{
					this.cbFunctionalBlock.DataSource = fblocks ;
					this.cbFunctionalBlock.DisplayMember = "Description";
					// Reselects the block already parsed from TechData, since binding a new
					// DataSource changes the selection.
					this.SelectFunctionalBlock(fid); 
				}
				else
				{
					this.cbFunctionalBlock.SelectedIndex = -1 ;
					this.cbFunctionalBlock.Enabled = false ; 
				}
			}
		}

		/// <summary>
		/// Selects the item whose ID matches, falls back to the first item, and enables the combo;
		/// an empty combo is cleared and disabled.
		/// </summary>
		private void SelectFunctionalBlock(int id)
		{
			if (cbFunctionalBlock != null && cbFunctionalBlock.Items != null && cbFunctionalBlock.Items.Count > 0 )
			{
				cbFunctionalBlock.Enabled = true; 
				for(int i = 0 ; i < cbFunctionalBlock.Items.Count ; i++)
				{
					if(((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id )
					{
						cbFunctionalBlock.SelectedIndex = i;
						return;
					}
				}
				cbFunctionalBlock.SelectedIndex = 0 ;
			}
			else
			{
				cbFunctionalBlock.SelectedIndex = -1 ;
				cbFunctionalBlock.Enabled = false; 
			}
		}
		// custom data should be null
		public object CustomData
		{
			get{ return null; }
			set{}
		}

        /// <summary>
        /// All nine checkboxes share this handler. It maps the sender's name to its text box by the
        /// suffix after the last underscore, so "cb1_4" enables or disables "tb1_4" to match its
        /// tick.
        /// </summary>
        private void cb1_Click(object sender, EventArgs e)
        {
            String str = ((Control)sender).Name;
            if (str != null)
            {
                str = "tb1" + str.Substring(str.LastIndexOf("_"));
                if (this.pnl1.Controls[str] != null)
                {
                    this.pnl1.Controls[str].Enabled = ((CheckBox)sender).Checked;
                }
            }
        }

    }
}
