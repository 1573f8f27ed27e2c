/*
 * Creates KNX tech data that, when the descriptor carries an eib tag, rebuilds param from the
 * descriptor's plain fields as a knx element with one grp entry followed by a wh element.
 */
using System;

using vXML;

namespace CyneDex
{
	/// <summary>
	/// Summary description for TechData_EIB_info.
	/// </summary>
	public class KNX_TechData_info : KNX_TechData
	{
		#region initializator
		public KNX_TechData_info(VXMLObjectDescriptor data)
			:base(data)
		{
			if (data.GetTagValue("eib") != null)
			{
				VXMLObjectDescriptor param = new VXMLObjectDescriptor("knx");
                param.SetTagAttribute("knx","mid","0");
				VXMLObjectDescriptor group = new VXMLObjectDescriptor("grp");
				group.AddTag("val", "");
				string fb = data.GetTagValue("r");
				// The dpt tag is an index into the datapoint table; for example, "5" selects entry
				// 5. When the tag is empty, no dpt attribute is written, and non-numeric text
				// throws out of the constructor.
				if (data.GetTagValue("dpt") != null && !"".Equals(data.GetTagValue("dpt")))
				{
					group.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[Convert.ToInt32(data.GetTagValue("dpt"))].DPT);
				}
				group.SetTagAttribute("val", "fbk", fb);
				param.AddNode(group.GetXmlData());
				VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
				if (data.GetTagValue("linkedsid") != null && !"".Equals(data.GetTagValue("linkedsid")))
				{
					wh.AddTag("linkedsid", data.GetTagValue("linkedsid"));
				}
				// The raw index is also kept in the wh element, next to the optional linkedsid,
				// and the two fragments are joined into one string for EveParamConfig to split.
				if (data.GetTagValue("dpt") != null && !"".Equals(data.GetTagValue("dpt")))
				{
					wh.AddTag("dpt", data.GetTagValue("dpt"));
				}
				this.param = param.ToString()+wh.ToString();
           

				group = null;
				param = null;
				wh = null;
				fb = null;
			}
		}
	    
		public KNX_TechData_info(string tn, string t, int tID, int sID)
			:base(tn,t,tID,sID)
		{
		}
		#endregion initializator
	}
}
