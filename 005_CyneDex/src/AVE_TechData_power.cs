/*
 * Subclass of AVE_TechData whose two constructors pass their arguments to the base unchanged and
 * then set EveType to "switch"; nothing else is changed.
 */
using System.Xml.Serialization;
using vXML;

namespace CyneDex
{
    public class AVE_TechData_power : AVE_TechData
    {
        #region Constructors
        public AVE_TechData_power(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }

        public AVE_TechData_power(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
        #endregion Constructors
    }
}
