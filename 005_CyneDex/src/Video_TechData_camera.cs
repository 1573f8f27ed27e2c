namespace CyneDex
{
    /// <summary>
    /// This is the implementation of a sub type Cammera inheritted from component Video.
    /// </summary>
    public class Video_TechData_camera : Video_TechData
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Serialized XML data to deserialize this object</param>
        public Video_TechData_camera(vXML.VXMLObjectDescriptor data): base(data)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tn">Tech name</param>
        /// <param name="t">Type of this Cmaera</param>
        /// <param name="tID">Type ID of this camera object</param>
        /// <param name="sID">Sun system ID</param>
        public Video_TechData_camera(string tn, string t, int tID, int sID): base(tn, t, tID, sID)
        {

        }

    }
}
