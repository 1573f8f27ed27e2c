using vXML;

namespace CyneDex
{
	/// <summary>
	/// Summary description for TechData_EIB_hdscene.
	/// </summary>
	public class KNX_TechData_hdscene : KNX_TechData
	{
		#region initializator
		public KNX_TechData_hdscene(VXMLObjectDescriptor data)
			:base(data)
		{
			// Without an "eib" tag the param loaded by the base constructor stays unchanged.
			if (data.GetTagValue("eib") != null)
			{
				VXMLObjectDescriptor param = new VXMLObjectDescriptor("knx");
                param.SetTagAttribute("knx","mid","0");
				VXMLObjectDescriptor group = new VXMLObjectDescriptor("grp");
				group.AddTag("val", data.GetTagValue("scene"));
				// Scenes always use the fixed table entry 170 (DPT_SceneNumber), not a value from
				// the source description.
				group.SetTagAttribute("val","dpt",EibDataPoint.GetDPT()[170].DPT);
				// The scene number goes in as the tag value and the "w" tag as the write
				// attribute.
				group.SetTagAttribute("val", "wrt", data.GetTagValue("w"));
				param.AddNode(group.GetXmlData());
				this.param = param.ToString();
           
				group = null;
				param = null;
			}
		}
		public KNX_TechData_hdscene(string tn, string t, int tID, int sID)
			:base(tn,t,tID,sID)
		{
		}

		#endregion initializator
	}
}
