/*
 * Tech data for a pulse AVE unit. Both constructors set EveType to "switchrelease", and
 * EveParamSettings turns the stored flags and Param into one "data" element, returned as XML text.
 */
using System;
using vXML;

namespace CyneDex
{
	public class AVE_TechData_pulse : AVE_TechData
	{
        public AVE_TechData_pulse(VXMLObjectDescriptor data) : base(data)
        {
            EveType = "switchrelease";
        }

		public AVE_TechData_pulse(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
            EveType = "switchrelease";
		}

        public override string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor c = new VXMLObjectDescriptor("data");
            c.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0" });

            VXMLObjectDescriptor invData = new VXMLObjectDescriptor();
            // If param fails to load, invert and ms_time are left out. Otherwise rev "1" gives
            // invert "1" and anything else gives "0", while a missing or blank ms_time becomes
            // "0".
            if (invData.LoadDataFromString("root", param))
            {
                string rev = invData.GetTagValue("rev");
                c.SetTagAttribute("data", "invert", (rev != null && "1".Equals(rev)) ? "1" : "0");
                rev = null;

                rev = invData.GetTagValue("ms_time");
                c.SetTagAttribute("data", "ms_time", (rev != null && !"".Equals(rev.Trim())) ? rev : "0");
            }
            invData = null;

            return c.GetXmlData().OuterXml;
        }
	}
}
