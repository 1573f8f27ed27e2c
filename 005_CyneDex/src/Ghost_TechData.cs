/*
 * Holds the technical settings of a Ghost-bus component and converts them to and from XML. The
 * settings are flags, gateway, type, server id, free-form param, extra and blob strings, and
 * nested sub-components. The descriptor constructor reads a tech element tag by tag and falls back
 * to defaults when a number will not parse. It rebuilds each sub child as a KNX_TechData.
 * GetSerializedInfo writes the same tags back out, wrapping each sub-component's own output in a
 * sub element so the constructor can read it again. PID and EveParamConfig look inside the param
 * XML for a knx element, and EveType lets a subclass or editor report a type different from Type.
 */
using System;
using vXML;
using System.Xml;

namespace CyneDex
{
    public class Ghost_TechData : IComponentTechData
    {
        #region constants
        /// <summary>
        /// Gateway id kept when the gateway tag holds text that is not a valid Int32.
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;
        private const string BUS = "Ghost";
        private const int UNKNOWN_TYPE_ID = -1;
        /// <summary>
        /// Stored in place of the type whenever no usable type and id pair is read; always set
        /// together with UNKNOWN_TYPE_ID.
        /// </summary>
        private const string UNKNOWN_TYPE = null;
        #endregion

        #region members
            #region IComponentTechData members
                protected string techName;
        protected bool history;
        protected bool dirty;
        protected bool memo;
        private int gateway = DEFAULT_GATEWAY_ID;
        private string bus = BUS;
        private string type;
        private int typeID = UNKNOWN_TYPE_ID;
        private int sid;
        /// <summary>
        /// Filled lazily by the PID getter from the pid attribute of the knx element inside param,
        /// or set directly through the PID setter.
        /// </summary>
        protected string pid;

        protected string param;
        protected string extra;
        protected string blob;
                #endregion IComponentTechData members

                /// <summary>
                /// Null until the first sub is read; the descriptor constructor grows it one slot
                /// per sub.
                /// </summary>
                private IComponentTechData[] subComponents;
        /// <summary>
        /// Type string reported through EveType, kept apart from type so it can differ from it;
        /// every assignment to Type overwrites it.
        /// </summary>
        private string eveType;
        #endregion

        #region construct / destruct
        /// <summary>
        /// eveType starts equal to the given type, so EveType and Type agree until a subclass or
        /// editor changes it; gateway and bus keep their field defaults.
        /// </summary>
        internal Ghost_TechData(string tn, string t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            eveType = t;
        }

