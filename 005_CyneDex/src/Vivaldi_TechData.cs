using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// The Technologies that are disposed for this specific plugin version.
    /// In the TechData you will have available all configurations on how to handle the data.
    /// </summary>
    public class Vivaldi_TechData : IComponentTechData
    {
        /// <summary>
        /// The configured GateWay ID (set to -1 for unknown or if not applicable)
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;

        /// <summary>
        /// The Bus of the owning Technology Component
        /// </summary>
        private const string BUS = "Vivaldi";

        /// <summary>
        /// The Technology Name
        /// </summary>
        protected string techName;

        /// <summary>
        /// The History flag of the Tech
        /// </summary>
        protected bool history;

        /// <summary>
        /// The Dirty flag for the Tappoint
        /// </summary>
        protected bool dirty;

        /// <summary>
        /// The Memo flag of the Tech
        /// </summary>
        protected bool memo;

        /// <summary>
        /// A-priori GateWay ID (set to -1 for unknown or if not applicable)
        /// </summary>
        private int gateway = DEFAULT_GATEWAY_ID;

        /// <summary>
        /// The Bus of the owning Component
        /// </summary>
        private String bus = BUS;

        /// <summary>
        /// The Eve Type
        /// </summary>
        private string type;

        /// <summary>
        /// The Eve Type used for drawing the control
        /// </summary>
        private string eveType;

        private const int UNKNOWN_TYPE_ID = -1;

        private const string UNKNOWN_TYPE = null;

        private int typeID;

        /// <summary>
        /// The SID
        /// </summary>
        private int sid;

        /// <summary>
        /// The realtime ID
        /// </summary>
        protected string pid;

        /// <summary>
        /// The message param
        /// </summary>
        protected string param;

        /// <summary>
        /// The message Extra
        /// </summary>
        protected string extra;

        /// <summary>
        /// The message Blob
        /// </summary>
        protected string blob;

        /// <summary>
        /// Internal constructor for Non XML based creation of Tech Data
        /// This should be used, provided that valid control panels are generated/created "by-code"
        /// </summary>
        /// <param name="tn">Name of the technology</param>
        /// <param name="t">type of the technology</param>
        /// <param name="tID">type ID of the technology</param>
        /// <param name="sID">session id of the technology (for prog plugs only)</param>
        internal Vivaldi_TechData(String tn, String t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            eveType = t;
        }

        /// <summary>
        /// The default Constructor. It's definition is required by the system
        /// </summary>
        /// <param name="data">The serialized technology</param> 
        internal Vivaldi_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");
            try
            {
                // A missing or non-numeric tag falls back to false; any non-zero integer such as
                // "2" or "-1" reads as true, only "0" as false.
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
                // Dirty is checked for null and empty first so an absent tag reads as false
                // without going through the exception path.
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
                // A non-numeric or out-of-range gateway tag falls back to -1, the unknown marker.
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
            // An empty or missing type leaves both type and typeID in the unknown state, so a type
            // string is never paired with a type ID that failed to parse.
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
            // Unlike the flags, sid is parsed without a fallback, so a non-numeric or overflowing
            // sid tag throws out of the constructor.
            sid = Convert.ToInt32(data.GetTagValue("sid"));
            param = data.GetTagValue("param");
            extra = data.GetTagValue("extra");
            blob = data.GetTagValue("blob");
            XmlDocument xml = new XmlDocument();
            //try to load a subcomponent (only used in groups)
            try
            {
                // The whole descriptor is re-parsed so its direct children can be scanned for
                // "sub" elements holding nested tech records.
                xml.LoadXml(data.GetXmlData().OuterXml);
                XmlNodeList returnvalue = xml.DocumentElement.ChildNodes;
                if (returnvalue != null && returnvalue.Count > 0)
                {
                    VXMLObjectDescriptor descriptor;
                    foreach (XmlNode node in returnvalue)
                    {
                        if ("sub".Equals(node.Name))
                        {
                            descriptor = new VXMLObjectDescriptor();
                            descriptor.LoadDataFromXML(node);
                            // Only the first "tech" node inside a "sub" element is used.
                            if (descriptor.GetXmlNodes("tech")[0] != null && descriptor.LoadDataFromXML(descriptor.GetXmlNodes("tech")[0]))
                            {
                                if (descriptor != null)
                                {
                                    String tdname = Assembly.GetExecutingAssembly().GetName().Name;
                                    // The class name is built as assembly name + "." + bus +
                                    // "_TechData_" + type, so a sub with bus "Vivaldi" and type
                                    // "dropdown" resolves to Vivaldi_TechData_dropdown in this
                                    // assembly; the lookup ignores case.
                                    tdname += "." + descriptor.GetTagValue("bus") + "_TechData_" + descriptor.GetTagValue("type");
                                    Type techClass = Assembly.GetExecutingAssembly().GetType(tdname, false, true);
                                    if (techClass != null)
                                    {
                                        // The resolved class must have a public constructor taking
                                        // a VXMLObjectDescriptor, as the switch and dropdown
                                        // variants do.
                                        IComponentTechData sub = (IComponentTechData)Activator.CreateInstance(techClass, new object[] { descriptor });
                                        if (subComponents == null)
                                        {
                                            // The array grows by one slot only after the class is
                                            // resolved and created, so no slot stays null.
                                            subComponents = new IComponentTechData[1];
                                        }
                                        else
                                        {
                                            Array.Resize<IComponentTechData>(ref subComponents, subComponents.Length + 1);
                                        }
                                        subComponents[subComponents.Length - 1] = sub;
                                    }
                                    tdname = null;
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

        /// <summary>
        /// Setting the name also renames every sub-component.
        /// </summary>
        public string TechName
        {
            get { return techName; }
            set
            {
                techName = value;
                if (subComponents != null)
                {
                    for (int i = 0; i < subComponents.Length; i++)
                    {
                        subComponents[i].TechName = value;
                    }
                }
            }
        }

        /// <summary>
        /// History flag of the technology
        /// </summary>
        public bool History
        {
            get { return history; }
            set
            {
                history = value;
                if (subComponents != null)
                {
                    for (int i = 0; i < subComponents.Length; i++)
                    {
                        subComponents[i].History = value;
                    }
                }
            }
        }

        /// <summary>
        /// Dirty flag of the Tech Point
        /// </summary>
        public bool Dirty
        {
            get { return dirty; }
            set
            {
                dirty = value;
                if (subComponents != null)
                {
                    for (int i = 0; i < subComponents.Length; i++)
                    {
                        subComponents[i].Dirty = value;
                    }
                }
            }
        }
        /// <summary>
        /// The Memo flag of the technology
        /// </summary>
        public bool Memo
        {
            get { return memo; }
            set
            {
                memo = value;
                if (subComponents != null)
                {
                    for (int i = 0; i < subComponents.Length; i++)
                    {
                        subComponents[i].Memo = value;
                    }
                }
            }
        }

        /// <summary>
        /// The GateWay ID (if applicable or set to -1 for unknown)
        /// </summary>
        public int GatewayID
        {
            // The gateway is not pushed down to sub-components, unlike the name, flags and bus.
            get { return gateway; }
            set { gateway = value; }
        }

        /// <summary>
        /// The bus of the Technology
        /// </summary>
        public string BusType
        {
            get { return bus; }
            set
            {
                bus = value;
                if (subComponents != null)
                {
                    for (int i = 0; i < subComponents.Length; i++)
                    {
                        subComponents[i].BusType = value;
                    }
                }
            }
        }
        /// <summary>
        /// The Eve Type
        /// </summary>
        public string Type
        {
            get { return type; }
            set
            {
                // Setting Type also resets EveType, so an EveType chosen earlier is lost.
                type = value;
                eveType = type;
            }
        }

        /// <summary>
        /// The Eve Type 
        /// (this value is used to define the control to shrink and/or value draw of the message; if not defined also Type is used)
        /// </summary>
        public string EveType
        {
            get {
                // An empty or null EveType falls back to Type.
                if (eveType != null && !"".Equals(eveType))
                    return eveType;
                return type;
            }
            set { eveType = value; }
        }

        /// <summary>
        /// The Type ID
        /// </summary>
        public int TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }

        /// <summary>
        /// The session ID of the Technology
        /// </summary>
        public int SID
        {
            get { return sid; }
            set { sid = value; }
        }

        /// <summary>
        /// The REALTIME ID
        /// </summary>
        public String PID
        {
            get
            {
                // The PID is read lazily from the "pid" attribute of the "vivaldi" element in
                // param and cached; after the first hit, later param changes do not refresh it.
                if (pid == null && param != null)
                {
                    VXMLObjectDescriptor objdesc = new VXMLObjectDescriptor();
                    if (objdesc.LoadDataFromString("root", param) && objdesc.GetNodeAttributes("vivaldi") != null && objdesc.GetNodeAttributes("vivaldi")["pid"] != null)
                    {
                        pid = objdesc.GetNodeAttributes("vivaldi")["pid"].Value;
                    }
                    objdesc = null;
                }
                return pid;
            }
            set
            {
                pid = value;
                // Without a param the new PID is only cached and never written into param.
                if (param != null)
                {
                    VXMLObjectDescriptor objdesc = new VXMLObjectDescriptor();
                    if (objdesc.LoadDataFromString("root", param))
                    {
                        if (objdesc.GetXmlNodes("vivaldi") != null)
                        {
                            objdesc.SetTagAttribute("vivaldi", "pid", pid);
                        }
                        // Param is rewritten even when no "vivaldi" element exists, so it is
                        // normalised to the inner XML of the wrapping root.
                        param = objdesc.GetXmlData().InnerXml;
                    }
                    objdesc = null;
                }
            }
        }

        /// <summary>
        /// The TECH_INFO_MSG_PARAMS
        /// </summary>
        public String Param
        {
            get { return param; }
            set { param = value; }
        }

        /// <summary>
        /// The TECH_EVE_MSG_PARAMS (All contained within this Tag are removed and replaced by the Plugin Core only for the values defined within the param name.
        /// All Tags outside the param remains intact)
        /// </summary>
        public virtual String EveParamConfig
        {
            get
            {
                // A param that fails to parse, or has no "vivaldi" element, yields null rather
                // than the raw text.
                if (param != null)
                {
                    VXMLObjectDescriptor objdesc = new VXMLObjectDescriptor();
                    if (objdesc.LoadDataFromString("root", param))
                    {
                        if (objdesc.GetXmlNodes("vivaldi") != null && objdesc.GetXmlNodes("vivaldi").Count > 0)
                        {
                            return objdesc.GetXmlNodes("vivaldi")[0].OuterXml;
                        }
                        return null;
                    }
                    return null;
                }
                // Reached only when param is null, so this returns null.
                return param;
            }
        }

        /// <summary>
        /// The TECH_EVE_MSG_PARAMS (All contained within this Tag are removed and replaced by the Plugin Core only for the values defined within the param name.
        /// All Tags outside the param remains intact)
        /// </summary>
        public virtual String EveParamSettings(string techNamePrefix)
        {
            // The local descriptor hides the param field inside this method.
            VXMLObjectDescriptor param = new VXMLObjectDescriptor("data");
            param.SetTagAttributes("data", new string[] {
                "name",
                "history",
                "memo",
                "dirty"
            }, new string[] {
                techNamePrefix + techName,
                (history) ? "1" : "0",
                (memo) ? "1" : "0",
                (dirty) ? "1" : "0"
            });
            return param.GetXmlData().OuterXml;
        }

        public virtual String EveParamSettings()
        {
            return EveParamSettings(null);
        }

        /// <summary>
        /// The TECH_INFO_MSG_PARAMSEX
        /// </summary>
        public String Extra
        {
            get { return extra; }
            set { extra = value; }
        }

        /// <summary>
        /// The TECH_INFO_MSG_BLOBDATA
        /// </summary>
        public String Blob
        {
            get { return blob; }
            set { blob = value; }
        }

        /// <summary>
        /// The Sub Component
        /// </summary>
        private IComponentTechData[] subComponents;
        /// <summary>
        /// The Sub Components (max depth is one single level)
        /// </summary>
        public IComponentTechData[] SubComponent
        {
            set
            {
                subComponents = value;
            }
            get
            {
                return subComponents;
            }
        }

        /// <summary>
        /// Returns the technology as an VObject serialized object
        /// </summary>
        /// <returns></returns>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            VXMLObjectDescriptor returnvalue = new VXMLObjectDescriptor("tech");
            // Flags are written as "1" or "0" so the constructor's integer parse reads them back.
            returnvalue.AddTag("history", (this.history) ? "1" : "0");
            returnvalue.AddTag("dirty", (this.dirty) ? "1" : "0");
            returnvalue.AddTag("memo", (this.memo) ? "1" : "0");
            returnvalue.AddTag("gateway", this.gateway.ToString());
            returnvalue.AddTag("bus", this.bus);
            returnvalue.AddTag("type", this.type);
            returnvalue.AddTag("id", this.typeID.ToString());
            // The class tag records the runtime type name, while reloading of subs resolves the
            // class from the bus and type tags instead.
            returnvalue.AddTag("class", this.GetType().Name);
            returnvalue.AddTag("name", this.techName, true);
            returnvalue.AddTag("sid", this.sid.ToString());
            VXMLObjectDescriptor tag = new VXMLObjectDescriptor();
            // Param, extra and blob are each wrapped in an element of their own name and added
            // only when the text loads.
            tag.LoadDataFromString("param", param);
            if (tag.GetXmlData() != null)
            {
                returnvalue.AddNode(tag.GetXmlData());
            }
            tag = null;
            tag = new VXMLObjectDescriptor();
            tag.LoadDataFromString("extra", extra);
            if (tag.GetXmlData() != null)
            {
                returnvalue.AddNode(tag.GetXmlData());
            }
            tag = null;
            tag = new VXMLObjectDescriptor();
            tag.LoadDataFromString("blob", blob);
            if (tag.GetXmlData() != null)
            {
                returnvalue.AddNode(tag.GetXmlData());
            }
            tag = null;
            if (subComponents != null)
            {
                for (int i = 0; i < subComponents.Length; i++)
                {
                    tag = new VXMLObjectDescriptor();
                    // Each sub is serialised as a "tech" element wrapped in "sub", the shape the
                    // constructor expects when reloading.
                    if (tag.LoadDataFromString("sub", this.subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                    {
                        returnvalue.AddNode(tag.GetXmlData());
                    }
                }
            }
            return returnvalue;
        }
    }
}
