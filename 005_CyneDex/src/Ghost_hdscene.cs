using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex {
    /// <summary>
    /// GHOST SCENNARIO UI CALBENO COMPONENT
    /// </summary>
    public partial class Ghost_hdscene : UserControl, IJalrovexComponent {

        // MAX SCENARIOS IS A NUMBER DIVISIBLE BY 16
        private const int MAX_SCENARIUOS = 32;

        // WIDGET NAME
        private const string UI_NAME = "icon";
        private const string UI_NAME_BIS = "scene";

        // STRUCTURES
        private IComponentTechData techData;

        /// <summary>
        /// Constructor (ZenveLia style)
        /// </summary>
        public Ghost_hdscene(){
            InitializeComponent();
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

            // No tech data means no node, so callers get null instead of a descriptor.
            if (tech == null) return null;

            // Two layouts. When scenarios are added as components, it emits a "scene" element with
            // only iid, pid, sid and color. Otherwise it emits an "icon" element that also carries
            // the icon index, mode "1" and a parameters/value entry of "0".
            if (!uiData.isScenariosAddedAsComponent) {
                string[] lAtts = { "iid", "pid",  "sid", "index", "color", "mode", };
                // Alpha is dropped: a color of 0x803366CC becomes "0x3366CC", since R, G and B
                // each print as two uppercase hex digits.
                Color col = Color.FromArgb((int)uiData.icon.color);
                string scol = "0x" + col.R.ToString("X2") + col.G.ToString("X2") + col.B.ToString("X2");
                string[] lValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), uiData.icon.index.ToString(), scol, "1"};
                VXMLObjectDescriptor ui = new VXMLObjectDescriptor(UI_NAME, lAtts, lValues);
                ui.AddTag("name", descr, true);
                ui.AddTag("parameters", "");
            
                // scenario id
                ui.AddTagTo("value", "0", "parameters");
            
                scol = null;
                lAtts = null;
                lValues = null;
                return ui.GetXmlData();
            }else {
                string[] lAtts = { "iid", "pid", "sid", "color" };
                Color col = Color.FromArgb((int)uiData.icon.color);
                string scol = "0x" + col.R.ToString("X2") + col.G.ToString("X2") + col.B.ToString("X2");
                string[] lValues = { iid.ToString(), pid.ToString(), tech.SID.ToString(), scol };
                VXMLObjectDescriptor ui = new VXMLObjectDescriptor(UI_NAME_BIS, lAtts, lValues);
                ui.SetTagValue(UI_NAME_BIS, descr, true);
                scol = null;
                lAtts = null;
                lValues = null;
                return ui.GetXmlData();
            }
        }

        /// <summary>
        /// Get Next Free SID in the range defined by this component.
        /// </summary>
        /// <param name="val">initial ServerID</param>
        /// <returns>Integer represented the next free Server ID</returns>
        public static int GetNextServerID(int val) {
            // Each instance takes one SID, so the next free one is val + 1; for example, 40 gives
            // 41.
            return val + 1;
        }

        /// <summary>
        /// Techninal data parameters handling
        /// </summary>
        /// <param name="param">string of parameter</param>
        /// <returns></returns>
        private bool ParseParameter(string param) {
            if (param == null) return false;
            return true;
        }

        /// <summary>
        /// Techninal data getter and setter
        /// </summary>
        public IComponentTechData TechData {
            get { return techData; }
            // value must not be null, because its Param is read at once.
            set { techData = value; ParseParameter(techData.Param); }

        }

        /// <summary>
        /// This method is called by CalbenoStudio V5 for checking local values
        /// </summary>
        /// <returns></returns>
        public Control TestValues() {
            // SET PARAM TO NULL
            techData.Param = null;
            // Always passes. No field is checked, Param is cleared, and null tells the caller
            // there is nothing to focus.
            return null;
        }

        /// <summary>
        /// Virtual System Functional Getter and Setter
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks {
            get {
                return null;
            }
            set {
            }
        }

        /// <summary>
        /// Custom data getter and setter
        /// </summary>
        public object CustomData {
            get {
                return null;
            }
            set {
            }
        }
    }
}
