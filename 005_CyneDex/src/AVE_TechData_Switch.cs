/*
 * Adds nothing to AVE_TechData; both constructors just pass their arguments to the base class.
 */
using vXML;

namespace CyneDex
{
    public class AVE_TechData_switch : AVE_TechData
    {
        public AVE_TechData_switch(VXMLObjectDescriptor data) : base(data)
        {
        }

        public AVE_TechData_switch(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
