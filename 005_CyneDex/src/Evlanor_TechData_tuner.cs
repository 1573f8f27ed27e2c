namespace CyneDex
{
    /// <summary>
    /// Adds nothing to Evlanor_TechData; both constructors pass straight through.
    /// </summary>
    public class Evlanor_TechData_tuner: Evlanor_TechData
    {
        public Evlanor_TechData_tuner(vXML.VXMLObjectDescriptor data)
            : base(data)
        { }

        public Evlanor_TechData_tuner(string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        { }
   
    }
}
