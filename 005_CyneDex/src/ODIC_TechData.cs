/*
 * Holds the settings of one device on the ODIC bus, reading and writing the same tag layout as
 * NONE_TechData. The descriptor constructor parses the flags, gateway, type and sid with fallbacks
 * for bad values. It then builds each nested sub element as a child whose class is found by name
 * through reflection. Setting TechName, History, Dirty, Memo or BusType also pushes the value down
 * to every child, while the other properties touch only this object. EveParamConfig and both
 * EveParamSettings overloads are virtual so subclasses can change the snippets they produce.
 */
using System;
using vXML;
using System.Xml;
using System.Reflection;                                //#0.0.7 Enable dynamic instanciation
using vCommonTools;                                     //#0.0.7   same

namespace CyneDex
{
    public class ODIC_TechData : IComponentTechData
    {
        private const int DEFAULT_GATEWAY_ID = -1;
        private const string BUS = "ODIC";
        private const int UNKNOWN_TYPE_ID = -1;
        private const string UNKNOWN_TYPE = null;
        protected string techName;
        protected bool history;
        protected bool dirty;
        protected bool memo;
        private string type;
        private int typeID;
        private int sid;
        protected string pid;
        protected string param;
        protected string extra;
        protected string blob;
        private IComponentTechData[] subComponents;
        private string eveType;
        private int gateway = DEFAULT_GATEWAY_ID;
        private string bus = BUS;

        #region ComponentTechData members
        /// <summary>
        /// Activator.CreateInstance with arguments looks only for public constructors, so it cannot
        /// use these internal ones. The reflective child lookup below can therefore only create
        /// subclasses that expose public constructors.
        /// </summary>
        internal ODIC_TechData(string tn, string t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            eveType = t;
        }

