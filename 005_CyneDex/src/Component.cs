namespace CyneDex
{
	using System;
	using System.Xml;
	using System.Drawing;
	using System.Reflection;

	using vXML;
		
	public class Component
	{
		/// <summary>
		/// Server ids are accepted up to and including this value.
		/// </summary>
		public static int MAX_SID_VALUE = 10000;
		public static string DEFAULT_UI_PASSWORD = "1234";
       private const string XML_VERSION = "2.0";

       public struct ICON 
       {
          public int id;
          public int index;
          public int scale;
          /// <summary>
          /// The loaders fill this from an int ARGB value, e.g. Color.White.ToArgb().
          /// </summary>
          public long color;
				
          public ICON (int  i, int ix, int s, long  c)
          {
            id = i;
            index = ix;
            scale = s;
            color = c;
          }
        
          public VXMLObjectDescriptor GetSerializedInfo ()
          {
            VXMLObjectDescriptor xml = new VXMLObjectDescriptor ("texture");
            xml.AddTag ("id", id.ToString ());
            xml.AddTag ("index", index.ToString ());
            xml.AddTag ("scale", scale.ToString ());
            xml.AddTag ("color", color.ToString ());
            return xml;
          }
		}

		///<summary>
		/// Data packet containing graphical informations about user interface for the component.
		///<list>
		/// <item>
		///		<term>icon</term><description>graphical information for the icon displayed on monitor 1 and in the serverside interface</description>
		/// </item>
		/// <item>
		///		<term>uiPsw</term><description>password for config/show-hide permissions on the component UI device</description>
		/// </item>
		/// <item>
		///		<term>isScenariosAddedAsComponent</term><description>states whether component is shown in monitor 1 also when it is in use in a scenario</description>
		/// </item>
		///</list>		
		/// </summary>
		public struct UI_DATA
		{
			public Component.ICON icon;
			public string uiPsw;
			public bool isScenariosAddedAsComponent;
			public UI_DATA (Component.ICON ic, string uipsw, bool isScenarioAddedAsComp)
			{
				icon = ic;
				uiPsw = uipsw;
				isScenariosAddedAsComponent = isScenarioAddedAsComp;
			}
		}

		private IComponentTechData techData;

	   private string uiName;
	   private ICON icon;
	   private bool isUsable;

	   private string uiPassword;
	   
	   private bool isScenarioAddedAsComponent;

	   /// <summary>
	   /// This overload sets no UI password, so none is saved.
	   /// </summary>
	   public Component (string name, Component.ICON icon, IComponentTechData tdata) : this (name, null, false, icon, tdata) {}
	   public Component (string name, string uipassword, Component.ICON icon, IComponentTechData tdata)  : this (name, uipassword, false, icon, tdata) {}

       public Component (string name, string uipassword, bool isScenarioAddedAsComp, Component.ICON icon, IComponentTechData tdata)
		{
          uiName = name;
          uiPassword = uipassword;
          isScenarioAddedAsComponent = isScenarioAddedAsComp;
          this.icon = icon;
          techData = tdata;
          // Components built in code start as not usable until IsUsable is set.
          isUsable = false;
		}
		
		public Component (VXMLObjectDescriptor xml)
		{	
		  if ((xml != null) && (!xml.Equals("")))
		  {
		    XmlAttributeCollection atts = xml.GetNodeAttributes ("component");
		    if (atts != null)
	        {
		      // A component element with no attributes is the pre-2.0 format. Otherwise the first
		      // attribute holds the version as "major.minor", e.g. "2.0" gives major 2. Only major
		      // 2 is loaded. Any other major, or a version that fails to parse, leaves the fields
		      // at their defaults with no error raised.
		      if (atts.Count == 0)
		        BuildFromVersionBefore2_0 (xml);
		      else 
		      {
                try {
		          string ver = atts[0].Value;
		          int hver = Convert.ToInt32 (ver.Split ('.')[0]);
		          int lver = Convert.ToInt32 (ver.Split ('.')[1]);
				  switch (hver)
				  {
				    case 2:
					    BuildFromVersion2_0 (xml);
					    break;
				  }
                }
                catch {}
		      }
		    }
		    atts = null;
		  }
		}
	
		/// <summary>
		/// The copy shares the same techData object. IsScenarioAddedAsComponent is not copied and
		/// starts false.
		/// </summary>
		public Component (Component c) : this (c.uiName, c.uiPassword, c.icon, c.techData)
		{	
		  isUsable = c.isUsable;
		}

		///<summary>
		/// Gets the corresponding <see cref="CyneDex.Component.TechData"/> object representation of the component technological data.
		///</summary>
		///<return>component technological data</return>
		public IComponentTechData TechData 
		{
			get {
			  return techData;
			}
			set {
			  techData = value;
			}
		}

		///<summary>
		/// Gets and sets the <see cref="CyneDex.Component.ICON.color"/>, <see cref="CyneDex.Component.ICON.id"/> and <see cref="CyneDex.Component.ICON.index"/> values for the icon displayed on monitor 1 and on serverside interface for the component.
		///</summary>
		///<return>component ICON value</return>
		public Component.ICON Icon {
			get {
			  return icon;
			}
            set {
               icon = value;
			}
		}

		///<summary>
		/// Gets and sets the name of the component shown on monitor 1.
		///</summary>
		///<return>name of the component</return>
		public string UIName 
		{
			get {
				return uiName;
			}
			set {
				uiName = value;
			}
		}
        
		///<summary>
		/// Gets and sets the password for config/show-hide permissions on the component UI device.
		///</summary>
		///<return>component ui password</return>
        public string UIPassword
        {
            get
            {
                return uiPassword;
            }
            set
            {
                uiPassword = value;
            }
        }

		///<summary>
		/// Gets and sets the behaviour for the visualization of the component on monitor 1. If value is <c>true</c> then the component is displayed also when it is in use in a scenario otherwise it is not.  
		///</summary>
		///<return>visualization behaviour on monitor 1</return>
        public bool IsScenarioAddedAsComponent
        {
            get
            {
                return isScenarioAddedAsComponent;
            }
            set
            {
                isScenarioAddedAsComponent = value;
            }
        }

		///<summary>
		/// Gets and sets if the component is a user editable component also.
		///</summary>
		///<return>whether the component is usable</return>
        public bool IsUsable
        {
            get
            {
                return isUsable;
            }
            set
            {
                isUsable = value;
            }
        }



		private bool BuildFromVersionBefore2_0 (VXMLObjectDescriptor xml)
		{
		  if (xml == null)
		  {
			isUsable = false;      
		    return false;
		  }

		  // Components in the old format start as usable. Any later failure to build techData
		  // clears this.
		  isUsable = true; // made only for components that was in 1.0
		  XmlNodeList uinodes = xml.GetXmlNodes ("ui");
		  if ((uinodes != null) && (uinodes.Count == 1)) 
		  {
            VXMLObjectDescriptor ui = new VXMLObjectDescriptor();
			if (ui.LoadDataFromXML (uinodes[0])) 
            {
			  // A non-empty name tag inside "ui" wins. Otherwise the whole inner text of "ui" is
			  // the name.
			  uiName = ((ui.GetTagValue ("name") != null) && (!(ui.GetTagValue ("name").Equals ("")))) ? ui.GetTagValue ("name") : uinodes[0].InnerText;
			}
			else
			{
			  uiName = uinodes[0].InnerText;
			}
		  }
		  else
		  {
            // Without exactly one "ui" node, the name falls back to the top-level name tag, then
            // to "N.D.".
            uiName = ((xml.GetTagValue ("name") != null) && (!(xml.GetTagValue ("name").Equals ("")))) ? xml.GetTagValue ("name") : "N.D.";
		  }

		  XmlNodeList textures = xml.GetXmlNodes ("texture");
		  if ((textures != null) && (textures.Count == 1))
		  {
			VXMLObjectDescriptor tex = new VXMLObjectDescriptor();
			// The default icon is id 1, index 0, scale 31, white.
			int tx_id = 1;
			int tx_index = 0;
			int tx_scale = 31;
			int tx_colour = Color.White.ToArgb ();
			if (tex.LoadDataFromXML (textures[0]))
			{
				try 
				{
					tx_id = Convert.ToInt32 (tex.GetTagValue ("id"));
					tx_index = Convert.ToInt32 (tex.GetTagValue ("index"));
					tx_scale = Convert.ToInt32 (tex.GetTagValue ("scale"));
					// Convert.ToInt32 turns a missing (null) tag into 0, not the default. Only
					// text that cannot be parsed resets all four values together.
					tx_colour = Convert.ToInt32 (tex.GetTagValue ("color"));
				}
				catch
				{
					tx_id = 1;
					tx_index = 0;
					tx_scale = 31;
					tx_colour = Color.White.ToArgb ();
				}
			}
			Icon = new ICON (tx_id, tx_index, tx_scale, tx_colour);
		  }

		  try 
		  {
		    // A sid above MAX_SID_VALUE leaves techData unset. A missing sid converts to 0 and
		    // passes the check.
		    if (Convert.ToInt32 (xml.GetTagValue ("sid")) <= MAX_SID_VALUE) 
		    {
				// A missing bus means KNX. The type is looked up case-insensitively, e.g.
				// "CyneDex.KNX_TechData". If no type matches, techData stays null.
				string bus = ((xml.GetTagValue ("bus") != null) && (!xml.GetTagValue ("bus").Equals (""))) ? xml.GetTagValue ("bus") : "KNX";

			  string cname = "CyneDex."+bus+"_TechData";
			  Type tdataType = Assembly.GetAssembly(typeof(Component)).GetType(cname, false, true); 
			  if (tdataType != null)
			  {
				// The constructor argument order is name, type, id, sid.
				object[] args = {xml.GetTagValue ("name"), 
									xml.GetTagValue ("type"), 
									Convert.ToInt32 (xml.GetTagValue ("id")), 
									Convert.ToInt32 (xml.GetTagValue ("sid"))};
				techData = (IComponentTechData) Activator.CreateInstance (tdataType, args);
				// History is stored as a number, and any nonzero value means true.
				techData.History = Convert.ToBoolean (Convert.ToInt16 (xml.GetTagValue ("history")));
				// Param is the outer XML of the first "eib" node followed by that of the first
				// "wh" node. A missing node adds nothing.
				techData.Param = ((xml.GetXmlNodes ("eib")[0] != null) ? xml.GetXmlNodes ("eib")[0].OuterXml : "") + ((xml.GetXmlNodes ("wh")[0] != null) ? xml.GetXmlNodes ("wh")[0].OuterXml : "");
			  }
		    }
		  }
		  catch (Exception ex)
		  {
		    isUsable = false;
			techData = null;
		    Console.WriteLine (ex.Message);
		  }
		  
		  // The subcomponent is attached to the techData built above. Its id is always 1000, and
		  // its history comes from the parent's tag.
		  XmlNode subcomp = (xml.GetXmlNodes ("subcomponent"))[0];
		  if (subcomp != null)
		  {
		    VXMLObjectDescriptor xml_2 = new VXMLObjectDescriptor ();
		    if (xml_2.LoadDataFromXML (subcomp)) 
		    {
			  XmlAttributeCollection atts = xml_2.GetNodeAttributes ("subcomponent");
			  if (atts != null)
			  {
                try {
				  if (Convert.ToInt32 (atts["sid"].Value) <= MAX_SID_VALUE) 
				  {
					string bus = ((xml.GetTagValue ("bus") != null) && (!xml.GetTagValue ("bus").Equals (""))) ? xml.GetTagValue ("bus") : "KNX";
					  string cname = "CyneDex."+bus+"_TechData";
					  Type tdataType = Assembly.GetAssembly(typeof(Component)).GetType(cname, false, true); 
					  if (tdataType != null)
					  { 
					    object[] args = {atts["name"].Value, atts["type"].Value, 1000, Convert.ToInt32 (atts["sid"].Value)};
				        techData.SubComponent = new IComponentTechData[]{(IComponentTechData) Activator.CreateInstance (tdataType, args)};
				        techData.SubComponent[0].History = Convert.ToBoolean (Convert.ToInt16 (xml.GetTagValue ("history")));
				        techData.SubComponent[0].Param = (xml_2.GetXmlNodes ("eib")[0] != null) ? xml_2.GetXmlNodes ("eib")[0].OuterXml : "";
					  }
				  }
                }
                catch (Exception ex)
                {
				  isUsable = false;
                  // A subcomponent failure drops only the subcomponent and keeps the parent
                  // techData.
                  if (techData != null)
                    techData.SubComponent = null;
          		  Console.WriteLine (ex.Message);
		        }
			  }
            }
		  }

		  return true;
		}

		private bool BuildFromVersion2_0 (VXMLObjectDescriptor xml)
		{
			if (xml == null)
			{
				isUsable = false;      
				return false;
			}
		  //usable
		  string val = xml.GetTagValue ("usable");
		  // A missing or empty usable tag means usable. Only "1" counts as true.
		  val = ((val != null) && (!val.Equals (""))) ? val : "1";
		  isUsable = (val.Equals ("1")) ? true : false;
		  val = null;

		  //texture
		  XmlNodeList textures = xml.GetXmlNodes ("ui");
		  if ((textures != null) && (textures.Count == 1))
		  {
			  VXMLObjectDescriptor tex = new VXMLObjectDescriptor();
			  if (tex.LoadDataFromXML (textures[0]))
			  {
				  uiPassword = tex.GetTagValue ("uipsw");
				  int tx_id;
				  int tx_index;
				  int tx_scale;
				  int tx_colour;
				  try 
				  {
					tx_id = Convert.ToInt32 (tex.GetTagValue ("id"));
					tx_index = Convert.ToInt32 (tex.GetTagValue ("index"));
					tx_scale = Convert.ToInt32 (tex.GetTagValue ("scale"));
					tx_colour = Convert.ToInt32 (tex.GetTagValue ("color"));
				  }
				  catch
				  {
                    tx_id = 1;
                    tx_index = 0;
                    tx_scale = 31;
                    tx_colour = Color.White.ToArgb ();
				  }
				  Icon = new ICON (tx_id, tx_index, tx_scale, tx_colour);
			  }
		  }
		  textures = null;
		  
		  textures = xml.GetXmlNodes ("tech");
		  // Only the first "tech" node is read.
		  if ((textures != null) && (textures.Count >= 1))
		  {
			VXMLObjectDescriptor tech = new VXMLObjectDescriptor();
			if (tech.LoadDataFromXML (textures[0]))
			{
				try
				{
						if (Convert.ToInt32 (tech.GetTagValue ("sid")) <= MAX_SID_VALUE) 
						{
							Assembly assembly = Assembly.GetExecutingAssembly ();
							string fullCName = assembly.GetName().Name+".";
							
							// The type name is resolved in three ways. An empty class gives bus +
							// "_TechData". The class "Konnex_TechData" with type X gives
							// "Konnex_TechData_X". Any other class is used as is. Every "Konnex"
							// is then renamed "KNX", so "Konnex_TechData_X" resolves to
							// "<assembly>.KNX_TechData_X".
							if ((tech.GetTagValue ("class") == null) || (tech.GetTagValue ("class").Equals ("")))
								fullCName += tech.GetTagValue ("bus")+"_TechData";
							else if (tech.GetTagValue ("class").Equals ("Konnex_TechData"))
								fullCName += (tech.GetTagValue ("class")+"_"+tech.GetTagValue ("type"));
							else 
								fullCName += tech.GetTagValue ("class");

							fullCName = fullCName.Replace ("Konnex", "KNX");
								
							// This lookup is case-sensitive, unlike the other reflective lookups
							// in this class. It returns null when no type matches.
							Type tdataType = assembly.GetType (fullCName);
							if (tdataType != null)
							{ 
								object[] args = {tech};
								// The matching type must have a public constructor that takes the
								// tech descriptor.
								techData = (IComponentTechData) Activator.CreateInstance (tdataType, args);
								args = null;
								if (techData != null)
									uiName = techData.TechName;
							}
							else
								techData = null;

							assembly = null;
							tdataType = null;
						}
						else 
							techData = null;
				}
				catch (Exception ex)
				{
					isUsable = false;
					techData = null;
					Console.WriteLine (ex.Message);
				}

			}
		  }

		  return true;
		}

		///<summary>
		/// Gets the serialized equivalent object as a <see cref="vXML.VXMLObjectDescriptor" />.
		///</summary>
		public VXMLObjectDescriptor GetSerializedInfo ()
		{
		  // The "ver" attribute is written as XML_VERSION, so a saved component is reloaded
		  // through BuildFromVersion2_0.
		  VXMLObjectDescriptor xml = new VXMLObjectDescriptor ("component", "ver", XML_VERSION);
		  
		  xml.AddTag ("usable", isUsable ? "1" : "0");

		  // techData must be set before saving.
		  xml.AddNode ((XmlNode) techData.GetSerializedInfo ().GetXmlData ());

		  vXML.VXMLObjectDescriptor ui = new vXML.VXMLObjectDescriptor ("ui");
		  ui.AddTag ("name", uiName, true);
          // The password is written only when it is non-blank.
          if ((uiPassword != null) && (!uiPassword.Trim().Equals(""))) {
              ui.AddTag ("uipsw", uiPassword, true);
          }
		  ui.AddNode ((XmlNode)icon.GetSerializedInfo().GetXmlData());
		  xml.AddNode ((XmlNode) ui.GetXmlData ());
		  ui = null;
		  return xml;
		}
		
		///<summary>
		/// Gets the monitor 1 VXML rapresentation of the component, used to configure and browse the component interface.
		///</summary>
		///<param name="iid">interface id passed on to the technology description</param>
		///<param name="pid">interface id that configures and uses the component</param>
		///<returns>a <see cref="System.Xml.XmlNode" /> object containing the VXML representation</returns>
		public XmlNode GetUIXmlDescription (int iid, int pid)
		{
		  try
		  {
            // The technology type is named BusType + "_" + Type. Its public static
            // GetXmlUIDescription is invoked with no instance. Any failure returns null.
            string cname = System.Reflection.Assembly.GetExecutingAssembly ().GetName().Name+"."+techData.BusType+"_"+techData.Type;
            Type tdataType = System.Reflection.Assembly.GetExecutingAssembly ().GetType (cname, false, true);
		    if (tdataType != null)
		    {
			  object[] args = {iid, pid, uiName, techData, new UI_DATA (icon, uiPassword, isScenarioAddedAsComponent)};
              XmlNode node = (XmlNode) tdataType.GetMethod ("GetXmlUIDescription").Invoke (null, args);
		      return node;
		    }
		  }
		  catch (Exception ex)
		  {
		    Console.WriteLine (ex.Message);
		  }
		  return null;
		}
		
		///<summary>
		/// Gets the next server id available, given a value. This is a static technology related method.
		///</summary>
		///<param name="val">a value</param>
		///<returns>next available server id</returns>
		public int GetNextServerID (int val)
		{
		  try
		  {
            // This lookup uses the same naming as GetUIXmlDescription. The static GetNextServerID
            // must return an int.
            string cname = System.Reflection.Assembly.GetExecutingAssembly ().GetName().Name+"."+techData.BusType+"_"+techData.Type;
            Type tdataType = System.Reflection.Assembly.GetExecutingAssembly ().GetType (cname, false, true);
		    if (tdataType != null)
		    {
			  object[] args = {val};
              int newval = (int) tdataType.GetMethod ("GetNextServerID").Invoke (null, args);
		      return newval;
		    }
		  }
		  catch (Exception ex)
		  {
		    Console.WriteLine (ex.Message);
		  }
		  // The fallback when the technology cannot answer is the next integer, e.g. 41 gives 42.
		  return val+1;
		}

	}
}
