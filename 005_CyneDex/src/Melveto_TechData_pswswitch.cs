/*
 * A Melveto_TechData that reports "switch" as its Eve type; the reflection lookup resolves
 * sub-components with bus "Melveto" and type "pswswitch" to this class.
 */
using System.Windows.Forms;

using vXML;


namespace CyneDex
{
    public class Melveto_TechData_pswswitch : Melveto_TechData
    {
        public Melveto_TechData_pswswitch (VXMLObjectDescriptor data)
            : base (data)
        {
            this.EveType = "switch";
        }

        public Melveto_TechData_pswswitch (string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "switch";
        }
    }
}
