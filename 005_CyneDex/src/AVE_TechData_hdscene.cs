/*
 * Gives the reflection lookup in AVE_TechData a class named for bus AVE and type hdscene; it only
 * forwards both constructors to the base.
 */
using CyneDex;
using vXML;

namespace CyneDex
{
	public class AVE_TechData_hdscene : AVE_TechData
	{
		public AVE_TechData_hdscene(VXMLObjectDescriptor data) : base(data)
		{
		}

        public AVE_TechData_hdscene(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
	}
}
