/*
 * Builds the KNX parameter string for a shutter item, with long and short group entries plus a wh
 * element carrying a time, and renders that time as an attribute of an EVE "data" element. Both
 * constructors end by calling SetDefaultTime, which appends a wh element with ms_time 20000
 * whenever param is set but has none. EveParamSettings reads only ms_time back out of param.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_shutter : KNX_TechData
    {
		#region shutter_TechData_Constructors
        private const string DEFAULT_TIME = "20000";
		public KNX_TechData_shutter(VXMLObjectDescriptor data) : base(data)
		{
			
				if (data.GetTagValue("eib") != null)
				{
					VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
					knx.SetTagAttribute("knx", "mid", "0");
					VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
					grp.AddTag("long", "");
					grp.AddTag("short", "");
					// status is added with no attributes; only long and short receive addresses
					// below.
					grp.AddTag("status", "");

                    String r = null;
                    String w = null;
					// One descriptor is reused: the first "value" node fills the long entry and
					// the first "short" node the short entry, both typed with data-point entry 8.
					// An entry whose node fails to load keeps its tag with no attributes.
					VXMLObjectDescriptor syn = new VXMLObjectDescriptor();
					if(syn.LoadDataFromXML(data.GetXmlNodes("value")[0])) {
                        r = syn.GetTagValue("r");
                        w = syn.GetTagValue("w");
                        grp.SetTagAttribute("long", "dpt", EibDataPoint.GetDPT()[8].DPT);
                        grp.SetTagAttribute("long", "wrt", w);
                        grp.SetTagAttribute("long", "fbk", r);
                    }
					if(syn.LoadDataFromXML(data.GetXmlNodes("short")[0])) {
                        r = syn.GetTagValue("r");
                        w = syn.GetTagValue("w");
					    grp.SetTagAttribute("short", "dpt", EibDataPoint.GetDPT()[8].DPT);
					    grp.SetTagAttribute("short", "wrt", w);
					    grp.SetTagAttribute("short", "fbk", r);
					}

					knx.AddNode(grp.GetXmlData());

					VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
					wh.AddTag("ms_time", data.GetTagValue("time"));
					this.param = knx.ToString() + wh.ToString();
		
					grp = null;
					knx = null;
					wh = null;
					r = null;
					w = null;
				}
				// The eib branch above already appends a wh element, so the default matters mainly
				// for a param taken from the base constructor.
				if (this.param != null)
				{
					this.SetDefaultTime(this.param);
				}
		}

		public KNX_TechData_shutter(String tn, String t, int tID, int sID) : base(tn, t, tID, sID)			   
		{
			if (this.param != null)
			{
				this.SetDefaultTime(this.param);
			}
		}

        /// <summary>
        /// Parses data under a root element but appends to this.param, so callers pass param
        /// itself; a failed parse or an existing wh element leaves param unchanged.
        /// </summary>
        private void SetDefaultTime(String data)
        {
            if (data != null)
            {
                VXMLObjectDescriptor v = new VXMLObjectDescriptor("root");
                if(v.LoadDataFromString(data)) {
                    if (v.GetXmlNodes("wh") == null || v.GetXmlNodes("wh").Count == 0)
                    {
				            VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
				            wh.AddTag("ms_time", DEFAULT_TIME);
				            this.param += wh.ToString();
				   
					    wh = null;
				    }
                }

            }
        }
		#endregion

		#region EHS_Virtual_Methods
		public override String EveParamSettings(String techNamePrefix)
		{
				// first build a standard EVE-parameter string:
				VXMLObjectDescriptor EveWrapper = new VXMLObjectDescriptor("data");
				EveWrapper.SetTagAttributes("data",(new string[] {"name","history","memo","dirty"}), (new string[] { techNamePrefix + this.techName, (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0") }));
				// now add the WH special params - extract time from this.param and build the extended techdata
				//set default values:
				VXMLObjectDescriptor v = new VXMLObjectDescriptor();
				// A missing or blank ms_time becomes "0"; a failed parse leaves ms_time out
				// entirely.
				if (v.LoadDataFromString("root", this.param))
				{
					String r = v.GetTagValue("ms_time");
					EveWrapper.SetTagAttribute("data", "ms_time", (r != null && !r.Trim().Equals("")  ? r:"0"));
					r = null;
				}
				v = null;
			
				return EveWrapper.GetXmlData().OuterXml;
		}
		#endregion

    }
}
