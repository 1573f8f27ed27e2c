/*
 * Builds the KNX parameter string for a tuner item: when the source descriptor has an "eib" tag,
 * param becomes a knx element with one val group entry holding the input's w and r as wrt and fbk,
 * with no wh element. The plain constructor adds nothing to the base class.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_tuner : KNX_TechData
    {
		#region tuner_TechData_Constructors

        public KNX_TechData_tuner(VXMLObjectDescriptor data)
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
                // Typed with data-point entry 65, the same entry the thermo items use.
                grp.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[65].DPT);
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

        public KNX_TechData_tuner(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
		#endregion
    }
}
