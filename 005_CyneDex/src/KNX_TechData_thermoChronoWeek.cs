/*
 * Builds the KNX parameter string for a weekly thermo item exactly as the thermo item does, using
 * data-point entry 65, and then applies default settings. Both constructors call AddDefaultValues
 * after the base constructor, so memo is always set to true and extra gets a default list whenever
 * the base left it null.
 */
using System;
using vXML;

namespace CyneDex
{
    public class KNX_TechData_thermoChronoWeek : KNX_TechData
    {
		#region thermo_TechData_Constructors

        public KNX_TechData_thermoChronoWeek(VXMLObjectDescriptor data)
            : base(data)
        {

            if (data.GetTagValue("eib") != null)
            {
                VXMLObjectDescriptor knx = new VXMLObjectDescriptor("knx");
                knx.SetTagAttribute("knx", "mid", "0");
                VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
                grp.AddTag("val", "");
                String r = data.GetTagValue("r");
                String w = data.GetTagValue("w");
                grp.SetTagAttribute("val", "dpt", EibDataPoint.GetDPT()[65].DPT);
                grp.SetTagAttribute("val", "wrt", w);
                grp.SetTagAttribute("val", "fbk", r);
                knx.AddNode(grp.GetXmlData());
                this.param = knx.ToString();
                grp = null;
                knx = null;
                r = null;
                w = null;
            }
            this.AddDefaultValues();
        }

        public KNX_TechData_thermoChronoWeek(String tn, String t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.AddDefaultValues();
        }

        /// <summary>
        /// Sets the default values for chronoWeek
        /// </summary>
        private void AddDefaultValues() 
        {		
            this.memo = true;
            if (this.extra == null)
            {
                // Appending to a null string starts from empty, so extra becomes "0," followed by
                // 167 copies of "15," and a final "15": 169 comma-separated values, 168 of them
                // 15.
                this.extra += "0,";
                for (int i = 0; i < 167; i++)
                {
                    this.extra += "15,";
                }
                this.extra += "15";
            }
        }
		#endregion
    }
}
