/*
 * Subclass of AVE_TechData whose two constructors hand their arguments straight to the base and
 * then set EveType to "switch", adding no other behaviour.
 */
using System.Xml.Serialization;
using vXML;

namespace CyneDex
{
    public class AVE_TechData_pswswitch : AVE_TechData
    {
        #region Constructors
        public AVE_TechData_pswswitch(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }

        public AVE_TechData_pswswitch(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
        #endregion Constructors
    }
}
