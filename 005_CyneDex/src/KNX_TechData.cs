/*
 * Holds the technical settings of one KNX component and converts them to and from the vXML
 * descriptor format. The descriptor constructor reads the flags, gateway, type and parameter
 * strings. It then finds helper classes by name through reflection: a KNX_<type> class supplies
 * the address list and, optionally, the eve type, and each nested sub element becomes a child
 * object built from a <bus>_TechData_<type> class. GetSerializedInfo writes the same tags back in
 * the shape the constructor reads. EveParamConfig and EveParamSettings build XML fragments from
 * param and from the flags.
 */
using System;
using System.Collections;
using System.Xml;
using System.Reflection;

using vXML;

namespace CyneDex
{
	/// <summary>
	/// Summary description for TechData_EIB.
	/// </summary>
	public class KNX_TechData : IComponentTechData
	{
		#region Constants
        /// <summary>
        /// Used when the gateway tag is missing or unreadable, and also as the field's initial
        /// value, so the string constructor ends up with gateway 1 too.
        /// </summary>
        const int DEFAULT_GATEWAY_ID = 1;       // for backward compatibility
        const string BUS = "KNX";
		const int UNKNOWN_TYPE_ID = -1;
		const string UNKNOWN_TYPE = null;
		#endregion Constants

		#region inner_Classes
		public struct ADDRESS_INFO
		{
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
                string[] tag = {"addr", "flags", "dpt"};
                string[] values = {address, flags, dpt};
                return new VXMLObjectDescriptor("address", tag, values);
            }
            
            /// <summary>
            /// Reads the attributes of the address node; a null descriptor, a missing node or a
            /// missing attribute leaves the matching field null instead of failing.
            /// </summary>
            public ADDRESS_INFO(VXMLObjectDescriptor info)
            {
                address = null;
                flags = null;
                dpt = null;
                
                if (info == null)
                {
                    return;
                }

                XmlAttributeCollection attribs = info.GetNodeAttributes("address");

                
                if (attribs != null)
                {
                    if (attribs["addr"] != null)
                    {
                        address = attribs["addr"].Value;
                    }
                    if (attribs["flags"] != null)
                    {
                        flags = attribs["flags"].Value;
                    }
                    if (attribs["dpt"] != null)
                    {
                        dpt = attribs["dpt"].Value;
                    }

                    attribs = null;
                }
            }
		}
		#endregion inner_Classes

		#region Initializators
		public KNX_TechData(string tn, string t, int tID, int sID)
		{
			techName	= tn;
			type		= t;
			typeID		= tID;
			sid			= sID;
            eveType = t;
		}

