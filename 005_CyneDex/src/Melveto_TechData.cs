/*
 * Holds the technical data of one Melveto bus component and converts it to and from vXML
 * descriptors. The descriptor constructor reads the generic tags (name, history, dirty, memo,
 * gateway, type, id, sid) and then the raw param, extra and blob strings. It then walks the direct
 * "sub" children and builds one sub-component for each through reflection. GetSerializedInfo
 * writes the same tags back under a "tech" root and nests each sub-component's own output in a
 * "sub" element, which is the shape the constructor scans for. PID, EveParamConfig and
 * EveParamSettings parse the param string under a "root" wrapper on every call, and the subclasses
 * only fix the type reported to Eve.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

using CyneDex.Dialog;
using vXML;


namespace CyneDex
{
	/// <summary>
	/// Summary description for Melveto_TechData
	/// </summary>
	public class Melveto_TechData : IComponentTechData
	{
        #region consts
        /// <summary>
        /// Used when the "gateway" tag holds text that cannot be parsed as an int; a null value
        /// converts to 0 instead.
        /// </summary>
        private const int DEFAULT_GATEWAY_ID = -1;
        private const string BUS = "Melveto";
        /// <summary>
        /// This id and UNKNOWN_TYPE are always assigned together, whenever the type tag is empty or
        /// its id cannot be parsed.
        /// </summary>
        private const int UNKNOWN_TYPE_ID = -1;
        private const string UNKNOWN_TYPE = null;
        #endregion

		#region member data

        // 
        // techData nel Dictionary di Eve è salvata come serie di attributi
        // public di tipi semplici all'interno di stringhe.
        // Quando Eve va a leggere i valori assomiglia molto ad una 
        // deserializzazione XML.
        // Ho provato in lungi e in largo. L'unica cas che
        // non ha problemi è attenersi ai tipi di dato string/bool/int.
        //
        protected string techName;
        protected bool history;
        protected bool dirty;
        protected bool memo;
        /// <summary>
        /// The descriptor constructor never reads a "bus" tag, so this stays "Melveto" unless
        /// BusType is set, even though GetSerializedInfo writes it out.
        /// </summary>
        private string bus = BUS;
        private int gateway = DEFAULT_GATEWAY_ID;
		private string type = UNKNOWN_TYPE;
        private int typeID = UNKNOWN_TYPE_ID;
        /// <summary>
        /// Stays 0 when the data is built without XML; the descriptor constructor overwrites it
        /// from the "sid" tag.
        /// </summary>
        private int sid = 0;
        /// <summary>
        /// Cache for the PID getter, which fills it from param the first time it is read.
        /// </summary>
        protected string pid = null;
		protected string param = null;
		protected string extra = null;
		protected string blob = null;

        // Sotto-dispositivi
        private IComponentTechData[] subComponents = null;

        // EVE (per ora) riconosce solo alcuni tipi di dato
        private string eveType;
		#endregion

		/// <summary>
		/// Builds the data without XML: bus and gateway keep their defaults, history, dirty and
		/// memo stay false, and no sub-components are created. Subclasses then replace eveType
		/// after this runs.
		/// </summary>
		internal Melveto_TechData( string tn, string t, int tID, int sID )
		{
            techName = tn;

			type = t;
            typeID = tID;

            sid = sID;

            eveType = t;
		}

		/// <summary>
		/// Every flag and number falls back to a default when its tag cannot be parsed. The "sid"
		/// conversion has no handler, though: a null value gives 0, but non-numeric text throws out
		/// of the constructor.
		/// </summary>
		internal Melveto_TechData( VXMLObjectDescriptor data )
		{
            #region Generici
            // name
            techName = data.GetTagValue("name");

            // history
            try
            {
                // Integer text becomes a flag: "1" gives true, "0" gives false, and any other
                // non-zero number such as "5" also gives true. A null value converts to 0, which
                // gives false, and text such as "yes" is caught below.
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
            // dirty
            try
            {
                // An empty string would make Convert.ToInt32 throw a FormatException and end up
                // false anyway; testing for it here just avoids the exception.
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
            // memo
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
            // gateway
            try
            {
                // A missing tag (null) gives gateway 0, not DEFAULT_GATEWAY_ID; only unparsable or
                // overflowing text falls back to -1.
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

            // eveType follows type here. The id tag is read only when a type is present, so an
            // empty type is turned into null with id -1 below.
            type = data.GetTagValue("type");
            eveType = type;
            if (type != null && !"".Equals(type))
            {
                try
                {
                    // A null id converts to 0 and keeps the type. Text that cannot be parsed
                    // resets type, typeID and eveType all together.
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

            // sid
            sid = Convert.ToInt32(data.GetTagValue("sid"));
            #endregion

            #region Proprietari
            // param
            param = data.GetTagValue("param");
            // extra
            extra = data.GetTagValue("extra");
            // blob
            blob = data.GetTagValue("blob");
            #endregion

            #region Sub devices
            // prendo i nodi che non sono dentro il tag <tech>
			XmlDocument	myDocument = new XmlDocument ();
			// The empty catch ends the scan on any exception. Sub-components already appended stay
			// in subComponents, and the rest of the constructor has already run.
			try
			{
				// The descriptor's XML is reloaded into its own XmlDocument so that its direct
				// children can be walked.
				myDocument.LoadXml (data.GetXmlData().OuterXml);
				// load all nodes
				XmlNodeList nodeElements = myDocument.DocumentElement.ChildNodes;

				if( (nodeElements!=null) && (nodeElements.Count>0) )
				{
					foreach( XmlNode node in nodeElements )
					{
						// Only direct children named "sub" count; "sub" elements nested deeper are
						// not visited.
						if( "sub".Equals(node.Name) )
						{
                            VXMLObjectDescriptor sub = new VXMLObjectDescriptor();
                            sub.LoadDataFromXML(node);
                            // XmlNodeList's indexer returns null for an empty list, so a "sub"
                            // with no "tech" node is skipped rather than throwing.
                            XmlNode sub_tech = sub.GetXmlNodes("tech")[0];
                            //
                            if (sub_tech != null)
                            {
                                // The same descriptor is reloaded from the "tech" node, so the bus
                                // and type used for the lookup are read from inside "tech". These
                                // are also the tags the created component will see.
                                if (sub.LoadDataFromXML(sub_tech))
                                {
                                    #region Load component
                                    if (sub != null)
                                    {
                                        // Builds the name "<assembly name>.<bus>_TechData_<type>".
                                        // For example, bus "Melveto" and type "pswswitch" give
                                        // "<assembly name>.Melveto_TechData_pswswitch", so such
                                        // classes must sit in a namespace named like the assembly.
                                        // The lookup ignores case and returns null instead of
                                        // throwing.
                                        string strType = "" + Assembly.GetExecutingAssembly().GetName().Name + "." + sub.GetTagValue("bus") + "_TechData_" + sub.GetTagValue("type");
										Type t = Assembly.GetExecutingAssembly().GetType(strType, false, true);
                                        //
                                        if (t != null)
                                        {
                                            // The target class needs a public constructor that
                                            // takes one VXMLObjectDescriptor, as the dropdown and
                                            // pswswitch classes have. CreateInstance with an
                                            // argument array looks only at public constructors,
                                            // and a failing constructor or cast lands in the catch
                                            // above.
                                            IComponentTechData newSub = (IComponentTechData)Activator.CreateInstance(t, new object[] { sub });
                                            // The array grows by one slot per created
                                            // sub-component and keeps document order. It stays
                                            // null, not empty, when no sub is built.
                                            if (subComponents == null)
                                            {
                                                subComponents = new IComponentTechData[1];
                                            }
                                            else
                                            {
                                                Array.Resize<IComponentTechData>(ref subComponents, subComponents.Length + 1);
                                            }
                                            subComponents[subComponents.Length - 1] = newSub;
                                        }
                                        //
                                        strType = null;
                                    }
                                    #endregion
                                }
                            }
						}
					}
				}
			}
			catch
			{
			}
            #endregion
		}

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

		/// <summary>
		/// Setting Type also resets eveType, so any EveType a subclass chose earlier is lost until
		/// it is set again.
		/// </summary>
		public string Type
		{
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
                this.eveType = this.type;
            }
		}

        /// <summary>
        /// Falls back to type when eveType is null or empty; for example, a plain object whose type
        /// is "x" reports "x".
        /// </summary>
        public string EveType
        {
            get
            {
                if ((this.eveType != null) && (!"".Equals(this.eveType)))
                {
                    return this.eveType;
                }
                return this.type;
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

        /// <summary>
        /// The getter parses param under a "root" wrapper and reads the pid attribute of the "knx"
        /// element. Once pid is non-null it is never re-read, and the Param setter does not clear
        /// it, so a later change of param does not change PID.
        /// </summary>
        public string PID
        {
            get
            {
                if ((pid == null) && (param != null))
                {
                    VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
                    if (obj.LoadDataFromString("root", param))
                    {
                        if ((obj.GetNodeAttributes("knx") != null) && (obj.GetNodeAttributes("knx")["pid"] != null))
                        {
                            pid = obj.GetNodeAttributes("knx")["pid"].Value;
                        }
                    }
                    obj = null;
                }
                return pid;
            }
            set
            {
                // The new pid is stored first; if param exists and parses, it is then rewritten
                // with that pid on its "knx" element.
                pid = value;
                //
                if (param != null)
                {
                    VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
                    if (obj.LoadDataFromString("root", param))
                    {
                        if (obj.GetXmlNodes("knx") != null)
                        {
                            obj.SetTagAttribute("knx", "pid", pid);
                        }
                        // InnerXml drops the temporary "root" wrapper. param is re-serialized even
                        // when no "knx" node was found, and left untouched when it fails to parse.
                        param = obj.GetXmlData().InnerXml;
                    }
                    obj = null;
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

        /// <summary>
        /// Returns the OuterXml of the first "knx" element only, so anything after it is left out,
        /// such as the "wh" element with "rev" that Melveto_pswswitch appends. The result is null
        /// when param is null, fails to parse or has no "knx" element.
        /// </summary>
        public virtual string EveParamConfig
        {
            get
            {
                if (param != null)
                {
                    VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
                    if (obj.LoadDataFromString("root", param))
                    {
                        if ((obj.GetXmlNodes("knx") != null) && (obj.GetXmlNodes("knx").Count > 0))
                        {
                            return obj.GetXmlNodes("knx")[0].OuterXml;
                        }
                    }
                    return null;
                }
                return param;
            }
        }

        /// <summary>
        /// Builds one "data" element whose attributes hold the prefixed name and the three flags as
        /// "1" or "0". A null prefix joins as an empty string, so the name is just techName.
        /// </summary>
        public virtual string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor("data");
            obj.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + this.techName, this.history ? "1" : "0", this.memo ? "1" : "0", this.dirty ? "1" : "0" });
            return obj.GetXmlData().OuterXml;
        }

        public virtual string EveParamSettings()
        {
            return EveParamSettings(null);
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
                return this.subComponents;
            }
            set
            {
                this.subComponents = value;
            }
        }

		/// <summary>
		/// Writes the tags in a fixed order. "class" records the runtime class name, for example
		/// Melveto_TechData_pswswitch, but the descriptor constructor does not read it back;
		/// sub-components are found through bus and type instead.
		/// </summary>
		public VXMLObjectDescriptor GetSerializedInfo()
		{
            VXMLObjectDescriptor serialized = new VXMLObjectDescriptor("tech");
            serialized.AddTag("history", this.history ? "1" : "0");
            serialized.AddTag("dirty", this.dirty ? "1" : "0");
            serialized.AddTag("memo", this.memo ? "1" : "0");
            serialized.AddTag("gateway", this.gateway.ToString());
            serialized.AddTag("bus", this.bus);
            serialized.AddTag("type", this.type);
            serialized.AddTag("id", this.typeID.ToString());
            serialized.AddTag("class", this.GetType().Name);
            serialized.AddTag("name", this.techName, true);
            serialized.AddTag("sid", this.sid.ToString());
            //
            VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
            // param, extra and blob are each wrapped in an element of their own name; an element
            // is added only when the load produced XML.
            obj.LoadDataFromString("param", this.param);
            if (obj.GetXmlData() != null)
            {
                serialized.AddNode(obj.GetXmlData());
            }
            obj = null;
            //
            obj = new VXMLObjectDescriptor();
            obj.LoadDataFromString("extra", this.extra);
            if (obj.GetXmlData() != null)
            {
                serialized.AddNode(obj.GetXmlData());
            }
            obj = null;
            //
            obj = new VXMLObjectDescriptor();
            obj.LoadDataFromString("blob", this.blob);
            if (obj.GetXmlData() != null)
            {
                serialized.AddNode(obj.GetXmlData());
            }
            obj = null;
            //
            if (this.subComponents != null)
            {
                for (int count = 0; count < this.subComponents.Length; count++)
                {
                    VXMLObjectDescriptor subCR = new VXMLObjectDescriptor();
                    // Each sub-component's own "tech" output is wrapped in a "sub" element, the
                    // shape the descriptor constructor looks for when rebuilding subComponents.
                    if (subCR.LoadDataFromString("sub", this.subComponents[count].GetSerializedInfo().GetXmlData().OuterXml))
                    {
                        serialized.AddNode(subCR.GetXmlData());
                    }
                }
            }
            //
            return serialized;
        }
	}


    /// <summary>
    /// Reports "byte" to Eve whatever its type is. The value is set after the base constructor,
    /// which had made eveType equal to type.
    /// </summary>
    public class Melveto_TechData_dropdown : Melveto_TechData
    {
        public Melveto_TechData_dropdown (VXMLObjectDescriptor data)
            : base (data)
        {
            this.EveType = "byte";
        }

        public Melveto_TechData_dropdown (string tn, string t, int tID, int sID)
            : base(tn, t, tID, sID)
        {
            this.EveType = "byte";
        }
    }
}
