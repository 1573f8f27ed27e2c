/*
 * Tech data for a component whose EVE type is "switchrelease". EveParamSettings renders its
 * settings as a single data element, combining the inherited name, history, memo and dirty values
 * with the rev and ms_time values read from the stored parameter XML.
 */
using System;
using vXML;

namespace CyneDex
{
    public class Evlanor_TechData_pulse : Evlanor_TechData
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="data"></param>
        public Evlanor_TechData_pulse(VXMLObjectDescriptor data) : base(data) 
        {
            EveType = "switchrelease";
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="t"></param>
        /// <param name="tID"></param>
        /// <param name="sID"></param>
        public Evlanor_TechData_pulse(string tn, string t, int tID, int sID) : base(tn, t, tID, sID) 
        {
            EveType = "switchrelease";
        }

        /// <summary>
        /// build the EVE data settings (name, flags, inversion and release time) as XML text
        /// </summary>
        /// <param name="techNamePrefix"></param>
        /// <returns></returns>
        public override string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor voData = new VXMLObjectDescriptor("data");
            // The name is techNamePrefix followed by techName, and each boolean flag becomes "1"
            // or "0".
            voData.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + techName, (history) ? "1" : "0", (memo) ? "1" : "0", (dirty) ? "1" : "0" });

            VXMLObjectDescriptor voCratos = new VXMLObjectDescriptor();
            // If param does not load, the element gets no invert or ms_time attribute at all.
            if (voCratos.LoadDataFromString("root", param))
            {
                string postvalue = voCratos.GetTagValue("rev");
                // Only the exact value "1" gives invert "1"; a missing or any other value gives
                // "0".
                voData.SetTagAttribute("data", "invert", (postvalue != null && "1".Equals(postvalue)) ? "1" : "0");
                postvalue = null;
                postvalue = voCratos.GetTagValue("ms_time");
                // ms_time is passed through as stored, in milliseconds (e.g. "5000"); a missing or
                // blank value becomes "0".
                voData.SetTagAttribute("data", "ms_time", (postvalue != null && !"".Equals(postvalue.Trim())) ? postvalue : "0");
            }
            voCratos = null;

            return voData.GetXmlData().OuterXml;
        }

    }
}
