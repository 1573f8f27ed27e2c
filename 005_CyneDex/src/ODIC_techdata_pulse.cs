using System;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Sample Descriptor for pulse generator
    /// <example>
    /// <code>
    /// &lt;root&gt;
    ///   &lt;odic&gt;
    ///     &lt;data invert="0|1"/&gt;
    ///   &lt;/odic&gt;
    /// &lt;/root&gt;
    /// </code>
    /// </example>
    /// </summary>
    public class ODIC_TechData_pulse : ODIC_TechData
    {
        /// <summary>
        /// Constructor (with XML description)
        /// </summary>
        /// <param name="data"></param>
        public ODIC_TechData_pulse(VXMLObjectDescriptor data)
            : base(data)
        {
            // Both constructors set the same EveType, so the type does not depend on which
            // construction path was used.
            this.EveType = "switchrelease";
        }

        /// <summary>
        /// Constructor (with primitive parameters)
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="t"></param>
        /// <param name="tID"></param>
        /// <param name="sID"></param>
        public ODIC_TechData_pulse(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "switchrelease";
        }

        /// <summary>
        /// Builds the EVE description for the specific user interface
        /// </summary>
        /// <returns></returns>
        public override string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor eveDescr = new VXMLObjectDescriptor("data");
            
            // Add own (host PC) parameters
            eveDescr.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" },
                new string[] {techNamePrefix + this.techName, 
                              this.history? "1" : "0",
                              this.memo? "1" : "0", 
                              this.dirty? "1" : "0" });
            
            // Get hardware parameters
            VXMLObjectDescriptor descr = new VXMLObjectDescriptor();
            // If param does not load under a root element, the result carries only the host
            // attributes, with no invert or ms_time.
            if (descr.LoadDataFromString("root", this.param))
            {
                // Invert parameter
                string val = descr.GetTagValue("rev");
                // Only the exact text "1" gives invert "1". A missing tag or any other text, such
                // as "true" or " 1", gives "0".
                eveDescr.SetTagAttribute("data", "invert", 
                    (val != null && val.Equals("1")) ? "1" : "0");

                // Pulse time
                val = null;
                val = descr.GetTagValue("ms_time");
                // A missing or blank ms_time becomes "0". Any other text is copied untrimmed and
                // unchecked.
                eveDescr.SetTagAttribute("data", "ms_time",
                    (val != null && !val.Trim().Equals("")) ? val : "0");
            }
            descr = null;
            
            // Return final parameter string
            return eveDescr.GetXmlData().OuterXml;
        }
    }
}
