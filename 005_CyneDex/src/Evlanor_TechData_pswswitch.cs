using vXML;

namespace CyneDex
{
    public class Evlanor_TechData_pswswitch : Evlanor_TechData
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="data"></param>
        public Evlanor_TechData_pswswitch(VXMLObjectDescriptor data) : base(data) 
        {
            // Both constructors set the event type after the base constructor runs, so any new
            // constructor must set it as well.
            EveType = "switch";
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="t"></param>
        /// <param name="tID"></param>
        /// <param name="sID"></param>
        public Evlanor_TechData_pswswitch(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) 
        {
            EveType = "switch";
        }
    }
}
