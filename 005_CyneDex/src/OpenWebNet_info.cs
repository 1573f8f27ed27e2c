/*
 * Edits a parameter string held by an IComponentTechData, shaped like <openwn who=".." /><val
 * bus=".." where=".." fid=".." />, through six combo boxes. Assigning TechData parses the stored
 * Param into combo box selections. Picking a category in cbWho runs cbWho_SelectedIndexChanged,
 * which clears and refills the dependent lists, so the category has to be set before the other
 * boxes. TestValues checks the selections, rebuilds the XML and writes it back to TechData.Param,
 * returning the first invalid control or null on success. Static helpers describe the UI as XML
 * and advance a server id, and OpenWebNet_TechData_info forwards its constructors to
 * OpenWebNet_TechData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using vXML;

namespace CyneDex
{
    /// <summary>
    /// User control that turns one tech-data Param string into category, interface, address,
    /// sensor, zone and function choices and back again; the category index 0, 1 or 2 stands for
    /// who values 1, 2 and 4.
    /// </summary>
    public class OpenWebNet_info : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Used by GetXmlUIDescription both as the descriptor's element name and as the tag that
        /// receives the description text.
        /// </summary>
        private const string UI_NAME = "info";		
		/// <summary>
		/// Holds the edited data; its Param is parsed when TechData is set and is overwritten by a
		/// TestValues call that passes every check.
		/// </summary>
		private IComponentTechData techData;
		
		/// <summary>
		/// Container released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its items depend on the category; for categories 0 and 1 the selected index is the fid
		/// itself, for category 2 it maps to the fid codes 0, 14, 13, 12 and 19.
		/// </summary>
		private System.Windows.Forms.ComboBox cbFunction;
		private System.Windows.Forms.Label lblFunction;
		/// <summary>
		/// Filled with "Address i.j" for i 0..10 and j 0..15 except 0.0, so item i.j sits at index
		/// i*16 + j - 1.
		/// </summary>
		private System.Windows.Forms.ComboBox cbAddress;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// Index 0 is the master entry and maps to an empty bus attribute; index k maps to bus
		/// "#4#" plus k padded to two digits.
		/// </summary>
		private System.Windows.Forms.ComboBox cbInterface;
		private System.Windows.Forms.Label lblInterface;
		/// <summary>
		/// Category list whose index change rebuilds every other list, so it is set first when
		/// loading data.
		/// </summary>
		private System.Windows.Forms.ComboBox cbWho;
		private System.Windows.Forms.Label lblWho;
		/// <summary>
		/// Holds Zone 1..99 from the constructor and is never cleared, so zone number n is index n
		/// - 1.
		/// </summary>
		private System.Windows.Forms.ComboBox cbZone;
		private System.Windows.Forms.Label lblZone;
		/// <summary>
		/// Index 0 is the master entry and 1..8 are the numbered sensors; the index is written
		/// directly as the sensor digit.
		/// </summary>
		private System.Windows.Forms.ComboBox cbSensor;
		private System.Windows.Forms.Label lblSensor;
		
		/// <summary>
		/// Swaps each label's text for the translation keyed by its Tag when one exists, then fills
		/// the fixed category and zone lists with translated names or English fallbacks.
		/// </summary>
		public OpenWebNet_info()
        {
            InitializeComponent();
			
			if (LANGUAGES.GetTranslation((string)lblWho.Tag) != null) lblWho.Text = LANGUAGES.GetTranslation((string)lblWho.Tag);
			if (LANGUAGES.GetTranslation((string)lblAddress.Tag) != null) lblAddress.Text = LANGUAGES.GetTranslation((string)lblAddress.Tag);
			if (LANGUAGES.GetTranslation((string)lblFunction.Tag) != null) lblFunction.Text = LANGUAGES.GetTranslation((string)lblFunction.Tag);
			if (LANGUAGES.GetTranslation((string)lblInterface.Tag) != null) lblInterface.Text = LANGUAGES.GetTranslation((string)lblInterface.Tag);
			if (LANGUAGES.GetTranslation((string)lblSensor.Tag) != null) lblSensor.Text = LANGUAGES.GetTranslation((string)lblSensor.Tag);
			if (LANGUAGES.GetTranslation((string)lblZone.Tag) != null) lblZone.Text = LANGUAGES.GetTranslation((string)lblZone.Tag);

            // Insertion order fixes the category indices: 0, 1 and 2 correspond to who 1, 2 and 4
            // in ParseParameter and TestValues.
            string label = (LANGUAGES.GetTranslation("bt001") != null) ? LANGUAGES.GetTranslation("bt001") : "Lighting";
            cbWho.Items.Add(label);
            label = (LANGUAGES.GetTranslation("bt006") != null) ? LANGUAGES.GetTranslation("bt006") : "Automatism";
            cbWho.Items.Add(label);
            label = (LANGUAGES.GetTranslation("bt007") != null) ? LANGUAGES.GetTranslation("bt007") : "Thermoregulation";
            cbWho.Items.Add(label);

            label = (LANGUAGES.GetTranslation("bt009") != null) ? LANGUAGES.GetTranslation("bt009") : "Zone";
            // Adds 99 entries, so the stored zone number n maps to index n - 1, e.g. Zone 7 is
            // index 6.
            for (int i = 1; i < 100; i++)
                cbZone.Items.Add(label + " " + i);

        }
		
		/// <summary>
		/// Builds an XML node named after UI_NAME carrying iid, pid and the tech's SID as
		/// attributes and descr as its tag value; a null tech yields null.
		/// </summary>
		public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // Without tech data there is no SID to write, so no description is produced.
            if (tech == null) return null;

            string[] keys = { "iid", "pid", "sid" };
            string[] values = { iid.ToString(), pid.ToString(), tech.SID.ToString() };

            VXMLObjectDescriptor uiDesc = new VXMLObjectDescriptor(UI_NAME, keys, values);

            uiDesc.SetTagValue(UI_NAME, descr, true);

            return uiDesc.GetXmlData();
        }
		
		/// <summary>
		/// Returns the id following val, e.g. 7 gives 8; the increment only changes the local copy.
		/// </summary>
		public static int GetNextServerID(int val)
        {
            return ++val;
	    }

        /// <summary>
        /// Sets the combo boxes from a Param string; null clears them and returns false, while any
        /// non-null input returns true even when it could not be read and everything was cleared.
        /// </summary>
        private bool ParseParameter(string param)
        {
            // Clears every selection so a missing Param shows an empty form.
            if (param == null)
            {
                cbWho.SelectedIndex = -1;
                cbAddress.SelectedIndex = -1;
                cbFunction.SelectedIndex = -1;
                cbInterface.SelectedIndex = -1;
                cbZone.SelectedIndex = -1;
                cbSensor.SelectedIndex = -1;
                return false;
            }

            vXML.VXMLObjectDescriptor ltData = new vXML.VXMLObjectDescriptor();
            // Wraps the Param fragments under a "root" element so the two sibling tags can be
            // loaded as one document.
            if (ltData.LoadDataFromString("root", param))
            {
                //<openwn who="1" /><val bus="" where="NN" fid="0" />
                //<openwn who="2" /><val bus="bb" where="NN" fid="0" />
                //<openwn who="4" /><val bus="" where="sZ" fid="0" />
                if (ltData.GetTagValue("openwn") != null)
                {
                    try
                    {
                        string tmp;
                        // A missing who attribute becomes "-1", which falls to the default case
                        // and leaves the category unselected.
                        tmp = ltData.GetNodeAttributes("openwn")["who"] != null ? ltData.GetNodeAttributes("openwn")["who"].Value : "-1";
                        int who = System.Convert.ToInt32(tmp);
                        // Setting cbWho raises cbWho_SelectedIndexChanged, which clears and
                        // refills the other lists; this has to happen before the later selections
                        // or they would be wiped.
                        switch (who)
                        {
                            case 1: cbWho.SelectedIndex = 0; break;
                            case 2: cbWho.SelectedIndex = 1; break;
                            case 4: cbWho.SelectedIndex = 2; break;
                            default: cbWho.SelectedIndex = -1; break;
                        }
                        // Only categories 0 and 1 use a bus; category 2 has its interface box
                        // disabled.
                        if (cbWho.SelectedIndex == 0 || cbWho.SelectedIndex == 1)
                        {
                            tmp = ltData.GetNodeAttributes("val")["bus"] != null ? ltData.GetNodeAttributes("val")["bus"].Value : "";
                            if (tmp == "")
                            {
                                cbInterface.SelectedIndex = 0;
                            }
                            else
                            {
                                // Takes the digits after the last '#', e.g. "#4#03" gives 3, which
                                // is the interface index.
                                cbInterface.SelectedIndex = System.Convert.ToInt32(tmp.Substring(tmp.LastIndexOf("#") + 1));
                            }
                        }

                        System.Xml.XmlAttributeCollection ltAtr = ltData.GetNodeAttributes("val");

                        // The where attribute is read differently per category: a point address
                        // for 0 and 1, sensor plus zone for 2.
                        if (ltAtr != null && ltAtr["where"].Value != null)
                        {
                            if (cbWho.SelectedIndex == 0 || cbWho.SelectedIndex == 1)
                            {
                                tmp = ltAtr["where"].Value;
                                int N = 0, Z = 0;
                                // Two characters hold single-digit parts ("12" means 1.2); four
                                // characters hold two-digit parts ("1005" means 10.5), matching
                                // what TestValues writes.
                                if (tmp != null && tmp.Length == 2)
                                {
                                    N = System.Convert.ToInt32(tmp[0] + "");
                                    Z = System.Convert.ToInt32(tmp[1] + "");
                                }
                                else
                                {
                                    N = System.Convert.ToInt32(tmp[0] + "" + tmp[1] + "");
                                    Z = System.Convert.ToInt32(tmp[2] + "" + tmp[3] + "");
                                }
                                // Equals N*16 + Z - 1, the index of "Address N.Z" in the list that
                                // skips 0.0; e.g. "12" gives 15 + 2 + 0 = 17, and "1005" gives 150
                                // + 5 + 9 = 164.
                                cbAddress.SelectedIndex = N * 15 + Z + (N - 1);
                            }
                            else
                            {
                                tmp = ltAtr["where"].Value;
                                // A value under three characters is a zone on the master, e.g. "5"
                                // selects the master sensor and zone index 4.
                                if (tmp.Length < 3)
                                {
                                    cbSensor.SelectedIndex = 0;
                                    cbZone.SelectedIndex = System.Convert.ToInt32(tmp) - 1;
                                }
                                else
                                {
                                    // Longer values put the sensor in the first digit and the zone
                                    // after it, e.g. "312" gives sensor 3 and zone index 11.
                                    cbSensor.SelectedIndex = System.Convert.ToInt32(tmp.Substring(0, 1));
                                    cbZone.SelectedIndex = System.Convert.ToInt32(tmp.Substring(1)) - 1;
                                }
                            }
                        }

                        // A missing fid becomes "-1"; for categories 0 and 1 that clears the
                        // function selection.
                        tmp = ltData.GetNodeAttributes("val")["fid"] != null ? ltData.GetNodeAttributes("val")["fid"].Value : "-1";
                        switch (cbWho.SelectedIndex)
                        {
                            case 0:
                            case 1:
                                // The fid is used directly as the index, so fid 1 picks the second
                                // function entry.
                                cbFunction.SelectedIndex = System.Convert.ToInt32(tmp);
                                break;

                            case 2:
                                // Reverse of the fid mapping in TestValues: 0, 14, 13, 12 and 19
                                // map to entries 0 to 4, any other code clears the selection.
                                switch (System.Convert.ToInt32(tmp))
                                {
                                    case 0:
                                        cbFunction.SelectedIndex = 0;
                                        break;
                                    case 14:
                                        cbFunction.SelectedIndex = 1;
                                        break;
                                    case 13:
                                        cbFunction.SelectedIndex = 2;
                                        break;
                                    case 12:
                                        cbFunction.SelectedIndex = 3;
                                        break;
                                    case 19:
                                        cbFunction.SelectedIndex = 4;
                                        break;
                                    default:
                                        cbFunction.SelectedIndex = -1;
                                        break;
                                }
                                break;
                        }
                    }
                    catch
                    {
                        // Any conversion or out-of-range index failure above clears the whole form
                        // instead of leaving a partial selection.
                        cbWho.SelectedIndex = -1;
                        cbAddress.SelectedIndex = -1;
                        cbFunction.SelectedIndex = -1;
                        cbInterface.SelectedIndex = -1;
                        cbSensor.SelectedIndex = -1;
                        cbZone.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Parsed XML without an openwn tag is treated as no data.
                    cbWho.SelectedIndex = -1;
                    cbAddress.SelectedIndex = -1;
                    cbFunction.SelectedIndex = -1;
                    cbInterface.SelectedIndex = -1;
                    cbSensor.SelectedIndex = -1;
                    cbZone.SelectedIndex = -1;
                }

            }
            else
            {
                // The Param could not be loaded as XML, so the form is cleared.
                cbWho.SelectedIndex = -1;
                cbAddress.SelectedIndex = -1;
                cbFunction.SelectedIndex = -1;
                cbInterface.SelectedIndex = -1;
                cbSensor.SelectedIndex = -1;
                cbZone.SelectedIndex = -1;
            }

            // Reached for every non-null Param, whether or not the values could be shown.
            return true;
        }

        /// <summary>
        /// Setting stores the data and immediately loads its Param into the form; the getter
        /// returns the stored object.
        /// </summary>
        public IComponentTechData TechData
        {
            get { return this.techData; }
            set
            {
                this.techData = value;
                this.ParseParameter(this.TechData.Param);
            }
        }
		
		/// <summary>
		/// Shows a message and returns the first combo box lacking a choice; otherwise writes the
		/// rebuilt XML into techData.Param and returns null.
		/// </summary>
		public Control TestValues()
        {
            if (cbWho.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbWho;
            }
            // Interface, address, sensor and zone are checked only while enabled, since the
            // category handler disables the ones its category does not use.
            if (cbInterface.Enabled && cbInterface.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbInterface;
            }
            if (cbAddress.Enabled && cbAddress.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbAddress;
            }
            if (cbSensor.Enabled && cbSensor.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbSensor;
            }
            if (cbZone.Enabled && cbZone.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbZone;
            }            
            if (cbFunction.SelectedIndex == -1)
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbFunction;
            }

            // Root tag openwn gets the who attribute and the val tag gets bus, where and fid.
            vXML.VXMLObjectDescriptor ltData = new vXML.VXMLObjectDescriptor("openwn");
            ltData.AddTag("val", "");

            switch (cbWho.SelectedIndex)
            {
                case 0:
                    ltData.SetTagAttribute("openwn", "who", "1");
                    // Master gives an empty bus; interface 3 gives "#4#03", which ParseParameter
                    // reads back through the digits after the last '#'.
                    ltData.SetTagAttribute("val", "bus", cbInterface.SelectedIndex == 0 ? "" : ("#4#" + cbInterface.SelectedIndex.ToString().PadLeft(2,'0')));
                    string address = (string)cbAddress.SelectedItem;
                    {
                        // Takes the text after the first space and splits on '.', e.g. "Address
                        // 10.5" gives " 10" and "5"; the conversions below accept the leading
                        // space.
                        string[] parts = address.Substring(address.IndexOf(" ")).Split('.');
                        try
                        {
                            int n = System.Convert.ToInt16(parts[0]);
                            int z = System.Convert.ToInt16(parts[1]);
                            // Two-digit parts force padding of both, e.g. 10.5 becomes "1005" and
                            // 1.2 stays "12", giving the 4- and 2-character forms ParseParameter
                            // expects.
                            if (n > 9 || z > 9)
                            {
                                ltData.SetTagAttribute("val", "where", parts[0].ToString().Trim().PadLeft(2,'0') + parts[1].ToString().Trim().PadLeft(2,'0'));
                            }
                            else
                            {
                                ltData.SetTagAttribute("val", "where", parts[0].Trim() + parts[1].Trim());
                            }
                        }
                        catch
                        {
                            Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                            return cbAddress;
                        }
                        // The function index is stored as the fid without mapping.
                        ltData.SetTagAttribute("val", "fid", cbFunction.SelectedIndex + "");
                    }                    
                    break;

                // Same address and bus handling as category 0, written with who 2.
                case 1:
                    ltData.SetTagAttribute("openwn", "who", "2");
                    ltData.SetTagAttribute("val", "bus", cbInterface.SelectedIndex == 0 ? "" : ("#4#" + cbInterface.SelectedIndex.ToString().PadLeft(2, '0')));
                    address = (string)cbAddress.SelectedItem;
                    {
                        string[] parts = address.Substring(address.IndexOf(" ")).Split('.');
                        try
                        {
                            int n = System.Convert.ToInt16(parts[0]);
                            int z = System.Convert.ToInt16(parts[1]);
                            if (n > 9 || z > 9)
                            {
                                ltData.SetTagAttribute("val", "where", parts[0].ToString().Trim().PadLeft(2, '0') + parts[1].ToString().Trim().PadLeft(2, '0'));
                            }
                            else
                            {
                                ltData.SetTagAttribute("val", "where", parts[0].Trim() + parts[1].Trim());
                            }
                        }
                        catch
                        {
                            Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                            return cbAddress;
                        }
                        ltData.SetTagAttribute("val", "fid", cbFunction.SelectedIndex + "");
                    }                    
                    break;

                case 2:
                    ltData.SetTagAttribute("openwn", "who", "4");
                    ltData.SetTagAttribute("val", "bus", "");
                    // The master writes just the zone number, e.g. zone index 4 gives "5"; sensor
                    // 3 with zone index 11 gives "312".
                    if (cbSensor.SelectedIndex == 0)
                        ltData.SetTagAttribute("val", "where", (cbZone.SelectedIndex + 1) + "");
                    else
                        ltData.SetTagAttribute("val", "where", cbSensor.SelectedIndex + "" + (cbZone.SelectedIndex + 1).ToString().PadLeft(2,'0'));
                    // Maps the function entries to fid codes 0, 14, 13, 12 and 19, the reverse of
                    // ParseParameter.
                    switch (cbFunction.SelectedIndex)
                    {
                        case 0:
                            ltData.SetTagAttribute("val", "fid", "0");
                            break;
                        case 1:
                            ltData.SetTagAttribute("val", "fid", "14");
                            break;
                        case 2:
                            ltData.SetTagAttribute("val", "fid", "13");
                            break;
                        case 3:
                            ltData.SetTagAttribute("val", "fid", "12");
                            break;
                        case 4:
                            ltData.SetTagAttribute("val", "fid", "19");
                            break;
                    }
                    break;
            }

            // The control reports success by returning null after storing the new Param.
            this.techData.Param = ltData.ToString();
            ltData = null;
            return null;
        }
		
		/// <summary>
		/// Reading returns null and assigned values are ignored.
		/// </summary>
		public FunctionalBlock[] FunctionalBlocks 
        { 
            get { return null; }
            set { }
        }
        /// <summary>
        /// Reading returns null and assigned values are ignored.
        /// </summary>
        public object CustomData
        { 
            get { return null; }
            set { }
        }
				
		/// <summary>
		/// Resets and rebuilds the dependent lists for the chosen category and enables only the
		/// boxes that category uses.
		/// </summary>
		private void cbWho_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbAddress.SelectedIndex = -1;
            cbFunction.SelectedIndex = -1;

            cbSensor.SelectedIndex = -1;
            cbZone.SelectedIndex = -1;

            // Zone items are not cleared because the 99 zones stay the same for every category.
            cbAddress.Items.Clear();
            cbFunction.Items.Clear();

            cbSensor.Items.Clear();
            cbInterface.Items.Clear();

            // Categories 0 and 1 get the master entry plus Interface 1..99, defaulting to the
            // master.
            if (cbWho.SelectedIndex == 0 || cbWho.SelectedIndex == 1)
            {
                cbInterface.Enabled = true;
                string label = (LANGUAGES.GetTranslation("bt002") != null) ? LANGUAGES.GetTranslation("bt002") : "Master";
                cbInterface.Items.Add(label);
                label = (LANGUAGES.GetTranslation("bt003") != null) ? LANGUAGES.GetTranslation("bt003") : "Interface";
                for (int i = 1; i < 100; i++)
                {
                    cbInterface.Items.Add(label + " " + i);
                }
                cbInterface.SelectedIndex = 0;
            }
            else
            {
                cbInterface.Enabled = false;
            }

            // Category 2 uses sensor and zone instead of an address; sensors are the master plus
            // eight numbered entries, defaulting to the master.
            if (cbWho.SelectedIndex == 2)
            {
                cbSensor.Enabled = true;
                cbZone.Enabled = true;
                cbAddress.Enabled = false;

                string label = (LANGUAGES.GetTranslation("bt002") != null) ? LANGUAGES.GetTranslation("bt002") : "Master";
                cbSensor.Items.Add(label);
                label = (LANGUAGES.GetTranslation("bt008") != null) ? LANGUAGES.GetTranslation("bt008") : "Sensor";
                for (int i = 1; i < 9; i++)
                {
                    cbSensor.Items.Add(label + " " + i);
                }
                cbSensor.SelectedIndex = 0;
            }
            else
            {
                cbSensor.Enabled = false;
                cbZone.Enabled = false;
                cbAddress.Enabled = true;

                string label = (LANGUAGES.GetTranslation("bt004") != null) ? LANGUAGES.GetTranslation("bt004") : "Address";
                // Any other category, including none, gets 11 by 16 address entries minus 0.0,
                // i.e. 175 items.
                for (int i = 0; i < 11; i++)
                {
                    for (int j = 0; j < 16; j++)
                        if (i != 0 || j != 0) cbAddress.Items.Add(label + " " + i + "." + j);
                }
            }

            // Function entries per category: State and Intensity for 0, State for 1, five
            // temperature or valve readings for 2; with no category the list stays empty.
            switch (cbWho.SelectedIndex)
            {
                case 0:
                    {
                        string label = (LANGUAGES.GetTranslation("bt005") != null) ? LANGUAGES.GetTranslation("bt005") : "State";
                        cbFunction.Items.Add(label);
                        label = (LANGUAGES.GetTranslation("bt010") != null) ? LANGUAGES.GetTranslation("bt010") : "Intensity";
                        cbFunction.Items.Add(label);
                        cbFunction.SelectedIndex = 0;
                    }
                    break;

                case 1:
                    {
                        string label = (LANGUAGES.GetTranslation("bt005") != null) ? LANGUAGES.GetTranslation("bt005") : "State";
                        cbFunction.Items.Add(label);
                        cbFunction.SelectedIndex = 0;
                    }
                    break;

                case 2:
                    {
                        string label = (LANGUAGES.GetTranslation("bt011") != null) ? LANGUAGES.GetTranslation("bt011") : "Current temperature";
                        cbFunction.Items.Add(label);
                        label = (LANGUAGES.GetTranslation("bt012") != null) ? LANGUAGES.GetTranslation("bt012") : "Set temperature";
                        cbFunction.Items.Add(label);
                        label = (LANGUAGES.GetTranslation("bt013") != null) ? LANGUAGES.GetTranslation("bt013") : "Local Temperature";
                        cbFunction.Items.Add(label);
                        label = (LANGUAGES.GetTranslation("bt014") != null) ? LANGUAGES.GetTranslation("bt014") : "Final set temperature";
                        cbFunction.Items.Add(label);
                        label = (LANGUAGES.GetTranslation("bt015") != null) ? LANGUAGES.GetTranslation("bt015") : "Valve status";
                        cbFunction.Items.Add(label);
                        cbFunction.SelectedIndex = 0;
                    }
                    break;
            }
        }
		
        /// <summary>
        /// Disposes the component container when disposing managed resources, then lets the base
        /// control clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the labels and combo boxes, places them, stores each label's translation key in
        /// its Tag for the constructor, and hooks cbWho's index change to the handler that rebuilds
        /// the dependent lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cbWho = new System.Windows.Forms.ComboBox();
            this.lblWho = new System.Windows.Forms.Label();
            this.cbZone = new System.Windows.Forms.ComboBox();
            this.lblZone = new System.Windows.Forms.Label();
            this.cbSensor = new System.Windows.Forms.ComboBox();
            this.lblSensor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbFunction
            // 
            this.cbFunction.FormattingEnabled = true;
            this.cbFunction.Location = new System.Drawing.Point(94, 147);
            this.cbFunction.Name = "cbFunction";
            this.cbFunction.Size = new System.Drawing.Size(219, 21);
            this.cbFunction.TabIndex = 25;
            // 
            // lblFunction
            // 
            this.lblFunction.Location = new System.Drawing.Point(10, 150);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(78, 13);
            this.lblFunction.TabIndex = 24;
            this.lblFunction.Tag = "144";
            this.lblFunction.Text = "Function";
            // 
            // cbAddress
            // 
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(94, 66);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(219, 21);
            this.cbAddress.TabIndex = 23;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(10, 69);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(78, 13);
            this.lblAddress.TabIndex = 22;
            this.lblAddress.Tag = "153";
            this.lblAddress.Text = "Address";
            // 
            // cbInterface
            // 
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(94, 39);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(219, 21);
            this.cbInterface.TabIndex = 21;
            // 
            // lblInterface
            // 
            this.lblInterface.Location = new System.Drawing.Point(10, 42);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(78, 13);
            this.lblInterface.TabIndex = 20;
            this.lblInterface.Tag = "67";
            this.lblInterface.Text = "Interface";
            // 
            // cbWho
            // 
            this.cbWho.FormattingEnabled = true;
            this.cbWho.Location = new System.Drawing.Point(94, 12);
            this.cbWho.Name = "cbWho";
            this.cbWho.Size = new System.Drawing.Size(219, 21);
            this.cbWho.TabIndex = 19;
            this.cbWho.SelectedIndexChanged += new System.EventHandler(this.cbWho_SelectedIndexChanged);
            // 
            // lblWho
            // 
            this.lblWho.Location = new System.Drawing.Point(10, 15);
            this.lblWho.Name = "lblWho";
            this.lblWho.Size = new System.Drawing.Size(78, 13);
            this.lblWho.TabIndex = 18;
            this.lblWho.Tag = "152";
            this.lblWho.Text = "Who";
            // 
            // cbZone
            // 
            this.cbZone.FormattingEnabled = true;
            this.cbZone.Location = new System.Drawing.Point(94, 120);
            this.cbZone.Name = "cbZone";
            this.cbZone.Size = new System.Drawing.Size(219, 21);
            this.cbZone.TabIndex = 29;
            // 
            // lblZone
            // 
            this.lblZone.Location = new System.Drawing.Point(10, 123);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(78, 13);
            this.lblZone.TabIndex = 28;
            this.lblZone.Tag = "155";
            this.lblZone.Text = "Zone";
            // 
            // cbSensor
            // 
            this.cbSensor.FormattingEnabled = true;
            this.cbSensor.Location = new System.Drawing.Point(94, 93);
            this.cbSensor.Name = "cbSensor";
            this.cbSensor.Size = new System.Drawing.Size(219, 21);
            this.cbSensor.TabIndex = 27;
            // 
            // lblSensor
            // 
            this.lblSensor.Location = new System.Drawing.Point(10, 96);
            this.lblSensor.Name = "lblSensor";
            this.lblSensor.Size = new System.Drawing.Size(78, 13);
            this.lblSensor.TabIndex = 26;
            this.lblSensor.Tag = "154";
            this.lblSensor.Text = "Sensor";
            // 
            // OpenWebNet_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.cbZone);
            this.Controls.Add(this.lblZone);
            this.Controls.Add(this.cbSensor);
            this.Controls.Add(this.lblSensor);
            this.Controls.Add(this.cbFunction);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.cbWho);
            this.Controls.Add(this.lblWho);
            this.Name = "OpenWebNet_info";
            this.Size = new System.Drawing.Size(330, 187);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Tech-data type paired with this control; it adds no members and forwards both constructors
    /// to OpenWebNet_TechData.
    /// </summary>
    public class OpenWebNet_TechData_info : OpenWebNet_TechData
    {
        /// <summary>
        /// Builds the data from an existing descriptor through the base constructor.
        /// </summary>
        public OpenWebNet_TechData_info(vXML.VXMLObjectDescriptor data)
            : base (data)
        {
        }

        /// <summary>
        /// Builds the data from the given names and ids through the base constructor.
        /// </summary>
        public OpenWebNet_TechData_info(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
