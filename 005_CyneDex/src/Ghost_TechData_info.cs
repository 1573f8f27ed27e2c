/*
 * Ghost_TechData subtype that adds nothing: both constructors only forward their arguments to the
 * base.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_info : Ghost_TechData
	{
		public Ghost_TechData_info(VXMLObjectDescriptor data) : base(data)
		{
		}
		
		public Ghost_TechData_info(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
		}
	}
}
