/*
 * Tech data for the shutter kind. Each constructor lets Ghost_TechData fill the fields and then,
 * when param is set, makes sure it holds a wh entry with default timing. EveParamSettings later
 * reports ms_time from param.
 */
using System;

using vXML;

namespace CyneDex
{
	public class Ghost_TechData_shutter : Ghost_TechData
	{
		private const string DEFAULT_TIME = "20000";
		
		public Ghost_TechData_shutter(VXMLObjectDescriptor data) : base(data)
		{
			if(this.param != null)
			{
				this.SetDefaultTime(this.param);
			}
		}

		public Ghost_TechData_shutter(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			if(this.param != null)
			{
				this.SetDefaultTime(this.param);
			}
		}

		private void SetDefaultTime(string data)
		{
			if(data != null)
			{
				VXMLObjectDescriptor p = new VXMLObjectDescriptor("root");
				if(p.LoadDataFromString(data) == true)
				{
					// A wh fragment with rev 0 and ms_time 20000 is appended to the param string
					// only when param loads and has no wh nodes; an existing wh entry, or a param
					// that fails to load, leaves param unchanged.
					if(p.GetXmlNodes("wh") == null || p.GetXmlNodes("wh").Count == 0)
					{
						VXMLObjectDescriptor param = new VXMLObjectDescriptor("wh");
						param.AddTag("rev", "0");
						param.AddTag("ms_time", DEFAULT_TIME);
						this.param += param.ToString();
					}
				}
			}
		}

		public override string EveParamSettings(string techNamePrefix)
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
			data.SetTagAttributes("data", new string[4]{"name", "history", "memo", "dirty"}, new string[4]{(techNamePrefix + this.techName), (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0")});
			VXMLObjectDescriptor param = new VXMLObjectDescriptor();
			// No invert attribute is written here. A missing or blank ms_time becomes 0, and a
			// failed load leaves ms_time out entirely.
			if(param.LoadDataFromString("root", this.param) == true)
			{
				string r = param.GetTagValue("ms_time");
				data.SetTagAttribute("data", "ms_time", (r != null && ! "".Equals(r.Trim()) ? r : "0"));
				r = null;
			}
			param = null;
			return(data.GetXmlData().OuterXml);
		}
	}
}