		/// <summary>
		/// Each optional field falls back to a default on unreadable input, so a partial descriptor
		/// still yields an object; only sid is converted without a catch, so a non-numeric sid
		/// propagates out of the constructor.
		/// </summary>
		public KNX_TechData(VXMLObjectDescriptor data)
		{
			techName	= data.GetTagValue("name");
		
			try
			{
				// The text is parsed as an integer and any nonzero value means true, so "1" and
				// "2" give true and "0" gives false; non-numeric or empty text is caught and gives
				// false.
				history		= Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("history")));
			}
			catch (FormatException)
			{
				history		= false;
			}
			catch (OverflowException)
			{
				history		= false;
			}

            try
            {
                // Unlike history and memo, a null or empty dirty tag is handled before conversion
                // and gives false without an exception.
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
				dirty		= false;
			}
			catch (OverflowException)
			{
				dirty		= false;
			}

			try
			{
				memo		= Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo")));
			}
			catch (FormatException)
			{
				memo		= false;
			}
			catch (OverflowException)
			{
				memo		= false;
			}

			try
			{
				// A missing tag keeps the default gateway 1; a value such as "3" gives 3.
				gateway = data.GetTagValue("gateway") == null ? DEFAULT_GATEWAY_ID : Convert.ToInt32(data.GetTagValue("gateway"));
			}
			catch (FormatException)
			{
				gateway = DEFAULT_GATEWAY_ID;
			}
			catch (OverflowException)
			{
				gateway = DEFAULT_GATEWAY_ID;
			}

			type		= data.GetTagValue("type");
		
			// typeID is read only when a type name is present; if the id does not parse, the type
			// name is discarded too, so both fall back together to the unknown values.
			if (type != null && !"".Equals(type))
			{
				try
				{
					typeID	= Convert.ToInt32(data.GetTagValue("id"));
				}
				catch(FormatException)
				{
					typeID	= UNKNOWN_TYPE_ID;
					type	= UNKNOWN_TYPE;
                    eveType = type;
				}
				catch(OverflowException)
				{
					typeID	= UNKNOWN_TYPE_ID;
					type	= UNKNOWN_TYPE;
                    eveType = type;
				}
			}
			else
			{
				typeID	= UNKNOWN_TYPE_ID;
				type	= UNKNOWN_TYPE;
                eveType = type;
			}

			sid			= Convert.ToInt32(data.GetTagValue("sid"));
			param		= data.GetTagValue("param");
			blob		= data.GetTagValue("blob");
		
			try
			{
				// bus is already "KNX" here because field initializers run before the constructor
				// body, so type "x" gives <assembly>.KNX_x; the lookup ignores case and returns
				// null, rather than throwing, when no such class exists.
				string tn = Assembly.GetExecutingAssembly().GetName().Name+"."+bus+"_"+type;
				Type t = Assembly.GetExecutingAssembly().GetType(tn, false, true);

				if (t != null)
				{
					Object[] args = new Object[1];
					args[0] = param;
					// BuildAddressInfo is invoked as a static method with param as its single
					// argument and must return an ArrayList; a missing method or another return
					// type lands in the catch below and leaves address null.
					address = (ArrayList)t.GetMethod("BuildAddressInfo").Invoke(null, args);
					// GetEveType is optional; without it eveType stays unset and the EveType
					// property falls back to type.
					if (t.GetMethod("GetEveType") != null)
					{
						eveType = (string)t.GetMethod("GetEveType").Invoke(null, null);
					}
					args = null;
				}

				t = null;
			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				address = null;	
			}

			extra		= data.GetTagValue("extra");

		
			// The whole descriptor is copied into a new document and scanned for direct child sub
			// elements; any failure here is swallowed, keeping the subcomponents already built.
			XmlDocument xd = new XmlDocument();
			try
			{
				xd.LoadXml(data.GetXmlData().OuterXml);

				XmlNodeList nl = xd.DocumentElement.ChildNodes;
			
				foreach (XmlNode n in nl)
				{
					if ("sub".Equals(n.Name))
					{
						VXMLObjectDescriptor subComponent = new VXMLObjectDescriptor();
						subComponent.LoadDataFromXML(n);

						// The descriptor is reloaded from the first tech element inside sub, which
						// is the shape GetSerializedInfo writes.
						if (subComponent.GetXmlNodes("tech")[0] != null && subComponent.LoadDataFromXML(subComponent.GetXmlNodes("tech")[0]))
						{
							if (subComponent != null)
							{
					
								// A placeholder name "Sub" or "Sub " is made specific to its
								// parent; for example, parent "Light1" gives "_Sub_Light1".
								if ("Sub".Equals(subComponent.GetTagValue("name")) || "Sub ".Equals(subComponent.GetTagValue("name")))
								{
									subComponent.SetTagValue("name",  "_Sub_" + techName);
								}

								// Every "Konnex" in the name is replaced, so bus "Konnex" with
								// type "info" resolves to KNX_TechData_info; the class is then
								// created through its descriptor constructor.
								string tn = Assembly.GetExecutingAssembly().GetName().Name+"."+subComponent.GetTagValue("bus")+"_TechData_"+subComponent.GetTagValue("type");
								tn = tn.Replace("Konnex", BUS);
								Type t = Assembly.GetExecutingAssembly().GetType(tn, false, true);

								if (t != null)
								{
									IComponentTechData newSub = (IComponentTechData)Activator.CreateInstance(t, new Object[]{subComponent});
									if (subComponents == null)
									{
										subComponents = new IComponentTechData[1];
									}
									else
									{
										// The array grows by one only after the subcomponent is
										// created, so an unknown type leaves no null slot.
										Array.Resize(ref subComponents, subComponents.Length+1);
									}
									subComponents[subComponents.Length-1] = newSub;
								}

								tn = null;
							}
						}
					}
				}
			}
			catch {}
		}
		#endregion Initializators
		
		#region Attributes
		private ArrayList		address;

		public string	TechName		{get{return techName;}			set{techName = value;}}
		protected string		techName;

		public bool		History			{get{return history;}			set{history = value;}}
		protected bool			history;

		public bool		Dirty			{get{return dirty;}				set{dirty = value;}}
		protected bool			dirty;

		public bool		Memo			{get{return memo;}				set{memo = value;}}
		protected bool			memo;

        public int GatewayID { get { return gateway; } set { gateway = value; } }
        private int gateway = DEFAULT_GATEWAY_ID;

        public string BusType { get { return bus; } set { bus = value; } }
        private string bus = BUS;
		
		/// <summary>
		/// Setting Type also resets eveType, so EveType returns the new type until EveType is set
		/// again.
		/// </summary>
		public string	Type			{get{return type;}				set{type = value; eveType = type;}}
		private string			type;
        private int typeID;
        
        public string EveType { get { if (eveType != null && !"".Equals(eveType)) { return eveType; } return type; } set { eveType = value; } }
        private string eveType;

		public int		TypeID			{get{return typeID;}			set{typeID = value;}}
		
		public int		SID				{get{return sid;}				set{sid = value;}}
		private int				sid;
		
		public string	PID				{get{return pid;}				set{pid = value;}}
		protected string		pid;

		public string	Param			{get{return param;}				set{param = value;}}
		protected string		param;

		/// <summary>
		/// param is wrapped in a root element before parsing because it may hold several top-level
		/// elements, such as the knx and wh pair built by the gfxinfo and info subclasses. Only the
		/// first knx element is returned; the result is null when param is null, fails to load or
		/// has no knx element.
		/// </summary>
		public virtual string	EveParamConfig	
		{
			get
			{
				if (param != null)
				{
					VXMLObjectDescriptor xd = new VXMLObjectDescriptor();

					if (xd.LoadDataFromString("root", param))
					{
						if (xd.GetXmlNodes("knx") == null || xd.GetXmlNodes("knx").Count <= 0)
						{
							return null;
						}

						return xd.GetXmlNodes("knx")[0].OuterXml;
					}

			
					return null;
				}
    			
				return param;
			}
		}
		
		/// <summary>
		/// The flags become "1" or "0" attributes on one data element; a null prefix concatenates
		/// as empty, so EveParamSettings() uses techName unchanged.
		/// </summary>
		public virtual string	EveParamSettings(string techNamePrefix)	
		{
			VXMLObjectDescriptor xd = new VXMLObjectDescriptor("data");
			xd.SetTagAttributes("data", new string[] {"name", "history", "memo", "dirty"}, 
				new string[] {techNamePrefix+techName, history ? "1" : "0", memo ? "1" : "0", dirty ? "1" : "0"});
			
			return xd.GetXmlData().OuterXml;
		}
        public virtual string EveParamSettings()
        {
            return EveParamSettings(null);
        }

		public string	Extra			{get{return extra;}				set{extra = value;}}
		protected string		extra;
		
		public string	Blob			{get{return blob;}				set{blob = value;}}
		protected string		blob;

		public ArrayList Addresses		{get{return address;}			set{address = value;}}



		public IComponentTechData[] SubComponent
		{
			get{return subComponents;}				
			set{subComponents = value;}
		}
		IComponentTechData[] subComponents;
		
		#endregion Attributes

		#region Functions
        /// <summary>
        /// Writes the tags the descriptor constructor reads, so the result can be passed back to
        /// it; the class tag records the concrete subclass name.
        /// </summary>
        public VXMLObjectDescriptor GetSerializedInfo()
		{
			VXMLObjectDescriptor vod = new VXMLObjectDescriptor("tech");
            vod.AddTag("history", history ? "1" : "0");
            vod.AddTag("dirty", dirty ? "1" : "0");
            vod.AddTag("memo", memo ? "1" : "0");
			vod.AddTag("gateway", gateway.ToString());
            vod.AddTag("bus", bus);
			vod.AddTag("type", type);
			vod.AddTag("id", typeID.ToString());
			vod.AddTag("class", this.GetType().Name);
			vod.AddTag("name", techName, true);
			vod.AddTag("sid", sid.ToString());
			
			
			VXMLObjectDescriptor o = new VXMLObjectDescriptor();
			// param, extra and blob are each loaded under their own element name and added only
			// when GetXmlData returns a node.
			o.LoadDataFromString("param", param);
			if (o.GetXmlData() != null)
			{
				vod.AddNode(o.GetXmlData());
			}
			o = null;
			
			o = new VXMLObjectDescriptor();
			o.LoadDataFromString("extra", extra);
			if (o.GetXmlData() != null)
			{
				vod.AddNode(o.GetXmlData());
			}
			o = null;
			
			o = new VXMLObjectDescriptor();
			o.LoadDataFromString("blob", blob);
			if (o.GetXmlData() != null)
			{
				vod.AddNode(o.GetXmlData());
			}
			o = null;
			
			if (subComponents != null)
			{
				for (int i = 0; i < subComponents.Length; i++)
				{
					VXMLObjectDescriptor vod1 = new VXMLObjectDescriptor();
					// Each subcomponent is re-wrapped in a "sub" element so the constructor can
					// find it again; null slots are skipped.
					if (subComponents[i] != null && vod1.LoadDataFromString("sub", subComponents[i].GetSerializedInfo().GetXmlData().OuterXml))
					{
						vod.AddNode(vod1.GetXmlData());
					}
				}
			}
			return vod;
		}

        #endregion Functions
	}
}
