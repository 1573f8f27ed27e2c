/*
 * Tech data for the thermoChronoWeek kind: after either base constructor runs, memo is forced on
 * and a null extra is filled.
 */
using vXML;

namespace CyneDex
{
	public class Ghost_TechData_thermoChronoWeek : Ghost_TechData
	{
		public Ghost_TechData_thermoChronoWeek(VXMLObjectDescriptor data) : base(data)
		{
			this.AddDefaultValues();
		}

		public Ghost_TechData_thermoChronoWeek(string tn, string t, int tID, int sID) : base(tn, t, tID, sID)
		{
			this.AddDefaultValues();
		}

		private void AddDefaultValues()
		{
			this.memo = true;
			if(this.extra == null)
			{
				// A null extra becomes 169 comma-separated values, 0 followed by 168 copies of 15;
				// a non-null extra, even an empty one, is kept.
				this.extra += "0,";
				for(int i=0; i < 167; i++)
				{
					this.extra += "15,";
				}
				this.extra += "15";
			}
		}
	}
}
