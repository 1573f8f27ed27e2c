/*
 * Declares IMPORTED_DATA, a value type that groups an ID, a bus, a category and a vXML descriptor
 * into one record.
 */
namespace WhiteHorn.Data
{
    using vXML;

    public class ImportedData
    {
        public struct IMPORTED_DATA
        {
            public string Category;
            public string Bus;
            public vXML.VXMLObjectDescriptor Data;
            public string ID;

            /// <summary>
            /// Each of the four fields is set from the argument of the same meaning.
            /// </summary>
            public IMPORTED_DATA(string id, vXML.VXMLObjectDescriptor data, string bus, string category)
            {
                this.Bus = bus;
                this.Category = category;
                this.Data = data;
                this.ID = id;
            }
        }
    }
}
