/*
 * Tech data for the rgb kind: both constructors pass their arguments to Ghost_TechData and set
 * EveType to color.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_rgb : Ghost_TechData
	{
		public Ghost_TechData_rgb(VXMLObjectDescriptor data) : base(data)
		{
			this.EveType = "color";
		}

		public Ghost_TechData_rgb(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			this.EveType = "color";
		}
	}
}
