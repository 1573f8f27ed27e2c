/*
 * Video_camera is a panel that edits a video camera's technical data. Setting TechData reads its
 * Blob, an XML string with a video tag, local and remote nodes (each with url and format) and a
 * local_url_list, into three text boxes and two format combo boxes. TestValues checks the local
 * URL and format, rebuilds that XML from the controls and writes it back into techData.Blob. The
 * host taken from the local URL is removed from the shown neighbour list on load and added back on
 * save. TechData must be set before TestValues, because TestValues writes through techData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex {
    /// <summary>
    /// VIDEO CAMERA UI CALBENO COMPONENT
    /// </summary>
    public partial class Video_camera : UserControl, IJalrovexComponent {

        // WIDGET NAME
        private const string UI_NAME = "camera";

        // STRUCTURES
        private IComponentTechData techData;

        /// <summary>
        /// Constructor (ZenveLia style)
        /// </summary>
        public Video_camera() {
            // InitializeComponent must run first, since it creates the labels whose Tag strings
            // are used below as translation keys; a label keeps its designer text when the lookup
            // returns null.
            InitializeComponent();

            if (LANGUAGES.GetTranslation((string)lblLocalIP.Tag) != null)
                lblLocalIP.Text = LANGUAGES.GetTranslation((string)lblLocalIP.Tag);

            if (LANGUAGES.GetTranslation((string)lblRemoteIP.Tag) != null)
                lblRemoteIP.Text = LANGUAGES.GetTranslation((string)lblRemoteIP.Tag);

            if (LANGUAGES.GetTranslation((string)lblLocalIPList.Tag) != null)
                lblLocalIPList.Text = LANGUAGES.GetTranslation((string)lblLocalIPList.Tag);

            if (LANGUAGES.GetTranslation((string)lblComma.Tag) != null)
                lblComma.Text = LANGUAGES.GetTranslation((string)lblComma.Tag);

            if (LANGUAGES.GetTranslation((string)lblLocalFormat.Tag) != null)
                lblLocalFormat.Text = LANGUAGES.GetTranslation((string)lblLocalFormat.Tag);

            if (LANGUAGES.GetTranslation((string)lblRemoteFormat.Tag) != null)
                lblRemoteFormat.Text = LANGUAGES.GetTranslation((string)lblRemoteFormat.Tag);

            // Index 0 must stay "auto": ParseBlob selects index 0 as the default, and saved format
            // strings are matched against these exact item texts.
            cbLocalFormat.Items.Add("auto");
            cbLocalFormat.Items.Add("mpeg4");
            cbLocalFormat.Items.Add("mjpeg");

            cbRemoteFormat.Items.Add("auto");
            cbRemoteFormat.Items.Add("mpeg4");
            cbRemoteFormat.Items.Add("mjpeg");
        }

        /// <summary>
        /// Returns UI Xml Komponent descriptor
        /// </summary>
        /// <param name="iid">Interface Id</param>
        /// <param name="pid">Icon Page Id</param>
        /// <param name="descr">Name displayed in the Flash creator</param>
        /// <param name="tech">Technical data used in SmartConf, Custom-02 field of the Comp</param>
        /// <param name="uiData">Some U.I. fields</param>
        /// <returns></returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData) {
            // No descriptor is built without tech data; the camera's sid attribute comes from
            // tech.SID.
            if (tech == null) return null;
            string[] lAtts = { "iid", "pid", "sid" };
            string[] lValues = { iid.ToString(), pid.ToString(), tech.SID.ToString() };
            VXMLObjectDescriptor ui = new VXMLObjectDescriptor(UI_NAME, lAtts, lValues);
            ui.SetTagValue(UI_NAME, descr, true);
            lAtts = null;
            lValues = null;
            return ui.GetXmlData();
        }

        /// <summary>
        /// Get Next Free SID in the range defined by this component.
        /// </summary>
        /// <param name="val">initial ServerID</param>
        /// <returns>Integer represented the next free Server ID</returns>
        public static int GetNextServerID(int val){
            // The component takes one server ID, so the next free one is val + 1, e.g. 10 gives
            // 11.
            return val + 1;
        }

        /// <summary>
        /// Techninal data parameters handling
        /// </summary>
        /// <param name="param">string of parameter</param>
        /// <returns></returns>
        private bool ParseParameter(string param) {
            // The parameter string is ignored; this component keeps all of its settings in the
            // Blob.
            return true;
        }

        /// <summary>
        /// Techninal data blob handling
        /// </summary>
        /// <param name="param">blob</param>
        /// <returns></returns>
        private bool ParseBlob(string param){
            
            // VERIFY PARAM
            if (param == null){

                // A null blob resets every field to empty or "auto". This is the only path that
                // returns false.
                tbLocalIPList.Text = "";
                tbLocalURL.Text = "";
                tbRemoteURL.Text = "";
                cbLocalFormat.SelectedIndex = 0;
                cbRemoteFormat.SelectedIndex = 0;

                return false;
            }

            // LOAD IN THE XML OBJECT
            VXMLObjectDescriptor vo = new VXMLObjectDescriptor();
            // If the string does not load as XML, control goes to the final else, which resets the
            // fields; the method still returns true.
            if(vo.LoadDataFromString("root", param)){

                // CHECK IF THIS FOLDER IS "VIDEO" FOLDER
                if (vo.GetTagValue("video") != null){

                    // STRING VARIABLE
                    string s = "";

                    // LOCAL INFO
                    XmlNodeList xmlNodes = vo.GetXmlNodes("local");
                    // Only the first "local" node is read. With no node, or one that fails to
                    // load, the URL is cleared and the format is reset to "auto".
                    if (xmlNodes != null && xmlNodes.Count > 0) {

                        // LOAD INFO
                        VXMLObjectDescriptor vo2 = new VXMLObjectDescriptor();
                        if (vo2.LoadDataFromXML(xmlNodes[0])) {

                            tbLocalURL.Text = vo2.GetTagValue("url");
                            s = vo2.GetTagValue("format");

                            // SET IT
                            if (s != null && s != ""){

                                // An empty or missing format leaves the combo selection as it was.
                                // If setting the item throws, the local format falls back to
                                // "auto".
                                try{

                                    // SELECT CBOX ITEM
                                    cbLocalFormat.SelectedItem = s;
                                } catch {

                                    // ELSE AUTO FORMAT
                                    cbLocalFormat.SelectedIndex = 0;
                                }
                            }

                            // CLEAN RESOURCES
                            s = null;

                        } else {

                            tbLocalURL.Text = "";
                            cbLocalFormat.SelectedIndex = 0;
                        }
                    }else{

                        tbLocalURL.Text = "";
                        cbLocalFormat.SelectedIndex = 0;
                    }
                    xmlNodes = null;

                    // REMOTE RESOURCES
                    xmlNodes = vo.GetXmlNodes("remote");
                    if (xmlNodes != null && xmlNodes.Count > 0) {

                        // LOAD INFO
                        VXMLObjectDescriptor vo2 = new VXMLObjectDescriptor();
                        if (vo2.LoadDataFromXML(xmlNodes[0])) {

                            tbRemoteURL.Text = vo2.GetTagValue("url");
                            s = vo2.GetTagValue("format");

                            // SET IT
                            if (s != null && s != "") {

                                // Unlike the local format, a remote format that throws clears the
                                // selection to -1. TestValues does not check the remote index, so
                                // an empty selection is saved as an empty format string.
                                try {

                                    // SELECT CBOX ITEM
                                    cbRemoteFormat.SelectedItem = s;
                                } catch {

                                    // ELSE NO FORMAT
                                    cbRemoteFormat.SelectedIndex = -1;
                                }
                            }

                            // CLEAN RESOURCES
                            s = null;

                        } else {

                            tbRemoteURL.Text = "";
                            cbRemoteFormat.SelectedIndex = 0;
                        }
                    } else {

                        tbRemoteURL.Text = "";
                        cbRemoteFormat.SelectedIndex = 0;
                    }
                    xmlNodes = null;

                    // LOCAL INFO
                    string sLocalIPList = vo.GetTagValue("local_url_list");

                    // GET HOST
                    if (tbLocalURL.Text != ""){
                        s = tbLocalURL.Text;
                        int np = s.IndexOf("://") + "://".Length;
                        int slp = s.IndexOf("/", np);
                        string h = s.Substring(np, slp != -1 ? slp - np : s.Length - np);

                        // RICERCA "@"
                        np = h.IndexOf("@");
                        if (np != -1){
                            h = h.Substring(np + 1);
                        }

                        // RICERCA ":"
                        np = h.IndexOf(":");
                        if (np != -1) {
                            h = h.Substring(0, np);
                        }

                        // RIMUOVO LA LOCAL IP
                        sLocalIPList = string.Join(",", Array.FindAll(sLocalIPList.Split(','), x => x.Trim() != h));
                    }

                    // Entries equal to the host after trimming are left out, so the box shows only
                    // the other addresses; TestValues appends the host again when it saves.
                    tbLocalIPList.Text = sLocalIPList;

                }else {

                    // KO
                    tbLocalIPList.Text = "";
                    // A document without a video tag is treated like unreadable input, and every
                    // field is reset.
                    tbLocalURL.Text = "";
                    tbRemoteURL.Text = "";
                    cbLocalFormat.SelectedIndex = 0;
                    cbRemoteFormat.SelectedIndex = 0;
                }
            } else {

                // KO
                tbLocalIPList.Text = "";
                tbLocalURL.Text = "";
                tbRemoteURL.Text = "";
                cbLocalFormat.SelectedIndex = 0;
                cbRemoteFormat.SelectedIndex = 0;
            }

            return true;
        }

        /// <summary>
        /// Techninal data getter and setter
        /// </summary>
        public IComponentTechData TechData {
            get { return techData; }
            // Param is parsed before the Blob. The value must not be null, because techData.Param
            // is read straight away.
            set { 
                techData = value; 
                ParseParameter(techData.Param);
                ParseBlob(techData.Blob);
            }
        }

        /// <summary>
        /// This method is called by CalbenoStudio for validation
        /// </summary>
        /// <returns></returns>
        public Control TestValues(){

            // THE LOCAL URL IS LOCAL, IT MUST BE PRESENT
            if (tbLocalURL.Text != null && tbLocalURL.Text.Trim() == "") {
                // The checks stop at the first failure, show a message and return the control to
                // focus. A blank local URL is rejected first.
                Dialog.Message.Show(LANGUAGES.GetTranslation("1247") != null ? LANGUAGES.GetTranslation("1247") : "Local URL is required", Dialog.Message.MessageButtons.OK);
                return tbLocalURL;
            }

            // CHECK
            if(tbLocalURL.Text.Trim().IndexOf("http://") == -1 &&
               tbLocalURL.Text.Trim().IndexOf("https://") == -1 && 
               tbLocalURL.Text.Trim().IndexOf("rtsp://") == -1){
                Dialog.Message.Show(LANGUAGES.GetTranslation("1248") != null ? LANGUAGES.GetTranslation("1248") : "Local URL doesn't start with http:// https:// or rtsp://", Dialog.Message.MessageButtons.OK);
                return tbLocalURL;
            }

            // An unselected local format (-1) is rejected; the remote format has no such check.
            if (cbLocalFormat.SelectedIndex == -1){
                Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
                return cbLocalFormat;
            }

            // CREAZIONE VXML
            VXMLObjectDescriptor vo = new VXMLObjectDescriptor("video");

            // LOCAL
            VXMLObjectDescriptor vLocal = new VXMLObjectDescriptor("local");
            // The saved XML has a video root with local and remote child nodes, each holding a url
            // and a format, plus a local_url_list tag. ParseBlob reads back exactly these names.
            vLocal.AddTag("url", tbLocalURL.Text); 
            vLocal.AddTag("format", cbLocalFormat.SelectedItem + "");
            vo.AddNode(vLocal.GetXmlData());

            // REMOTE
            vLocal = new VXMLObjectDescriptor("remote");
            vLocal.AddTag("url", tbRemoteURL.Text);
            // Appending "" turns a null SelectedItem into an empty string.
            vLocal.AddTag("format", cbRemoteFormat.SelectedItem + "");
            vo.AddNode(vLocal.GetXmlData());

            // LOCAL IP
            string h = tbLocalURL.Text;
            // This parsing matches ParseBlob's host extraction, so the host added here is the one
            // removed on load. Change both together.
            int np = h.IndexOf("://") + "://".Length;
            int slp = h.IndexOf("/", np);
            string ip = h.Substring(np, slp != -1 ? slp - np : h.Length - np);

            // RICERCA "@"
            np = ip.IndexOf("@");
            if (np != -1) {
                ip = ip.Substring(np + 1);
            }

            // RICERCA ":"
            np = ip.IndexOf(":");
            if (np != -1) {
                ip = ip.Substring(0, np);
            }

            if (tbLocalIPList.Text.Trim() == "")
                vo.AddTag("local_url_list", ip);
            else
                vo.AddTag("local_url_list", tbLocalIPList.Text.Trim() + (!Array.Exists(tbLocalIPList.Text.Split(','), x => x.Trim() == ip) ? "," + ip : ""));

            // SIMULATE TECHDATA
            techData.Param = null;
            // The XML is written straight into the shared techData object, and Param is cleared.
            // The next TechData assignment will parse this Blob.
            techData.Blob = vo.ToString();
            
            // CLEAN RESOURCES
            vo = null;
            ip = null;
            vLocal = null;
            h = null;

            // Null tells the caller that validation passed and the data was stored.
            return null;
        }

        /// <summary>
        /// Virtual System Functional Getter and Setter
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks{
            // The component exposes no functional blocks; the setter discards any value it is
            // given.
            get { 
                return null; 
            }
            set {
            }
        }

        /// <summary>
        /// Custom data getter and setter
        /// </summary>
        public object CustomData{
            // No custom data is kept: the getter always returns null and the setter ignores its
            // value.
            get{
                return null;
            }
            set{
            }
        }
    }
}
