/*
 * Holds the technical data of one bus component and converts it to and from the XML descriptor
 * form of the vXML library. The descriptor constructor reads each tag and falls back to defaults
 * when a number can't be parsed. It then rebuilds nested sub components by reflection: it finds a
 * class named from the executing assembly, the sub's bus tag and its type tag, and calls that
 * class's descriptor constructor. GetSerializedInfo writes the same tags back and nests param,
 * extra, blob and each sub component, so its output can feed that constructor again. PID is read
 * from and written into the param XML. The server-facing members build their payloads from param
 * and the flags.
 */
using System;
using System.Reflection;
using System.Xml;
using vXML;

namespace CyneDex
{
    /// <summary>
    /// Base for technology-specific tech data; the sub component loader instantiates subclasses
    /// named assembly.bus_TechData_type through a public constructor that takes one
    /// VXMLObjectDescriptor, so such subclasses need that constructor.
    /// </summary>
    public class OpenWebNet_TechData:IComponentTechData
    {
        #region Costants
        /// <summary>
        /// Also used by the descriptor constructor when the gateway tag holds text that can't be
        /// parsed as an int.
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;                 //Default gateway id
        private const string BUS = "OpenWebNet";                   //The java bus name

        /// <summary>
        /// Paired with UNKNOWN_TYPE: the descriptor constructor sets both whenever the type tag is
        /// empty or the id tag won't parse, so an unknown type never keeps a stale id.
        /// </summary>
        private const int UNKNOWN_TYPE_ID = -1;                    //The type id of this component
        private const string UNKNOWN_TYPE = null;
        #endregion

        #region Private Vars
        protected string techName;                                 //A name for this component
        protected bool history;                                    //If this object can change its value during the time
        /// <summary>
        /// Serialized as "1" or "0" like history and memo; a missing or empty tag reads as false.
        /// </summary>
        protected bool dirty;
        protected bool memo;                                       //If this object has a gateway dedicated to its value change management
        private int gateway = DEFAULT_GATEWAY_ID;                  //The dedicated gateway ID
        /// <summary>
        /// The descriptor constructor never reads the bus tag, so a restored object keeps this
        /// default unless BusType is set.
        /// </summary>
        private string bus = BUS;
        private string type;                                       //The object type
        /// <summary>
        /// TechType stored on Evelant server
        /// this is a fix to manage the problem of homogeneuos unit types on Evelant(fake white item is managed as real item) 
        /// </summary>
        private string eveType;
        private int typeID;                                        //The type identificator
        private int sid;                                           //The serial number of this type of component
        protected string pid;                                       //The parameter id of the component in the project
        protected string param;                                     //String contains specific parameter settings in XML format
        protected string extra;                                     //String contains generic data 
        protected string blob;                                     //The blob. It is read sequentialy in a binary way
        /// <summary>
        /// Null until the first sub component loads; it then grows by one slot for each sub loaded,
        /// in document order.
        /// </summary>
        private IComponentTechData[] subComponents;                 //Komponents are made of several component

        #endregion
        
        /// <summary>
        /// It creates a new component
        /// </summary>
        /// <param name="tn">The component name</param>
        /// <param name="t">The component type</param>
        /// <param name="tID">The component type id</param>
        /// <param name="sID">The component serial number</param>
        internal OpenWebNet_TechData(string tn, string t, int tID, int sID)
        {
            techName = tn;
            type = t;
            typeID = tID;
            sid = sID;
            // The server-side type starts equal to the technical type; only the EveType setter can
            // make them differ.
            eveType = t;
        }

