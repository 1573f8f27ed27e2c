/*
 * Creates KNX tech data with eve type "switch". When the descriptor carries an eib tag, it
 * rebuilds param from the descriptor's plain fields as a knx element followed by a wh element.
 */
using System;

using vXML;


namespace CyneDex
{
	/// <summary>
	/// Summary description for TechData_EIB_gfxinfo.
	/// </summary>
	public class KNX_TechData_gfxinfo : KNX_TechData
	{
		#region initializator
		public KNX_TechData_gfxinfo(VXMLObjectDescriptor data)
			:base(data)
		{
			// Set after the base constructor, so it replaces any eve type found there.
			EveType = "switch";
			if (data.GetTagValue("eib") != null)
			{
				VXMLObjectDescriptor param = new VXMLObjectDescriptor("knx");
                param.SetTagAttribute("knx","mid","0");
				VXMLObjectDescriptor group = new VXMLObjectDescriptor("grp");
				group.AddTag("val", "");
				string fb = data.GetTagValue("r");
				// The datapoint type comes from the first table entry, and fbk takes the r tag.
				group.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[0].DPT);
				group.SetTagAttribute("val", "fbk", fb);
				param.AddNode(group.GetXmlData());
				VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
				if (data.GetTagValue("linkedsid") != null && !"".Equals(data.GetTagValue("linkedsid")))
				{
					wh.AddTag("linkedsid", data.GetTagValue("linkedsid"));
				}
                wh.AddTag("color0", data.GetTagValue("color0"));
                wh.AddTag("color1", data.GetTagValue("color1"));
				// The two fragments are joined into one string with two top-level elements, which
				// EveParamConfig reads by wrapping them in a root element.
				this.param = param.ToString()+wh.ToString();
           
				group = null;
				param = null;
				wh = null;
				fb = null;
			}
		}

		public KNX_TechData_gfxinfo(string tn, string t, int tID, int sID)
			:base(tn, t, tID, sID)
		{
			EveType = "switch";
		}

		#endregion initializator
	}
}
