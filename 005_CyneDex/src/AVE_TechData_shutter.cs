/*
 * Tech data that, once the base constructor has filled param, makes sure param contains a wh
 * element, appending one with ms_time set to DEFAULT_TIME when none is found. EveParamSettings
 * later builds a data element from the base fields and copies ms_time out of param into an
 * attribute, so the appended default is what it picks up when no time was ever set.
 */
using System;
using System.Xml.Serialization;
using vXML;

namespace CyneDex
{
    public class AVE_TechData_shutter : AVE_TechData
    {
        /// <summary>
        /// Milliseconds, so 20000 is 20 seconds.
        /// </summary>
        private const string DEFAULT_TIME = "20000";

        #region Constructors
        public AVE_TechData_shutter(VXMLObjectDescriptor data)
            : base(data)
        {
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }

        public AVE_TechData_shutter(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            if (param != null)
            {
                SetDefaultTime(param);
            }
        }

        /// <summary>
        /// Param is parsed wrapped in a root element; when it does not parse, nothing is appended
        /// and param stays as it was.
        /// </summary>
        private void SetDefaultTime(string data)
        {
            if (data != null)
            {//the (wh) data part must always be present, add it with the default time if missing
                VXMLObjectDescriptor vxml_data = new VXMLObjectDescriptor("root");
                if (vxml_data.LoadDataFromString(data))
                {
                    if (vxml_data.GetXmlNodes("wh") == null || vxml_data.GetXmlNodes("wh").Count == 0)
                    {
                        VXMLObjectDescriptor wh = new VXMLObjectDescriptor("wh");
                        wh.AddTag("ms_time", DEFAULT_TIME);

                        // Appending after the existing text keeps any ave element already in
                        // param.
                        param += wh.ToString();
                    }
                }
            }
        }
        #endregion Constructors

        #region Implements AVE_TechData
        public override string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
            // Assign attributes based on the current component properties
            data.SetTagAttributes("data",
                                    new string[] { "name", "history", "memo", "dirty" },
                                    new string[] { techNamePrefix + techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0" });


            VXMLObjectDescriptor data_tag = new VXMLObjectDescriptor();
            if (data_tag.LoadDataFromString("root", param))
            {
                string val = data_tag.GetTagValue("ms_time");
                // A non-blank value is copied untrimmed, e.g. " 15000" stays as is; a missing or
                // blank one gives "0".
                data.SetTagAttribute("data", "ms_time", val != null && !"".Equals(val.Trim()) ? val : "0");
                val = null;

            }
            data_tag = null;

            // If param does not parse, the data element is returned without an ms_time attribute.
            return data.GetXmlData().OuterXml;
        }

        #endregion Implements AVE_TechData

    }
}
