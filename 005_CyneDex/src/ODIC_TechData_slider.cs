using vXML;
using CyneDex.Dialog;


namespace CyneDex
{
    /// <summary>
    /// Technical data container for slider ODIC elements
    /// </summary>
    public class ODIC_TechData_slider : ODIC_TechData
    {
        #region Constructors
        
        /// <summary>
        /// Constructor with XM description
        /// </summary>
        /// <param name="data"></param>
        public ODIC_TechData_slider(VXMLObjectDescriptor data)
            : base(data)
        {
        }

        /// <summary>
        /// Constructor with primitive parameters
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="t"></param>
        /// <param name="tID"></param>
        /// <param name="sID"></param>
        public ODIC_TechData_slider(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
        }

        #endregion
    }
}
