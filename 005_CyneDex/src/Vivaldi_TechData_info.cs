/*
 * Tech-data subclass that adds nothing of its own: both constructors pass their arguments straight
 * to Vivaldi_TechData.
 */
using vXML;

namespace CyneDex
{
    public class Vivaldi_TechData_info : Vivaldi_TechData
    {
        public Vivaldi_TechData_info(VXMLObjectDescriptor data) : base(data) {}

        public Vivaldi_TechData_info(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) {}

    }
}
