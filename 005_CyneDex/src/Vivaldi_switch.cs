/*
 * Edits one switch element's settings: a Giove ID (1..8), an RC20 address (1..60) and optionally a
 * functional block, stored as vivaldi XML in the Param string of an IComponentTechData. Assigning
 * TechData parses Param into the combo boxes, and TestValues validates them and writes a new XML
 * string back into Param. FunctionalBlocks keeps only blocks of the switch group and binds them to
 * the block box. Parsing and binding both call SelectFunctionalBlock, so the stored fid is
 * selected whichever is set last. The static description node also carries a rev value taken from
 * Param.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using vXML;
using vCommonTools;

namespace CyneDex
{
  public partial class Vivaldi_switch : System.Windows.Forms.UserControl, IJalrovexComponent
  {
    #region private constants
    /// <summary>
    /// Block ID used when no block is chosen; a param without fid gives -1 instead.
    /// </summary>
    private const int UNKNOWN_FID= 0;
    /// <summary>
    /// Group tested with IsInsertedGroupFID; only matching blocks are listed.
    /// </summary>
    private const int SWITCH_GFID = -2;
    /// <summary>
    /// Written as the cid attribute of each XML string TestValues builds.
    /// </summary>
    private const int CID = 1; //Complex ID
    private const string UI_NAME = "switch";
    #endregion

    #region Class Variables
    FunctionalBlock[] fblocks= null;
    IComponentTechData techData= null;
    private int id = -1;
    /// <summary>
    /// Zero-based index into cbGioveID, -1 for none; for example, gid "3" in the XML gives 2.
    /// </summary>
    private int gid = -1;
    private int fid = UNKNOWN_FID;
    #endregion

    public Vivaldi_switch()
    {
      InitializeComponent();

      // Tags are translation keys; without a translation, the designer text stays.
      if (LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string) != null)
        lblFuctionalBlock.Text = LANGUAGES.GetTranslation(lblFuctionalBlock.Tag as string);
      if (LANGUAGES.GetTranslation(lblRCRange.Tag as string) != null)
        lblRCRange.Text = LANGUAGES.GetTranslation(lblRCRange.Tag as string);
    }

    #region IJalrovexComponent Members

    //Create XML tree to be used by JalroVex main program
    public static System.Xml.XmlNode GetXmlUIDescription(int iid, int pid, string descr,
                                               IComponentTechData tech, Component.UI_DATA uiData)
    {
      if (tech == null)
        return null;

      //Get UI description of the component
      string[] attrNames = new string[]{"iid", "pid", "sid", "rev"};
      // Reads the rev tag from the stored param; if loading fails or the tag is absent, "0" is
      // sent.
      VXMLObjectDescriptor xmlRev = new VXMLObjectDescriptor();
      string rev = "0";
      if (xmlRev.LoadDataFromString("root", tech.Param))
        rev = xmlRev.GetTagValue("rev");
      xmlRev = null;
      // Values follow the order of attrNames; sid comes from the tech data.
      string[] attrVals = new string[] {iid.ToString(), pid.ToString(), tech.SID.ToString(), rev != null ? rev : "0"};

      VXMLObjectDescriptor vod = new VXMLObjectDescriptor(UI_NAME, attrNames, attrVals);
      vod.SetTagValue(UI_NAME, descr, true);

      return(vod.GetXmlData());
    }

    //Calculate new server value when the client entries changes.
    //It is a virtual value that allows, for example, check certain conditions of the input data
    public static int GetNextServerID(int val)
    {
      // Steps the value by one; for example 7 gives 8.
      return(val + 1);
    }
    #endregion

    /// <summary>
    /// Returns false only for a null param. A corrupt param or one without a vivaldi tag also
    /// resets the boxes, but returns true.
    /// </summary>
    private bool ParseParameter(string param)
    {
      if (param == null)
      {
        //Clean GUI values
        gid = -1;
        cbGioveID.SelectedIndex = gid;
        id = -1;
        cbRCRange.SelectedIndex = id;
        fid = UNKNOWN_FID;
        cbFunctionalBlock.SelectedIndex = -1;

        return(false);
      }

      VXMLObjectDescriptor xmlReader = new VXMLObjectDescriptor();
      if (xmlReader.LoadDataFromString("root", param))
      {
        if (xmlReader.GetTagValue("vivaldi") != null)
        {
          // Keeps the stored pid in the tech data so TestValues writes it back.
          if (xmlReader.GetNodeAttributes("vivaldi")["pid"] != null)
            techData.PID = xmlReader.GetNodeAttributes("vivaldi")["pid"].Value;

          // A missing fid gives -1, so SelectFunctionalBlock falls back to the first block unless
          // some block has that ID.
          fid = xmlReader.GetNodeAttributes("vivaldi")["fid"] != null ? Convert.ToInt32(xmlReader.GetNodeAttributes("vivaldi")["fid"].Value) : -1;
          SelectFunctionalBlock(fid);

          //GioveID
          gid = xmlReader.GetNodeAttributes("vivaldi")["gid"] != null ? Convert.ToInt32(xmlReader.GetNodeAttributes("vivaldi")["gid"].Value) - 1 : -1;
          // One-based values become indexes; past the list end the box is cleared. For example,
          // gid 8 becomes index 7, the last item.
          if (gid < cbGioveID.Items.Count)
            cbGioveID.SelectedIndex = gid;
          else
            cbGioveID.SelectedIndex = -1;

          //RC20 address
          id = xmlReader.GetNodeAttributes("vivaldi")["id"] != null ? Convert.ToInt32(xmlReader.GetNodeAttributes("vivaldi")["id"].Value) - 1 : -1;
          // id 60 is index 59 and kept; id 61 is index 60 and clears.
          if (id < cbRCRange.Items.Count)
            cbRCRange.SelectedIndex = id;
          else
            cbRCRange.SelectedIndex = -1;
        }
        else //Unknown TAG
        {
          //Clean GUI values
          gid = -1;
          cbGioveID.SelectedIndex = gid;
          id = -1;
          cbRCRange.SelectedIndex = id;
          fid = UNKNOWN_FID;
          cbFunctionalBlock.SelectedIndex = -1;
        }
      }
      else
      { //It is an empty param or corrupted parameter
        //Clean GUI values
        gid = -1;
        cbGioveID.SelectedIndex = gid;
        id = -1;
        cbRCRange.SelectedIndex = id;
        fid = UNKNOWN_FID;
        cbFunctionalBlock.SelectedIndex = -1;
      }
      return(true);
    }

    #region IJalrovexComponent Members

      public IComponentTechData TechData
    {
      get
      {
        return(techData);
      }
      set
      {
        techData = value;
        // Parsing runs at once, so the value must not be null.
        ParseParameter(techData.Param);
      }
    }

    //Checks control values
    public Control TestValues()
    {
      // Stops at the first invalid box and returns it after showing a message; null means all
      // passed and Param was replaced.
      if (cbGioveID.SelectedIndex == -1)
      {
        CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1240") != null ? LANGUAGES.GetTranslation("1240") : "Wrong 'Giove ID'.\r\nAccepted values 1..8", CyneDex.Dialog.Message.MessageButtons.OK);
        return(cbGioveID);
      }

      if (cbRCRange.SelectedIndex == -1)
      {
        CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1241") != null ? LANGUAGES.GetTranslation("1241") : "Wrong 'RC20 address'.\r\nAccepted values 1..40", CyneDex.Dialog.Message.MessageButtons.OK);
        return(cbRCRange);
      }

      // A disabled block box has nothing to choose, so it is not checked.
      if (cbFunctionalBlock.Enabled && cbFunctionalBlock.SelectedItem == null)
      {
        CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1226") != null ? LANGUAGES.GetTranslation("1226") : "An element must be selected!", CyneDex.Dialog.Message.MessageButtons.OK);
        return(cbFunctionalBlock);
      }

      vXML.VXMLObjectDescriptor xmlData = new VXMLObjectDescriptor("vivaldi");
      xmlData.SetTagAttribute("vivaldi", "cid", CID.ToString());
      xmlData.SetTagAttribute("vivaldi", "pid", techData.PID);

      // A disabled box with a single item still gives that item's ID; any other disabled case
      // gives UNKNOWN_FID.
      if (cbFunctionalBlock.Enabled == true)
      {
        if (cbFunctionalBlock.SelectedIndex != -1)
          fid = ((FunctionalBlock)cbFunctionalBlock.SelectedItem).ID;
        else
          fid = UNKNOWN_FID;
      }
      else if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items.Count == 1))
      {
        fid = ((FunctionalBlock)cbFunctionalBlock.Items[0]).ID;
      }
      else
        fid = UNKNOWN_FID;

      xmlData.SetTagAttribute("vivaldi", "fid", fid.ToString());
      // Converts back to one-based numbers: index 0 is written as 1.
      xmlData.SetTagAttribute("vivaldi", "id", (cbRCRange.SelectedIndex + 1).ToString());
      xmlData.SetTagAttribute("vivaldi", "gid", (cbGioveID.SelectedIndex + 1).ToString());

      // The new Param uses the same vivaldi format ParseParameter reads.
      techData.Param = xmlData.ToString();

      xmlData = null;

      return(null);
    }

    public FunctionalBlock[] FunctionalBlocks
    {
        get
        {
            return(fblocks);
        }
        set
        {
            // The array grows by one for each block in the switch group, keeping the input order.
            fblocks = null;
            if (value != null)
            {
                for(int i= 0; i < value.Length; i++)
                {
                    if (value[i].IsInsertedGroupFID(SWITCH_GFID))
                    {
                        if (fblocks == null)
                        {
                            fblocks = new FunctionalBlock[1];
                            fblocks[0] = value[i];
                        }
                        else
                        {
                            Array.Resize<FunctionalBlock>(ref fblocks, fblocks.Length + 1);
                            fblocks[fblocks.Length - 1] = value[i];
                        }
                    }
                }
            }

            // If no block matched, the box is cleared and disabled.
            if (fblocks != null)
            {
                cbFunctionalBlock.DataSource = fblocks;
                cbFunctionalBlock.DisplayMember = "Description";
                SelectFunctionalBlock(fid);
            }
            else
            {
                cbFunctionalBlock.SelectedIndex = -1;
                cbFunctionalBlock.Enabled = false;
            }
        }
    }

    //Select the functionblock with ID equal to 'id', otherwise the first one
    private void SelectFunctionalBlock(int id)
    {
      // When there are no items, the box is disabled, and TestValues then skips the block check.
      if ((cbFunctionalBlock != null) && (cbFunctionalBlock.Items != null) && (cbFunctionalBlock.Items.Count > 0))
      {
        cbFunctionalBlock.Enabled = true;
        for (int i = 0; i < cbFunctionalBlock.Items.Count; i++)
        {
          if (((FunctionalBlock)cbFunctionalBlock.Items[i]).ID == id)
          {
            cbFunctionalBlock.SelectedIndex = i;
            return;
          }
        }
        // Falls back to the first block when no ID matches.
        cbFunctionalBlock.SelectedIndex = 0;
      }
      else
      {
        cbFunctionalBlock.SelectedIndex = -1;
        cbFunctionalBlock.Enabled = false;
      }
    }

    /// <summary>
    /// Stores nothing: the getter gives null and the setter ignores its value.
    /// </summary>
    public object CustomData
    {
        get
        {
            return(null);
        }
        set
        {
        
        }
    }
    #endregion
  }

  /// <summary>
  /// Both constructors only forward their arguments to Vivaldi_TechData.
  /// </summary>
  public class Vivaldi_TechData_switch : Vivaldi_TechData
  {
    public Vivaldi_TechData_switch(VXMLObjectDescriptor data) : base(data)
    {
    }

    public Vivaldi_TechData_switch(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
    {
    }
  }

}
