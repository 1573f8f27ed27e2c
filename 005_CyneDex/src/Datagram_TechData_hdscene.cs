/*
 * Lets the reflection lookup in Datagram_TechData resolve bus "Datagram" with type "hdscene"; both
 * constructors pass straight to the base.
 */
using System;
using vCommonTools;
using vXML;

namespace CyneDex
{
    public class Datagram_TechData_hdscene : Datagram_TechData
    {
        public Datagram_TechData_hdscene(VXMLObjectDescriptor data)
            : base(data) { }

        public Datagram_TechData_hdscene (String tn, String t, int tID, int sID)
            : base (tn, t, tID, sID) { }
    }
}
