/*
 * Holds the technical settings of one AVE-bus component and moves them to and from vXML
 * descriptors. An instance is built in one of two ways: directly from name, type, type id and sid,
 * or from a descriptor whose tags are parsed with fallbacks for bad numbers. Sub nodes inside that
 * descriptor become sub-components, each created by reflection from its bus and type tags.
 * GetSerializedInfo writes the same tags back into a tech descriptor and nests each
 * sub-component's output under a sub name. The param text holds an ave element whose pid attribute
 * the PID property reads and edits in place.
 */
using System;
using CyneDex;
using vXML;
using System.Reflection;

namespace CyneDex
{
	public class AVE_TechData : IComponentTechData
	{
		/// <summary>
		/// Gateway value used when the gateway tag is not a valid integer.
		/// </summary>
		private const int DEFAULT_GATEWAY_ID = -1;

		protected string techName;
		protected bool history;
		protected bool dirty;
		protected bool memo;
		private int gateway = DEFAULT_GATEWAY_ID;

		private const string BUS = "AVE";
		/// <summary>
		/// The descriptor constructor never reads a bus tag, so a loaded object keeps AVE until
		/// BusType is set, while GetSerializedInfo still writes it out.
		/// </summary>
		private string bus = BUS;

		/// <summary>
		/// These two values are set together whenever a type cannot be established: typeID -1 and a
		/// null type.
		/// </summary>
		private const int UNKNOWN_TYPE_ID = -1;
        private const string UNKNOWN_TYPE = null;
		private string type;
		private int typeID;
        private int sid;
        /// <summary>
        /// Filled lazily from param by the PID getter; it is not serialized as a tag of its own.
        /// </summary>
        protected string pid;
		protected string param;
        /// <summary>
        /// Follows type in both constructors and in the Type setter; only the EveType setter makes
        /// it differ.
        /// </summary>
        private string eveType;
		protected string extra;
		protected string blob;
		/// <summary>
		/// Null until the first sub-component is added; the array then grows by one element per
		/// added item.
		/// </summary>
		private IComponentTechData[] subComponents;

		/// <summary>
		/// Fields not passed here keep their defaults: flags false, gateway -1, bus AVE, and param,
		/// extra, blob and sub-components null.
		/// </summary>
		internal AVE_TechData(string tn, string t, int tID, int sID)
		{
			techName = tn;
			type = t;
			typeID = tID;
			sid = sID;
            eveType = t;
		}

