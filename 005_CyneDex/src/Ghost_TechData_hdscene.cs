/*
 * Ghost_TechData subtype whose two constructors defer to the base, then set EveType to "vrscene".
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_hdscene : Ghost_TechData
	{
		public Ghost_TechData_hdscene(VXMLObjectDescriptor data) : base(data)
		{
			EveType = "vrscene";
		}
		
		public Ghost_TechData_hdscene(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			EveType = "vrscene";
		}
	}
}
