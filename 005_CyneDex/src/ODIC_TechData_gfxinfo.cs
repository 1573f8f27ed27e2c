/*
 * Subclass of ODIC_TechData whose two constructors forward to the base, then set EveType to
 * "switch".
 */
using vXML;
using System.Windows.Forms;
using vCommonTools;

namespace CyneDex
{
    public class ODIC_TechData_gfxinfo :ODIC_TechData 
    {
        /// <summary>
        /// The base constructor runs first, so this EveType value replaces any the base assigned.
        /// </summary>
        public ODIC_TechData_gfxinfo(vXML.VXMLObjectDescriptor data) : base(data) { EveType = "switch"; }
        public ODIC_TechData_gfxinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) { EveType = "switch"; }
    }
}
