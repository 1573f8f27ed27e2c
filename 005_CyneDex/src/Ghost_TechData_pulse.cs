/*
 * Tech data for the pulse kind. Both constructors defer to Ghost_TechData and set EveType to
 * switchrelease, and EveParamSettings turns param into one data element of event settings.
 */
using System;

using vXML;

namespace CyneDex
{
	public class Ghost_TechData_pulse : Ghost_TechData
	{
		public Ghost_TechData_pulse(VXMLObjectDescriptor data) : base(data)
		{
			this.EveType = "switchrelease";
		}

		public Ghost_TechData_pulse(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			this.EveType = "switchrelease";
		}

		public override string EveParamSettings(string techNamePrefix)
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
			data.SetTagAttributes("data", new string[4]{"name", "history", "memo", "dirty"}, new string[4]{(techNamePrefix + this.techName), (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0")});
			VXMLObjectDescriptor param = new VXMLObjectDescriptor();
			// invert and ms_time are added only when param loads. rev 1 gives invert 1 and
			// anything else gives 0, while a missing or blank ms_time becomes 0; for example, rev
			// 1 with ms_time 5000 gives invert 1 and ms_time 5000.
			if(param.LoadDataFromString("root", this.param) == true)
			{
				string r = param.GetTagValue("rev");
				data.SetTagAttribute("data", "invert", (r != null && "1".Equals(r) ? "1" : "0"));
				r = null;
				r = param.GetTagValue("ms_time");
				data.SetTagAttribute("data", "ms_time", (r != null && ! "".Equals(r.Trim()) ? r : "0"));
			}
			param = null;
			return(data.GetXmlData().OuterXml);
		}
	}
}
