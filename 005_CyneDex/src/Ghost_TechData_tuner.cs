/*
 * Gives the tuner's technical data both of the base class's construction paths unchanged.
 */
namespace CyneDex
{
    public class Ghost_TechData_tuner : Ghost_TechData
    {
        public Ghost_TechData_tuner(vXML.VXMLObjectDescriptor data) : base(data) { }

        public Ghost_TechData_tuner(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) { }
    }
}
