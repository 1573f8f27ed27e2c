using vCommonTools;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Item custom data class container.
    /// </summary>
    public class Melveto_TechData_info : Melveto_TechData
    {
        /// <summary>
        /// Costructor initializing component IComponentVariables.
        /// </summary>
        public Melveto_TechData_info(VXMLObjectDescriptor data) : base(data) { }
        
        /// <summary>
        /// Costructor initializing component IComponentVariables.
        /// </summary>
        public Melveto_TechData_info(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) { }
    }
}
