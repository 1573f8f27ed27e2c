using vXML;

namespace CyneDex
{
    /// <summary>
    /// Represent the OpenWebNet_TechData_slider object.
    /// </summary>
    public class OpenWebNet_TechData_slider : OpenWebNet_TechData
    {
        /// <summary>Creates a new OpenWebNet_TechData_slider object.</summary>
        public OpenWebNet_TechData_slider(vXML.VXMLObjectDescriptor data)
            : base(data)
        {
        }

        /// <summary>Creates a new OpenWebNet_TechData_slider object.</summary>
        public OpenWebNet_TechData_slider(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
