using System.Xml.Serialization;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Adds nothing to its base. Its name fits the bus_TechData_type pattern the base class uses to
    /// create sub-components by reflection.
    /// </summary>
    public class OpenWebNet_TechData_hdscene : OpenWebNet_TechData
    {
        public OpenWebNet_TechData_hdscene(VXMLObjectDescriptor data)
            : base(data)
        {
        }

        /// <summary>
        /// Creare a new OpenWebNet_hdscene component
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="t"></param>
        /// <param name="tID"></param>
        /// <param name="sID"></param>
        public OpenWebNet_TechData_hdscene(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
