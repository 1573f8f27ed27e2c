using vXML;

namespace CyneDex
{
    /// <summary>
    /// This class manages the technical data and parameters for
    /// the 'Melveto_thermo' component.
    /// </summary>
    public class Melveto_TechData_thermo : Melveto_TechData
    {

        /// <summary>
        /// Constructor...
        /// Called when we want to make a copy of the item via drag and drop
        /// </summary>
        /// <param name="data">The data of the item to be copied</param>
        public Melveto_TechData_thermo(VXMLObjectDescriptor data)
            : base(data)
        {
           
        }

        /// <summary>
        /// Constructor...
        /// Called when we create a new component from the ToolBox
        /// </summary>
        /// <param name="tn">Type name of the item</param>
        /// <param name="t">The comment that describe the item</param>
        /// <param name="tID">The item's id assigned from the client (it's temporary, not permanent)</param>
        /// <param name="sID">The item's system id</param>
        public Melveto_TechData_thermo(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }
    }
}