        /// <summary>
        /// Reads a serialized tech element. Only a bad sid value makes this constructor fail; every
        /// other field has a fallback.
        /// </summary>
        internal Ghost_TechData(VXMLObjectDescriptor data)
        {
            techName = data.GetTagValue("name");

            try
            {
                // Convert.ToInt32 turns a null string into 0, so a missing value gives false. Any
                // non-zero number gives true, e.g. "2" is true. Text such as "yes" throws
                // FormatException and is caught as false.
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
                // Null or empty text maps to false directly instead of going through the
                // FormatException path.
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
                // A null value converts to 0 without throwing, so only non-numeric or out-of-range
                // text falls back to DEFAULT_GATEWAY_ID.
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
            // The type is kept only when it is non-empty and a numeric id comes with it. An
            // unparsable id clears type and eveType too, so Type and TypeID are reset as a pair. A
            // null id converts to 0 and keeps the type.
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

            // Not inside a try, so non-numeric or out-of-range sid text leaves the constructor as
            // an exception.
            sid = Convert.ToInt32(data.GetTagValue("sid"));
            param = data.GetTagValue("param");
            extra = data.GetTagValue("extra");
            blob = data.GetTagValue("blob");

            XmlDocument doc = new XmlDocument();
            // Any exception while reading subs is swallowed; subs added before it stay in the
            // array and the other fields are already set.
            try
            {
                // The whole element is reparsed into an XmlDocument so its direct children can be
                // walked for sub entries.
                doc.LoadXml(data.GetXmlData().OuterXml);

                XmlNodeList nodeList = doc.DocumentElement.ChildNodes;
                VXMLObjectDescriptor tmp_data;
                foreach (XmlNode node in nodeList)
                {
                    if (node.Name.Equals("sub"))
                    {
                        tmp_data = new VXMLObjectDescriptor();
                        tmp_data.LoadDataFromXML(node);

                        // Each sub must wrap a tech element like the one GetSerializedInfo writes.
                        // It is always rebuilt as a KNX_TechData, whatever class tag it carries.
                        if (tmp_data.GetXmlNodes("tech")[0] != null && tmp_data.LoadDataFromXML(tmp_data.GetXmlNodes("tech")[0]) && tmp_data!=null)
                        {
                            IComponentTechData newSub = new KNX_TechData(tmp_data);
                            // The first sub allocates one slot and each later one resizes by one,
                            // so three subs give one allocation and two resizes.
                            if (this.subComponents == null)
                                subComponents = new IComponentTechData[1];
                            else
                                Array.Resize<IComponentTechData>(ref subComponents, this.subComponents.Length + 1);

                            subComponents[subComponents.Length - 1] = newSub;
                        }
                    }
                }
            }
            catch
            {

            }
            
        }
        #endregion

        #region interface implementation

        public string TechName
        {
            get
            {
                return this.techName;
            }
            set
            {
                this.techName = value;
            }
        }

        public bool History
        {
            get
            {
                return this.history;
            }
            set
            {
                this.history = value;
            }
        }

        public bool Dirty
        {
            get
            {
                return this.dirty;
            }
            set
            {
                this.dirty = value;
            }
        }

        public bool Memo
        {
            get
            {
                return this.memo;
            }
            set
            {
                this.memo = value;
            }
        }

        public int GatewayID
        {
            get
            {
                return this.gateway;
            }
            set
            {
                this.gateway = value;
            }
        }

        public string BusType
        {
            get
            {
                return this.bus;
            }
            set
            {
                this.bus = value;
            }
        }

        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                // Assigning Type also resets eveType, so a subclass or editor must set EveType
                // after any change to Type.
                this.eveType = type;
            }
        }

        public string EveType
        {
            get
            {
                // An empty or null override falls back to type, e.g. eveType "" with type "dimmer"
                // returns "dimmer".
                return (this.eveType != null && !"".Equals(this.eveType)) ? this.eveType : this.type;
            }
            set
            {
                this.eveType = value;
            }
        }

        public int TypeID
        {
            get
            {
                return this.typeID;
            }
            set
            {
                this.typeID = value;
            }
        }

        public int SID
        {
            get
            {
                return this.sid;
            }
            set
            {
                this.sid = value;
            }
        }

        public string PID
        {
            get
            {
                // The lookup runs only while nothing is cached. A failed lookup leaves pid null,
                // so the next read tries again.
                if ((this.pid == null) && (this.param != null))
                {
                    VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
                    if (xml.LoadDataFromString("root", this.param) && xml.GetNodeAttributes("knx")!=null && xml.GetNodeAttributes("knx")["pid"]!=null)
                    {
                        this.pid = xml.GetNodeAttributes("knx")["pid"].Value;
                    }

                    xml = null;
                }

                return this.pid;
            }
            set
            {
                this.pid = value;

                // With a non-null param, the pid attribute is written into the knx element if one
                // exists. param is then replaced by the reloaded XML's inner markup even when no
                // knx element was found. A null param is left untouched.
                if (this.param != null)
                {
                    VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
                    if (xml.LoadDataFromString("root", this.param))
                    {
                        if (xml.GetXmlNodes("knx") != null)
                        {
                            xml.SetTagAttribute("knx", "pid", this.pid);
                        }

                        this.param = xml.GetXmlData().InnerXml;
                    }
                    xml = null;
                }
            }
        }

        public string Param
        {
            get
            {
                return this.param;
            }
            set
            {
                this.param = value;
            }
        }

