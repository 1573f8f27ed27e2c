/*
 * Creates KNX tech data whose eve type is "byte", set after the base constructor so that it
 * replaces any value from a GetEveType helper.
 */
using vXML;

namespace CyneDex
{
	/// <summary>
	/// Summary description for TechData_EIB_dropdown.
	/// </summary>
	public class KNX_TechData_dropdown : KNX_TechData
	{
		#region initializator
		public KNX_TechData_dropdown(VXMLObjectDescriptor data)
			:base(data)
		{
			EveType = "byte";

		}
	    
		public KNX_TechData_dropdown(string tn, string t, int tID, int sID)
			:base(tn, t, tID, sID)
		{
			EveType = "byte";
		}

		#endregion initializator
	}
}