		/// <summary>
		/// Each tag is parsed separately, so one bad flag or number falls back to its own default
		/// instead of stopping the load.
		/// </summary>
		internal AVE_TechData(VXMLObjectDescriptor data)
		{
			techName = data.GetTagValue("name");

			// Flags are stored as integers: any nonzero value such as "1" or "2" gives true, "0"
			// gives false, and text like "yes" raises FormatException and gives false.
			try { history = Convert.ToBoolean( Convert.ToInt32( data.GetTagValue("history") ) ); }
			catch (FormatException) { history = false; }
			catch (OverflowException) { history = false; }
			
			try
			{
				// A missing or empty dirty tag is treated as false before any conversion is tried.
				if ( (data.GetTagValue("dirty") == null) || "".Equals(data.GetTagValue("dirty")) ) dirty = false;
				else dirty = Convert.ToBoolean( Convert.ToInt32( data.GetTagValue("dirty") ) );
			}
			catch (FormatException) { dirty = false; }
			catch (OverflowException) { dirty = false; }

            try { memo = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo"))); }
            catch (FormatException) { memo = false; }
            catch (OverflowException) { memo = false; }
			
			try { gateway = Convert.ToInt32( data.GetTagValue("gateway") ); }
			catch (FormatException) { gateway = DEFAULT_GATEWAY_ID; }
			catch (OverflowException) { gateway = DEFAULT_GATEWAY_ID; }

            type = data.GetTagValue("type");
            eveType = type;

			// A type only counts when both the type text and a numeric id exist; for example type
			// "hdscene" with id "abc" ends with type null and typeID -1.
			if ( (type != null) && (!"".Equals(type)) )
			{
				try { typeID = Convert.ToInt32( data.GetTagValue("id") ); }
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

			// Unlike the other numbers, sid has no fallback: a non-numeric value throws
			// FormatException out of the constructor.
			sid = Convert.ToInt32(data.GetTagValue("sid"));
			
			param = data.GetTagValue("param");
			extra = data.GetTagValue("extra");
            blob = data.GetTagValue("blob");

            // The descriptor's XML is copied into a plain XmlDocument so its direct children can
            // be walked for sub nodes.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            
            try
            {
                doc.LoadXml(data.GetXmlData().OuterXml);
                System.Xml.XmlNodeList nodes = doc.DocumentElement.ChildNodes;

                if ((nodes != null) && (nodes.Count > 0))
                {
                    VXMLObjectDescriptor dataSubComponent;
                    String typeName;
                    // This local hides the string field type within this block, so the reflection
                    // result assigned below leaves the field untouched.
                    Type type;

                    foreach (System.Xml.XmlNode node in nodes)
                    {
                        if ("sub".Equals(node.Name))
                        {
                            dataSubComponent = new VXMLObjectDescriptor();
                            dataSubComponent.LoadDataFromXML(node);

                            // The sub node is loaded first, then reloaded from its first tech
                            // child, so the new sub-component is built from the tech element's
                            // tags.
                            if ((dataSubComponent.GetXmlNodes("tech")[0] != null) && dataSubComponent.LoadDataFromXML(dataSubComponent.GetXmlNodes("tech")[0]))
                            {

                                if (dataSubComponent != null)
                                {
                                    // The slot is added only after the class is resolved and
                                    // constructed.
                                    // The class name is built from the assembly name plus the bus
                                    // and type tags. For example, bus "AVE" and type "hdscene"
                                    // give "<assembly>.AVE_TechData_hdscene". The lookup ignores
                                    // case and returns null instead of throwing. The class must
                                    // have a public constructor taking a VXMLObjectDescriptor.
                                    typeName = Assembly.GetExecutingAssembly().GetName().Name + "." + dataSubComponent.GetTagValue("bus") + "_TechData_" + dataSubComponent.GetTagValue("type");
                                    type = System.Reflection.Assembly.GetExecutingAssembly().GetType(typeName, false, true);

                                    if (type != null)
                                    {
                                        // A name that does not resolve is skipped without error; a
                                        // resolved class is called through its
                                        // VXMLObjectDescriptor constructor and cast to
                                        // IComponentTechData.
                                        IComponentTechData subComponent = (IComponentTechData)Activator.CreateInstance(type, new object[] { dataSubComponent });

                                        // The first addition allocates one slot; each later one
                                        // copies into an array one longer, so three resolved sub
                                        // nodes give lengths 1, 2 and 3.
                                        if (subComponents == null)
                                            subComponents = new IComponentTechData[1];
                                        else
                                            Array.Resize<IComponentTechData>(ref subComponents, subComponents.Length + 1);

                                        subComponents[subComponents.Length - 1] = subComponent;
                                    }

                                    typeName = null;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {}
        }

		public string TechName
		{
			get { return( techName ); }
			set { techName = value; }
		}

		public bool History
		{
			get { return( history ); }
			set { history = value; }
		}

		public bool Dirty
		{
			get { return( dirty ); }
			set { dirty = value; }
		}

		public bool Memo
		{
			get { return( memo ); }
			set { memo = value; }
		}

		public int GatewayID
		{
			get { return( gateway ); }
			set { gateway = value; }
		}

		public string BusType
		{
			get { return( bus ); }
			set { bus = value; }
		}

		public string Type
		{
            get { return (type); }
            set
            {
                // Setting the type also resets eveType to match, discarding any separate EveType
                // value.
                type = value;
                eveType = type;
            }
		}

        public string EveType
        {
            get
            {
                // Falls back to type when eveType is null or empty.
                if ((eveType != null) && (!"".Equals(eveType)))
                    return (eveType);
                else
                    return (type);
            }
            set { eveType = value; }
        }

		public int TypeID
		{
			get { return( typeID ); }
			set { typeID = value; }
		}

		public int SID
		{
			get { return( sid ); }
			set { sid = value; }
		}

		public string PID
		{
            get 
            {
                // Param is parsed only while pid is still null; once found, the cached value is
                // returned even if Param changes later. An ave element with pid attribute 12
                // yields "12".
                if ((pid == null) && (param != null))
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if ((data.GetNodeAttributes("ave") != null) && (data.GetNodeAttributes("ave")["pid"] != null))
                            pid = data.GetNodeAttributes("ave")["pid"].Value;
                    }

                    data = null;
                }

                return pid; 
            }
			set
            {
                // The new value is cached even when param is null or fails to parse; param itself
                // is only rewritten when it parses.
                pid = value;
                if (param != null)
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if (data.GetXmlNodes("ave") != null)
                            data.SetTagAttribute("ave", "pid", pid);

                        // Param is replaced by the inner XML of the parsed document, whether or
                        // not an ave node was found.
                        param = data.GetXmlData().InnerXml;
                    }

                    data = null;
                }
            }
		}

		public string Param
		{
			get { return( param ); }
            set { param = value; }
		}

        /// <summary>
        /// Returns the outer XML of the first ave element in param, or null when param is null,
        /// fails to parse or has no ave element.
        /// </summary>
        public virtual string EveParamConfig
        {
            get
            {
                if (param != null)
                {
                    VXMLObjectDescriptor data = new VXMLObjectDescriptor();
                    if (data.LoadDataFromString("root", param))
                    {
                        if ((data.GetXmlNodes("ave") != null) && (data.GetXmlNodes("ave").Count > 0))
                            return (data.GetXmlNodes("ave")[0].OuterXml);
                        else
                            return (null);
                    }
                    else
                        return (null);
                }
                else
                    return (param);
            }
        }

        /// <summary>
        /// Builds a data element whose name attribute is the prefix plus techName and whose flags
        /// are "1" or "0"; prefix "A_", name "Hall" and history true give name "A_Hall" and history
        /// "1".
        /// </summary>
        public virtual string EveParamSettings(string techNamePrefix)
        {
            VXMLObjectDescriptor data = new VXMLObjectDescriptor("data");
            data.SetTagAttributes("data", new string[] { "name", "history", "memo", "dirty" }, new string[] { techNamePrefix + techName, (history ? "1" : "0"), (memo ? "1" : "0"), (dirty ? "1" : "0") });

            return (data.GetXmlData().OuterXml);
        }

        public virtual string EveParamSettings()
        {
            // A null prefix concatenates as empty, so the name attribute is techName alone.
            return (EveParamSettings(null));
        }

		public string Extra
		{
			get { return( extra ); }
			set { extra = value; }
		}

		public string Blob
		{
			get { return( blob ); }
			set { blob = value; }
		}

        public IComponentTechData[] SubComponent
        {
            get { return(subComponents); }
            set { subComponents = value; }
        }

		public VXMLObjectDescriptor GetSerializedInfo()
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("tech");

			data.AddTag("history", ( history ? "1" : "0" ) );
			data.AddTag("dirty", ( dirty ? "1" : "0" ) );
            data.AddTag("memo", (memo ? "1" : "0") );
			data.AddTag("gateway", gateway.ToString() );
			data.AddTag("bus", bus );
			data.AddTag("type", type );
			data.AddTag("id", typeID.ToString() );
			// The runtime class name is written, so a subclass records its own name, such as
			// AVE_TechData_hdscene.
			data.AddTag("class", GetType().Name );
			data.AddTag("name", techName, true );
			data.AddTag("sid", sid.ToString() );
			
			VXMLObjectDescriptor tmpData;

			tmpData = new VXMLObjectDescriptor();
			// param, extra and blob are each parsed under their own tag name and added only when
			// the parse yields data.
			tmpData.LoadDataFromString("param", param);
			if (tmpData.GetXmlData() != null) data.AddNode( tmpData.GetXmlData() );
			tmpData = null;

			tmpData = new VXMLObjectDescriptor();
			tmpData.LoadDataFromString("extra", extra);
			if (tmpData.GetXmlData() != null) data.AddNode( tmpData.GetXmlData() );
			tmpData = null;

			tmpData = new VXMLObjectDescriptor();
			tmpData.LoadDataFromString("blob", blob);
			if (tmpData.GetXmlData() != null) data.AddNode( tmpData.GetXmlData() );
			tmpData = null;

            // Each sub-component is serialized recursively and re-parsed under the sub name before
            // being added; for AVE_TechData items this gives the sub and tech nesting that the
            // descriptor constructor looks for.
            if (subComponents != null)
            {
                for (int i = 0; i < subComponents.Length; ++i)
                {
                    VXMLObjectDescriptor tmpData2 = new VXMLObjectDescriptor();
                    if (tmpData2.LoadDataFromString("sub", subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
                        data.AddNode(tmpData2.GetXmlData());
                }
            }

			return( data );
		}
	}
}
