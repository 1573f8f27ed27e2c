using System;
using System.Xml;
using vCommonTools;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// This is the implementation of Video data object.
    /// </summary>
    public class Video_TechData : IComponentTechData
    {
        /// <summary>
        /// The default gateway ID
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;
        /// <summary>
        /// The bus type the Video Area supports
        /// </summary>
        private const string BUS = "Video";
        /// <summary>
        /// The unknown type ID.
        /// </summary>
        private const int UNKNOWN_TYPE_ID = -1;
        /// <summary>
        /// The unknwon type is null.
        /// </summary>
        private const string UNKNOWN_TYPE = null;

        protected string techName;
        protected bool history;
        protected bool dirty;
        protected bool memo;
        int gateway = DEFAULT_GATEWAY_ID;
        string bus = BUS;
        string type;
        int typeID;
        int sid;
        protected string pid;
        protected string param;
        protected string extra;
        protected string blob;
        /// <summary>
        /// Starts as null rather than empty. Every loop over it checks for null first.
        /// </summary>
        IComponentTechData[] subComponents;
        string eveType;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="tn">tech name</param>
        /// <param name="t">tech type</param>
        /// <param name="tID">tech type ID</param>
        /// <param name="sID">sub system ID</param>
        internal Video_TechData(string tn, string t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            // The Eve type starts out equal to the tech type and only differs once it is set on
            // its own.
            eveType = t;
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="data">serialized data</param>
        internal Video_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");
            try
            {
                // The stored flag is an integer text such as "1" or "0". Any non-zero number means
                // true, while text that is not a number, or is too large for an int, falls back to
                // false.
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
            try
            {
                // Unlike history and memo, a missing or empty "dirty" tag is handled before
                // conversion, so older data without this tag reads as false.
                if (data.GetTagValue("dirty") == null || "".Equals(data.GetTagValue("dirty")))
                {
                    dirty = false;
                }
                else
                {
                    dirty = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("dirty")));
                }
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
            // When the type is empty or its id is unreadable, type and id are cleared together. A
            // known type name is never kept with an invalid id.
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
            // Unlike the other numeric fields, sid has no fallback. A malformed value makes the
            // constructor throw.
            sid = Convert.ToInt32(data.GetTagValue("sid"));
            param = data.GetTagValue("param");
            extra = data.GetTagValue("extra");
            blob = data.GetTagValue("blob");

            // deserialize all the "sub" tags into sub components
            XmlDocument xmlDoc = new XmlDocument();
            // Any failure while reading sub nodes is swallowed. Sub components read before the
            // failure are kept, and the rest are silently dropped.
            try
            {
                // The descriptor's XML is reparsed into a separate document so its direct children
                // can be walked without touching the original.
                xmlDoc.LoadXml(data.GetXmlData().OuterXml);
                XmlNodeList items = xmlDoc.DocumentElement.ChildNodes;
                if(items != null && items.Count > 0)
                {
                    foreach (XmlNode node in items)
                    {
                        if ("sub".Equals(node.Name))
                        {
                            VXMLObjectDescriptor childData = new VXMLObjectDescriptor();
                            childData.LoadDataFromXML(node);
                            // Each "sub" node must wrap a "tech" node. The descriptor is reloaded
                            // from that inner node so the child constructor sees the same layout
                            // as this one.
                            if (childData.GetXmlNodes("tech")[0] != null && childData.LoadDataFromXML(childData.GetXmlNodes("tech")[0]) && childData != null)
                            {
                                // The array grows by one slot only after the child instance has
                                // been created, so later loops over subComponents never meet a
                                // null entry.
                                // The child class is resolved by name as "<assembly
                                // name>.<bus>_TechData_<type>", looked up case-insensitively, with
                                // a null return instead of an exception when no such class exists.
                                // For example, bus "Video" and type "camera" give "<assembly
                                // name>.Video_TechData_camera". That class must have a public
                                // constructor taking a VXMLObjectDescriptor, or the instance
                                // cannot be created.
                                var className = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "." + childData.GetTagValue("bus") + "_TechData_" + childData.GetTagValue("type");
                                System.Type componentClass = System.Reflection.Assembly.GetExecutingAssembly().GetType(className, false, true);
                                if (componentClass != null)
                                {
                                    // create related component TechData instance when componet class is available.
                                    IComponentTechData component = (IComponentTechData)Activator.CreateInstance(componentClass, childData);
                                    if (subComponents == null)
                                    {
                                        subComponents = new IComponentTechData[1];
                                    }
                                    else
                                    {
                                        Array.Resize(ref subComponents, subComponents.Length + 1);
                                    }
                                    subComponents[subComponents.Length - 1] = component;
                                }
                                className = null;
                            }
                        }
                    }
                }
            }
            catch
            {
                // skip
            }
        }

        /// <summary>
        /// The name assigned by usr identifying this object.
        /// </summary>
        public string TechName
        {
            get
            {
                return techName;
            }
            set
            {
                techName = value;
                // The name, history, dirty, memo and bus setters are pushed down to every sub
                // component. GatewayID, type and the other values are not.
                if (subComponents != null)
                {
                    for (int loop = 0; loop < subComponents.Length; loop++)
                    {
                        subComponents[loop].TechName = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// The flag indicates this object was created before its first eve run.
        /// </summary>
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
                {
                    for (int loop = 0; loop < subComponents.Length; loop++)
                    {
                        subComponents[loop].History = value;
                    }
                }
            }
        }

        /// <summary>
        /// Is this object dirty?
        /// </summary>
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
                {
                    for (int loop = 0; loop < subComponents.Length; loop++)
                    {
                        subComponents[loop].Dirty = value;
                    }
                }
            }
        }

        /// <summary>
        /// Is this object create on fly? that is, add using outer markup tools.
        /// </summary>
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
                {
                    for (int loop = 0; loop < subComponents.Length; loop++)
                    {
                        subComponents[loop].Memo = value;
                    }
                }
            }
        }

        /// <summary>
        /// The gateway ID this object is binded to.
        /// </summary>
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

        /// <summary>
        /// The type of bus this object is working on
        /// </summary>
        public string BusType
        {
            get
            {
                return bus;
            }
            set
            {
                bus = value;
                if (subComponents != null)
                {
                    for (int loop = 0; loop < subComponents.Length; loop++)
                    {
                        subComponents[loop].BusType = value;
                    }
                }
            }
        }

        /// <summary>
        /// The type of this object
        /// </summary>
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                // Setting Type also resets EveType, so any separate Eve type set earlier is lost.
                eveType = type;
            }
        }

        /// <summary>
        /// The type of this object in Eve db.
        /// </summary>
        public string EveType
        {
            get
            {
                // Falls back to Type when no separate Eve type has been set, or when it is empty.
                if (eveType != null && !"".Equals(eveType))
                {
                    return eveType;
                }
                return type;
            }
            set
            {
                eveType = value;
            }
        }

        /// <summary>
        /// The type ID of this object
        /// </summary>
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

        /// <summary>
        /// the eve sub system ID
        /// </summary>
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

        /// <summary>
        /// Physical ID
        /// </summary>
        public string PID
        {
            get
            {
                // The physical id is read lazily from the "pid" attribute of the "video" node
                // inside param, then cached. After that it is not reread if param changes.
                if (pid == null && param != null)
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if (data.GetNodeAttributes("video") != null && data.GetNodeAttributes("video")["pid"] != null)
                        {
                            pid = data.GetNodeAttributes("video")["pid"].Value;
                        }
                    }
                    data = null;
                }
                return pid;
            }
            set
            {
                pid = value;
                // The id is written back into param so that serialization carries it. Param is
                // only rebuilt when it parses. It becomes the inner XML of the "root" wrapper,
                // which strips that wrapper again.
                if (param != null)
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if (data.GetXmlNodes("video") != null)
                        {
                            data.SetTagAttribute("video", "pid", pid);
                        }
                        param = data.GetXmlData().InnerXml;
                    }
                    data = null;
                }
            }
        }

        /// <summary>
        /// Parameter for this object
        /// </summary>
        public string Param
        {
            get
            {
                return param;
            }
            set
            {
                param = value;
            }
        }

        /// <summary>
        /// The parameters that will be passed to Eve gateway for creating this object in Eve db
        /// </summary>
        public virtual string EveParamConfig
        {
            get
            {
                // Returns only the first "video" element of param. It returns null when param does
                // not parse or has no such element, and when param itself is null.
                if(param != null)
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if (data.GetXmlNodes("video") != null && data.GetXmlNodes("video").Count > 0)
                        {
                            return data.GetXmlNodes("video")[0].OuterXml;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    return null;
                }
                return param;
            }
        }

        /// <summary>
        /// The parameter that passed to Eve gateway for creating this object in Eve db
        /// </summary>
        /// <param name="techNamePrefix">the prefixe will be prepend to the tech name</param>
        /// <returns>XML based parameter</returns>
        public virtual string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
            // The flags are written as "1" or "0", the same form the constructor reads. A null
            // prefix leaves the name unchanged.
            data.SetTagAttributes("data", new string[4] { "name", "history", "memo", "dirty"}, new string[4] { techNamePrefix + techName, (history) ? "1" : "0", (memo) ? "1" : "0", (dirty) ? "1" : "0" });
            return data.GetXmlData().OuterXml;
        }

        /// <summary>
        /// The parameter taht passed to Eve gateway for creating this object in Eve db
        /// </summary>
        /// <returns>XML based parameter</returns>
        public virtual string EveParamSettings()
        {
            return EveParamSettings(null);
        }

        /// <summary>
        /// extra plain text
        /// </summary>
        public string Extra
        {
            get
            {
                return extra;
            }
            set
            {
                extra = value;
            }
        }

        /// <summary>
        /// binary raw data
        /// </summary>
        public string Blob
        {
            get
            {
                return blob;
            }
            set
            {
                blob = value;
            }
        }

        /// <summary>
        /// The sub components belongs to this object.
        /// </summary>
        public IComponentTechData[] SubComponent
        {
            get
            {
                return subComponents;
            }
            set
            {
                subComponents = value;
            }
        }

        /// <summary>
        /// Serialize the object instance to XML.
        /// </summary>
        /// <returns>XML based description</returns>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            VXMLObjectDescriptor serializedInfo = new VXMLObjectDescriptor("tech");
            serializedInfo.AddTag("history", (history) ? "1" : "0");
            serializedInfo.AddTag("dirty", (dirty) ? "1" : "0");
            serializedInfo.AddTag("memo", (memo) ? "1" : "0");
            serializedInfo.AddTag("gateway", gateway.ToString());
            serializedInfo.AddTag("bus", bus);
            serializedInfo.AddTag("type", type);
            serializedInfo.AddTag("id", typeID.ToString());
            // Records the runtime class name, so a subclass such as the camera type is stored
            // under its own name.
            serializedInfo.AddTag("class", GetType().Name);
            serializedInfo.AddTag("name", techName, true);
            serializedInfo.AddTag("sid", sid.ToString());
                        
            // Param, extra and blob are each wrapped in their own named element. A wrapper is
            // added only when its text produces XML data.
            VXMLObjectDescriptor paramData = new VXMLObjectDescriptor();
            paramData.LoadDataFromString("param", param);
            if (paramData.GetXmlData() != null)
            {
                serializedInfo.AddNode(paramData.GetXmlData());
            }
            paramData = null;
            paramData = new VXMLObjectDescriptor();
            paramData.LoadDataFromString("extra", extra);
            if (paramData.GetXmlData() != null)
            {
                serializedInfo.AddNode(paramData.GetXmlData());
            }
            paramData = null;
            paramData = new VXMLObjectDescriptor();
            paramData.LoadDataFromString("blob", blob);
            if (paramData.GetXmlData() != null)
            {
                serializedInfo.AddNode(paramData.GetXmlData());
            }
            paramData = null;

            // serialize the components belongs to this component
            if (subComponents != null)
            {
                for (int loop = 0; loop < subComponents.Length; loop++)
                {
                    VXMLObjectDescriptor subData = new VXMLObjectDescriptor();
                    // Each child is serialized recursively and rewrapped in a "sub" element. This
                    // matches the "sub"/"tech" layout the constructor reads back.
                    if (subData.LoadDataFromString("sub", subComponents[loop].GetSerializedInfo().GetXmlData().OuterXml))
                    {
                        serializedInfo.AddNode(subData.GetXmlData());
                    }
                }
            }
            return serializedInfo;
        }
    } 
}
