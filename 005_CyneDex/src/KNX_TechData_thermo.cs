/*
 * Builds the KNX parameter string for a thermo item: if the source descriptor has an "eib" tag,
 * param is replaced by a knx element with one val group entry holding the input's w and r as wrt
 * and fbk, and no wh element. Otherwise param stays as the base constructor left it.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_thermo : KNX_TechData
    {
		#region thermo_TechData_Constructors

        public KNX_TechData_thermo(VXMLObjectDescriptor data)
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
                // Typed with entry 65 of the data-point table.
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

        public KNX_TechData_thermo(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
		#endregion
    }
}
