/*
 * Ghost tech data for dropdown editors: the same as the base, except EveType is forced to "byte"
 * after base construction.
 */
using vXML;

namespace CyneDex
{
    public class Ghost_TechData_dropdown : Ghost_TechData
    {
        public Ghost_TechData_dropdown(VXMLObjectDescriptor data) : base(data)
        {
            this.EveType = "byte";
        }

        public Ghost_TechData_dropdown(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "byte";
        }
    }
}
