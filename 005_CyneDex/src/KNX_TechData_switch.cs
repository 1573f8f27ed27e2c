/*
 * Builds the KNX parameter string for a switch item from a source descriptor that has an "eib"
 * tag: a knx element with one val group entry, followed by a wh element carrying the rev flag. The
 * plain constructor adds nothing to what the base class sets.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_switch : KNX_TechData
    {
		#region switch_TechData_Constructors

        public KNX_TechData_switch(VXMLObjectDescriptor data)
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
                // Typed with entry 0 of the data-point table, the same entry the pulse item uses.
                grp.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[0].DPT);
                grp.SetTagAttribute("val", "wrt", w);
                grp.SetTagAttribute("val", "fbk", r);
                knx.AddNode(grp.GetXmlData());

                VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
                // Copied from the input's "rev" tag, whereas the pulse item reads its flag from
                // "invert".
                wh.AddTag("rev", data.GetTagValue("rev"));
                this.param = knx.ToString() + wh.ToString();

                grp = null;
                knx = null;
                wh = null;
                r = null;
                w = null;
            }
        }

        public KNX_TechData_switch(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {

        }
		#endregion
    }
}
