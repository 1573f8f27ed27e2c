using System;
using System.Reflection;
using System.Media;
using System.Resources;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32.SafeHandles;
using vXML;
using System.Xml;

namespace CyneDex.Actions {
	/// <summary>
	/// QnD class to manage action info. It is used as item in a Collection to reference modes
	/// </summary>
	public class ActionInfo {
		int id;
		string description;
		string memo; // 'Descripción alternativa de la acción
		string inputMask; // RegEX para validar el input
		string operators; // operadores disponibles-validos
		string defaultValue; // Valor por defecto
		string inputDataType; // Tipo de dato de entrada
		string acceptedValues; // Rango de valores aceptados
		bool needNormalization; // Si dice true, hay que normalizar los valores pasados al ejecutar una acción
		
		public ActionInfo(int id, string descr, string altDescr, string iMask, string iDataType, string oper, string defaultVal, string acceptedVal, bool normalize) {
			this.id = id;
			this.description = descr;
			this.memo = altDescr;
			this.inputMask = iMask;
			this.operators = oper;
			this.defaultValue = defaultVal;
			this.inputDataType = iDataType;
			this.acceptedValues = acceptedVal;
			this.needNormalization = normalize;
		}	

		public ActionInfo(int id, string descr) : this(id, descr, null, null, null, null, null, null, false) {}

		//**** Properties Packet ***
		public int ID {
			get {return this.id;} 
			set {this.id = value;}
		}

		public string Memo {
			get {return this.memo;} 
			set {this.memo = value;}
		}

		public string Description {
			get {return this.description;} 
			set {this.description = value;}
		}
		public string InputMask {
			get {return this.inputMask;} 
			set {this.inputMask = value;}
		}
		public string InputDataType {
			get {return this.inputDataType;} 
			set {this.inputDataType = value;}
		}

		public string Operators {
			get {return this.operators;} 
			set {this.operators = value;}
		}
		public string DefaultValue {
			get {return this.defaultValue;} 
			set {this.defaultValue = value;}
		}
		public string AcceptedValues {
			get {return this.acceptedValues;} 
			set {this.acceptedValues = value;}
		}
		public bool NeedNormalization {
			get {return this.needNormalization;} 
			set {this.needNormalization = value;}
		}

		public float GetNormalizedPercentageValue(float val, byte decimals) {
			// Divides by 100 and rounds to the given number of decimals. For example, 12.345 with
			// 2 decimals gives 0.12345, which rounds to 0.12.
			float newVal = val / 100;
			return ((float)Math.Round((double)newVal, (int)decimals));
		}

		// Return 'true' if val is accepted, 'false' otherwise
		public bool TestValue(object val) {
			// Test Missing or no acceptedValues means everything is allowed
			if(this.acceptedValues == null || "".Equals(this.acceptedValues.Trim())) {
				return true;
			}

			// Split always returns at least one element, so this check never takes its early
			// return. An entry of "" does not convert to a number and is skipped by the catch
			// below.
			string[] values = this.acceptedValues.Split(',');
			if(values == null || values.Length == 0) {
				return true;
			}

			// Each entry is either a single value or a "low*high" range with both ends inclusive.
			// For example, "0*10,50" accepts 0 through 10 and also exactly 50. The first entry
			// that matches returns true.
			for(int x = 0; x < values.Length; x++) {
				string valueLeft;
				string valueRight;

				// TestRange
				if(values[x].IndexOf("*") != -1) {
					// Only the first '*' splits the entry. In "1*2*3" the right side is "2*3",
					// which fails to convert, so that entry is skipped.
					valueLeft = values[x].Substring(0, values[x].IndexOf("*"));
                    valueRight = values[x].Substring(values[x].IndexOf("*") + 1);
				}
				else {
					valueLeft = values[x];
					valueRight = values[x];
				}

				// Test Value/Values, 'Range of Values' must have same data type
				try {
					// Only Int64, Single and Double types are compared. Any other inputDataType,
					// including null, matches no entry, so the method returns false whenever
					// acceptedValues is not empty.
					switch(this.inputDataType) {
						// Números Enteros (int8, int16, int32, int64)
						case "System.Int64":	if(	Convert.ToInt64(valueLeft) <= Convert.ToInt64(val) &&
													Convert.ToInt64(valueRight) >= Convert.ToInt64(val)) {
													return true;	// val is in the Range
												}
												break;

						// Números Decimales (real32, float64)
						case "System.Single": // float
						case "System.Double": // double
												if(	Convert.ToDouble(valueLeft) <= Convert.ToDouble(val) &&
													Convert.ToDouble(valueRight) >= Convert.ToDouble(val)) {
													return true;	// val is in the Range
												}
												break;
					}
				} catch { }				
			}

			// Reached when no entry matched, or when every entry or val failed to convert. A val
			// that cannot be converted therefore returns false and does not throw.
			return false;
		}

	}

}
	
