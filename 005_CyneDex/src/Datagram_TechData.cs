/*
 * Holds the technical settings of a Datagram-bus component and converts them to and from the vXML
 * descriptor format. The descriptor constructor reads each tag and falls back to a default when a
 * value is missing or malformed. It then scans child "sub" elements and builds nested
 * IComponentTechData objects by reflection from their bus and type tags. GetSerializedInfo writes
 * the same tags back and wraps each subcomponent's output in a "sub" element, so the constructor
 * can read the result again. EveType, EveParamConfig and EveParamSettings derive views from the
 * stored fields, and ADDRESS_INFO serializes one address entry as attributes of an "address"
 * element.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Xml;
using vXML;
namespace CyneDex
{
    public class Datagram_TechData : IComponentTechData
    {
        private const int DEFAULT_GATEWAY_ID = 1;

        // Bus
        private const String BUS = "Datagram";

        // type
        private const int UNKNOWN_TYPE_ID = -1;
        /// <summary>
        /// Null marks an unresolved type; the descriptor constructor sets type and eveType to this
        /// value together with UNKNOWN_TYPE_ID.
        /// </summary>
        private const String UNKNOWN_TYPE = null;

        private ArrayList address;

        protected String techName;
        protected Boolean history;
        protected Boolean dirty;
        protected Boolean memo;
        private int gateway = DEFAULT_GATEWAY_ID;
        private String bus = BUS;
        private String type;
        private int typeID;
        private int sid;
        protected String pid;
        protected String param;
        protected String extra;
        protected String blob;

        /// <summary>
        /// Stays null until the first subcomponent is resolved; the descriptor constructor then
        /// grows it by one slot for each object it creates.
        /// </summary>
        private IComponentTechData[] subComponents;

        /// <summary>
        /// Optional override of type; EveType falls back to type when this is null or empty.
        /// </summary>
        private String eveType;
        /// <summary>
        /// Builds tech data directly from values, so gateway and bus keep their field defaults of 1
        /// and "Datagram".
        /// </summary>
        public Datagram_TechData(String tn, String t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;

            eveType = t;
        }

        /// <summary>
        /// Each boolean tag goes through Convert.ToInt32 and then Convert.ToBoolean, so "0" gives
        /// false and any other integer, such as "1" or "2", gives true. A non-numeric value is
        /// caught and gives false.
        /// </summary>
        public Datagram_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");

            try {
                history = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("history")));
            } catch (FormatException) {
                history = false;
            } catch (OverflowException) {
                history = false;
            }

            try
            {
                // The explicit null and empty check keeps these values out of Convert; history and
                // memo instead reach false for an empty tag through the FormatException catch.
                if ((data.GetTagValue("dirty") == null) || ("".Equals(data.GetTagValue("dirty"))))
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

            try {
                memo = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo")));
            } catch (FormatException) {
                memo = false;
            } catch (OverflowException) {
                memo = false;
            }

            try
            {
                // A malformed or out-of-range gateway falls back to 1, the same value as
                // DEFAULT_GATEWAY_ID.
                gateway = Convert.ToInt32(data.GetTagValue("gateway"));
            }
            catch (FormatException)
            {
                gateway = 1;
            }
            catch (OverflowException)
            {
                gateway = 1;
            }

            type = data.GetTagValue("type");

            // The id tag is read only when type is present. A missing type or a non-numeric id
            // leaves typeID at -1 and type and eveType null, so EveType then returns null. For a
            // valid type eveType stays unset and EveType returns type.
            if ((type != null) && (!"".Equals(type)))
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

            // Unlike the tags above, sid has no catch here, so a non-numeric sid throws out of the
            // constructor.
            sid = Convert.ToInt32(data.GetTagValue("sid"));

            param = data.GetTagValue("param");
            blob = data.GetTagValue("blob");

            extra = data.GetTagValue("extra");

            // deserialization of SubComponents (if present)
            XmlDocument doc = new XmlDocument();
            try
            {
                // The whole descriptor is reparsed into a standalone XmlDocument so its direct
                // children can be walked. Any exception in this block is swallowed, which keeps
                // whatever subcomponents were added before it.
                doc.LoadXml(data.GetXmlData().OuterXml);

                XmlNodeList subComps = doc.DocumentElement.ChildNodes;

                if ((subComps != null) && (subComps.Count > 0))
                {
                    foreach (XmlNode test in subComps)
                    {
                        if (test.Name.Equals("sub"))
                        {
                            VXMLObjectDescriptor vxd = new VXMLObjectDescriptor();

                            vxd.LoadDataFromXML(test);
                            // The sub element must contain a "tech" node. The descriptor is
                            // reloaded from that node so the nested constructor sees the same tag
                            // layout this constructor reads.
                            if ((vxd.GetXmlNodes("tech")[0] is XmlNode) && vxd.LoadDataFromXML(vxd.GetXmlNodes("tech")[0]))
                            {
                                // create component tech data
                                if (vxd != null)
                                {
                                    // The class name is the assembly name + "." + bus +
                                    // "_TechData_" + type. For example, bus "Datagram" and type
                                    // "hdscene" name Datagram_TechData_hdscene under a namespace
                                    // equal to the assembly name.
                                    String s_classType = Assembly.GetExecutingAssembly().GetName().Name +
                                                         "." +
                                                         vxd.GetTagValue("bus") +
                                                         "_TechData_" +
                                                         vxd.GetTagValue("type");

                                    // The lookup ignores case and returns null instead of
                                    // throwing, so an unknown bus or type simply skips that sub.
                                    Type classType = Assembly.GetExecutingAssembly().GetType(s_classType, false, true);
                                    if (classType is Type)
                                    {
                                        // The resolved class needs a public constructor that takes
                                        // one VXMLObjectDescriptor, which is how nesting recurses.
                                        // For three subs the array goes from null to lengths 1, 2
                                        // and 3.
                                        IComponentTechData newSub = (IComponentTechData)Activator.CreateInstance(classType, new object[] { vxd });
                                        if (subComponents == null)
                                            subComponents = new IComponentTechData[1];
                                        else
                                            Array.Resize(ref subComponents, subComponents.Length + 1);
                                        subComponents[subComponents.Length - 1] = newSub;
                                    }

                                    s_classType = null;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public String TechName { get { return techName; } set { techName = value; }  }
        public Boolean History {get {return history;} set {history = value;} }
        public Boolean Dirty { get { return dirty; } set { dirty = value; } }
        public Boolean Memo { get { return memo; } set { memo = value; } }
        public int GatewayID {get {return gateway;} set {gateway = value;}}
        public String BusType { get {return bus;} set {bus = value;}}
        /// <summary>
        /// Setting Type also resets eveType, which discards any earlier EveType override.
        /// </summary>
        public String Type { get {return type;} set { type = value; eveType = type; }}
        public String EveType
        {
            get
            {
                if ((eveType != null) && (!"".Equals(eveType)))
                    return eveType;
                else
                    return type;
            }
            set
            {
                eveType = value;
            }
        }

        public int TypeID { get {return typeID;} set {typeID = value;}}
        public int SID {get {return sid;} set {sid = value;}}
        public String PID { get {return pid;} set {pid = value;}}
        public String Param { get {return param;}
            set {param = value;}
        }
        /// <summary>
        /// Loads param into a descriptor with root name "root" and returns the OuterXml of the
        /// first "datagram" node. It returns null when param is null, fails to load or has no
        /// datagram node.
        /// </summary>
        public virtual String EveParamConfig
        {
            get
            {
                if (param != null)
                {
                    VXMLObjectDescriptor vxmlDescr = new VXMLObjectDescriptor();

                    if (vxmlDescr.LoadDataFromString("root", param))
                    {
                        if ((vxmlDescr.GetXmlNodes("datagram") == null) ||
                            (vxmlDescr.GetXmlNodes("datagram").Count <= 0))
                            return null;

                        return vxmlDescr.GetXmlNodes("datagram")[0].OuterXml;
                    }
                    else
                        return null;
                }
                else
                    return param;
            }
        }

        /// <summary>
        /// Builds a "data" element whose name attribute is the prefix plus techName; for example,
        /// prefix "A_" and techName "Lamp" give "A_Lamp". A null prefix adds nothing, and the three
        /// flags are written as "1" or "0".
        /// </summary>
        public virtual String EveParamSettings(String techNamePrefix)
        {
            VXMLObjectDescriptor vxmlDescr = new VXMLObjectDescriptor("data");

            vxmlDescr.SetTagAttributes("data",
                new String[] {"name", "history", "memo", "dirty"},
                new String[] {((techNamePrefix != null) ? techNamePrefix : "") + techName, (history ? "1" : "0"), (memo ? "1" : "0"), (dirty ? "1" : "0")});

            return vxmlDescr.GetXmlData().OuterXml;
        }
        public virtual String EveParamSettings()
        {
            return this.EveParamSettings(null);
        }

        public String Extra { get { return extra; } set { extra = value; } }
        public String Blob { get { return blob; } set { blob = value; } }

        public ArrayList Addresses { get {return address;} set {address = value;} }

        public IComponentTechData[] SubComponent
        {
            get {return subComponents;}
            set {subComponents = value;}
        }

        /// <summary>
        /// Tags are written under the names the descriptor constructor reads, with booleans as "1"
        /// or "0" so its Int32-then-Boolean parse restores them. Param, extra and blob are added as
        /// child nodes only when loading them yields XML.
        /// </summary>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("tech");

            data.AddTag("history", (history) ? "1" : "0");
            data.AddTag("dirty", (dirty) ? "1" : "0");
            data.AddTag("memo", (memo) ? "1" : "0");
            data.AddTag("gateway", gateway.ToString());
            data.AddTag("bus", bus);
            data.AddTag("type", type);
            data.AddTag("id", typeID.ToString());
            data.AddTag("class", this.GetType().Name);
            data.AddTag("name", techName, true);
            data.AddTag("sid", sid.ToString());

            VXMLObjectDescriptor child = new VXMLObjectDescriptor();

            child.LoadDataFromString("param", param);
            if (child.GetXmlData() != null) data.AddNode(child.GetXmlData());
            child = null;

            child = new VXMLObjectDescriptor();
            child.LoadDataFromString("extra", extra);
            if (child.GetXmlData() != null) data.AddNode(child.GetXmlData());
            child = null;

            child = new VXMLObjectDescriptor();
            child.LoadDataFromString("blob", blob);
            if (child.GetXmlData() != null) data.AddNode(child.GetXmlData());
            child = null;

            if (subComponents != null)
            {
                for (int i = 0; i < subComponents.Length; i++)
                {
                    VXMLObjectDescriptor xd = new VXMLObjectDescriptor();

                    // Each subcomponent serializes itself recursively and is wrapped in a "sub"
                    // element, the layout the constructor's sub loop expects; null entries are
                    // skipped.
                    if ((subComponents[i] != null) && xd.LoadDataFromString("sub", subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                        data.AddNode(xd.GetXmlData());
                }
            }

            return data;
        }

        /// <summary>
        /// One address entry, which GetSerializedInfo stores as the addr, flags and dpt attributes
        /// of an "address" element and the descriptor constructor reads back.
        /// </summary>
        public struct ADDRESS_INFO
        {
            public String address;
            public String flags;
            public String dpt;

            public ADDRESS_INFO(String a, String f, String d)
            {
                address = a;
                flags = f;
                dpt = d;
            }

            public VXMLObjectDescriptor GetSerializedInfo()
            {
                String[] hdrs, atts;

                hdrs = new String[] {"addr", "flags", "dpt"};
                atts = new String[] {address, flags, dpt};

                return new VXMLObjectDescriptor("address", hdrs, atts);
            }

            public ADDRESS_INFO(VXMLObjectDescriptor info)
            {
                // A struct constructor must assign every field before it returns, so all three
                // start null to allow the early return on a null descriptor. Attributes absent
                // from the element also stay null.
                address = null;
                flags = null;
                dpt = null;

                if (info == null)
                    return;

                XmlAttributeCollection col = info.GetNodeAttributes("address");

                if (col != null)
                {
                    if (col["addr"] != null)
                        address = col["addr"].Value;

                    if (col["flags"] != null)
                        flags = col["flags"].Value;

                    if (col["dpt"] != null)
                        dpt = col["dpt"].Value;

                    col = null;
                }
            }
        }
    }
}
