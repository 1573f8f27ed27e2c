using System;
using CyneDex;
using vCommonTools;
using vXML;

namespace CyneDex
{
    /// <summary>Object with information about component. This object will be stored into Solution Studio Client component list
    /// </summary>
    public class OpenWebNet_TechData_gfxinfo : OpenWebNet_TechData
    {
        #region Ctors

        /// <summary>
        /// EveType is always "switch", the same value the settings panel sets when its data is
        /// assigned.
        /// </summary>
        public OpenWebNet_TechData_gfxinfo(VXMLObjectDescriptor data)
            : base(data)
        {
             EveType = "switch";
        }

        public OpenWebNet_TechData_gfxinfo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "switch";
        }
        #endregion
    }
}
