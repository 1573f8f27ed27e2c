using System.Windows.Forms;
using vXML;

namespace CyneDex
{
	#region Melveto_TechData_switch
	/// <summary>Contiene tutte le proprietà, i metodi e gli eventi del'oggetto Melveto_TechData_switch.</summary>
	/// <remarks>La classe implementa il supporto alle componenti tecnologiche dell'interruttore Melveto</remarks>
	public class Melveto_TechData_switch : Melveto_TechData
	{
		#region Constructor
		/// <summary>
		/// Adds nothing to Melveto_TechData. Unlike the pulse class, neither constructor sets
		/// EveType, so the switch keeps whatever the base class assigns.
		/// </summary>
		public Melveto_TechData_switch(VXMLObjectDescriptor data) : base(data)
		{
		}
		
		/// <param name="tn">Nome della componente tecnologica</param>
		/// <param name="t">Descrizione della componente tecnologica</param>
		/// <param name="tID">ID della funzione tecnologica</param>
		/// <param name="sID">ID del gateway</param>
		public Melveto_TechData_switch(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
		}
		#endregion Constructor
	}
	#endregion Melveto_TechData_switch
}
