/*
 * Tech-data subclass whose two constructors pass everything to the base and then set EveType to
 * "switch".
 */
using vXML;

namespace CyneDex
{
	public class Melveto_TechData_gfxinfo : Melveto_TechData
	{
		public Melveto_TechData_gfxinfo(VXMLObjectDescriptor data) : base(data)
		{
			this.EveType = "switch";
		}
		public Melveto_TechData_gfxinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			this.EveType = "switch";
		}
	}
}
