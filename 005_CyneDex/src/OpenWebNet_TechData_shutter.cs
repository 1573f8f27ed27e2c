/*
 * Shutter tech data: both constructors make sure the inherited param string carries a wh element
 * with an ms_time value, appending one set to 20000 when none is found, and EveParamSettings turns
 * the history, memo and dirty flags plus that ms_time into attributes of a single data element.
 */
using vXML;
using vCommonTools;
using System;
using System.Windows.Forms;

namespace CyneDex
{
    public class OpenWebNet_TechData_shutter : OpenWebNet_TechData
    {
        private const string DEFAULT_TIME = "20000";
        public OpenWebNet_TechData_shutter(vXML.VXMLObjectDescriptor data) : base(data) 
        {
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }

        public OpenWebNet_TechData_shutter(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) 
        {
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }

        /// <summary>
        /// Appends to param only when the text loads and has no wh node; if loading fails, param is
        /// left unchanged.
        /// </summary>
        private void SetDefaultTime(string data) 
        {
            if (data != null)
            {
                VXMLObjectDescriptor vXML = new VXMLObjectDescriptor("root");
                if (vXML.LoadDataFromString(data))
                {
                    if (vXML.GetXmlNodes("wh") == null || vXML.GetXmlNodes("wh").Count == 0)
                    {
                        VXMLObjectDescriptor vXMLWHTime = new VXMLObjectDescriptor("wh");
                        vXMLWHTime.AddTag("ms_time", DEFAULT_TIME);
                        param += vXMLWHTime.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// Builds a data element whose name is the prefix plus techName, with history, memo and
        /// dirty written as 1 or 0, then adds ms_time taken from param.
        /// </summary>
        public override string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor vXML = new VXMLObjectDescriptor("data");
            vXML.SetTagAttributes("data", new string[4] { "name", "history", "memo", "dirty" }, new string[4] { techNamePrefix + techName, (history ? "1" : "0"), (memo ? "1" : "0"), (dirty ? "1" : "0") });

            VXMLObjectDescriptor vXMLTech = new VXMLObjectDescriptor();
            if (vXMLTech.LoadDataFromString("root", param))
            {
                string s = vXMLTech.GetTagValue("ms_time");
                // A missing or blank ms_time is written as 0; if param fails to load, no ms_time
                // attribute is set at all.
                vXML.SetTagAttribute("data", "ms_time", s != null && !"".Equals(s.Trim()) ? s : "0");
                s = null;
            }
            vXMLTech = null;

            return vXML.GetXmlData().OuterXml;
        
        }
    }
}
