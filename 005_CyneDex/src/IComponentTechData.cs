using System;
using System.Windows.Forms;

using vXML;

namespace CyneDex
{
	/// <summary>
	/// Technical data of a component: implemented by the bus bases (BUS_TechData) and their
	/// BUS_TechData_&lt;ui&gt; subclasses.
	/// </summary>
	public interface IComponentTechData
	{
		string TechName { get; set; }
		bool History { get; set; }
		bool Dirty { get; set; }
		bool Memo { get; set; }
		int GatewayID { get; set; }
		string BusType { get; set; }
		string Type { get; set; }
		string EveType { get; set; }
		int TypeID { get; set; }
		int SID { get; set; }
		string PID { get; set; }
		string Param { get; set; }
		string EveParamConfig { get; }
		string EveParamSettings(string techNamePrefix);
		string EveParamSettings();
		string Extra { get; set; }
		string Blob { get; set; }
		IComponentTechData[] SubComponent { get; set; }
		VXMLObjectDescriptor GetSerializedInfo();
	}

	/// <summary>
	/// Property panel of a component: implemented by the panels BUS_&lt;ui&gt;.
	/// </summary>
	public interface IJalrovexComponent
	{
		IComponentTechData TechData { get; set; }
		/// <summary>
		/// Checks the values entered and writes them into TechData.Param.
		/// </summary>
		/// <returns>null when the values are good, else the control holding the wrong value</returns>
		Control TestValues();
		FunctionalBlock[] FunctionalBlocks { get; set; }
		object CustomData { get; set; }
	}
}
