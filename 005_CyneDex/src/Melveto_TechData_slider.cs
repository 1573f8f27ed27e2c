using System.Windows.Forms;
using vXML;

namespace CyneDex
{
	/// <summary>
	/// Adds nothing to Melveto_TechData; both constructors pass straight to the base.
	/// </summary>
	public class Melveto_TechData_slider: Melveto_TechData
	{
		public Melveto_TechData_slider(vXML.VXMLObjectDescriptor data) : base(data)
		{
		}

		public Melveto_TechData_slider(string tn, string t, int tID, int sID) : base (tn, t, tID, sID)
		{
		}
	}
}
