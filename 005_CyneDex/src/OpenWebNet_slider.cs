/*
 * A WinForms user control that edits one component's settings through four combo boxes (who,
 * interface, address and function) and stores them in the Param string of an IComponentTechData.
 * The constructor fills the lists with translated labels. Assigning TechData parses Param into
 * combo selections, and TestValues checks those selections and writes a new Param back. TechData
 * must therefore be set before TestValues is called, or writing Param has no object to go into.
 * The static GetXmlUIDescription and GetNextServerID work from a tech data object or an ID alone
 * and never touch an instance.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyneDex
{
    /// <summary>
    /// Summary description for ZenveLia UserControl.
    /// </summary>
    public partial class OpenWebNet_slider : UserControl, IJalrovexComponent
    {
        //###### VARIABLES

        private const string UI_NAME = "slider";
        /// <summary>
        /// Set only through the TechData setter; TestValues writes its result into this object's
        /// Param.
        /// </summary>
        private IComponentTechData techData = null;

        //###### CONSTRUCTOR

        public OpenWebNet_slider()
        {
            // The designer controls must exist before their Tag keys are read and their item lists
            // filled below.
            InitializeComponent();

            // Each label's Tag holds a translation key; when the lookup returns null, the designer
            // text stays.
            if (LANGUAGES.GetTranslation((string)this.lblWho.Tag) != null)
                this.lblWho.Text = LANGUAGES.GetTranslation((string)this.lblWho.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblAddress.Tag) != null)
                this.lblAddress.Text = LANGUAGES.GetTranslation((string)this.lblAddress.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblFunction.Tag) != null)
                this.lblFunction.Text = LANGUAGES.GetTranslation((string)this.lblFunction.Tag);
            if (LANGUAGES.GetTranslation((string)this.lblInterface.Tag) != null)
                this.lblInterface.Text = LANGUAGES.GetTranslation((string)this.lblInterface.Tag);

            // Who
            string item = LANGUAGES.GetTranslation("bt001") != null ? LANGUAGES.GetTranslation("bt001") : "Lighting";
            // There is a single who entry, so only who 1 (index 0) can be selected; any other
            // stored value throws in ParseParameter and falls back to the defaults.
            this.cbWho.Items.Add(item);

            // Interface
            item = LANGUAGES.GetTranslation("bt002") != null ? LANGUAGES.GetTranslation("bt002") : "Master";
            // Index 0 is the master entry, which TestValues writes as an empty bus attribute.
            this.cbInterface.Items.Add(item);
            item = LANGUAGES.GetTranslation("bt003") != null ? LANGUAGES.GetTranslation("bt003") : "Interface";
            // Entries 1 to 99 follow, so a list index equals the interface number: index 5 reads
            // Interface 5 and is written as bus #4#05.
            for (int x = 1; x < 100; x++)
            {
                this.cbInterface.Items.Add(item + " " + x.ToString());
            }

            // Addresses
            item = LANGUAGES.GetTranslation("bt004") != null ? LANGUAGES.GetTranslation("bt004") : "Address";
            // Builds x.y entries for x from 0 to 10 and y from 0 to 15, skipping 0.0, which gives
            // 175 items with x.y at index x*16 + y - 1; for example, 2.3 sits at index 34.
            for (int x = 0; x < 11; x++)
            {
                for (int y = 0; y < 16; y++)
                {
                    if (x != 0 || y != 0)
                        this.cbAddress.Items.Add(item + " " + x.ToString() + "." + y.ToString());
                }
            }

            // Functions
            item = LANGUAGES.GetTranslation("bt010") != null ? LANGUAGES.GetTranslation("bt010") : "Intensity";
            // There is only one function entry, so only fid 1 parses without falling back to the
            // defaults.
            this.cbFunction.Items.Add(item);
        }

        //###### STATIC

        /// <summary>
        /// Returns an XML UI description of the component class object.
        /// </summary>
        /// <param name="iid">Installation ID</param>
        /// <param name="pid">Page ID</param>
        /// <param name="descr">Description of the tag</param>
        /// <param name="tech">ComponentTechData, null if none available</param>
        /// <param name="uiData">UI Data for the component</param>
        /// <returns>XmlNode containing the UI description if successful, otherwise null</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no SID to describe, so no node is produced.
            if (tech == null)
            {
                return null;
            }
            else
            {
                // Column names and values are parallel arrays; the SID comes from the tech data
                // object.
                string[] clmns = { "iid", "pid", "sid" };
                string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
                vXML.VXMLObjectDescriptor dsc = new vXML.VXMLObjectDescriptor(UI_NAME, clmns, values);
                dsc.SetTagValue(UI_NAME, descr, true);
                return dsc.GetXmlData();
            }
        }

        /// <summary>
        /// Gets next SID.
        /// </summary>
        /// <param name="val">Current SID</param>
        /// <returns>Next SID</returns>
        public static int GetNextServerID(int val)
        {
            // The increment acts on the parameter copy, so the caller's variable is unchanged and
            // the result is val + 1; for example, 7 gives 8.
            return ++val;
        }



        //###### PRIVATE

        /// <summary>
        /// Interperate data strings.
        /// </summary>
        /// <param name="param">Data parameter.</param>
        /// <returns>false if no parameter was given, otherwise true.</returns>
        private bool ParseParameter(string param)
        {
            // With no stored parameter the address is left unselected (-1), so TestValues refuses
            // to save until the user picks one.
            if (param == null)
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
                return false;
            }

            vXML.VXMLObjectDescriptor des = new vXML.VXMLObjectDescriptor();
            // A string that fails to load, one without an openwn tag, and one that throws while
            // being parsed all end in the same defaults as a null string, but they return true.
            if (des.LoadDataFromString("root", param)) // Data string finns?
            {
                if (des.GetTagValue("openwn") != null)
                {
                    try
                    {
                        // A missing who defaults to "1"; stored values are one-based, so who 1
                        // selects index 0.
                        string val = des.GetNodeAttributes("openwn")["who"] != null ? des.GetNodeAttributes("openwn")["who"].Value : "1";
                        this.cbWho.SelectedIndex = Convert.ToInt32(val) - 1;

                        // An empty or missing bus selects the master entry; otherwise the digits
                        // after the last '#' give the list index, so "#4#05" selects index 5.
                        val = des.GetNodeAttributes("val")["bus"] != null ? des.GetNodeAttributes("val")["bus"].Value : "";
                        if (val == "")
                        {
                            this.cbInterface.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cbInterface.SelectedIndex = Convert.ToInt32(val.Substring(val.LastIndexOf("#") + 1));
                        }


                        // A missing where defaults to "11", which the two-character branch below
                        // reads as 1.1.
                        val = des.GetNodeAttributes("val")["where"] != null ? des.GetNodeAttributes("val")["where"].Value : "11";
                        int wh1 = 0;
                        int wh2 = 0;
                        // Two-character values hold one digit per part; every other value is read
                        // as two two-digit halves, so a one- or three-character value throws on
                        // the indexing and is caught below.
                        if (val != null && val.Length == 2)
                        {
                            wh1 = Convert.ToInt32(val[0] + "");
                            wh2 = Convert.ToInt32(val[1] + "");
                        }
                        else
                        {
                            wh1 = Convert.ToInt32(val[0] + "" + val[1]);
                            wh2 = Convert.ToInt32(val[2] + "" + val[3]);
                        }
                        // This equals wh1*16 + wh2 - 1, the inverse of the list built in the
                        // constructor: "23" gives 2*15 + 3 + 1 = 34, the index of 2.3, and "1012"
                        // gives 150 + 12 + 9 = 171, the index of 10.12.
                        this.cbAddress.SelectedIndex = ((wh1 * 15) + wh2) + (wh1 - 1);

                        // fid is read as one-based here, so the "01" that TestValues writes
                        // converts to 1 and selects index 0.
                        val = des.GetNodeAttributes("val")["fid"] != null ? des.GetNodeAttributes("val")["fid"].Value : "1";
                        this.cbFunction.SelectedIndex = Convert.ToInt32(val) - 1;
                    }
                    catch //Anything goes wrong, set values to default...
                    {
                        // Any conversion error or out-of-range index lands here, and these
                        // defaults overwrite the selections made before the failure.
                        this.cbWho.SelectedIndex = 0;
                        this.cbAddress.SelectedIndex = -1;
                        this.cbFunction.SelectedIndex = 0;
                        this.cbInterface.SelectedIndex = 0;
                    }
                }
                else //Data string doesn't contain values, set values to default...
                {
                    this.cbWho.SelectedIndex = 0;
                    this.cbAddress.SelectedIndex = -1;
                    this.cbFunction.SelectedIndex = 0;
                    this.cbInterface.SelectedIndex = 0;
                }
            }
            else
            {
                this.cbWho.SelectedIndex = 0;
                this.cbAddress.SelectedIndex = -1;
                this.cbFunction.SelectedIndex = 0;
                this.cbInterface.SelectedIndex = 0;
            }
            // True is returned for every non-null parameter, even when the defaults were applied.
            return true;
        }

        //###### INTERFACE

        /// <summary>
        /// Gets or sets he tech data from the UI to the underlying project.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return techData; }
            set
            {
                techData = value;
                // The new Param is parsed at once, so a value whose Param is null gets the
                // defaults; value itself must not be null, because its Param is read here.
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Performs test on values.
        /// </summary>
        /// <returns>Control that has recived a faulty data value or null if no faulty data value exist.</returns>
        public Control TestValues()
        {
            // The checks run in display order and stop at the first empty selection: they show a
            // message and return that control, leaving Param unchanged.
            if (this.cbWho.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return this.cbWho;
            }
            if (this.cbInterface.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return this.cbInterface;
            }
            if (this.cbAddress.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return this.cbAddress;
            }
            if (this.cbFunction.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return this.cbFunction;
            }

            // Skapa parameter

            vXML.VXMLObjectDescriptor d = new vXML.VXMLObjectDescriptor("openwn");

            // who is stored one-based, so index 0 is written as "1".
            d.SetTagAttribute("openwn", "who", (this.cbWho.SelectedIndex + 1) + "");

            d.AddTag("val", "");
            // Master (index 0) writes an empty bus; interface n writes #4# followed by n padded to
            // two digits, so 7 gives #4#07.
            d.SetTagAttribute("val", "bus", this.cbInterface.SelectedIndex == 0 ? "" : "#4#" + this.cbInterface.SelectedIndex.ToString().PadLeft(2, '0'));
            // The leading empty string makes this string concatenation, not addition, so index 0
            // produces "0" followed by "1", that is "01".
            d.SetTagAttribute("val", "fid", "" + this.cbFunction.SelectedIndex + 1);

            // The item text is cut at its first space, so Address 2.3 becomes " 2.3" and splits
            // into " 2" and "3"; if a translated label contains a space, words stay in the first
            // part and the conversion below fails.
            string address = (string)this.cbAddress.SelectedItem;
            address = address.Substring(address.IndexOf(" "));
            string[] vals = address.Split('.');
            try
            {
                // Convert.ToInt16 accepts the leading space left by the cut.
                int aVal = Convert.ToInt16(vals[0]);
                int bVal = Convert.ToInt16(vals[1]);

                // If either part is above 9, both are padded to two digits so the value has four
                // characters (1.12 gives "0112"); otherwise the digits are simply joined (2.3
                // gives "23"). These are the two lengths ParseParameter reads back.
                if (aVal > 9 || bVal > 9)
                {
                    d.SetTagAttribute("val", "where", vals[0].ToString().Trim().PadLeft(2, '0') + vals[1].ToString().Trim().PadLeft(2, '0'));
                }
                else
                {
                    d.SetTagAttribute("val", "where", vals[0].Trim() + vals[1].Trim());
                }
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress;
            }

            // Param is replaced only after every check and conversion has passed.
            techData.Param = d.ToString();
            d = null;

            return null;
        }



        /// <summary>
        /// Gets or sets base program functional blocks.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            // This control does not use functional blocks: the getter returns null and the setter
            // discards its value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets or sets custom data for the block.
        /// </summary>
        public object CustomData
        {
            // No custom data is kept; reads return null.
            get { return null; }
            set { }
        }
    }
}
