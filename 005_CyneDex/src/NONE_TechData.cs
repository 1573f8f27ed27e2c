/*
 * Holds the settings of one device on the NONE bus and moves them to and from vXML tree form. The
 * descriptor constructor reads back the tags that GetSerializedInfo writes: history, dirty, memo,
 * gateway, type, id, name, sid, param, extra, blob and sub. Those two methods must therefore
 * change together. Malformed numeric tags fall back to defaults instead of failing, except sid.
 * Nested sub elements become child tech data objects, and they are written back out as sub
 * elements in the same order.
 */
using System;
using System.Collections;
using System.Xml;
using vXML;                                    //#0.0.2 Make sure we have valid XML format

namespace CyneDex
{
    /// <summary>
    /// This class defines how a none techdata should work.
    /// </summary>
    public class NONE_TechData : IComponentTechData
    {
        /// <summary>
        /// Gateway id kept when the gateway tag cannot be parsed or overflows. It is also the value
        /// for objects built with the four-argument constructor.
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;
        private const string BUS = "NONE";
        /// <summary>
        /// typeID and type are set to this pair when the type is blank or its id cannot be parsed.
        /// </summary>
        private const int UNKNOWN_TYPE_ID = -1;
        private const string UNKNOWN_TYPE = null;

        private ArrayList address;
        protected string techName;
        protected bool history;
        protected bool dirty;
        protected bool memo;
        private string type;
        private int typeID;
        private int sid;
        protected string pid;
        private string param;
        private string extra;
        private string blob;
        /// <summary>
        /// Child tech data built from nested sub elements. It stays null rather than empty when
        /// there are none, so readers must test for null.
        /// </summary>
        private IComponentTechData[] subComponents;
        private string eveType;
        private int gateway = DEFAULT_GATEWAY_ID;
        private string bus = BUS;

        /// <summary>
        /// Constructor for NONE_TechData
        /// </summary>
        /// <param name="tn">the name of tech device</param>
        /// <param name="t">the type of tech device</param>
        /// <param name="tID">the typeID of the tech device</param>
        /// <param name="sID">the serial id of the tech device</param>
        public NONE_TechData(string tn, string t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            eveType = t;
        }

        /// <summary>
        /// Constructor for NONE_TechData from serialized data
        /// </summary>
        /// <param name="data">the serialized tech data</param>
        public NONE_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");

