using System;
using vXML;

namespace CyneDex
{
	/// <summary>
	/// Technical data for the scene panel. Both constructors only forward to Melveto_TechData, one
	/// from a loaded XML document and one from explicit names and ids.
	/// </summary>
	public class Melveto_TechData_hdscene : Melveto_TechData
	{
		/// <summary>
		/// Restituisce un nuovo oggetto da un documento XML ottenuto da una sorgente esterna
		/// </summary>
		/// <param name="data">Istanza di VXMLObjectDescriptor che contiene il documento XML</param>
		public Melveto_TechData_hdscene(VXMLObjectDescriptor data)
			: base(data)
		{ }

		/// <summary>
		/// Restituisce un nuovo oggetto per la memorizzazione dei parametri tecnici di un dispositivo KNX/EIB Melveto
		/// </summary>
		public Melveto_TechData_hdscene(String tn, String t, Int32 tID, Int32 sID)
			: base(tn, t, tID, sID)
		{ }
	}
}
