using System;
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// The Technologies that are disposed for this specific plugin version.
    /// In the TechData you will have available all configurations on how to handle the data.
    /// </summary>
    public class Vivaldi_TechData_pswswitch : Vivaldi_TechData
    {

        /// <summary>
        /// The default Constructor. It's definition is required by the system
        /// </summary>
        /// <param name="data">The serialized technology</param> 
        public Vivaldi_TechData_pswswitch(VXMLObjectDescriptor data): base(data)
        {
            // Set after the base constructor, so this fixed draw type replaces the one taken from
            // the type tag; a later Type assignment would reset it again.
            EveType = "switch";
        }

        /// <summary>
        /// Internal constructor for Non XML based creation of Tech Data
        /// This should be used, provided that valid control panels are generated/created "by-code"
        /// </summary>
        /// <param name="tn">Name of the technology</param>
        /// <param name="t">type of the technology</param>
        /// <param name="tID">type ID of the technology</param>
        /// <param name="sID">session id of the technology (for prog plugs only)</param>
        public Vivaldi_TechData_pswswitch(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            // Same fixed draw type as the XML constructor, so both creation paths draw this record
            // as a switch.
            EveType = "switch";
        }
    }
}
