/*
 * Tech data subclass whose two constructors hand their arguments, either a loaded descriptor or
 * tn, t, tID and sID, straight to ODIC_TechData and then set EveType to "switch".
 */
using vXML;

namespace CyneDex
{
    public class ODIC_TechData_labelinfo : ODIC_TechData
    {
        #region Constructors
        public ODIC_TechData_labelinfo(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "switch";
        }
        public ODIC_TechData_labelinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
        #endregion Constructors
    }
}
