/*
 * Ghost tech data for colour-indicator editors: the same as the base, except EveType is forced to
 * "switch" after base construction.
 */
using vXML;

namespace CyneDex
{
    public class Ghost_TechData_gfxinfo : Ghost_TechData
    {
        public Ghost_TechData_gfxinfo(VXMLObjectDescriptor data) : base(data)
        {
            this.EveType = "switch";
        }

        public Ghost_TechData_gfxinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "switch";
        }
    }
}
