using System;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Represent the OpenWebNet_TechData_switch object.
    /// </summary>
    [Serializable()]
    public class OpenWebNet_TechData_switch : OpenWebNet_TechData
    {
        /// <summary>Creates a new OpenWebNet_TechData_switch object.</summary>
        public OpenWebNet_TechData_switch(vXML.VXMLObjectDescriptor data) : base(data)
        {
        }

        /// <summary>Creates a new OpenWebNet_TechData_switch object.</summary>
        public OpenWebNet_TechData_switch(string tn, string t, int tID, int sID) :
            base(tn, t, tID, sID)
        {
        }
    }
}