        /// <summary>
        /// It recreate a previously created component using serialized inner its data
        /// </summary>
        /// <param name="data">The serialized component data</param>
        internal OpenWebNet_TechData(VXMLObjectDescriptor data)
        {
            this.techName = data.GetTagValue("name");
            // Flags are stored as integer text: "0" gives false and any nonzero number gives true.
            // A null tag converts to 0 and so to false, and text that can't be parsed also falls
            // back to false.
            try { this.history = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("history"))); }
            catch (FormatException) { this.history = false; }
            catch (OverflowException) { this.history = false; }
            try
            {
                // Checked first because Convert.ToInt32 on an empty string throws; a descriptor
                // without this tag ends as false either way.
                if (data.GetTagValue("dirty") == null || "".Equals(data.GetTagValue("dirty")))
                {
                    this.dirty = false;
                }
                else
                {
                    this.dirty = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("dirty")));
                }
            }
            catch (FormatException) { this.dirty = false; }
            catch (OverflowException) { this.dirty = false; }
            try { this.memo = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo"))); }
            catch (FormatException) { this.memo = false; }
            catch (OverflowException) { this.memo = false; }
            // A null tag converts to 0, not to DEFAULT_GATEWAY_ID; only text that can't be parsed
            // or is out of range gives -1.
            try { this.gateway = Convert.ToInt32(data.GetTagValue("gateway")); }
            catch (FormatException) { this.gateway = DEFAULT_GATEWAY_ID; }
            catch (OverflowException) { this.gateway = DEFAULT_GATEWAY_ID; }
            this.type = data.GetTagValue("type");

            this.eveType = this.type;

            // The id is read only when a type name exists. An empty type, or an id that won't
            // parse, resets typeID, type and eveType together to the unknown values.
            if (this.type != null && !"".Equals(this.type))
            {
                try { this.typeID = Convert.ToInt32(data.GetTagValue("id")); }
                catch (FormatException) { this.typeID = UNKNOWN_TYPE_ID; this.type = UNKNOWN_TYPE; this.eveType = this.type; }
                catch (OverflowException) { this.typeID = UNKNOWN_TYPE_ID; this.type = UNKNOWN_TYPE; this.eveType = this.type; }
            }
            else
            {
                this.typeID = UNKNOWN_TYPE_ID;
                this.type = UNKNOWN_TYPE;
                this.eveType = this.type;
            }

            // Unlike the flags, sid has no fallback: text that can't be parsed throws out of the
            // constructor, while a missing tag gives 0.
            this.sid = Convert.ToInt32(data.GetTagValue("sid"));
            this.param = data.GetTagValue("param");
            this.extra = data.GetTagValue("extra");
            this.blob = data.GetTagValue("blob");

            // The descriptor's XML is copied into this scratch document so that its direct
            // children can be scanned for sub elements.
            XmlDocument nodeTmpTool = new XmlDocument();
            
            //Loading subcomponents
            try
            {
                nodeTmpTool.LoadXml(data.GetXmlData().OuterXml);
                XmlNodeList tmplist = nodeTmpTool.DocumentElement.ChildNodes;
                if (tmplist != null && tmplist.Count > 0)
                {
                    foreach (XmlNode nd in tmplist)
                    {
                        if ("sub".Equals(nd.Name))
                        {
                            VXMLObjectDescriptor od = new VXMLObjectDescriptor();
                            od.LoadDataFromXML(nd);

                            // Each sub must wrap a tech element; the descriptor is reloaded from
                            // that inner element so its bus and type tags can be read below.
                            if (od.GetXmlNodes("tech")[0] != null && od.LoadDataFromXML(od.GetXmlNodes("tech")[0]))
                            {
                                //We found a component, so get its data
                                if (od != null)
                                {
                                    String specific_tech_class = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                                    specific_tech_class += "." + od.GetTagValue("bus");
                                    // Example: if the assembly name were CyneDex and the sub's bus
                                    // and type tags were OpenWebNet and hdscene, the name would be
                                    // CyneDex.OpenWebNet_TechData_hdscene.
                                    specific_tech_class += "_TechData_" + od.GetTagValue("type");

                                    // The lookup ignores case and returns null instead of
                                    // throwing, so a sub whose class isn't found is skipped
                                    // without error.
                                    Type t = System.Reflection.Assembly.GetExecutingAssembly().GetType(specific_tech_class, false, true);

                                    if (t != null)
                                    {
                                        //Give the data to the component
                                        IComponentTechData newSub = (IComponentTechData)Activator.CreateInstance(t, new object[] { od });
                                        if (this.subComponents == null)
                                        {
                                            this.subComponents = new IComponentTechData[1];
                                        }
                                        else
                                        {
                                            // The array grows only after the class is found and
                                            // created, so no slot stays null.
                                            Array.Resize<IComponentTechData>(ref this.subComponents, (this.subComponents.Length + 1));
                                        }
                                        // Appending at the last index keeps subs in the order
                                        // their sub elements appear.
                                        this.subComponents[this.subComponents.Length - 1] = newSub;
                                    }

                                    specific_tech_class = null;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                //we do not always Subcomponents
            }
        }

        #region IComponentTechData implementation
        public string TechName
        {
            get { return this.techName; }
            set { this.techName = value; }
        }
        
        public bool History
        {
            get { return this.history; }
            set { this.history = value; }
        }

        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }
        
        public bool Memo
        {
            get { return this.memo; }
            set { this.memo = value; }
        }
        
        public int GatewayID
        {
            get { return this.gateway; }
            set { this.gateway = value; }
        }

        public string BusType
        {
            get { return bus; }
            set { bus = value; }
        }

        /// <summary>
        /// Setting Type also overwrites EveType with the same value, so EveType must be set after
        /// Type when the two should differ.
        /// </summary>
        public string Type
        {
            get { return this.type; }
            set { this.type = value; this.eveType = this.type;}
        }

        public string EveType
        {
            // Falls back to type when eveType is null or empty, so a restored object with no type
            // reports null here.
            get { return (this.eveType != null && !"".Equals(this.eveType) ? this.eveType : this.type); }
            set { this.eveType = value; }
        }

        public int TypeID
        {
            get { return this.typeID; }
            set { this.typeID = value; }
        }
        
        public int SID
        {
            get { return this.sid; }
            set { this.sid = value; }
        }
        
        public string PID
        {
            get 
            {
                // Read lazily from the pid attribute of the openwn element in param and then
                // cached. Once cached, later changes through Param don't refresh it. It stays null
                // while param is null or lacks that attribute.
                if (this.pid == null)
                {
                    //Return the id from param since it is the only one storing this ID, at least for now
                    if (this.param != null)
                    {
                        VXMLObjectDescriptor v = new VXMLObjectDescriptor();
                        if (v.LoadDataFromString("root", this.param) && v.GetNodeAttributes("openwn") != null && v.GetNodeAttributes("openwn")["pid"] != null)
                        {
                            this.pid = v.GetNodeAttributes("openwn")["pid"].Value;
                        }
                        v = null;
                    }
                }

                return this.pid;
            }
            set 
            { 
                // The value is cached first, so the getter returns it even when param is null or
                // has no openwn element.
                this.pid = value;
                if (this.param != null)
                {
                    VXMLObjectDescriptor v = new VXMLObjectDescriptor();
                    if (v.LoadDataFromString("root", this.param))
                    {
                        if (v.GetXmlNodes("openwn") != null)
                        {
                            // Writes the pid into the openwn element only when one exists.
                            v.SetTagAttribute("openwn", "pid", this.pid);
                        }
                        // param is replaced by the loaded descriptor's inner XML whenever param
                        // parsed, even if no attribute was written.
                        this.param = v.GetXmlData().InnerXml;
                    }
                    v = null;
                }
            }
        }
        
        public string Param
        {
            get { return this.param; }
            set { this.param = value; }
        }

        /// <summary>
        /// This param is sent to evelant server
        /// </summary>
        public virtual string EveParamConfig
        {
            // Returns the outer XML of the first openwn element in param. The result is null when
            // param is null, fails to load, or has no openwn element.
            get
            {
                // NOTE: There are assumptions made here about param being in a specific format.
                if (this.param != null)
                {
                    VXMLObjectDescriptor v = new VXMLObjectDescriptor();
                    if (v.LoadDataFromString("root", this.param))
                    {
                        if (v.GetXmlNodes("openwn") != null && v.GetXmlNodes("openwn").Count > 0)
                        {
                            return v.GetXmlNodes("openwn")[0].OuterXml;
                        }
                    }
                    return null;
                }
                return this.param;
            }
        }

        /// <summary>
        /// This string is sent to Evelant Server
        /// by overriding this function you can change values to send to Evelant Server for each technology
        /// </summary>
        /// <returns></returns>
        public virtual string EveParamSettings(string techNamePrefix)
        {
            // Builds one data element whose name is prefix plus techName and whose flags are
            // written as "1" or "0". Example: prefix "A_", techName "Hall" and only history set
            // give name "A_Hall", history "1", memo "0", dirty "0".
            VXMLObjectDescriptor v = new VXMLObjectDescriptor("data");
            v.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + this.techName, (this.history ? "1" : "0"), (this.memo ? "1" : "0"), (this.dirty ? "1" : "0") });
            return v.GetXmlData().OuterXml;
        }
        public virtual string EveParamSettings()
        {
            // A null prefix adds nothing, because string concatenation treats null as empty.
            return this.EveParamSettings(null);
        }
        
        public string Extra
        {
            get { return this.extra; }
            set { this.extra = value; }
        }
        
        public string Blob
        {
            get { return this.blob; }
            set { this.blob = value; }
        }
        
        public IComponentTechData[] SubComponent
        {
            get { return this.subComponents; }
            set { this.subComponents = value; }
        }
        
        /// <summary>
        /// It serialize info
        /// </summary>
        /// <returns></returns>
        public VXMLObjectDescriptor GetSerializedInfo()
        {
            // Tag names match what the descriptor constructor reads, except class, which records
            // the runtime subclass name; the constructor doesn't read class or bus.
            VXMLObjectDescriptor serialized = new VXMLObjectDescriptor("tech");

            serialized.AddTag("history", (this.history ? "1" : "0"));
            serialized.AddTag("dirty", (this.dirty ? "1" : "0"));
            serialized.AddTag("memo", (this.memo ? "1" : "0"));
            serialized.AddTag("gateway", this.gateway.ToString());
            serialized.AddTag("bus", bus);
            serialized.AddTag("type", this.type);
            serialized.AddTag("id", this.typeID.ToString());
            serialized.AddTag("class", this.GetType().Name);
            serialized.AddTag("name", this.techName, true);
            serialized.AddTag("sid", this.sid.ToString());
                        
            VXMLObjectDescriptor vtmp = new VXMLObjectDescriptor();
            // param, extra and blob are each loaded as XML under an element with their own name,
            // and a node is added only when loading produced XML data.
            vtmp.LoadDataFromString("param", this.param);
            if (vtmp.GetXmlData() != null)
            {
                serialized.AddNode(vtmp.GetXmlData());
            }
            vtmp = null;

            vtmp = new VXMLObjectDescriptor();
            vtmp.LoadDataFromString("extra", this.extra);
            if (vtmp.GetXmlData() != null)
            {
                serialized.AddNode(vtmp.GetXmlData());
            }
            vtmp = null;

            vtmp = new VXMLObjectDescriptor();
            vtmp.LoadDataFromString("blob", this.blob);
            if (vtmp.GetXmlData() != null)
            {
                serialized.AddNode(vtmp.GetXmlData());
            }
            vtmp = null;
                                    
            if (this.subComponents != null)
            {
                for (int i = 0; i < this.subComponents.Length; i++)
                {
                    VXMLObjectDescriptor vsub = new VXMLObjectDescriptor();
                    // Each sub's own tech serialization is wrapped again in a sub element, the
                    // shape the constructor's loader scans for; null slots are skipped.
                    if (this.subComponents[i] != null && vsub.LoadDataFromString("sub", this.subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                    {
                        serialized.AddNode(vsub.GetXmlData());
                    }
                }
            }

            return serialized;
        }

        #endregion
    }
}
