/*
 * Tech-data subclass whose two constructors forward to Vivaldi_TechData and then set EveType to
 * "switch" once the base constructor has run.
 */
using vXML;

namespace CyneDex
{
    public class Vivaldi_TechData_power : Vivaldi_TechData
    {
        public Vivaldi_TechData_power(VXMLObjectDescriptor data) : base(data)
        {
            EveType = "switch";
        }
        public Vivaldi_TechData_power(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }

    }
}
