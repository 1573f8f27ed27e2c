using vXML;

namespace CyneDex
{
    public class OpenWebNet_TechData_labelinfo : OpenWebNet_TechData
    {

        /// <summary>
        /// Constructs a new OpenWebNet techdata from given xml data
        /// </summary>
        /// <param name="data"></param>
        public OpenWebNet_TechData_labelinfo(VXMLObjectDescriptor data) : base(data)
        {
            // Kept equal to the panel's event type so items loaded from XML are handled as
            // switches.
            EveType = "switch";
        }

        /// <summary>
        /// Constructs a new OpenWebNet techdata from given properties
        /// </summary>
        /// <param name="tn">type name</param>
        /// <param name="t">type</param>
        /// <param name="tID">type server identifier</param>
        /// <param name="sID">server identifier</param>
        public OpenWebNet_TechData_labelinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
        {
            // Same event type as when built from XML.
            EveType = "switch";
        }

    }
}
