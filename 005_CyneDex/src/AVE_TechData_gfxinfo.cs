/*
 * Tech data for the gfxinfo panel: both constructors pass their arguments to AVE_TechData, then
 * set EveType to "switch".
 */
using vXML;

namespace CyneDex
{
    public class AVE_TechData_gfxinfo : AVE_TechData
    {
        public AVE_TechData_gfxinfo(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }

        public AVE_TechData_gfxinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
    }
}
