/*
 * Converts a label-info record that has an eib tag into the knx form. It builds a knx node with
 * mid 0 holding one grp, whose empty val carries the first data point from EibDataPoint.GetDPT()
 * and the r address as fbk. A wh block follows with linkedsid, two colours and two texts. The
 * four-argument constructor only sets the event type.
 */
using System;
using vXML;

namespace CyneDex {
	public class KNX_TechData_labelinfo : KNX_TechData {
		public KNX_TechData_labelinfo(VXMLObjectDescriptor data) : base(data) {
			EveType = "switch";

			if (data.GetTagValue("eib") != null) {
				// r
				VXMLObjectDescriptor knxdesc = new VXMLObjectDescriptor("knx");
				knxdesc.SetTagAttribute("knx", "mid", "0");
				VXMLObjectDescriptor desc = new VXMLObjectDescriptor("grp");
				// obligatorio que se lo inserte para que no salga el error 60 y lleve el attributo dpt
				desc.AddTag("val", "");
				String gadr = data.GetTagValue("r");
				desc.SetTagAttribute("val", "dpt", CyneDex.EibDataPoint.GetDPT()[0].DPT);
				desc.SetTagAttribute("val", "fbk", gadr);

				knxdesc.AddNode(desc.GetXmlData());

				// el rev no se utiliza
				VXMLObjectDescriptor techdesc = new VXMLObjectDescriptor("wh");
				// linkedsid is added only when it is present and non-empty, so an empty value
				// writes no tag at all.
				if (data.GetTagValue("linkedsid") != null && !"".Equals(data.GetTagValue("linkedsid"))) {
					techdesc.AddTag("linkedsid", data.GetTagValue("linkedsid"));
				}
				techdesc.AddTag("color0", data.GetTagValue("color0"));
				techdesc.AddTag("color1", data.GetTagValue("color1"));
				techdesc.AddTag("text0", data.GetTagValue("text0"));
				techdesc.AddTag("text1", data.GetTagValue("text1"));

				// param is the knx descriptor's text followed directly by the wh descriptor's
				// text.
				param = knxdesc + techdesc.ToString();

				desc = null;
				knxdesc = null;
				techdesc = null;
				gadr = null;
			}
		}
		public KNX_TechData_labelinfo(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) {
			EveType = "switch";
		}
	}
}
