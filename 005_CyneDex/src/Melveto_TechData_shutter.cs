/*
 * Shutter tech data that keeps a working time in its parameter string: both constructors append a
 * wh element holding ms_time with the 20000 default whenever the loaded parameter has none, and
 * EveParamSettings later flattens that ms_time, with the name and the history, memo and dirty
 * flags, into attributes of one data element.
 */
using System;
using System.Windows.Forms;
using vXML;

namespace CyneDex
{
	public class Melveto_TechData_shutter: Melveto_TechData
	{
		private const string DEFAULT_TIME = "20000";

		public Melveto_TechData_shutter(vXML.VXMLObjectDescriptor data) : base(data)
		{
			if (param != null)
			{
				SetDefaultTime(param);
			}
		}

		public Melveto_TechData_shutter(string tn, string t, int tID, int sID) : base (tn, t, tID, sID)
		{
			if (param != null)
			{
				SetDefaultTime(param);
			}
		}

		private void SetDefaultTime(string data)
		{
			if (data != null)
			{
				VXMLObjectDescriptor xtd = new VXMLObjectDescriptor("root");
				// If the parameter does not load as XML, nothing is appended and the string stays
				// as it was.
				if (xtd.LoadDataFromString(data))
				{
					if (xtd.GetXmlNodes("wh") == null || xtd.GetXmlNodes("wh").Count == 0)
					{
						VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
						wh.AddTag("ms_time", DEFAULT_TIME);
						// Appended as text after the existing content, so the result is the old
						// parameter followed by a sibling wh element.
						param += wh.ToString();
					}
				}
			}
		}

		public override string EveParamSettings(string techNamePrefix)
		{
			VXMLObjectDescriptor objDescriptor = new VXMLObjectDescriptor("data");
			objDescriptor.SetTagAttributes("data",
			                                    new string[] { "name", "history", "memo", "dirty" },
			                                    new string[] { techNamePrefix+techName,
			                                    				                history ? "1" : "0",
			                                    				                memo ? "1" : "0",
			                                    				                dirty ? "1" : "0"
			                               });
			
			VXMLObjectDescriptor temp = new VXMLObjectDescriptor();
			if (temp.LoadDataFromString("root", param))
			{
				string val = temp.GetTagValue("ms_time");
				objDescriptor.SetTagAttribute("data", "ms_time",
				                              val != null && !"".Equals(val.Trim()) ? val : "0");
				val = null;
			}
			temp = null;
			
			return objDescriptor.GetXmlData().OuterXml;
		}
	}
}
