/*
 * Converts a pulse item's source descriptor into the KNX parameter string kept in param, and later
 * turns that string into the attributes of an EVE "data" element. When the input has an "eib" tag,
 * the descriptor constructor writes a knx group element followed by a wh element, and
 * EveParamSettings reads rev and ms_time back out of it. Both constructors set the event type to
 * "switchrelease".
 */
using System;
using vXML;
using System.Windows.Forms;

namespace CyneDex
{
	public class KNX_TechData_pulse : KNX_TechData
	{
		#region pulse_TechData_Constructors

		public KNX_TechData_pulse(VXMLObjectDescriptor data) : base(data)
		{
			EveType = "switchrelease";
			if (data.GetTagValue("eib") != null)
			{
					VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
					knx.SetTagAttribute("knx", "mid", "0");
					VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
					grp.AddTag("val", "");
					String r = data.GetTagValue("r");
					String w = data.GetTagValue("w");
					// Typed with entry 0 of the data-point table; the input's w goes to wrt and r
					// to fbk.
					grp.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[0].DPT);
					grp.SetTagAttribute("val", "wrt", w);
					grp.SetTagAttribute("val", "fbk", r);
					knx.AddNode(grp.GetXmlData());
	
					VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
					// The input's "invert" value is stored as rev here and mapped back to an
					// "invert" attribute by EveParamSettings.
					wh.AddTag("rev", data.GetTagValue("invert"));
					wh.AddTag("ms_time", data.GetTagValue("time"));
					this.param = knx.ToString() + wh.ToString();
				
					grp = null;
					knx = null;
					wh = null;
					r = null;
					w = null;
			}
		}

		public KNX_TechData_pulse(String tn, String t, int tID, int sID) : base(tn, t, tID, sID)			   
		{
            this.EveType = "switchrelease";
		}
		#endregion


		#region EHS_Virtual_Methods
		public override String EveParamSettings(String techNamePrefix)
		{
			// first build a standard EVE-parameter string:
			VXMLObjectDescriptor EveWrapper = new VXMLObjectDescriptor("data");
			EveWrapper.SetTagAttributes("data",(new string[] {"name","history","memo","dirty"}), (new string[] { techNamePrefix + this.techName, (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0") }));
			// now add the WH special params - extract rev and time from this.param and build the extended techdata
			// set default values:
			VXMLObjectDescriptor v = new VXMLObjectDescriptor();
			// param holds sibling elements, so it is parsed under a root wrapper; if loading
			// fails, only the four standard attributes are returned.
			if (v.LoadDataFromString("root", this.param))
			{
				// from WH
				String r = v.GetTagValue("rev");
				// Only the exact string "1" yields "1"; null or anything else, such as "true",
				// gives "0".
				EveWrapper.SetTagAttribute("data", "invert", (r != null && r.Equals("1") ? "1":"0"));
				r = null;
				r = v.GetTagValue("ms_time");
				EveWrapper.SetTagAttribute("data", "ms_time", (r != null && !r.Trim().Equals("") ? r:"0"));
			}
			v = null;

			return EveWrapper.GetXmlData().OuterXml;

		}
		#endregion

    }
}
