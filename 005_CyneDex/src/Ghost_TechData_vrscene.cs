/*
 * Tech data marked with EveType "vrscene", built either from an XML descriptor or from explicit
 * values.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_vrscene : Ghost_TechData
	{
		public Ghost_TechData_vrscene(VXMLObjectDescriptor data) : base(data)
		{
			EveType = "vrscene";
		}
		
		public Ghost_TechData_vrscene(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
		    EveType = "vrscene";
		}
	}
}
