/*
 * Tech data for the labelinfo panel: both constructors pass their arguments to AVE_TechData, then
 * set EveType to "switch".
 */
using vXML;

namespace CyneDex
{
    public class AVE_TechData_labelinfo : AVE_TechData
    {
        public AVE_TechData_labelinfo(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }

        public AVE_TechData_labelinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
    }
}
