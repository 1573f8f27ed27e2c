/*
 * Tech data for the labelinfo component: both constructors pass their arguments to the base and
 * set EveType to "switch".
 */
using vXML;

namespace CyneDex
{
	public class Evlanor_TechData_labelinfo : Evlanor_TechData
	{
		public Evlanor_TechData_labelinfo(VXMLObjectDescriptor data) : base(data)
		{
			base.EveType = "switch";
		}

		public Evlanor_TechData_labelinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			base.EveType = "switch";
		}
	}
}
