/*
 * A WinForms control that edits one OpenWebNet switch component, with combo boxes for who,
 * interface, address and function and two colour swatches for the values 0 and 1. Setting TechData
 * parses its Param XML into the controls. TestValues checks the selections and writes them back
 * into Param as an "openwn" descriptor followed by a "wh" colour descriptor. The static
 * GetXmlUIDescription reads the same colour tags and builds the component's "gfxinfo" description.
 * TechData must be set before TestValues, because TestValues writes into techData.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyneDex.Dialog;
using vXML;

namespace CyneDex
{
    public partial class OpenWebNet_gfxinfo : UserControl ,IJalrovexComponent
    {
        #region MEMBERS

        ArrayList alComponents = new ArrayList();
        /// <summary>
        /// Name of the descriptor built by GetXmlUIDescription and of the tag that holds its
        /// description text.
        /// </summary>
        private const string UI_NAME = "gfxinfo";
        /// <summary>
        /// Assigned only through the TechData setter; TestValues writes the edited Param back into
        /// this object.
        /// </summary>
        private IComponentTechData techData;

        #endregion
        
        #region Ctors

        public OpenWebNet_gfxinfo()
        {
            InitializeComponent();

            // Each label's Tag holds a translation key; the text is replaced only when a
            // translation exists, otherwise the designer text stays.
            if (LANGUAGES.GetTranslation(lblColor.Tag as string) != null) lblColor.Text = LANGUAGES.GetTranslation(lblColor.Tag as string);
            
            if (LANGUAGES.GetTranslation(lblWhen0.Tag as string) != null) lblWhen0.Text = LANGUAGES.GetTranslation(lblWhen0.Tag as string);
            if (LANGUAGES.GetTranslation(lblWhen1.Tag as string) != null) lblWhen1.Text = LANGUAGES.GetTranslation(lblWhen1.Tag as string);

            if (LANGUAGES.GetTranslation(lblWho.Tag as string) != null) lblWho.Text = LANGUAGES.GetTranslation(lblWho.Tag as string);
            if (LANGUAGES.GetTranslation(lblAddress.Tag as string) != null) lblAddress.Text = LANGUAGES.GetTranslation(lblAddress.Tag as string);
            if (LANGUAGES.GetTranslation(lblFunction.Tag as string) != null) lblFunction.Text = LANGUAGES.GetTranslation(lblFunction.Tag as string);
            if (LANGUAGES.GetTranslation(lblInterface.Tag as string) != null) lblInterface.Text = LANGUAGES.GetTranslation(lblInterface.Tag as string);

            // strLighting is reused as the localized prefix for each list that follows.
            string strLighting = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";
            cbWho.Items.Add(strLighting);

            strLighting = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            // Index 0 is the master and indexes 1 to 99 are "Interface n", so SelectedIndex equals
            // the interface number; both the bus encoding in TestValues and the decoding in
            // ParseParameter rely on this.
            cbInterface.Items.Add(strLighting);

            strLighting = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            for (int i = 1; i < 100; i++)
                cbInterface.Items.Add(strLighting + " " + i);
            cbInterface.SelectedIndex = 0;

            strLighting = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // Builds addresses 0.1 through 10.15 and skips 0.0, giving 175 items; address i.j sits
            // at index i*16+j-1, so 1.1 is index 16.
            for (int i = 0; i < 11; i++)
                for (int j = 0; j < 16; j++)
                    if (i != 0 || j != 0)
                        cbAddress.Items.Add(strLighting + " " + i + "." + j);

            strLighting = LANGUAGES.GetTranslation("bt005") != null ? LANGUAGES.GetTranslation("bt005") : "State";
            // Function has a single entry, so the only valid fid is 0.
            cbFunction.Items.Add(strLighting);
   
        } 


        #endregion

        #region Static methods

        /// <summary>Called before object is created.
        /// Allows the control to customize the description of component in Solution Studio
        /// </summary>
        public static System.Xml.XmlNode GetXmlUIDescription(
            int iid, 
            int pid, 
            string descr, 
            IComponentTechData tech,
            Component.UI_DATA uiData)
        {
            // With no tech data, no description is produced.
            if (tech == null) return null;
            // Tag names pair by position with the values array built below.
            string[] names = new string[] { "iid", "pid", "sid", "color0", "color1" };

            vXML.VXMLObjectDescriptor objParams = new vXML.VXMLObjectDescriptor();
            // Defaults are red for 0 and green for 1, matching the designer swatches; they are
            // kept when Param does not load.
            string color0 = "0xFF0000";
            string color1 = "0x00FF00"; 
            if (objParams.LoadDataFromString("root", tech.Param))
            {
                try
                {
                    if (objParams.GetTagValue("color0") != null && !"".Equals(objParams.GetTagValue("color0")))
                    {
                        // Param stores a colour as the decimal signed ARGB from ToArgb, and it is
                        // turned into six hex digits without alpha; for example, -16711936
                        // (0xFF00FF00) becomes 0x00FF00.
                        Color clr = Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color0")));
                        color0 = "0x" +
                                 clr.R.ToString("X2") +
                                 clr.G.ToString("X2") +
                                 clr.B.ToString("X2");
                    }
                }
                catch {
                    // A non-numeric stored value falls back to the default rather than failing the
                    // description.
                    color0 = "0xFF0000";
                } 
                try
                {
                    if (objParams.GetTagValue("color1") != null && !"".Equals(objParams.GetTagValue("color1")))
                    {
                        Color clr = Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color1")));
                        color1 = "0x" +
                                 clr.R.ToString("X2") +
                                 clr.G.ToString("X2") +
                                 clr.B.ToString("X2");
                    }
                }
                catch
                {
                    color1 = "0x00FF00"; 
                }
            }

            string[] values = new string[] { iid.ToString(), pid.ToString(), tech.SID.ToString(), color0, color1 };

            objParams = null;
            color0 = null;
            color1 = null;

            VXMLObjectDescriptor objDesc = new VXMLObjectDescriptor(
                    UI_NAME,
                    names,
                    values);

            objDesc.SetTagValue(UI_NAME, descr, true);
            return objDesc.GetXmlData();
        }

        /// <summary>
        /// Returns the next id as one more than the given one; for example, 5 gives 6.
        /// </summary>
        public static int GetNextServerID(int val)
        {
            return val + 1;
        }



       
        #endregion

        #region Help methods
 
        /// <summary>
        /// Returns false only for a null param. In that case, as on any load or parse failure, the
        /// interface is left unselected (-1), so TestValues rejects the form until the user picks
        /// one.
        /// </summary>
        private bool ParseParameter(String param)
        {
            if ( param == null )
            {
                cbWho.SelectedIndex = 0;
                cbAddress.SelectedIndex = 0;
                cbFunction.SelectedIndex = 0;
                cbInterface.SelectedIndex = -1;
                return false;
            }

            VXMLObjectDescriptor objParams = new VXMLObjectDescriptor();

            // Load parameters
            if (objParams.LoadDataFromString("root", param))
            {
                try {
                    // First reads colours as decimal ARGB, as TestValues writes them; on any
                    // failure both are retried as base-16 text, and if that also fails both reset
                    // to red and green.
                    pbColor0.BackColor = objParams.GetTagValue("color0") != null ?
                                         Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color0"))) :
                                         Color.Red;
                    pbColor1.BackColor = objParams.GetTagValue("color1") != null ?
                                         Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color1"))) :
                                         Color.Green;
                } 
                catch {
                    try
                    {
                        pbColor0.BackColor = objParams.GetTagValue("color0") != null ?
                                             Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color0"),16)) :
                                             Color.Red;
                        pbColor1.BackColor = objParams.GetTagValue("color1") != null ?
                                             Color.FromArgb(Convert.ToInt32(objParams.GetTagValue("color1"),16)) :
                                             Color.Green;
                    }
                    catch {
                        pbColor0.BackColor = Color.Red;
                        pbColor1.BackColor = Color.Green;
                    }
                }
                // Combo selections are read only when an "openwn" tag is present.
                if (objParams.GetTagValue("openwn") != null)
                    try
                    {
                        string val = objParams.GetNodeAttributes("openwn")["who"] != null ? objParams.GetNodeAttributes("openwn")["who"].Value : "1";
                        // who is stored 1-based and the combo is 0-based; with one item, only "1"
                        // selects without throwing.
                        cbWho.SelectedIndex = Convert.ToInt32(val) - 1;

                        val = objParams.GetNodeAttributes("val")["bus"] != null ? objParams.GetNodeAttributes("val")["bus"].Value : "";
                        // A bus such as "#4#07" yields the digits after the last '#', that is 7,
                        // which selects "Interface 7"; an empty bus selects the master.
                        if (val == "") cbInterface.SelectedIndex = 0;
                        else cbInterface.SelectedIndex=Convert.ToInt32(val.Substring(val.LastIndexOf("#")+1));

                        // A two-character where holds one digit each, so "23" gives k=2 and m=3.
                        // Four characters hold two digits each, so "1012" gives k=10 and m=12. A
                        // three-character value throws and falls to the catch.
                        val = objParams.GetNodeAttributes("val")["where"] != null ? objParams.GetNodeAttributes("val")["where"].Value : "11";
                        int k = 0;
                        int m = 0;
                        if (val != null && val.Length == 2)
                        {
                            k = Convert.ToInt32("" + val[0]);
                            m = Convert.ToInt32("" + val[1]);      
                        }
                        else
                        {
                            k = Convert.ToInt32("" + val[0] + val[1]);
                            m = Convert.ToInt32("" + val[2] + val[3]);      
                        }
                        // k*15+m+(k-1) equals k*16+m-1, the index layout built in the constructor;
                        // "23" selects index 34 and the default "11" selects index 16.
                        cbAddress.SelectedIndex = k * 15 + m + (k -1);

                        val = objParams.GetNodeAttributes("val")["fid"] != null ? objParams.GetNodeAttributes("val")["fid"].Value : "0";
                        // fid maps directly to the function index.
                        cbFunction.SelectedIndex = Convert.ToInt32(val);

                    }
                    catch
                    {
                        // Any failure resets all four combos, including those already set above.
                        cbWho.SelectedIndex = 0;
                        cbAddress.SelectedIndex = 0;
                        cbFunction.SelectedIndex = 0;
                        cbInterface.SelectedIndex = -1;      
                    }
                else
                {
                    cbWho.SelectedIndex = 0;
                    cbAddress.SelectedIndex = 0;
                    cbFunction.SelectedIndex = 0;
                    cbInterface.SelectedIndex = -1;      
                }
            }
            else
            {
                    cbWho.SelectedIndex = 0;
                    cbAddress.SelectedIndex = 0;
                    cbFunction.SelectedIndex = 0;
                    cbInterface.SelectedIndex = -1;   
            }
      

            return true;
        }

        #endregion

        #region Interface

        public IComponentTechData TechData
        {
            get
            {
                return techData;
            }   
            set
            {
                // The field is assigned before parsing because ParseParameter reads
                // TechData.Param; a null value throws there.
                techData = value;
                ParseParameter(TechData.Param);

                // EveType is forced to "switch" after parsing, whatever the incoming data held.
                techData.EveType = "switch";
            }
        }


      

        /// <summary>Tests the entered values in the GUI elements for validity
        /// Must return null if all is OK and a GUI element if there is an error
        /// </summary>
        public Control TestValues()
        {
            // Checks run in order, and the first unselected combo is returned so the caller can
            // focus it after the message.
            if (cbWho.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ?
                    LANGUAGES.GetTranslation("1050") :
                    "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbWho;
            }
            if (cbInterface.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ?
                    LANGUAGES.GetTranslation("1050") :
                    "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbInterface; 
            }
            if (cbAddress.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ?
                    LANGUAGES.GetTranslation("1050") :
                    "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress; 
            }
            if (cbFunction.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ?
                    LANGUAGES.GetTranslation("1050") :
                    "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbFunction; 
            }

            VXMLObjectDescriptor objData = new VXMLObjectDescriptor("openwn");
            // The 0-based index is stored as the 1-based who that ParseParameter subtracts back.
            objData.SetTagAttribute("openwn", "who", Convert.ToString(cbWho.SelectedIndex + 1));
            objData.AddTag("val", "");
            // The master is stored as an empty bus; any other interface becomes "#4#" plus two
            // digits, so index 7 gives "#4#07".
            objData.SetTagAttribute("val", "bus", cbInterface.SelectedIndex == 0 ? "" : "#4#"+cbInterface.SelectedIndex.ToString().PadLeft(2, '0'));
            objData.SetTagAttribute("val", "fid", Convert.ToString(cbFunction.SelectedIndex));

            // The item text is the prefix, a space, then i.j; cutting at the first space and
            // splitting on '.' turns "Address 1.12" into " 1" and "12", and the leading space is
            // tolerated by the integer conversion.
            string val = (string)cbAddress.SelectedItem;
            string val2 = val.Substring(val.IndexOf(" "));
            string[] mn = val2.Split(new char[] {'.'});
            try
            {
                short _m = Convert.ToInt16(mn[0]);
                short _n = Convert.ToInt16(mn[1]);
                // If either part exceeds 9, both are padded to two digits, so 1.12 gives "0112";
                // otherwise the single digits are joined, so 2.3 gives "23". ParseParameter tells
                // the two forms apart by length.
                if (_m > 9 || _n > 9) 
                    objData.SetTagAttribute("val", "where",mn[0].ToString().Trim().PadLeft(2, '0')+ mn[1].ToString().Trim().PadLeft(2, '0'));
                else
                    objData.SetTagAttribute("val", "where", (mn[0]??"").Trim()+ (mn[1]??"").Trim());
            }
            catch
            {
                     Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ?
                    LANGUAGES.GetTranslation("1050") :
                    "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress;
            }



            // Colours go into a separate "wh" descriptor, and Param is the two XML strings joined;
            // readers load them together under a "root" wrapper.
            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
            wh.AddTag("color0", pbColor0.BackColor.ToArgb().ToString());
            wh.AddTag("color1", pbColor1.BackColor.ToArgb().ToString());

            techData.Param = objData.ToString()+wh.ToString();


            objData = null;
            wh = null;


            // Null means the values are valid; Param is updated only on this path.
            return null;
        }

        /// <summary>Gets or sets the functionality blocks array
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            get
            {
                // This control has no functional blocks, and assignments are ignored.
                return null;
            }
            set
            {
            }
        }


        /// <summary>This is used to exchange any additional, custom, user defined data between control and SolutionStudio client.
        /// </summary> 
        public object CustomData
        {
            get 
            {
                // No custom data is exchanged, and assignments are ignored.
                return null;
            }
            set 
            {
            }
        }

        #endregion

        #region Events

        private void pbColor_DoubleClick(object sender, EventArgs e)
        {
            // Both swatches share this handler, and sender says which one to recolour; cancelling
            // the dialog leaves the colour unchanged.
            if (color.ShowDialog() == DialogResult.OK)
            {
                ((PictureBox)sender).BackColor = color.Color;
            }
        }



        #endregion




    }

   


}
