/*
 * Ghost_TechData subtype whose two constructors defer to the base, then set EveType to "switch".
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_labelinfo : Ghost_TechData
	{
		public Ghost_TechData_labelinfo(VXMLObjectDescriptor data) : base(data)
		{
			EveType = "switch";
		}
		
		public Ghost_TechData_labelinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			EveType = "switch";
		}
	}
}