        internal ODIC_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");
            // Nonzero integers are true. A null value converts to 0 and gives false, and
            // unparsable or overflowing text also falls back to false.
            try
            {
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

            try                                             //#0.0.2
            {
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
                // Unparsable or overflowing text falls back to -1, while a null value converts to
                // 0.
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
            // The id is read only when a type name exists. A blank type, or an id that fails to
            // parse, sets type to null and typeID to -1.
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

            // Not guarded: non-numeric or overflowing sid text throws out of the constructor.
            this.sid = Convert.ToInt32(data.GetTagValue("sid"));

            this.param = data.GetTagValue("param");
            this.extra = data.GetTagValue("extra");
            this.blob = data.GetTagValue("blob");


            XmlDocument doc = new XmlDocument();
            // The empty catch at the end drops any failure here, keeping the children already
            // added and the fields already read.
            try
            {
                doc.LoadXml(data.GetXmlData().OuterXml);
                XmlNodeList sub = doc.DocumentElement.ChildNodes;
                if (sub != null && sub.Count > 0)
                {
                    foreach (XmlNode n in sub)               //#0.0.7
                    {
                        if ("sub".Equals(n.Name))
                        {
                            VXMLObjectDescriptor subTech = new VXMLObjectDescriptor();
                            subTech.LoadDataFromXML(n);

                            // Each sub element must wrap a tech element. The descriptor is
                            // reloaded from that inner node so that the tag reads below see the
                            // child's own bus and type.
                            if (subTech.GetXmlNodes("tech")[0] != null && subTech.LoadDataFromXML(subTech.GetXmlNodes("tech")[0]) && subTech != null)
                            {
                                // Builds a class name from the child's bus and type tags. With an
                                // assembly named CyneDex, bus ODIC and type thermo give
                                // CyneDex.ODIC_TechData_thermo. Because the classes live in the
                                // CyneDex namespace, the lookup only matches when the assembly
                                // name equals that namespace.
                                string rType = Assembly.GetExecutingAssembly().GetName().Name + "." + subTech.GetTagValue("bus") + "_TechData_" + subTech.GetTagValue("type");
                                // ignoreCase true lets "THERMO" match the thermo class.
                                // throwOnError false makes an unknown name return null instead of
                                // throwing.
                                Type rr = Assembly.GetExecutingAssembly().GetType(rType, false, true);

                                // If no class matches, the sub-device is skipped and no slot is added.
                                if (rr != null)
                                {
                                    // Calls the matched class's constructor that takes one
                                    // VXMLObjectDescriptor, so any class reached by this pattern
                                    // needs such a public constructor. A failure inside it lands
                                    // in the empty catch.
                                    IComponentTechData created = (IComponentTechData)Activator.CreateInstance(rr, subTech);
                                    // Grows the array by one per created child, keeping the
                                    // children in document order.
                                    if (subComponents == null)
                                        subComponents = new IComponentTechData[1];
                                    else
                                        Array.Resize<IComponentTechData>(ref subComponents, subComponents.Length + 1);
                                    subComponents[subComponents.Length - 1] = created;
                                }


                            }
                        }
                    }
                }
            }
            catch { }
        }

        public string TechName
        {
            get
            {
                return techName;
            }

            set
            {
                techName = value;
                // Every child receives the new name, so after any assignment the children share
                // the parent's name even if they were loaded with their own.
                if (subComponents != null)
                    for (int i = 0; i < subComponents.Length; i++)
                        subComponents[i].TechName = value;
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
                if (subComponents != null)
                    for (int i = 0; i < subComponents.Length; i++)
                        subComponents[i].History = value;
            }
        }

        public bool Dirty
        {
            get
            {
                return dirty;
            }

            set
            {
                dirty = value;
                if (subComponents != null)
                    for (int i = 0; i < subComponents.Length; i++)
                        subComponents[i].Dirty = value;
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
                if (subComponents != null)
                    for (int i = 0; i < subComponents.Length; i++)
                        subComponents[i].Memo = value;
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
                // Unlike the flag setters, this does not copy the value to the children, which
                // keep their own gateway ids.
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
                // The children are switched to the same bus, which changes the bus tag they
                // serialize.
                if (subComponents != null)
                    for (int i = 0; i < subComponents.Length; i++)
                        subComponents[i].BusType = value;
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
                // Also overwrites eveType, so a custom EveType must be set after Type.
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

        public virtual string EveParamConfig
        {
            get
            {
                // param is wrapped in a root element, and the outer XML of the first odic child is
                // returned. The result is null when param is null, fails to load, or has no odic
                // child.
                if (param != null)
                {
                    VXMLObjectDescriptor od = new VXMLObjectDescriptor();
                    if (od.LoadDataFromString("root", param) && od.GetXmlNodes("odic") != null && od.GetXmlNodes("odic").Count > 0)                                      //#0.0.2
                        return od.GetXmlNodes("odic")[0].OuterXml; //Currently tags with same name only support one nodes
                    else
                        return null;
                }
                return param;
            }
        }

        public virtual string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor od = new VXMLObjectDescriptor("data");
            // The name is the prefix concatenated with techName, so a null prefix leaves techName
            // alone. The flags are written as 1 or 0, the form the constructor parses.
            od.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0" });
            return od.GetXmlData().OuterXml;
        }
        public virtual string EveParamSettings()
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

        public IComponentTechData[] SubComponent
        {
            get { return subComponents; }
            set { subComponents = value; }
        }
        #endregion


        /// <summary>
        /// Gets the serialized info in a xml structure
        /// </summary>
        /// <returns>the serialized data as a xmlnode</returns>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            // Mirrors the descriptor constructor: every tag written here is one it reads, except
            // bus and class. Children go out as sub elements holding their own tech trees.
            VXMLObjectDescriptor od = new VXMLObjectDescriptor("tech");
            od.AddTag("history", history ? "1" : "0");
            od.AddTag("dirty", dirty ? "1" : "0");
            od.AddTag("memo", memo ? "1" : "0");
            od.AddTag("gateway", gateway.ToString());
            od.AddTag("bus", bus);
            od.AddTag("type", type);
            od.AddTag("id", typeID.ToString());
            // Records the runtime type name, so an ODIC_TechData_thermo instance writes its own
            // class name.
            od.AddTag("class", GetType().Name);
            od.AddTag("name", techName, true);
            od.AddTag("sid", sid.ToString());

            VXMLObjectDescriptor sv = new VXMLObjectDescriptor();
            // param, extra and blob are each loaded as the content of an element of that name.
            // Each is added only when that leaves the descriptor holding XML.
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
                    // Each child serializes itself, so the nesting repeats for children that have
                    // children of their own.
                    if (ia.LoadDataFromString("sub", subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                        od.AddNode(ia.GetXmlData());
                }
            }

            return od;
        }
    }
}
