/*
 * A switch-specific tech-data type that adds no members; both constructors pass their arguments
 * unchanged to ODIC_TechData.
 */
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
	public class ODIC_TechData_switch : ODIC_TechData
	{
		public ODIC_TechData_switch(VXMLObjectDescriptor data) : base(data) 
		{			
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ODIC_TechData_switch(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
		}
	}
}
