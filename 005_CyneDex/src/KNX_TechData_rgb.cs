/*
 * Builds the technical data for a color component. The descriptor constructor turns an input
 * carrying an "eib" tag into a "knx" parameter string whose "grp" node holds one r, one g and one
 * b tag. Each tag takes its data point from entry 43 of the shared table, its "wrt" from that
 * channel's "w" value and its "fbk" from the channel's "r" value.
 */
using vXML;

namespace CyneDex
{
    public class KNX_TechData_rgb : KNX_TechData
    {
        public KNX_TechData_rgb(VXMLObjectDescriptor data)
            : base(data)
        {
            EveType = "color";

            // Without an "eib" tag, param is left as the base constructor set it.
            if (data.GetTagValue("eib") != null)
            {
                VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
                knx.SetTagAttribute("knx", "mid", "0");

                VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
                grp.AddTag("r", "");
                grp.AddTag("g", "");
                grp.AddTag("b", "");

                string r = null;
                string w = null;

                // One descriptor is reloaded for red, green and blue in turn, and a channel whose
                // load fails keeps its tag with no attributes.
                VXMLObjectDescriptor colors = new VXMLObjectDescriptor();
                if (colors.LoadDataFromXML(data.GetXmlNodes("red")[0]))
                {
                    r = colors.GetTagValue("r");
                    w = colors.GetTagValue("w");
                    grp.SetTagAttribute("r", "dpt", EibDataPoint.GetDPT()[43].DPT);
                    grp.SetTagAttribute("r", "wrt", w);
                    grp.SetTagAttribute("r", "fbk", r);
                }
                if (colors.LoadDataFromXML(data.GetXmlNodes("green")[0]))
                {
                    r = colors.GetTagValue("r");
                    w = colors.GetTagValue("w");
                    grp.SetTagAttribute("g", "dpt", EibDataPoint.GetDPT()[43].DPT);
                    grp.SetTagAttribute("g", "wrt", w);
                    grp.SetTagAttribute("g", "fbk", r);
                }
                if (colors.LoadDataFromXML(data.GetXmlNodes("blue")[0]))
                {
                    r = colors.GetTagValue("r");
                    w = colors.GetTagValue("w");
                    grp.SetTagAttribute("b", "dpt", EibDataPoint.GetDPT()[43].DPT);
                    grp.SetTagAttribute("b", "wrt", w);
                    grp.SetTagAttribute("b", "fbk", r);
                }

                knx.AddNode(grp.GetXmlData());

                // The serialized "knx" node, with its single "grp" child, becomes the stored
                // parameter.
                param = knx.ToString();
                grp = null;
                knx = null;
                r = null;
                w = null;
            }

        }

        /// <summary>
        /// Built from the name, type and two ids given directly, with no parameter conversion.
        /// </summary>
        public KNX_TechData_rgb(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            EveType = "color";
        }
    }
}