namespace CyneDex {
	public class Evlanor_TechData : IComponentTechData {
		private const int DEFAULT_GATEWAY_ID = -1;
		private const string BUS = "Evlanor";
		private const int UNKNOWN_TYPE_ID = -1;
		private const string UNKNOWN_TYPE = null;

		protected string techName;
		protected bool history;
		protected bool dirty;
		protected bool memo;
		private string type;
		private int typeID;
		private int gateway = DEFAULT_GATEWAY_ID;
		private int sid;
		private string bus = BUS;
		protected string pid;
		protected string param;
		protected string extra;
		protected string blob;
		private IComponentTechData[] subComponents;
		private string eveType;

		internal Evlanor_TechData(string tn, string t, int tID, int sID) {

			techName = tn;
			type = t;
			typeID = tID;
			sid = sID;
			eveType = t;
		}

		internal Evlanor_TechData(vXML.VXMLObjectDescriptor data) {
			techName = data.GetTagValue("name");
			try {
				// The flag is stored as "0" or "1". Any non-zero integer reads as true. A missing
				// value reads as false, either as 0 or through the catch.
				history = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("history")));
			} catch(FormatException) {
				history = false;
			} catch(OverflowException) {
				history = false;
			}
			try {
				// An empty string would otherwise throw FormatException. It is checked up front,
				// so both null and empty give false.
				if(data.GetTagValue("dirty") == null || "".Equals(data.GetTagValue("dirty"))) {
					dirty = false;
				} else {
					dirty = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("dirty")));
				}
			} catch(FormatException) {
				dirty = false;
			} catch(OverflowException) {
				dirty = false;
			}
			try {
				memo = Convert.ToBoolean(Convert.ToInt32(data.GetTagValue("memo")));
			} catch(FormatException) {
				memo = false;
			} catch(OverflowException) {
				memo = false;
			}
			try {
				gateway = Convert.ToInt32(data.GetTagValue("gateway"));
			} catch(FormatException) {
				gateway = DEFAULT_GATEWAY_ID;
			} catch(OverflowException) {
				gateway = DEFAULT_GATEWAY_ID;
			}
			type = data.GetTagValue("type");
			eveType = type;
			// Without a usable type and id, the component is treated as a dummy or memo: type
			// becomes null and typeID becomes -1.
			if(type != null && !"".Equals(type)) {
				try {
					typeID = Convert.ToInt32(data.GetTagValue("id"));
				} catch(FormatException) {
					typeID = UNKNOWN_TYPE_ID;
					// Si el objeto no tiene tipo debe de tratarse como dummy/memo
					type = UNKNOWN_TYPE;
					eveType = type;
				} catch(OverflowException) {
					typeID = UNKNOWN_TYPE_ID;
					// Si el objeto no tiene tipo debe de tratarse como dummy/memo
					type = UNKNOWN_TYPE;
					eveType = type;
				}
			} else {
				typeID = UNKNOWN_TYPE_ID;
				// Si el objeto no tiene tipo debe de tratarse como dummy/memo
				type = UNKNOWN_TYPE;
				eveType = type;
			}
			
			// Unlike the other fields, sid has no fallback. A value that is not an integer throws
			// out of the constructor. A missing tag gives 0 if GetTagValue returns null, since
			// Convert.ToInt32 of a null string is 0.
			sid = Convert.ToInt32(data.GetTagValue("sid"));
			param = data.GetTagValue("param");
			extra = data.GetTagValue("extra");
			blob = data.GetTagValue("blob");

            // Create the XmlDocument.
            XmlDocument xDoc = new XmlDocument();
			try {
				xDoc.LoadXml(data.GetXmlData().OuterXml);
				XmlNodeList subs = xDoc.DocumentElement.ChildNodes;
				if(subs != null && subs.Count > 0) {
					foreach(XmlNode tmp in subs) {
						if("sub".Equals(tmp.Name)) {
							// It is a real sub so, extract params and allocate object
							vXML.VXMLObjectDescriptor node = new VXMLObjectDescriptor();
							node.LoadDataFromXML(tmp);
							// Check if it is a valid tag
							if(node.GetXmlNodes("tech")[0] != null && node.LoadDataFromXML(node.GetXmlNodes("tech")[0])) {
								if(node != null) {
									// Build class name from assembly name, bus and type ('AssemblyName.Bus_TechData_Type')
									// Invoke associated constructor
									string c = Assembly.GetExecutingAssembly().GetName().Name + "." + node.GetTagValue("bus") + "_TechData_" + node.GetTagValue("type");
									Type classCons = Assembly.GetExecutingAssembly().GetType(c, false, true);
									if(classCons != null) {
										// The created class must have a public constructor that
										// takes a VXMLObjectDescriptor. If it does not,
										// CreateInstance throws and the catch below stops reading
										// any remaining subs.
										IComponentTechData newSub = (IComponentTechData)Activator.CreateInstance(classCons, new object[] {node});
										// The array grows by one for each sub that is accepted. It
										// stays null when there are no subs, and the property
										// loops check for that null.
										if(subComponents == null) {subComponents = new IComponentTechData[1];}
										else {Array.Resize(ref subComponents, subComponents.Length + 1);}
										subComponents[subComponents.Length - 1] = newSub;
									}
									c = null;
								}
							}
						}
					}
				}
			} catch { }
		}

		#region IComponentTechData Members

		/// <summary>
		/// Return/Set the name of this tech object
		/// </summary>
		public string TechName {
			get {
				return this.techName;
			}
			set {
				this.techName = value;
				// Changing the name here is passed on to every subcomponent, so the whole tree
				// shares one name. History, Dirty, Memo and BusType are passed on the same way,
				// while GatewayID and Type are not.
				if(this.subComponents != null) {
					for(int x = 0; x < this.subComponents.Length; x++) {
						this.subComponents[x].TechName = value;
					}
				}
			}
		}

		/// <summary>
		/// If this tech was obtain from an history this return true, if it's actual data return false
		/// </summary>
		public bool History {
			get {
				return this.history;
			}
			set {
				this.history = value;
				if(this.subComponents != null) {
					for(int x = 0; x < this.subComponents.Length; x++) {
						this.subComponents[x].History = value;
					}
				}
			}
		}

		/// <summary>
		/// Return/set dirty
		/// </summary>
		public bool Dirty {
			get {
				return this.dirty;
			}
			set {
				this.dirty = value;
				if(this.subComponents != null) {
					for(int x = 0; x < this.subComponents.Length; x++) {
						this.subComponents[x].Dirty = value;
					}
				}
			}
		}

		/// <summary>
		/// Return/set true or false is this is a memobox
		/// </summary>
		public bool Memo {
			get {
				return this.memo;
			}
			set {
				this.memo = value;
				if(this.subComponents != null) {
					for(int x = 0; x < this.subComponents.Length; x++) {
						this.subComponents[x].Memo = value;
					}
				}
			}
		}
		/// <summary>
		/// Return/set the id of the gateway/target were is accomodated on
		/// </summary>
		public int GatewayID {
			get {
				return this.gateway;
			}
			set {
				this.gateway = value;
			}
		}
		/// <summary>
		/// Return/set the bustype of this techObject
		/// </summary>
		public string BusType {
			get {
				return this.bus;
			}
			set {
				this.bus = value;
				if(this.subComponents != null) {
					for(int x = 0; x < this.subComponents.Length; x++) {
						this.subComponents[x].BusType = value;
					}
				}
			}
		}

		public string Type {
			get {
				return this.type;
			}
			set {
				this.type = value;
				this.eveType = type;
			}
		}

		public string EveType {
			get {
				// An empty eveType falls back to type. Setting Type also resets eveType, so any
				// EveType set earlier is lost.
				if(this.eveType != null && !"".Equals(this.eveType))
					return this.eveType;
				return type;
			}
			set {
				this.eveType = value;
			}
		}

		/// <summary>
		/// Return/Set the id-type
		/// </summary>
		public int TypeID {
			get {
				return this.typeID;
			}
			set {
				this.typeID = value;
			}
		}

		/// <summary>
		/// Return/Set the slaveNumber of this techObject
		/// </summary>
		public int SID {
			get {
				return this.sid;
			}
			set {
				this.sid = value;
			}
		}
		
		/// <summary>
		/// Return/Set the profileId. List of configurable properties for this tech object. 
		/// </summary>
		public string PID {
			get {
				return this.pid;
			}
			set {
				this.pid = value;
			}
		}
		/// <summary>
		/// Return/Set the profile values of this object
		/// </summary>
		public string Param {
			get {
				return this.param;
			}
			set {
				this.param = value;
			}
		}

		public virtual string EveParamConfig {
			get {
				// When param is null, this returns null. Otherwise param is wrapped in a "root"
				// element and only the first "evlanor" node is returned. If param does not parse,
				// or holds no such node, the result is null.
				if(this.param != null) {
					vXML.VXMLObjectDescriptor evlanorNode = new VXMLObjectDescriptor();
					if(evlanorNode.LoadDataFromString("root", this.param)) {
						if(evlanorNode.GetXmlNodes("evlanor") != null && evlanorNode.GetXmlNodes("evlanor").Count > 0) {
							return evlanorNode.GetXmlNodes("evlanor")[0].OuterXml;
						}
						return null;
					}
					return null;
				}
				return this.param;
			}
		}

		public virtual string EveParamSettings(string techNamePrefix) {
			vXML.VXMLObjectDescriptor settings = new VXMLObjectDescriptor("data");
			// When the prefix is null, string concatenation treats it as empty, so the name is
			// left as it is.
			settings.SetTagAttributes("data", 
								new string[] {"name", "history", "memo", "dirty"},
								new string[] {techNamePrefix + this.techName, this.history ? "1" : "0", this.memo ? "1" : "0", this.dirty ? "1" : "0"});
			return settings.GetXmlData().OuterXml;
		}

		public virtual string EveParamSettings() {
			return EveParamSettings(null);
		}

		/// <summary>
		/// Return/Set any aditional information needed for work proper with this object
		/// </summary>
		public string Extra {
			get {
				return this.extra;
			}
			set {
				this.extra = value;
			}
		}

		/// <summary>
		/// Return/Set extra aditional XML info
		/// </summary>
		public string Blob {
			get {
				return this.blob;
			}
			set {
				this.blob = value;
			}
		}

		/// <summary>
		/// Return/Set the array of sub techobjects
		/// </summary>
		public IComponentTechData[] SubComponent {
			get {
				return this.subComponents;
			}
			set {
				this.subComponents = value;
			}
		}

		#endregion

		#region Serialization

		// XML structure should be:
		/*
			<tech>
				<history>(0/1) Obtained from an history</history>
				<dirty>(0/1) Dirty flag</dirty>
				<memo>(0/1) Memobox flag</memo>
				<gateway>(int32) The id of the machine were is placed</gateway>
				<bus>(string) Bus type</bus>
				<type>(string) Component type</type>
				<id>(int32) The id of the component-type</id>
				<class>(string) Class name of this object</class>
				<name>(string) Name of the unit</name>
				<sid>(int32) The id/index belongs this component in the components-array</sid>
				<param>(string) List of editables values for this component</param>
				<extra>(string) Extra information needed by this component</extra>
				<blob>(string) Extra aditional XML info</blob>
				<sub>....(XMLData of internal component)</sub>
				<sub>....(XMLData of internal component)</sub>
			</tech>
		*/
		/// <summary>
		/// Return the serialized string to be stored/sent for this object
		/// It should include any subcomponent/subobject if any
		/// </summary>
		/// <returns>A serialized string that represent this object, that can be sended to gateway/saved in history, etc..</returns>
		public vXML.VXMLObjectDescriptor GetSerializedInfo() {
			// The tag order here matches the layout described above. Reading back goes by tag
			// name, except that subs are recognised by the "sub" element name.
			vXML.VXMLObjectDescriptor data = new VXMLObjectDescriptor("tech");

			data.AddTag("history", (this.history ? "1" : "0"));
			data.AddTag("dirty", (this.dirty ? "1" : "0"));
			data.AddTag("memo", (this.memo ? "1" : "0"));
			data.AddTag("gateway", this.gateway.ToString());
			data.AddTag("bus", this.bus);
			data.AddTag("type", this.type);
			data.AddTag("id", this.typeID.ToString());
			data.AddTag("class", this.GetType().Name);
			data.AddTag("name", this.techName, true);
			data.AddTag("sid", this.sid.ToString());

			VXMLObjectDescriptor tmp = new VXMLObjectDescriptor();
			// Each field is added only when it loads into a node. A param, extra or blob that
			// fails to load is left out of the output.
			tmp.LoadDataFromString("param", this.param);
			if(tmp.GetXmlData() != null)
				data.AddNode((XmlNode)tmp.GetXmlData());
			tmp = null;

			tmp = new VXMLObjectDescriptor();
			tmp.LoadDataFromString("extra", this.extra);
			if(tmp.GetXmlData() != null)
				data.AddNode((XmlNode)tmp.GetXmlData());
			tmp = null;

			tmp = new VXMLObjectDescriptor();
			tmp.LoadDataFromString("blob", this.blob);
			if(tmp.GetXmlData() != null)
				data.AddNode((XmlNode)tmp.GetXmlData());
			tmp = null;

			// If there is any subcomponent build serialized info for it (Call recursive the function itself)
			if(this.subComponents != null){
				// Build internal 'sub' component
				for(int x = 0; x < this.subComponents.Length; x++) {
					vXML.VXMLObjectDescriptor subData = new VXMLObjectDescriptor();
					// Si el subcomponente no es válido, no se añade al XML, debe de procesarse antes
					if(subData.LoadDataFromString("sub", this.subComponents[x].GetSerializedInfo().GetXmlData().OuterXml))
						// Add 'sub' structure to the final serialized obj
						data.AddNode((XmlNode)subData.GetXmlData());
				}
			}

			// Return final serialized object
			return data;
		}
		#endregion
	}
}
