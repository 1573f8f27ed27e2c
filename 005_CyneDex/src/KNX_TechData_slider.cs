/*
 * Builds the KNX parameter string for a slider item: when the source descriptor has an "eib" tag,
 * param becomes a single knx element whose val group entry carries the input's w and r as wrt and
 * fbk. Unlike the switch and pulse items, no wh element is added.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_slider : KNX_TechData
    {
		#region slider_TechData_Constructors

        public KNX_TechData_slider(VXMLObjectDescriptor data)
            : base(data)
        {
            if (data.GetTagValue("eib") != null)
            {
                VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
                knx.SetTagAttribute("knx", "mid", "0");
                VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
                grp.AddTag("val", "");
                String r = data.GetTagValue("r");
                String w = data.GetTagValue("w");
                // Typed with entry 43 of the data-point table.
                grp.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[43].DPT);
                grp.SetTagAttribute("val", "wrt", w);
                grp.SetTagAttribute("val", "fbk", r);
                knx.AddNode(grp.GetXmlData());
                this.param = knx.ToString();
                grp = null;
                knx = null;
                r = null;
                w = null;
            }

        }

        public KNX_TechData_slider(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {

        }
		#endregion
    }
}