        public virtual string EveParamConfig
        {
            get
            {
                // Returns the outer XML of the first knx element in param, or null when param is
                // null, fails to load or has no knx element.
                if (this.param != null)
                {
                    VXMLObjectDescriptor xml = new VXMLObjectDescriptor();
                    if (xml.LoadDataFromString("root", this.param))
                    {
                        if (xml.GetXmlNodes("knx") != null && xml.GetXmlNodes("knx").Count > 0)
                        {
                            return xml.GetXmlNodes("knx")[0].OuterXml;
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }       
                else
                    return null;

            }
        }

        public virtual string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor("data");
            // The name attribute is the prefix followed by techName, e.g. prefix "Room1." and
            // "Lamp" give "Room1.Lamp". A null prefix adds nothing, and the flags are written as
            // "1" or "0".
            xml.SetTagAttributes("data",
                new string[]{"name", "history", "memo", "dirty" },
                new string[] { (techNamePrefix!=null?techNamePrefix:"")+this.techName, (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0") });

            return xml.GetXmlData().OuterXml;
        }

        public virtual string EveParamSettings()
        {
            // Passes a null prefix, so the name attribute is just techName.
            return this.EveParamSettings(null);
        }

        public string Extra
        {
            get
            {
                return this.extra;
            }
            set
            {
                this.extra = value;
            }
        }

        public string Blob
        {
            get
            {
                return this.blob;
            }
            set
            {
                this.blob = value;
            }
        }

        public IComponentTechData[] SubComponent
        {
            get
            {
                // Returns the stored array itself, so changes made by a caller show up in later
                // serialization.
                return this.subComponents;
            }
            set
            {
                this.subComponents = value;
            }
        }

        /// <summary>
        /// This function packs and returns a VXML based object containing the component design info
        /// </summary>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            // These tag names match what the descriptor constructor reads, so the result can be
            // fed back into it. bus and class are written but not read there, so a reloaded object
            // keeps BUS.
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor("tech");
            xml.AddTag("history", history ? "1" : "0");
            xml.AddTag("dirty", dirty ? "1" : "0");
            xml.AddTag("memo", memo ? "1" : "0");
            xml.AddTag("gateway", this.gateway.ToString());
            xml.AddTag("bus", this.bus);
            xml.AddTag("type", type);
            xml.AddTag("id", this.typeID.ToString());
            // Records the runtime class name, so a subclass records its own name.
            xml.AddTag("class", this.GetType().Name);
            xml.AddTag("name", this.techName, true);
            xml.AddTag("sid", this.sid.ToString());

            VXMLObjectDescriptor tmp_xml = new VXMLObjectDescriptor();
            // Each free-form string is wrapped in its own element and added only when GetXmlData
            // returns a node.
            tmp_xml.LoadDataFromString("param", this.param);
            if (tmp_xml.GetXmlData() != null)
                xml.AddNode(tmp_xml.GetXmlData());
            tmp_xml = null;

            tmp_xml = new VXMLObjectDescriptor();
            tmp_xml.LoadDataFromString("extra", this.extra);
            if (tmp_xml.GetXmlData() != null)
                xml.AddNode(tmp_xml.GetXmlData());
            tmp_xml = null;

            tmp_xml = new VXMLObjectDescriptor();
            tmp_xml.LoadDataFromString("blob", this.blob);
            if (tmp_xml.GetXmlData() != null)
                xml.AddNode(tmp_xml.GetXmlData());
            tmp_xml=null;

            if (this.subComponents != null)
            {
                for (int i = 0; i < this.subComponents.Length; i++)
                {
                    VXMLObjectDescriptor tmp = new VXMLObjectDescriptor();
                    // Each sub's tech element is wrapped in a sub element, which is the shape the
                    // descriptor constructor's loop looks for.
                    if (tmp.LoadDataFromString("sub", this.subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                    {
                        xml.AddNode(tmp.GetXmlData());
                    }
                }
            }

            return xml;
        }
        #endregion
    }
}
