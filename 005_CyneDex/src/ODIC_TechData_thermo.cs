/*
 * A thermo variant of ODIC_TechData that exposes public constructors, so the reflective child
 * lookup can create it by name.
 */
using vXML;                                         //#0.0.7  Parameter of constructor

namespace CyneDex
{
    public class ODIC_TechData_thermo : ODIC_TechData
    {
        public ODIC_TechData_thermo(VXMLObjectDescriptor data)
            : base(data)
        {
        }
        public ODIC_TechData_thermo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