            try
            {
                // The tag is parsed as an integer, and any nonzero value is treated as true, so
                // "1" and "2" both give true. A null value converts to 0, which gives false. Empty
                // or non-numeric text throws FormatException, and a value beyond Int32 throws
                // OverflowException; both are caught as false.
                history = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("history")));
            }
            catch (FormatException)
            {
                history = false;
            }
            catch (OverflowException)
            {
                history = false;
            }


            try                                             //#0.0.10
            {
                // Null and empty are tested first so they give false without the exception path.
                // Otherwise the same nonzero-is-true rule as history applies.
                if (data.GetTagValue("dirty") == null || "".Equals(data.GetTagValue("dirty")))
                    dirty = false;
                else
                    dirty = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("dirty")));
            }
            catch (FormatException)
            {
                dirty = false;
            }
            catch (OverflowException)
            {
                dirty = false;
            }

            try
            {
                memo = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo")));
            }
            catch (FormatException)
            {
                memo = false;
            }
            catch (OverflowException)
            {
                memo = false;
            }

            try
            {
                // Bad or overflowing text falls back to -1. A null value, however, converts to 0
                // and gives gateway 0 rather than the default.
                gateway = Convert.ToInt32(data.GetTagValue("gateway"));
            }
            catch (FormatException)
            {
                gateway = DEFAULT_GATEWAY_ID;
            }
            catch (OverflowException)
            {
                gateway = DEFAULT_GATEWAY_ID;
            }


            type = data.GetTagValue("type");
            eveType = type;
            // The id is only read when a type name is present. Example: type "switch" with id "x"
            // fails to parse, so type becomes null and typeID -1, dropping the name as well. A
            // present type with a null id gives typeID 0.
            if (type != null && !"".Equals(type))
            {
                try
                {
                    typeID = Convert.ToInt32(data.GetTagValue("id"));
                }
                catch (FormatException)
                {
                    typeID = UNKNOWN_TYPE_ID;
                    type = UNKNOWN_TYPE;
                    eveType = type;
                }
                catch (OverflowException)
                {
                    typeID = UNKNOWN_TYPE_ID;
                    type = UNKNOWN_TYPE;
                    eveType = type;
                }
            }
            else
            {
                typeID = UNKNOWN_TYPE_ID;
                type = UNKNOWN_TYPE;
                eveType = type;
            }

            // Unlike the tags above, sid is not wrapped in a try. Non-numeric or overflowing text
            // therefore throws out of the constructor, while a null value gives 0.
            this.sid = Convert.ToInt32(data.GetTagValue("sid"));



            this.param = data.GetTagValue("param");
            this.extra = data.GetTagValue("extra");
            this.blob = data.GetTagValue("blob");


            // The descriptor's XML is copied into a separate XmlDocument so that its direct
            // children can be walked to find sub elements.
            XmlDocument doc = new XmlDocument();
            // The empty catch swallows any failure in this block. Sub-components parsed before the
            // failure are kept, the rest are dropped, and the fields read above stay set.
            try
            {
                doc.LoadXml(data.GetXmlData().OuterXml);
                XmlNodeList sub = doc.DocumentElement.ChildNodes;
                foreach (XmlNode n in sub)                                       //#0.0.11
                {
                    if ("sub".Equals(n.Name))
                    {
                        VXMLObjectDescriptor subTech = new VXMLObjectDescriptor();
                        subTech.LoadDataFromXML(n);

                        // Each sub element is expected to wrap a tech element, which is the shape
                        // GetSerializedInfo writes. The descriptor is reloaded from that inner
                        // node before the child is built from it.
                        if (subTech.GetXmlNodes("tech")[0] != null && subTech.LoadDataFromXML(subTech.GetXmlNodes("tech")[0]) && subTech != null)
                        {
                            // Every child is built as KNX_TechData here, whatever bus or class its
                            // tags name.
                            IComponentTechData newSub = new KNX_TechData(subTech);

                            // The array grows by one per child. After three sub elements it has
                            // length 3, and the newest child sits at index 2.
                            if (subComponents == null)
                                subComponents = new IComponentTechData[1];
                            else
                                Array.Resize<IComponentTechData>(ref subComponents, subComponents.Length + 1);

                            subComponents[subComponents.Length - 1] = newSub;
                        }
                    }
                }
            }
            catch { /*Just ignore it since it propably contains NULLs */ }
        }

        #region ComponentTechData fields and methods
        public string TechName
        {
            get
            {
                return techName;
            }

            set
            {
                techName = value;
            }
        }

        public bool History
        {
            get
            {
                return history;
            }

            set
            {
                history = value;
            }
        }

        public bool Dirty                                 //#0.0.11
        {
            get
            {
                return dirty;
            }

            set
            {
                dirty = value;
            }
        }

        public bool Memo
        {
            get
            {
                return memo;
            }

            set
            {
                memo = value;
            }
        }

        public int GatewayID
        {
            get
            {
                return gateway;
            }

            set
            {
                gateway = value;
            }
        }

        public string BusType
        {
            get
            {
                return bus;
            }

            set
            {
                bus = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }

            set
            {
                // Setting Type also overwrites eveType, so a separate EveType must be set again
                // after the type.
                type = value;
                eveType = type;
            }
        }

        public String EveType
        {
            get
            {
                // A null or empty eveType falls back to type.
                if (eveType != null && !"".Equals(eveType))
                    return eveType;
                else
                    return type;
            }
            set
            {
                eveType = value;
            }
        }

        public int TypeID
        {
            get
            {
                return typeID;
            }

            set
            {
                typeID = value;
            }
        }

        public int SID
        {
            get
            {
                return sid;
            }

            set
            {
                sid = value;
            }
        }


        public String PID
        {
            get
            {
                return pid;
            }

            set
            {
                pid = value;
            }
        }

        public string Param
        {
            get { return param; }
            set { param = value; }
        }

        /// <summary>
        /// Parameters used by the backside of eve-tag
        /// </summary>
        public string EveParamConfig             //#0.0.12
        {
            get
            {
                // param is treated as XML content: it is wrapped in a root element, and only the
                // first eib child is returned as outer XML. The result is null when loading fails,
                // when there is no eib child, or when param is null.
                if (param != null)
                {
                    VXMLObjectDescriptor od = new VXMLObjectDescriptor();
                    if (od.LoadDataFromString("root", param) && od.GetXmlNodes("eib") != null && od.GetXmlNodes("eib").Count > 0)                                      //#0.0.2
                        return od.GetXmlNodes("eib")[0].OuterXml; //Currently tags with same name only support one nodes
                    else
                        return null;
                }
                return param;
            }
        }

        /// <summary>
        /// Dictates the settings that will be fed into the par field in the database for a given object
        /// </summary>
        /// <param name="techNamePrefix">Preceded by the name of the component tech name</param>
        /// <returns>the settings as an xml string</returns>
        public string EveParamSettings(string techNamePrefix)        //#0.0.14
        {
            VXMLObjectDescriptor od = new VXMLObjectDescriptor("data");
            // Flags are written as "1"/"0" to match the parser. The name is the prefix joined to
            // techName: prefix "Hall " with techName "Lamp" gives "Hall Lamp". A null prefix
            // leaves just "Lamp", because string concatenation treats null as empty.
            od.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0" });
            return od.GetXmlData().OuterXml;
        }

        public string EveParamSettings()        //#0.0.13
        {
            return EveParamSettings(null);
        }

        public string Extra
        {
            get { return extra; }
            set { extra = value; }
        }

        public string Blob
        {
            get { return blob; }
            set { blob = value; }
        }

        public ArrayList Addresses
        {
            get { return address; }
            set { address = value; }
        }

        public IComponentTechData[] SubComponent
        {
            get { return subComponents; }
            set { subComponents = value; }
        }
        #endregion

        /// <summary>
        /// Writes tags that the descriptor constructor reads back, using the same names and the
        /// same 1/0 flag form. bus and class are written too, but that constructor does not read
        /// them, and pid and Addresses are not written.
        /// </summary>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            VXMLObjectDescriptor od = new VXMLObjectDescriptor("tech");
            od.AddTag("history", history ? "1" : "0");
            od.AddTag("dirty", dirty ? "1" : "0");       //#0.0.15
            od.AddTag("memo", memo ? "1" : "0");
            od.AddTag("gateway", gateway.ToString());
            od.AddTag("bus", bus);
            od.AddTag("type", type);
            od.AddTag("id", typeID.ToString());
            // Records the runtime type name, so a subclass writes its own name here.
            od.AddTag("class", GetType().Name);
            od.AddTag("name", techName);
            od.AddTag("sid", sid.ToString());        //#0.0.11

            VXMLObjectDescriptor sv = new VXMLObjectDescriptor();
            // param, extra and blob are each loaded as the content of an element of that name.
            // Each is added only if the descriptor holds XML afterwards, so a value that does not
            // load is left out.
            sv.LoadDataFromString("param", param);
            if (sv.GetXmlData() != null)
                od.AddNode(sv.GetXmlData());
            sv = null;

            sv = new VXMLObjectDescriptor();
            sv.LoadDataFromString("extra", extra);
            if (sv.GetXmlData() != null)
                od.AddNode(sv.GetXmlData());
            sv = null;

            sv = new VXMLObjectDescriptor();
            sv.LoadDataFromString("blob", blob);
            if (sv.GetXmlData() != null)
                od.AddNode(sv.GetXmlData());
            sv = null;

            if (subComponents != null && subComponents.Length > 0)
            {
                for (int i = 0; i < subComponents.Length; i++)
                {
                    VXMLObjectDescriptor ia = new VXMLObjectDescriptor();
                    // Each child's own tech tree is wrapped in a sub element, the shape the
                    // constructor looks for. A child whose XML does not load into the wrapper is
                    // skipped.
                    if (ia.LoadDataFromString("sub", subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))//#0.0.11
                        od.AddNode(ia.GetXmlData());
                }
            }

            return od;
        }

        /// <summary>
        /// Address record of three strings. It serializes to an address element with addr, flags
        /// and dpt attributes and can be rebuilt from one.
        /// </summary>
        public struct ADDRESS_INFO
        {

            #region fields & constructors

            public string address;
            public string flags;
            public string dpt;

            public ADDRESS_INFO(string a, string f, string d)
            {
                address = a;
                flags = f;
                dpt = d;
            }

            public VXMLObjectDescriptor GetSerializedInfo()
            {
                return new VXMLObjectDescriptor("address", new string[] { "addr", "flags", "dpt" }, new string[] { address, flags, dpt });
            }

            public ADDRESS_INFO(VXMLObjectDescriptor info)
            {
                // A struct constructor must assign every field before returning, so all three
                // start as null. An absent attribute, or a null descriptor, leaves its field null.
                address = flags = dpt = null;
                if (info != null)
                {
                    XmlAttributeCollection coll = info.GetNodeAttributes("address");       //#0.0.7
                    if (coll != null)
                    {
                        if (coll["addr"] != null)
                            address = coll["addr"].Value;
                        if (coll["flags"] != null)
                            flags = coll["flags"].Value;
                        if (coll["dpt"] != null)
                            dpt = coll["dpt"].Value;
                        coll = null;
                    }
                }

            }

            #endregion

        }
    }
}
