/*
 * Slider tech data: both constructors simply forward to Ghost_TechData and add nothing.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_slider : Ghost_TechData
	{
		public Ghost_TechData_slider(VXMLObjectDescriptor data) : base(data) {}
		public Ghost_TechData_slider(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) {}
	}
}
