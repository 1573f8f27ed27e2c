/*
 * Extends OpenWebNet_TechData so that both constructors, after the base constructor runs, apply
 * defaults: memo is switched on, and extra gets a preset value list when it is still null.
 */
using System;

namespace CyneDex
{
    /// <summary>
    /// Represent the OpenWebNet_TechData_thermoChronoWeek object.
    /// </summary>
    [Serializable()]
    public class OpenWebNet_TechData_thermoChronoWeek : OpenWebNet_TechData
    {
        /// <summary>Creates a new OpenWebNet_TechData_thermoChronoWeek object.</summary>
        public OpenWebNet_TechData_thermoChronoWeek(vXML.VXMLObjectDescriptor data)
            : base(data)
        {
            this.AddDefaultValues();
        }

        /// <summary>Creates a new OpenWebNet_TechData_thermoChronoWeek object.</summary>
        public OpenWebNet_TechData_thermoChronoWeek(string tn, string t, int tID, int sID) :
            base(tn, t, tID, sID)
        {
            this.AddDefaultValues();
        }

        private void AddDefaultValues()
        {
            this.memo = true;

            //Adding a default chrono...
            if (this.extra == null)
            {
                // Appending to a null string yields the text alone, so extra becomes a leading 0
                // followed by 168 values of 15 (167 from the loop plus the last one): 169
                // comma-separated values, with no trailing comma.
                this.extra += "0,";
                for (int lp = 0; lp < 167; lp++)
                {
                    this.extra += "15,";
                }
                this.extra += "15";
            }
        }
    }
}
