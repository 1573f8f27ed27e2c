/*
 * Tech data for the dropdown component: both constructors defer to Evlanor_TechData and then set
 * EveType to "byte".
 */
using vXML;

namespace CyneDex
{
    public class Evlanor_TechData_dropdown : Evlanor_TechData
    {
        public Evlanor_TechData_dropdown(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "byte";
        }

        public Evlanor_TechData_dropdown(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "byte";
        }
    }
}
