using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Builds the icon element the user interface reads for a component; holds no state, so every
    /// call starts from the given arguments only.
    /// </summary>
    class NONE_icon                            //#0.0.10
    {
        private const string UI_NAME = "icon";  //#0.0.9

        /// <summary>
        /// Gets the icon in an xml structure for the given component
        /// </summary>
        /// <param name="iid">the iid of the component requesting the description</param>
        /// <param name="pid">the pid of the component requsting the description</param>
        /// <param name="descr">the description text of the icon</param>
        /// <param name="tech">the true component in the system (null == in database)</param>
        /// <param name="uiData">the ui data holding the icon index and color</param>
        /// <returns>a well formed xmlnode</returns>
        public static XmlNode GetXmlUIDescription(int iid, int pid, String descr, IComponentTechData tech, Component.UI_DATA uiData)
        {
            // A component with no tech data gets no icon, so callers must accept a null node.
            if (tech == null) return null;                                          //#0.0.4

            string[] attributes = { "iid", "pid", "index", "color", "mode" };
            Color theCol = Color.FromArgb((int)uiData.icon.color);
            // Only red, green and blue are kept as two hex digits each; alpha is dropped, so
            // 0xFF336699 becomes "0x336699".
            string color = "0x" + theCol.R.ToString("X2") + theCol.G.ToString("X2") + theCol.B.ToString("X2");
            // The order of values must match the attribute names above; "mode" is always written
            // as "0".
            string[] values = { iid.ToString(), pid.ToString(), uiData.icon.index.ToString(), color, "0" };
            VXMLObjectDescriptor o = new VXMLObjectDescriptor(UI_NAME, attributes, values);   //#0.0.8
            o.SetTagValue(UI_NAME, descr, true);                                              //#0.0.8
            color = null;
            attributes = null;
            values = null;
            return o.GetXmlData();
        }
    }
}
