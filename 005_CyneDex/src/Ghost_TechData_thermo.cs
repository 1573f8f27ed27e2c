/*
 * Thermo tech data: both constructors simply forward to Ghost_TechData and add nothing.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_thermo : Ghost_TechData
	{
		public Ghost_TechData_thermo(VXMLObjectDescriptor data) : base(data) {}
		public Ghost_TechData_thermo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) {}
	}
}
