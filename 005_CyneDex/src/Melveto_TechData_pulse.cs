using System;
using vXML;

namespace CyneDex
{
	#region Melveto_TechData_pulse
	/// <summary>Contiene tutte le proprietà, i metodi e gli eventi del'oggetto Melveto_TechData_pulse.</summary>
	/// <remarks>La classe implementa il supporto alle componenti tecnologiche del pulsante Melveto</remarks>
	public class Melveto_TechData_pulse : Melveto_TechData
	{
		#region Constructor
		public Melveto_TechData_pulse(VXMLObjectDescriptor data) : base(data)
		{
			// Both constructors set the same event type, so every pulse reports itself as a switch
			// release.
			EveType = "switchrelease";
		}
		
		/// <param name="tn">Nome della componente tecnologica</param>
		/// <param name="t">Descrizione della componente tecnologica</param>
		/// <param name="tID">ID della funzione tecnologica</param>
		/// <param name="sID">ID del gateway</param>
		public Melveto_TechData_pulse(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			EveType = "switchrelease";
		}
		#endregion Constructor
		
		#region Method
		#region Public
		/// <summary>Ritorna i parametri dell'evento in formato XML</summary>
		/// <param name="techNamePrefix">Prefisso del nome della componente tecnologica</param>
		public override string EveParamSettings(string techNamePrefix)
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
			string[] attributes = { "name", "history", "memo", "dirty" };
			string[] values = { 	techNamePrefix + techName,
			                    	history ? "1" : "0",
			                    	memo ? "1" : "0",
			                    	dirty ? "1" : "0" };
			data.SetTagAttributes("data", attributes, values);
			
			VXMLObjectDescriptor parser = new VXMLObjectDescriptor();
			// If param does not load as XML under "root", the invert and ms_time attributes are
			// left out of the output entirely rather than written as "0".
			if ( parser.LoadDataFromString("root", param) == true )
			{
				string val = parser.GetTagValue("rev");
				// Only the exact string "1" turns inversion on; any other value, including a
				// missing rev tag, writes "0".
				data.SetTagAttribute("data", "invert", val != null && "1".Equals(val) ? "1" : "0");
				val = null;
				val = parser.GetTagValue("ms_time");
				// A missing, empty or whitespace-only ms_time becomes "0". Any other text is
				// copied through as is.
				data.SetTagAttribute("data", "ms_time", val != null && !"".Equals(val.Trim()) ? val : "0");
			}
			parser = null;
			return data.GetXmlData().OuterXml;
		}
		#endregion Public
		#endregion Method
	}
	#endregion Melveto_TechData_pulse
}
