/*
 * Turns a Melveto project export, held in a vXML descriptor, into importable component and scene
 * trees plus flat IMPORTED_DATA records keyed by their bus parameters. The constructor picks one
 * of two readers. An export with plant nodes goes through ParseMelvetoWS and the Build and Create
 * WS methods. Any other export goes through the Get methods, which fill four hashtables, and then
 * CreateComponentsTree and CreateSceneTree, which read those tables. Both paths write the same
 * four fields, which the public getters return, and both draw sids from the shared counter
 * UNIQUE_SERVER_ID.VALUE. A candidate whose param block already occurs as text in the current tree
 * passed in is left out.
 */
using System;
using System.Collections;
using System.Xml;
using CyneDex;

namespace WhiteHorn.Data
{
	internal class Melveto
	{
		/// <summary>
		/// Key into subSystems that GetScenes reads; its GroupAddressOffset is subtracted from
		/// every scene address. CreateComponentsTree uses it only as the starting value of appID,
		/// which each usable group object then overwrites.
		/// </summary>
		private const string BY_ME_SUBSYSTEM_ID = "1";

		/// <summary>
		/// One SubSystem element. groupAddressOffset is the GroupAddressOffset attribute read as
		/// hexadecimal, so "20" gives 32; GetScenes uses it only for subsystem "1".
		/// </summary>
		private struct SUB_SYSTEMS
		{
			public string id;
			public string name;
			public int groupAddressOffset;

			public SUB_SYSTEMS(string ID, string descr, int groupAddrOffset)
			{
				this.id = ID;
				if (descr != null)
					this.name = descr.Trim();
				else
					this.name = "";
				this.groupAddressOffset = groupAddrOffset;	
			}
		}
		
		/// <summary>
		/// One SysDevice element with its Text child. address comes from B16Address and is written
		/// unchanged as a component's obj adr and into scene ref lists. productID comes from Code
		/// and loses its first two characters before it is used as a pid or an article ID.
		/// </summary>
		private struct SYS_DEVICE
		{
			public string id;
			public string address;
			public string productID;
			public string description;

			public SYS_DEVICE(string ID, string addr, string prodID, string descr)
			{
				this.id = ID;
				this.address = addr;
				this.productID = prodID;
				if (descr != null)
					this.description = descr.Trim();
				else
					this.description = "";
			}
		}

		/// <summary>
		/// One GroupIndex inside an Application and GroupIndexType. address is the smallest
		/// positive B16Address among its group objects, written as at least four upper-case hex
		/// digits. sysDeviceID and fID come from its GroupObject children, as traced in
		/// GetGroupObject.
		/// </summary>
		private struct GROUP_OBJECT
		{
			public string applicationID;
			public string groupIndexTypeID;
			public string groupIndex;
			public string address;
			public string sysDeviceID;
			public string description;
			/// <summary>
			/// Functional block index taken from the GOFB element; CreateComponentsTree parses it
			/// as an integer to look up a functional block of the article.
			/// </summary>
			public string fID;			//new in 1.4c

			public GROUP_OBJECT(string applID, string grIndexTypeID, string grIndexID, string addr, string sysID, string descr, string fid)
			{
				this.applicationID = applID;
				this.groupIndexTypeID = grIndexTypeID;
				this.groupIndex = grIndexID;
				this.address = addr;
				this.sysDeviceID = sysID;
				if(descr != null)
					this.description = descr.Trim();
				else
					this.description = "";
				this.fID = fid;
			}
		}

		/// <summary>
		/// One SceneGroupIndex of a Scene. ID, address, description and value are the same for
		/// every entry of one Scene; only the application, group index type and group index IDs
		/// differ. value is the decimal scene number after the subsystem offset is removed, and
		/// address is the raw B16Address.
		/// </summary>
		private struct SCENE
		{
			public string ID;
			public string applicationID;
			public string groupTypeIndexID;
			public string groupIndexID;
			public string address;
			public string description;
			public string value;

			public SCENE(string id, string applID, string grIndexTypeID, string grIndexID, string addr, string descr, string val)
			{
				this.ID = id;
				this.applicationID = applID;
				this.groupTypeIndexID = grIndexTypeID;
				this.groupIndexID = grIndexID;
				this.address = addr;
				if(descr != null)
					this.description = descr.Trim();
				else
					this.description = "";
				this.value = val;
			}
		}

		//melveto ws structs
		private struct COMPONENT_WS
		{
			public string name;
			/// <summary>
			/// Four-digit hex group address, or "-1". GetComponentsWS drops components whose gAddr
			/// is "-1", and CreateComponentWS writes no grp node for that value, which BuildLoadWS
			/// relies on for its main components.
			/// </summary>
			public string gAddr;
			public DEVICE_WS[] devs;

			public COMPONENT_WS(string _name, string _gAddr, DEVICE_WS[] _devs)
			{
				this.name = _name;
				this.gAddr = _gAddr;
				this.devs = _devs;
			}
		}

		/// <summary>
		/// One device of a web server component. GetDevicesWS starts every string at "-1" and main
		/// at false, and keeps a device only after it has replaced the fields it needs.
		/// </summary>
		private struct DEVICE_WS
		{
			//by-me device physaddress (-1 if doesn't exist)
			public string phAddr;
			//by-me device pid
			public string pid;
			//by-me device fid (value -1 if doesn't exist)
			public string fid;
			//true if device is master for simple parameterization
			public bool main;

			public DEVICE_WS(string _phAddr, string _pid, string _fid, bool _main)
			{
				this.phAddr = _phAddr;
				this.pid = _pid;
				this.fid = _fid;
				this.main = _main;
			}
		}

		//melveto ws fields
		private vXML.VXMLObjectDescriptor info;
		/// <summary>
		/// Output trees: compTree holds category nodes of components, and sceneTree holds category
		/// nodes of scenes. Each stays null when its builder bails out, or on the web server path
		/// when there are no application nodes.
		/// </summary>
		private vXML.VXMLObjectDescriptor compTree;
		private vXML.VXMLObjectDescriptor sceneTree;
		/// <summary>
		/// Flat records, one per component or scene that is built, appended in build order by
		/// growing the array one slot at a time. Each stays null until its first record is added.
		/// </summary>
		private ImportedData.IMPORTED_DATA[] compData;
		private ImportedData.IMPORTED_DATA[] sceneData;
		/// <summary>
		/// Tables of the export without plant nodes, filled by the Get methods in the constructor
		/// and keyed by element ID. subSystems and sysDevices map to one struct, groupObjects to a
		/// GROUP_OBJECT array per application, and scenes to a SCENE array per scene. They stay
		/// null on the web server path.
		/// </summary>
		private Hashtable sysDevices;
		private Hashtable groupObjects;
		private Hashtable scenes;
		private Hashtable subSystems;


        /// <summary>
        /// Reads everything at construction. On the path without plant nodes, subSystems must be
        /// filled before GetScenes reads it, and all four tables must be filled before the two tree
        /// builders run. currentCompTree and currentSceneTree are only searched as text, to skip
        /// entries that are already present.
        /// </summary>
        public Melveto(vXML.VXMLObjectDescriptor xmlInfo, vXML.VXMLObjectDescriptor currentCompTree, vXML.VXMLObjectDescriptor currentSceneTree)
		{
			this.info = xmlInfo;
	
			//check to test if its melveto ws project
			if(TestMelvetoWS(info))
			{
				// The bool result is ignored; the getters then return whatever the parse set,
				// which may be null.
				ParseMelvetoWS(info, currentCompTree, currentSceneTree);
			}
			else
			{
				subSystems = GetSubSystems(xmlInfo);
				sysDevices = GetSysDevices(xmlInfo);
				groupObjects = GetGroupObject(xmlInfo);
				scenes = GetScenes(xmlInfo);
				// The component tree is built before the scene tree, and both take sids from
				// UNIQUE_SERVER_ID.VALUE, so this order decides which of them get the lower sids.
				CreateComponentsTree(currentCompTree);
				CreateSceneTree(currentSceneTree);
			}

		}

		/*
		 * Build a hashtable with
		 * key = Subsystem ID
		 * value = struct SUBSYSTEMS
		 */ 
		private Hashtable GetSubSystems(vXML.VXMLObjectDescriptor data)
		{
			Hashtable xmlSUBSYSTEMS = new Hashtable();

			if(data == null)
				return xmlSUBSYSTEMS;

			// Every SubSystem node is read. A node missing ID, Name or GroupAddressOffset, or with
			// an offset that is not hex, throws inside the try and is skipped.
			XmlNodeList subSystemsNodes = data.GetXmlNodes("SubSystem");
			
			if(subSystemsNodes != null && subSystemsNodes.Count>0)
			{
				vXML.VXMLObjectDescriptor nodeRoot=null;
				XmlAttributeCollection attNodeRoot=null;
				
				foreach(XmlNode root in subSystemsNodes)
				{
					nodeRoot = new vXML.VXMLObjectDescriptor();
					if(nodeRoot.LoadDataFromXML(root))
					{
						attNodeRoot = nodeRoot.GetNodeAttributes("SubSystem");
						if(attNodeRoot != null)
						{
							try
							{
								SUB_SYSTEMS subsystem = new SUB_SYSTEMS(attNodeRoot["ID"].Value, attNodeRoot["Name"].Value, int.Parse(attNodeRoot["GroupAddressOffset"].Value, System.Globalization.NumberStyles.HexNumber));
								attNodeRoot = null;
								// On a duplicate ID the first SubSystem is kept and later ones are
								// dropped.
								if(!xmlSUBSYSTEMS.ContainsKey(subsystem.id))
									xmlSUBSYSTEMS.Add(subsystem.id, subsystem);
							}
							catch
							{
								attNodeRoot = null;
								continue;
							}
						}
					}
					nodeRoot = null;
				}
			}
			subSystemsNodes = null;

			return xmlSUBSYSTEMS;
		}

		/* Build a hashtable with
		 * key = Sys device ID
		 * value = struct SYS_DEVICE
		 */ 
		private Hashtable GetSysDevices(vXML.VXMLObjectDescriptor data)
		{
			Hashtable xmlSYS_DEVICES = new Hashtable();

			if(data == null)
				return xmlSYS_DEVICES;

			XmlNodeList sysDeviceNodes = data.GetXmlNodes("SysDevice");
			
			if(sysDeviceNodes != null && sysDeviceNodes.Count>0)
			{
				vXML.VXMLObjectDescriptor nodeRoot=null;
				XmlAttributeCollection attNodeRoot=null;
				XmlAttributeCollection attProdRoot=null;
				
				foreach(XmlNode root in sysDeviceNodes)
				{
					nodeRoot = new vXML.VXMLObjectDescriptor();
					if(nodeRoot.LoadDataFromXML(root))
					{
						attNodeRoot = nodeRoot.GetNodeAttributes("SysDevice");
						attProdRoot = nodeRoot.GetNodeAttributes("Text");
						// A device is read only when both the SysDevice element and a Text element
						// are found. A missing ID, B16Address, Code or Value throws inside the try
						// and skips the device; on a duplicate ID the first device is kept.
						if(attNodeRoot != null && attProdRoot != null )
						{
							try
							{
								SYS_DEVICE sysDevice = new SYS_DEVICE(attNodeRoot["ID"].Value, attNodeRoot["B16Address"].Value, attNodeRoot["Code"].Value, attProdRoot["Value"].Value);
								attNodeRoot = null;
								attProdRoot = null;
								if(!xmlSYS_DEVICES.ContainsKey(sysDevice.id))
									xmlSYS_DEVICES.Add(sysDevice.id, sysDevice);
							}
							catch
							{
								attNodeRoot = null;
								attProdRoot = null;
								continue;
							}
						}
					}
					nodeRoot = null;
				}
			}
			sysDeviceNodes = null;

			return xmlSYS_DEVICES;
		}


		/*Build a hashtable with
		 * key = Application ID
		 * value = one or more GROUP_OBJECT
		 */
		private Hashtable GetGroupObject(vXML.VXMLObjectDescriptor data)
		{
			Hashtable xmlGROUP_OBJECT = new Hashtable();
			
			if(data == null)
				return xmlGROUP_OBJECT;

			// Walks Application, then GroupIndexType, then GroupIndex, then GroupObject. For each
			// application it yields an array with one GROUP_OBJECT per GroupIndex that has group
			// objects. Nodes missing the needed ID or Text attributes are skipped at their own
			// level.
			XmlNodeList groupObjectNodes = data.GetXmlNodes("Application");
			
			if(groupObjectNodes != null && groupObjectNodes.Count>0)
			{
				vXML.VXMLObjectDescriptor nodeRoot=null, nodeGroupIdxType=null, nodeGroupIdx=null, nodeGroupObj=null;
				GROUP_OBJECT[] groupIdxTypeObjs = null;

				foreach(XmlNode root in groupObjectNodes)
				{
					// The array is reset for each application, so it gathers the GroupIndex
					// entries of all GroupIndexTypes of that one application.
					groupIdxTypeObjs = null;
					nodeRoot = new vXML.VXMLObjectDescriptor();
					if(nodeRoot.LoadDataFromXML(root))
					{
						if(nodeRoot.GetNodeAttributes("Application") != null && nodeRoot.GetNodeAttributes("Application")["ID"] != null)
						{
							string applID = nodeRoot.GetNodeAttributes("Application")["ID"].Value;
							XmlNodeList groupIndexTypeNodes = nodeRoot.GetXmlNodes("GroupIndexType");
							if(groupIndexTypeNodes != null && groupIndexTypeNodes.Count>0)
							{
								foreach(XmlNode rootGroupIndexType in groupIndexTypeNodes)
								{
									nodeGroupIdxType = new vXML.VXMLObjectDescriptor();
									if(nodeGroupIdxType.LoadDataFromXML(rootGroupIndexType) && nodeGroupIdxType.GetNodeAttributes("GroupIndexType") != null && nodeGroupIdxType.GetNodeAttributes("GroupIndexType")["ID"] != null)
									{
										string grIndexTypeID = nodeGroupIdxType.GetNodeAttributes("GroupIndexType")["ID"].Value;
										XmlNodeList groupIndexNodes = nodeGroupIdxType.GetXmlNodes("GroupIndex");
										if(groupIndexNodes != null && groupIndexNodes.Count>0)
										{
											foreach(XmlNode rootGroupIndex in groupIndexNodes)
											{
												nodeGroupIdx = new vXML.VXMLObjectDescriptor();
												if(nodeGroupIdx.LoadDataFromXML(rootGroupIndex) && nodeGroupIdx.GetNodeAttributes("GroupIndex") != null && nodeGroupIdx.GetNodeAttributes("GroupIndex")["ID"] != null && nodeGroupIdx.GetNodeAttributes("Text") != null && nodeGroupIdx.GetNodeAttributes("Text")["Value"] != null)
												{
													string grIndexID = nodeGroupIdx.GetNodeAttributes("GroupIndex")["ID"].Value;
													string description = nodeGroupIdx.GetNodeAttributes("Text")["Value"].Value;
													XmlNodeList groupObjNodes = nodeGroupIdx.GetXmlNodes("GroupObject");
													if(groupObjNodes != null && groupObjNodes.Count>0)
													{
														// Starts at Int32.MaxValue so that any positive
														// address lowers it. If no group object gives a
														// positive, parseable address, the stored address is
														// "7FFFFFFF".
														int minGroupObjAddress = Int32.MaxValue;
														// These are declared per GroupIndex and assigned in
														// turn inside the try. Each ends with the value from
														// the last GroupObject that supplied it before an
														// exception, so a missing FunctionalBlockIndex still
														// leaves that object's IDSysDevice in place.
														string sysDeviceID = null;
														string fID = null;
														int intAddress;
														foreach(XmlNode rootGroupObj in groupObjNodes)
														{
															nodeGroupObj = new vXML.VXMLObjectDescriptor();
															if(nodeGroupObj.LoadDataFromXML(rootGroupObj))
															{
																try
																{
																	sysDeviceID = nodeGroupObj.GetNodeAttributes("GOFB")["IDSysDevice"].Value;
																	//IMPORTANT new in 1.4c (fids for fancoils)
																	fID = nodeGroupObj.GetNodeAttributes("GOFB")["FunctionalBlockIndex"].Value;
																	// Addresses are hex: "0A05", "0A01" and "0000" give
																	// 2565, 2561 and 0. Zero is ignored, so the minimum
																	// is 2561, which is stored below as "0A01".
																	intAddress = Convert.ToInt32(nodeGroupObj.GetNodeAttributes("GroupObject")["B16Address"].Value, 16);
																	if(intAddress > 0 && intAddress < minGroupObjAddress)
																		minGroupObjAddress = intAddress;
																}
																catch
																{
																}
															}
														}

														GROUP_OBJECT groupObj = new GROUP_OBJECT(applID, grIndexTypeID, grIndexID, String.Format("{0:X4}", minGroupObjAddress), sysDeviceID, description, fID);
														if(groupIdxTypeObjs == null)
														{
															groupIdxTypeObjs = new GROUP_OBJECT[1];
															groupIdxTypeObjs[0] = groupObj;
														}
														else
														{
															// Grows one slot per GroupIndex in document order.
															// CreateSceneTree takes the first matching entry, so
															// this order matters.
															Array.Resize(ref groupIdxTypeObjs, groupIdxTypeObjs.Length+1);
															groupIdxTypeObjs[groupIdxTypeObjs.Length-1] = groupObj;
														}
													}
												}
											}
										}
									}
								}
							}
							// A later Application with the same ID is dropped. An application with
							// no usable GroupIndex gets no entry, so CreateSceneTree's lookups by
							// its ID find nothing.
							if(!xmlGROUP_OBJECT.ContainsKey(applID) && groupIdxTypeObjs != null)
								xmlGROUP_OBJECT.Add(applID, groupIdxTypeObjs);
						}
					}
				}
			}

			return xmlGROUP_OBJECT;
		}

		/* Build a hashtable with
		 * key = Scene ID
		 * value = one or more SCENE
		 */ 
		private Hashtable GetScenes(vXML.VXMLObjectDescriptor data)
		{
			Hashtable xmlSCENES = new Hashtable();
			
			if(data == null)
				return xmlSCENES;

			// Each Scene node becomes an array of SCENE, one per SceneGroupIndex that parses.
			// Scene nodes without an ID or a Text element are skipped.
			XmlNodeList sceneNodes = data.GetXmlNodes("Scene");
			
			if(sceneNodes != null && sceneNodes.Count>0)
			{
				SCENE[] scene=null;
				vXML.VXMLObjectDescriptor nodeRoot=null, nodeSceneGroupIdx=null;
				string scenario = null;

				foreach(XmlNode root in sceneNodes)
				{
					scene = null;
					nodeRoot = new vXML.VXMLObjectDescriptor();
					XmlAttributeCollection sceneAttributes = null, sceneGroupIdxAttributes = null, textAttributes = null;
					if(nodeRoot.LoadDataFromXML(root))
					{
						sceneAttributes = nodeRoot.GetNodeAttributes("Scene");
						textAttributes = nodeRoot.GetNodeAttributes("Text");
						if(sceneAttributes == null || sceneAttributes["ID"] == null || textAttributes == null )
							continue;

						// scenario is the key under which the array is stored. For a repeated
						// scene ID, only the first stored array is kept.
						scenario = sceneAttributes["ID"].Value;
						XmlNodeList sceneGroupIndexNodes = nodeRoot.GetXmlNodes("SceneGroupIndex");

						if(sceneGroupIndexNodes != null && sceneGroupIndexNodes.Count>0)
						{
							foreach(XmlNode rootSceneGrIdx in sceneGroupIndexNodes)
							{
								nodeSceneGroupIdx = new vXML.VXMLObjectDescriptor();
								if(nodeSceneGroupIdx.LoadDataFromXML(rootSceneGrIdx))
								{
									sceneGroupIdxAttributes = nodeSceneGroupIdx.GetNodeAttributes("SceneGroupIndex");
									if(sceneGroupIdxAttributes != null)
									{
										try
										{
											// The continue here sits inside the try and skips only
											// this SceneGroupIndex. Without subsystem "1" every
											// entry is skipped, so the scene is not stored below.
											if(subSystems[Melveto.BY_ME_SUBSYSTEM_ID] == null)
												continue;

											// The scene number is B16Address read as hex minus the
											// offset of subsystem "1". "0A05" is 2565, so with an
											// offset of 2560 the value is 5.
											int tempAddress = Int32.Parse(sceneAttributes["B16Address"].Value, System.Globalization.NumberStyles.HexNumber) - ((SUB_SYSTEMS)subSystems[Melveto.BY_ME_SUBSYSTEM_ID]).groupAddressOffset;

											// A result of zero or less falls back to subtracting
											// 32. With an offset of 2816 the first result is 2565
											// - 2816 = -251, so the value becomes 2565 - 32 =
											// 2533, and that result is used as it is.
											if(tempAddress<=0)
												tempAddress = Int32.Parse(sceneAttributes["B16Address"].Value, System.Globalization.NumberStyles.HexNumber) - 32;

											// A missing IDApplication, IDGroupIndexType,
											// IDGroupIndex, B16Address or Text Value throws here,
											// and through the catch it skips only this
											// SceneGroupIndex.
											SCENE tempScene = new SCENE(scenario, sceneGroupIdxAttributes["IDApplication"].Value, sceneGroupIdxAttributes["IDGroupIndexType"].Value, sceneGroupIdxAttributes["IDGroupIndex"].Value, sceneAttributes["B16Address"].Value, textAttributes["Value"].Value, tempAddress.ToString());
											sceneGroupIdxAttributes = null;
											if(scene == null)
											{
												scene = new SCENE[1];
												scene[0] = tempScene;
											}
											else
											{
												Array.Resize(ref scene, scene.Length+1);
												scene[scene.Length-1] = tempScene;
											}
										}
										catch
										{
											sceneGroupIdxAttributes = null;
											continue;
										}
									}
								}
							}
						}
						sceneAttributes = null;
						textAttributes = null;
					}
					nodeRoot = null;
					// A scene is stored only when at least one entry was parsed from this node,
					// because CreateSceneTree reads sceneApp.Length and [0].
					if(scene != null && !xmlSCENES.ContainsKey(scenario))
						xmlSCENES.Add(scenario, scene);
				}
			}
			sceneNodes = null;
			return xmlSCENES;
		}


		/* Third step: create a xml containing the importable components
		 */
		private void CreateComponentsTree(vXML.VXMLObjectDescriptor currentCompTree)
		{
			// Needs the tables from GetGroupObject and GetSysDevices; without them compTree is
			// left null.
			if(groupObjects == null || sysDevices == null)
			{
				compTree = null;
				return;
			}
				

			compTree = new vXML.VXMLObjectDescriptor("components");
			
			if(groupObjects != null)
			{
				string appID = Melveto.BY_ME_SUBSYSTEM_ID;
				string catID = "Zone", gateways = "Melveto-";
				string group;
				Hashtable categories = new Hashtable();
				// Hashtable order is not defined, so group objects are not visited in document
				// order, and the same holds for the category loop below.
				foreach(GROUP_OBJECT[] groupIdxObjs in groupObjects.Values)
				{
					for(int i=0; i< groupIdxObjs.Length; i++)
					{
						// A group object is used only when its system device is known and has a
						// product code; any other group object produces nothing.
						if(groupIdxObjs[i].sysDeviceID != null && sysDevices[groupIdxObjs[i].sysDeviceID] != null && ((SYS_DEVICE)sysDevices[groupIdxObjs[i].sysDeviceID]).productID != null)
						{
							appID = groupIdxObjs[i].applicationID;
							vXML.VXMLObjectDescriptor compTech = new vXML.VXMLObjectDescriptor("tech");
							compTech.SetTagValue("history", "0");
							compTech.SetTagValue("dirty", "0");
							compTech.SetTagValue("memo", "0");
							compTech.SetTagValue("gateway", "1");
							compTech.SetTagValue("bus", "Melveto");

							vXML.VXMLObjectDescriptor tempParamNode = new vXML.VXMLObjectDescriptor("param");

							vXML.VXMLObjectDescriptor knxNode = new vXML.VXMLObjectDescriptor("knx", "mid", "1");
							// productID loses its first two characters here and in the article
							// lookup below, so both use the same pid; a Code of "XY1C" gives "1C".
							knxNode.SetTagAttribute("knx", "pid", ((SYS_DEVICE)sysDevices[groupIdxObjs[i].sysDeviceID]).productID.Substring(2));
							knxNode.AddTag("obj", "");
							// obj adr is the device's B16Address, and val wrt below is the group
							// object's smallest address as built by GetGroupObject.
							knxNode.SetTagAttribute("obj", "adr", ((SYS_DEVICE)sysDevices[groupIdxObjs[i].sysDeviceID]).address);
							knxNode.SetTagAttribute("obj", "fid", groupIdxObjs[i].fID);
							knxNode.AddTag("grp", "");
							knxNode.AddTagTo("val", "", "grp");
							knxNode.SetTagAttribute("val", "wrt", groupIdxObjs[i].address);
							
							tempParamNode.AddNode(knxNode.GetXmlData());


							// This is a text search. If this exact param XML already appears in
							// the current tree, the group object is skipped before any sid is
							// used.
							if(currentCompTree != null && tempParamNode != null && currentCompTree.ToString().IndexOf(tempParamNode.ToString()) != -1)
								continue;

							compTech.AddNode(tempParamNode.GetXmlData());

							// One component is built for each valid article returned for the pid,
							// and each one takes its own sid. compTech is shared by all those
							// articles, so tags set for one article stay on it for the next unless
							// they are overwritten.
							ArrayList art = ARTICLES.GetArticlesByID("melveto", ((SYS_DEVICE)sysDevices[groupIdxObjs[i].sysDeviceID]).productID.Substring(2));
							if(art != null)
							{
								for(int j = 0; j<art.Count; j++)
								{
									//test global device limit
									if(UNIQUE_SERVER_ID.VALUE > CyneDex.Component.MAX_SID_VALUE)
										break;
									
										
									//IMPORTANT new in 1.4c (fids for fancoils)
									if(groupIdxObjs[i].fID != null)
									{
										// fID must parse as an integer. If it does not, or the
										// lookup throws, the catch skips the group fid handling
										// and the plain component below is still built.
										try
										{
											Convert.ToInt32(groupIdxObjs[i].fID);
											FunctionalBlock fb = ((ArticleInfo)art[j]).GetFunctionalBlockByID(Convert.ToInt32(groupIdxObjs[i].fID));
											if(fb != null && fb.GetGroupFIDs() != null && fb.GetGroupFIDs().Length >0)
											{
												// Each group fid of the block overwrites the grp fid
												// attribute in turn. The loop stops early once the
												// updated param text is found in the current tree,
												// and the component below is built either way,
												// carrying the fid set last.
												for(int z = 0; z<fb.GetGroupFIDs().Length; z++)
												{
													//IMPORTANT new in 1.4c (modality embedded in article type 'dropdown')
													if(((ArticleInfo)art[j]).Type == "dropdown")
													{
														XmlNode node = knxNode.GetXmlNodes("grp")[0];
														string tempXml = node.InnerXml;

														// For dropdown articles, the grp value becomes the
														// list 0 to 8 and a wh node with ronly 0 is added
														// under param, once per group fid.
														compTech.SetTagValue("grp", "0,1,2,3,4,5,6,7,8", true);

														vXML.VXMLObjectDescriptor dropdownParams = new vXML.VXMLObjectDescriptor("wh");
														dropdownParams.AddTag("ronly", "0");

														compTech.AddNodeTo(dropdownParams.GetXmlData(), "param");
														dropdownParams = null;
													}
													compTech.SetTagAttribute("grp", "fid", fb.GetGroupFIDs()[z].ID + "");

													if(currentCompTree != null && compTech.GetTagValue("param") != null && currentCompTree.ToString().IndexOf(compTech.GetTagValue("param")) != -1)
														break;
												}
											}
											fb = null;
										}
										catch
										{
											//no new components found based on group fids
										}
									}

									// A type is usable only when every field of its basic info is
									// set. Results with an empty type or description, or -1 in the
									// type ID, texture ID, texture index or scale, are skipped
									// without using a sid.
									COMPONENT.INFO componentInfo =  COMPONENT.GetBasicInfo(((ArticleInfo)art[j]).Type);
									if(componentInfo.type!=null && !"".Equals(componentInfo.type) && componentInfo.description!=null && !"".Equals(componentInfo.description) && componentInfo.typeID!=-1 && componentInfo.textureID!=-1 && componentInfo.textureIndex!= -1
										&& componentInfo.textureScaleFactor!=-1)
									{
										compTech.SetTagValue("name", groupIdxObjs[i].description, true);
										// The shared counter is read and then incremented, so each
										// built component gets the next sid. The check at the top
										// of the article loop stops building once the counter
										// passes MAX_SID_VALUE.
										compTech.SetTagValue("sid", (UNIQUE_SERVER_ID.VALUE++).ToString());
										compTech.SetTagValue("type", componentInfo.type);
										compTech.SetTagValue("class", "Melveto_TechData_"+componentInfo.type);
										compTech.SetTagValue("id", componentInfo.typeID+"");
													
										vXML.VXMLObjectDescriptor compUi = new vXML.VXMLObjectDescriptor("ui");
										vXML.VXMLObjectDescriptor textureNode = new vXML.VXMLObjectDescriptor("texture");
										textureNode.AddTag("id", componentInfo.textureID+"");
										textureNode.AddTag("index", componentInfo.textureIndex+"");
										// The scale is written with '.' as the decimal separator,
										// since a number's string form can use ',' under some
										// cultures.
										textureNode.AddTag("scale", (componentInfo.textureScaleFactor+"").Replace(',', '.'));
										textureNode.AddTag("color", "-1");

										compUi.AddTag("name", groupIdxObjs[i].description, true);
										compUi.AddNode(textureNode.GetXmlData());

										vXML.VXMLObjectDescriptor completeComp = new vXML.VXMLObjectDescriptor("component", "ver", "2.0");
										completeComp.SetTagValue("usable", "1");

										completeComp.AddNode(compTech.GetXmlData());
										completeComp.AddNode(compUi.GetXmlData());
													
										// The category key is "Melveto-Zone" plus the application
										// ID, then an underscore and the component description.
										// The category name shown is the same key with underscores
										// replaced by spaces.
										group = gateways + catID + appID + "_" + componentInfo.description;
										if(!categories.ContainsKey(group))
										{
											ArrayList tempCompOfCateg = new ArrayList();	
											tempCompOfCateg.Add(completeComp);
											categories.Add(group, tempCompOfCateg);
										}
										else
										{
											((ArrayList)categories[group]).Add(completeComp);
										}


										if(this.compData == null)
											this.compData = new ImportedData.IMPORTED_DATA[1];
										else
											Array.Resize(ref this.compData, this.compData.Length+1);

										// The record is filed under the same category key as the
										// tree node, so GetComponentDataFromXML's category matches
										// the tree.
										this.compData[this.compData.Length-1] = GetComponentDataFromXML(completeComp, group);
											
									}
								}
							}
						}
					}
				}

				// One category node is made per key, holding its components in the order they were
				// added.
				foreach(string catId in categories.Keys)
				{
					vXML.VXMLObjectDescriptor temp = new vXML.VXMLObjectDescriptor("category");
					ArrayList components = (ArrayList)categories[catId];
					if(components != null)
					{
						for(int i =0; i< components.Count; i++)
						{
							temp.AddNode(((vXML.VXMLObjectDescriptor)components[i]).GetXmlData());
						}
					}
					temp.SetTagAttribute("category", "id", catId);
					temp.SetTagAttribute("category", "name", catId.Replace("_", " "));
					// Only a category whose Count is positive is attached to compTree.
					if(temp.Count>0)
					{
						compTree.AddNode(temp.GetXmlData());
					}
				}
				categories.Clear();
				categories = null;
			}
		}


		/* Fourth step: create a xml containing the importable scenaries
		 */ 
		private void CreateSceneTree(vXML.VXMLObjectDescriptor currentSceneTree)
		{
			// Needs scenes as well as the group object and device tables; without any of them
			// sceneTree stays null.
			if(groupObjects == null || sysDevices == null || scenes == null)
			{
				sceneTree = null;
				return;
			}

			sceneTree = new vXML.VXMLObjectDescriptor("scenaries");
		   
			if(scenes != null)
			{
				string catID = "Scene", appID = "1";//1.2d changd color
				// Each stored scene yields one category with a single scene component, unless its
				// param is already in the current scene tree.
				foreach(SCENE[] sceneApp in scenes.Values)
				{
					vXML.VXMLObjectDescriptor temp = new vXML.VXMLObjectDescriptor("category");
					vXML.VXMLObjectDescriptor sceneTech = new vXML.VXMLObjectDescriptor("tech");
					sceneTech.SetTagValue("history", "0");
					sceneTech.SetTagValue("dirty", "0");
					sceneTech.SetTagValue("memo", "0");
					sceneTech.SetTagValue("gateway", "1");
					sceneTech.SetTagValue("bus", "Melveto");
					
					vXML.VXMLObjectDescriptor tempParamNode = new vXML.VXMLObjectDescriptor("param");

					vXML.VXMLObjectDescriptor knxNode = new vXML.VXMLObjectDescriptor("knx", "mid", "1");
					// Scene params use pid 0 and list their devices in the grp ref attribute
					// instead of an obj node.
					knxNode.SetTagAttribute("knx", "pid", "0");
						
					// For each entry, refGrpObj collects the device address of the first group
					// object of the same application whose group index type and group index both
					// match. An address already contained in the string is not added again.
					string refGrpObj = "";
					for(int i = 0; i<sceneApp.Length; i++)
					{
						if(sceneApp[i].applicationID != null && !"".Equals(sceneApp[i].applicationID))
						{
							// appID becomes the scene ID and names the category below. It is
							// declared outside the loop, so a scene whose entries all lack an
							// application ID reuses the previous scene's value, or "1" for the
							// first scene.
							appID = sceneApp[i].ID;
							if(groupObjects.ContainsKey(sceneApp[i].applicationID))
							{
								GROUP_OBJECT[] grIdxTypeObjs = (GROUP_OBJECT[])groupObjects[sceneApp[i].applicationID];
								for(int j = 0; j<grIdxTypeObjs.Length; j++)
								{
									if(grIdxTypeObjs[j].groupIndexTypeID != null && grIdxTypeObjs[j].groupIndexTypeID.Equals(sceneApp[i].groupTypeIndexID) && grIdxTypeObjs[j].groupIndex != null && grIdxTypeObjs[j].groupIndex.Equals(sceneApp[i].groupIndexID))
									{	
										//added 1.5a delete duplicated components
										if(sysDevices.ContainsKey(grIdxTypeObjs[j].sysDeviceID) && refGrpObj.IndexOf(((SYS_DEVICE)sysDevices[grIdxTypeObjs[j].sysDeviceID]).address) == -1)
										{
											refGrpObj += ((SYS_DEVICE)sysDevices[grIdxTypeObjs[j].sysDeviceID]).address+",";
										}
										break;
									}
								}
							}
						}
					}
					// Cuts the trailing comma, so "1101,1102," becomes "1101,1102"; with no match
					// the list stays empty.
					if(refGrpObj != null && refGrpObj.Length > 0)
						refGrpObj = refGrpObj.Substring(0, refGrpObj.Length-1);

					knxNode.AddTag("grp", "");
					// val is the offset-adjusted scene number and wrt is the raw B16Address, both
					// taken from the first entry, which GetScenes gives the same values as all the
					// others.
					knxNode.AddTagTo("val", sceneApp[0].value, "grp");
					knxNode.SetTagAttribute("val", "wrt", sceneApp[0].address);
					knxNode.SetTagAttribute("grp", "ref", refGrpObj);

					tempParamNode.AddNode(knxNode.GetXmlData());

					// The scene is skipped before a sid is used when the same param text already
					// appears in the current scene tree.
					if(currentSceneTree != null && tempParamNode != null && currentSceneTree.ToString().IndexOf(tempParamNode.ToString()) != -1)
						continue;

					sceneTech.AddNode(tempParamNode.GetXmlData());
					//1.2e export Melveto scenary name
					sceneTech.SetTagValue("name", sceneApp[0].description, true);
					sceneTech.SetTagValue("sid", (UNIQUE_SERVER_ID.VALUE++).ToString());
					sceneTech.SetTagValue("type", "hdscene");
					sceneTech.SetTagValue("class", "Melveto_TechData_"+"hdscene");
					sceneTech.SetTagValue("id", "50000");
						
					vXML.VXMLObjectDescriptor sceneUi = new vXML.VXMLObjectDescriptor("ui");

					vXML.VXMLObjectDescriptor textureNode = new vXML.VXMLObjectDescriptor("texture");
					textureNode.AddTag("id", "0");//0
					textureNode.AddTag("index", "77");//77
					textureNode.AddTag("scale", "50");//50
					textureNode.AddTag("color", "-1");//-1

					sceneUi.AddTag("name", sceneApp[0].description, true);
					sceneUi.AddNode(textureNode.GetXmlData());

					vXML.VXMLObjectDescriptor completeScene = new vXML.VXMLObjectDescriptor("component", "ver", "2.0");
					completeScene.SetTagValue("usable", "1");

					completeScene.AddNode(sceneTech.GetXmlData());
					completeScene.AddNode(sceneUi.GetXmlData());

					temp.AddNode(completeScene.GetXmlData());
					// Scene ID 12 gives the category id "Scene_12" and the name "Scene 12".
					temp.SetTagAttribute("category", "id", catID+"_"+appID);
					temp.SetTagAttribute("category", "name", catID+" "+appID);
					
					sceneTree.AddNode(temp.GetXmlData());

					if(this.sceneData == null)
						this.sceneData = new ImportedData.IMPORTED_DATA[1];
					else
						Array.Resize(ref this.sceneData, this.sceneData.Length+1);

					// The record is filed under the bare scene ID, not under the category id with
					// the "Scene_" prefix.
					this.sceneData[this.sceneData.Length-1] = GetSceneDataFromXML(completeScene, appID);
				}
			}
		}

		//melveto ws methods

		/// <summary>
		/// Tests if data was exported from Melveto WebServer
		/// </summary>
		/// <param name="data">xml descriptor containg Melveto data</param>
		/// <returns>true if data was exported from melveto eiblistener, false otherwise</returns>
		private bool TestMelvetoWS(vXML.VXMLObjectDescriptor data)
		{
			if(data == null)
				return false;
			// Any plant node marks the web server export; a null descriptor or no plant node
			// selects the table-based path.
			XmlNodeList tempListNodes = data.GetXmlNodes("plant");
			
			if(tempListNodes != null && tempListNodes.Count>0)
				return true;
			
			return false;
		}

		private bool ParseMelvetoWS(vXML.VXMLObjectDescriptor data, vXML.VXMLObjectDescriptor currentCompTree, vXML.VXMLObjectDescriptor currentSceneTree)
		{
			// Returns false without touching any field when data has no plant node.
			if(!TestMelvetoWS(data))
				return false;

			//byme address = g-addr of bus coupler, scenes are before by-me addresses
			string bymeAddr = (data.GetNodeAttributes("configurator") != null && data.GetNodeAttributes("configurator")["offset"] != null)? data.GetNodeAttributes("configurator")["offset"].Value : null;
						
			XmlNodeList applFuncsNodeList = data.GetXmlNodes("application");
			
			if(applFuncsNodeList != null && applFuncsNodeList.Count>0)
			{
				// The trees exist only when there is at least one application node; otherwise both
				// stay null and false is returned.
				compTree = new vXML.VXMLObjectDescriptor("components");
				sceneTree = new vXML.VXMLObjectDescriptor("scenaries");

				vXML.VXMLObjectDescriptor applFuncsNodeRoot = new vXML.VXMLObjectDescriptor();
				int applFuncID = -1;
				string applFuncName = null;

				bool loadingAppFunc = false;

				Hashtable compCategories = new Hashtable();
				Hashtable scenCategories = new Hashtable();


				vXML.VXMLObjectDescriptor[] allMelvetoWSObjs = null;

				COMPONENT.INFO tempInfoComp;
				string catIDComp;

				foreach(XmlNode root in applFuncsNodeList)
				{
					loadingAppFunc = false;
												
					if(applFuncsNodeRoot.LoadDataFromXML(root))
					{
						try
						{
							// A missing id becomes "-1", which matches no case. An id that is not
							// a number or lies outside the Int16 range, such as "70000", throws
							// and skips the application.
							applFuncID = Convert.ToInt16((applFuncsNodeRoot.GetNodeAttributes("application") != null && applFuncsNodeRoot.GetNodeAttributes("application")["id"] != null)? applFuncsNodeRoot.GetNodeAttributes("application")["id"].Value : "-1");
							applFuncName = (applFuncsNodeRoot.GetNodeAttributes("application") != null && applFuncsNodeRoot.GetNodeAttributes("application")["name"] != null)? applFuncsNodeRoot.GetNodeAttributes("application")["name"].Value : "Unknown";
						}
						catch
						{
							continue;
						}
						allMelvetoWSObjs = null;
						
						// Application ids 0, 1 and 2 build automation, thermostat and load
						// components. Ids 5 and 4 build scenarios: id 4 counts scene numbers from
						// 32 and id 5 from bymeAddr. Any other id builds nothing.
						switch(applFuncID)
						{
							case 0:
								allMelvetoWSObjs = BuildAutomationWS(applFuncsNodeRoot, currentCompTree);
								break;
							case 1:
								allMelvetoWSObjs = this.BuildThermostatWS(applFuncsNodeRoot, currentCompTree);
								break;
							case 2:
								allMelvetoWSObjs = this.BuildLoadWS(applFuncsNodeRoot, currentCompTree);
								break;
							case 5:
								allMelvetoWSObjs = BuildScenarioWS(applFuncsNodeRoot, currentSceneTree, bymeAddr, false );
								loadingAppFunc = true;
								break;
							case 4:
								allMelvetoWSObjs = BuildScenarioWS(applFuncsNodeRoot, currentSceneTree, bymeAddr, true );
								loadingAppFunc = true;
								break;
							default:
								break;
						}

						if(allMelvetoWSObjs != null)
						{
							foreach(vXML.VXMLObjectDescriptor temp2 in allMelvetoWSObjs)
							{
								tempInfoComp = COMPONENT.GetBasicInfo(temp2.GetTagValue("type"));

								// The category key is the application name, an underscore and the
								// type description from GetBasicInfo. "Lights" and "Dimmer" give
								// "Lights_Dimmer", shown as "Lights Dimmer".
								catIDComp = applFuncName + "_" + tempInfoComp.description;

								// Scenario results go to the scene category table and to
								// sceneData; everything else goes to the component table and to
								// compData.
								if(loadingAppFunc)
								{
									if(!scenCategories.ContainsKey(catIDComp))
									{
										ArrayList tempScenOfCateg = new ArrayList();
										tempScenOfCateg.Add(temp2);
										scenCategories.Add(catIDComp, tempScenOfCateg);
									}
									else
									{
										((ArrayList)scenCategories[catIDComp]).Add(temp2);
									}

									if(this.sceneData == null)
										this.sceneData = new ImportedData.IMPORTED_DATA[1];
									else
										Array.Resize(ref this.sceneData, this.sceneData.Length+1);

									this.sceneData[this.sceneData.Length-1] = GetSceneDataFromXML(temp2, catIDComp);
								}
								else
								{
									if(!compCategories.ContainsKey(catIDComp))
									{
										ArrayList tempCompOfCateg = new ArrayList();	
										tempCompOfCateg.Add(temp2);
										compCategories.Add(catIDComp, tempCompOfCateg);
									}
									else
									{
										((ArrayList)compCategories[catIDComp]).Add(temp2);
									}
		
									if(this.compData == null)
										this.compData = new ImportedData.IMPORTED_DATA[1];
									else
										Array.Resize(ref this.compData, this.compData.Length+1);

									this.compData[this.compData.Length-1] = GetComponentDataFromXML(temp2, catIDComp);
								}
							}
						}
					}
				}

					
					
				{
					// A fresh category descriptor is made for each key, so every category holds
					// only its own nodes.
					vXML.VXMLObjectDescriptor tempCat = new vXML.VXMLObjectDescriptor("category");
					// Hashtable key order is not defined, so category order in the output trees
					// can differ from the order of the application nodes. Only categories with a
					// positive Count are attached.
					foreach(string catId in compCategories.Keys)
					{
						tempCat = new vXML.VXMLObjectDescriptor("category");
						ArrayList components = (ArrayList)compCategories[catId];
						if(components != null)
						{
							for(int i =0; i< components.Count; i++)
							{
								tempCat.AddNode(((vXML.VXMLObjectDescriptor)components[i]).GetXmlData());
							}
						}
						tempCat.SetTagAttribute("category", "id", catId);
						tempCat.SetTagAttribute("category", "name", catId.Replace("_", " "));
						if(tempCat.Count>0)
						{
							compTree.AddNode(tempCat.GetXmlData());
						}
					}

					tempCat = new vXML.VXMLObjectDescriptor("category");
					foreach(string catId in scenCategories.Keys)
					{
						tempCat = new vXML.VXMLObjectDescriptor("category");
						ArrayList scenaries = (ArrayList)scenCategories[catId];
						if(scenaries != null)
						{
							for(int i =0; i< scenaries.Count; i++)
							{
								tempCat.AddNode(((vXML.VXMLObjectDescriptor)scenaries[i]).GetXmlData());
							}
						}
						tempCat.SetTagAttribute("category", "id", catId);
						tempCat.SetTagAttribute("category", "name", catId.Replace("_", " "));
						if(tempCat.Count>0)
						{
							sceneTree.AddNode(tempCat.GetXmlData());
						}
					}

				}
					
			}
			else
				return false;

			return true;
		}


		/// <summary>
		/// Reads data and creates automation components xml tree
		/// </summary>
		/// <param name="data">data to parse</param>
		/// <returns>automation components xml tree</returns>
		private vXML.VXMLObjectDescriptor[] BuildAutomationWS(vXML.VXMLObjectDescriptor data, vXML.VXMLObjectDescriptor currentTree)
		{
			if(data == null)
				return null;

			vXML.VXMLObjectDescriptor[] autMgrTree = null;

			// With onlyMain true, only devices whose functional block carries a main attribute are
			// kept, and no type filter is applied when the components are created.
			COMPONENT_WS[] autMgrComps = GetComponentsWS(data, true, null, false);

			if(autMgrComps != null)
			{
				vXML.VXMLObjectDescriptor[] tempAutMgrComp = null;
				
				foreach(COMPONENT_WS temp in autMgrComps)
				{
					tempAutMgrComp = this.CreateComponentWS(temp, currentTree, null);

					if(tempAutMgrComp != null)
					{
						if(autMgrTree == null)
							autMgrTree = new vXML.VXMLObjectDescriptor[tempAutMgrComp.Length];
						else
							Array.Resize(ref autMgrTree, autMgrTree.Length+tempAutMgrComp.Length);
					
						// Appends each component's results. With 2 already stored and 3 new, the
						// array grows to 5 and the new ones are copied to indexes 2 to 4.
						Array.Copy(tempAutMgrComp, 0, autMgrTree,autMgrTree.Length-tempAutMgrComp.Length, tempAutMgrComp.Length);
					}
					
					tempAutMgrComp = null;
				}
			}

			return autMgrTree;
		}


		/// <summary>
		/// Reads data and creates thermostat components xml tree
		/// </summary>
		/// <param name="data">data to parse</param>
		/// <returns>thermostat components xml tree</returns>
		private vXML.VXMLObjectDescriptor[] BuildThermostatWS(vXML.VXMLObjectDescriptor data, vXML.VXMLObjectDescriptor currentTree)
		{
			if(data == null)
				return null;

			vXML.VXMLObjectDescriptor[] thermoDevTree = null;

			COMPONENT_WS[] thermoDevWS = GetComponentsWS(data, true, null, false);

			if(thermoDevWS != null)
			{
				vXML.VXMLObjectDescriptor[] tempThermoDevComp = null;
				COMPONENT_WS tempCompWS;
				
				foreach(COMPONENT_WS temp in thermoDevWS)
				{
					string name = temp.name;
					string gAddr = temp.gAddr;
					// Only the first device of each component is used, with its fid forced to "1".
					// GetComponentsWS returns only components whose devs array holds at least one
					// device, so index 0 exists.
					DEVICE_WS[] devs = new DEVICE_WS[1];
					devs[0] = new DEVICE_WS(temp.devs[0].phAddr, temp.devs[0].pid, "1", temp.devs[0].main);
					tempCompWS = new COMPONENT_WS(name, gAddr, devs);

					tempThermoDevComp = this.CreateComponentWS(tempCompWS, currentTree, null);

					if(tempThermoDevComp != null)
					{
						if(thermoDevTree == null)
							thermoDevTree = new vXML.VXMLObjectDescriptor[tempThermoDevComp.Length];
						else
							Array.Resize(ref thermoDevTree, thermoDevTree.Length+tempThermoDevComp.Length);
					
						Array.Copy(tempThermoDevComp, 0, thermoDevTree,thermoDevTree.Length-tempThermoDevComp.Length, tempThermoDevComp.Length);
					}
					
					tempThermoDevComp = null;
				}
			}

			return thermoDevTree;
		}


		/// <summary>
		/// Reads data and creates load management xml tree
		/// main device component
		/// output component
		/// info component
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private vXML.VXMLObjectDescriptor[] BuildLoadWS(vXML.VXMLObjectDescriptor data, vXML.VXMLObjectDescriptor currentTree)
		{
			if(data == null)
				return null;

			vXML.VXMLObjectDescriptor[] motorMgrTree = null;

			// With onlyMain false, every device with a functional block index is returned, and
			// main decides below whether it becomes a main component or an info component.
			COMPONENT_WS[] motorMgrWS = GetComponentsWS(data, false, null, false);
			COMPONENT_WS[] motorMgrWSInfo = null;

			if(motorMgrWS != null)
			{
				// motors holds one main component per physical address, sorted by the address
				// string. cbParams counts how many main devices share that address; a later device
				// at the same address only raises the count and leaves the stored name and pid
				// unchanged.
				SortedList motors = new SortedList();
				Hashtable cbParams = new Hashtable();
				foreach(COMPONENT_WS tempWS in motorMgrWS)
				{
					if(tempWS.devs != null)
					{
						foreach(DEVICE_WS temp in tempWS.devs)
						{
							if(temp.main)
							{
								if(cbParams.ContainsKey(temp.phAddr))
								{
									cbParams[temp.phAddr] = (int)cbParams[temp.phAddr]+1;
								}
								else
								{
									string name = tempWS.name;
									// A gAddr of "-1" makes CreateComponentWS leave out the grp
									// node for main components.
									string gAddr = "-1";
									DEVICE_WS[] devs = new DEVICE_WS[1];
									devs[0] = new DEVICE_WS(temp.phAddr, temp.pid, temp.fid, temp.main);
									COMPONENT_WS tempComp = new COMPONENT_WS(name, gAddr, devs);
									motors.Add(temp.phAddr, tempComp);

									cbParams.Add(temp.phAddr, 1);
								}
							}
							else
							{
								// Each non-main device becomes its own info component and keeps
								// the group address of the component it came from.
								if(motorMgrWSInfo == null)
									motorMgrWSInfo = new COMPONENT_WS[1];
								else
									Array.Resize(ref motorMgrWSInfo, motorMgrWSInfo.Length+1);

								string name = tempWS.name;
								string gAddr = tempWS.gAddr;
								DEVICE_WS[] devs = new DEVICE_WS[1];
								devs[0] = new DEVICE_WS(temp.phAddr, temp.pid, temp.fid, temp.main);
								COMPONENT_WS tempComp = new COMPONENT_WS(name, gAddr, devs);

								motorMgrWSInfo[motorMgrWSInfo.Length-1] = tempComp;
							}
						}
					}
				}

				//add number of cb params
				COMPONENT_WS[] motorMgrWSMain = null;
				if(motors.Count>0)
				{
					motorMgrWSMain = new COMPONENT_WS[motors.Count];

					int i =0;
					foreach(COMPONENT_WS temp in motors.Values)
					{						
						// The count is appended to the trimmed name, so "Pump " seen on three main
						// devices becomes "Pump (3)".
						motorMgrWSMain[i++] = new COMPONENT_WS(temp.name.Trim()+" (" + cbParams[temp.devs[0].phAddr] + ")", temp.gAddr, temp.devs);
					}
				}

				vXML.VXMLObjectDescriptor[] tempMotorMgrComp = null;
				if(motorMgrWSMain != null)
				{
					foreach(COMPONENT_WS temp in motorMgrWSMain)
					{
						tempMotorMgrComp = this.CreateComponentWS(temp, currentTree, null);

						if(tempMotorMgrComp != null)
						{
							if(motorMgrTree == null)
								motorMgrTree = new vXML.VXMLObjectDescriptor[tempMotorMgrComp.Length];
							else
								Array.Resize(ref motorMgrTree, motorMgrTree.Length+tempMotorMgrComp.Length);
					
							Array.Copy(tempMotorMgrComp, 0, motorMgrTree,motorMgrTree.Length-tempMotorMgrComp.Length, tempMotorMgrComp.Length);
						}
					
						tempMotorMgrComp = null;
					}
				}
				
				tempMotorMgrComp = null;
				if(motorMgrWSInfo != null)
				{
					foreach(COMPONENT_WS temp in motorMgrWSInfo)
					{
						// Info components are built only for article types whose lower-case name
						// occurs inside this string. Main components therefore come first in the
						// result, followed by info ones of these types.
						tempMotorMgrComp = this.CreateComponentWS(temp, currentTree, "info|gfxinfo|labelinfo");

						if(tempMotorMgrComp != null)
						{
							if(motorMgrTree == null)
								motorMgrTree = new vXML.VXMLObjectDescriptor[tempMotorMgrComp.Length];
							else
								Array.Resize(ref motorMgrTree, motorMgrTree.Length+tempMotorMgrComp.Length);
					
							Array.Copy(tempMotorMgrComp, 0, motorMgrTree,motorMgrTree.Length-tempMotorMgrComp.Length, tempMotorMgrComp.Length);
						}
					
						tempMotorMgrComp = null;
					}
				}
			}

			return motorMgrTree;
		}

		/// <summary>
		/// Reads data and creates scenario components xml tree
		/// </summary>
		/// <param name="data">data to parse</param>
		/// <returns>scenario components xml tree</returns>
		private vXML.VXMLObjectDescriptor[] BuildScenarioWS(vXML.VXMLObjectDescriptor data, vXML.VXMLObjectDescriptor currentTree, string bymeAddr, bool globalScenario)
		{
			if(data == null)
				return null;

			vXML.VXMLObjectDescriptor[] scenTree = null;

			// With scenario set to true, devices are kept without looking at functional blocks, so
			// any device with a type and a physical address qualifies.
			COMPONENT_WS[] scenWS = GetComponentsWS(data, false, null, true);
			
			if(scenWS != null)
			{     
				vXML.VXMLObjectDescriptor tempScenComp = null;
				foreach(COMPONENT_WS temp in scenWS)
				{
					// Null results, from an address that does not parse or a scene already in the
					// tree, are dropped.
					tempScenComp = CreateScenarioWS(temp, currentTree, bymeAddr, globalScenario);
                    if(tempScenComp != null)
					{
						if(scenTree == null)
							scenTree = new vXML.VXMLObjectDescriptor[1];
						else
							Array.Resize(ref scenTree, scenTree.Length+1);
						//add new building tree with temp component
						scenTree[scenTree.Length-1] = tempScenComp;
					}
					tempScenComp = null;
				}
			}

			return scenTree;
		}

		/// <summary>
		/// This builds one component per device and matching article, and skips anything whose
		/// param block is already in currentTree. jalrovexTypesToCreate is either null, meaning
		/// every type, or a list of type names joined by "|". The match is a substring search.
		/// </summary>
		private vXML.VXMLObjectDescriptor[] CreateComponentWS(COMPONENT_WS compWS, vXML.VXMLObjectDescriptor currentTree, string jalrovexTypesToCreate)
		{
			if(compWS.devs == null)
				return null;

			// This local array shadows the compTree field, which this method does not touch.
			vXML.VXMLObjectDescriptor[] compTree = null;

			foreach(DEVICE_WS dev in compWS.devs)
			{
				vXML.VXMLObjectDescriptor compTech = new vXML.VXMLObjectDescriptor("tech");
				compTech.SetTagValue("history", "0");
				compTech.SetTagValue("dirty", "0");
				compTech.SetTagValue("memo", "0");
				compTech.SetTagValue("gateway", "1");
				compTech.SetTagValue("bus", "Melveto");

				vXML.VXMLObjectDescriptor tempParamNode = new vXML.VXMLObjectDescriptor("param");

				vXML.VXMLObjectDescriptor knxNode = new vXML.VXMLObjectDescriptor("knx", "mid", "1");
				knxNode.SetTagAttribute("knx", "pid", dev.pid);
				knxNode.AddTag("obj", "");
				knxNode.SetTagAttribute("obj", "adr", dev.phAddr);
				knxNode.SetTagAttribute("obj", "fid", dev.fid);
				// A gAddr of "-1" leaves out the grp node, so the param then has no write address.
				if(compWS.gAddr != "-1")
				{
					knxNode.AddTag("grp", "");
					knxNode.AddTagTo("val", "", "grp");
					knxNode.SetTagAttribute("val", "wrt", compWS.gAddr);
				}

				tempParamNode.AddNode(knxNode.GetXmlData());
				
				// The device is skipped before a sid is used when its param text already appears
				// in the current tree.
				if(currentTree != null && tempParamNode != null && currentTree.ToString().IndexOf(tempParamNode.ToString()) != -1)
					continue;

				compTech.AddNode(tempParamNode.GetXmlData());

				ArrayList art = ARTICLES.GetArticlesByID("melveto", dev.pid);
				if(art != null)
				{
					for(int j = 0; j<art.Count; j++)
					{
						//test global device limit
						if(UNIQUE_SERVER_ID.VALUE > CyneDex.Component.MAX_SID_VALUE)
							break;

						bool recordAdded = false;
						// recordAdded tracks whether the group fid branch built a component for
						// this article, or found one already present.
						if(dev.fid != null)
						{
							try
							{
								// A fid that does not parse as a decimal integer throws into the
								// empty catch, and the plain component below is built instead.
								FunctionalBlock fb = ((ArticleInfo)art[j]).GetFunctionalBlockByID(Convert.ToInt32(dev.fid));
								if(fb != null && fb.GetGroupFIDs() != null && fb.GetGroupFIDs().Length >0)
								{
									// One component is built per group fid of the block and named
									// after the group fid's description, so "Fan" and "Speed" give
									// "Fan (Speed)".
									for(int z = 0; z<fb.GetGroupFIDs().Length; z++)
									{
										//1.5c embedded modality parameterizations (6 type articles) now parametrized directly 'dropdown'
										if(((ArticleInfo)art[j]).Type == "dropdown")
										{
											XmlNode node = knxNode.GetXmlNodes("grp")[0];
											string tempXml = node.InnerXml;

											compTech.SetTagValue("grp", "0,1,2,3,4,5,6,7,8", true);
											
											vXML.VXMLObjectDescriptor dropdownParams = new vXML.VXMLObjectDescriptor("wh");
											dropdownParams.AddTag("ronly", "0");

											compTech.AddNodeTo(dropdownParams.GetXmlData(),  "param");
											dropdownParams = null;
										}
                                        compTech.SetTagAttribute("grp", "fid", fb.GetGroupFIDs()[z].ID+"");

										// A group fid whose param is already in the tree builds
										// nothing, yet still counts as recorded, so no plain
										// component is added for this article.
										if(currentTree != null && compTech.GetTagValue("param") != null && currentTree.ToString().IndexOf(compTech.GetTagValue("param")) != -1)
										{
											recordAdded = true;
											continue;
										}

										COMPONENT.INFO componentInfo =  COMPONENT.GetBasicInfo(((ArticleInfo)art[j]).Type);
										if(componentInfo.type != null && !"".Equals(componentInfo.type) && componentInfo.description != null && !"".Equals(componentInfo.description) && componentInfo.typeID != -1 && componentInfo.textureID != -1 && componentInfo.textureIndex != -1 && componentInfo.textureScaleFactor != -1)
										{
											if(jalrovexTypesToCreate == null || jalrovexTypesToCreate.ToLower().IndexOf(componentInfo.type.ToLower()) != -1)
											{
												compTech.SetTagValue("name", compWS.name + " (" + fb.GetGroupFIDs()[z].Description + ")" , true);
												compTech.SetTagValue("sid", (UNIQUE_SERVER_ID.VALUE++).ToString());
												compTech.SetTagValue("type", componentInfo.type);
                                        
                                                compTech.SetTagValue("class", "Melveto_TechData_"+componentInfo.type);
                                                compTech.SetTagValue("id", componentInfo.typeID+"");
											
												vXML.VXMLObjectDescriptor compUi = new vXML.VXMLObjectDescriptor("ui");
												vXML.VXMLObjectDescriptor textureNode = new vXML.VXMLObjectDescriptor("texture");
												textureNode.AddTag("id", componentInfo.textureID+"");
												textureNode.AddTag("index", componentInfo.textureIndex+"");
												textureNode.AddTag("scale", (componentInfo.textureScaleFactor+"").Replace(',', '.'));
                                                textureNode.AddTag("color", "-1");

												compUi.AddTag("name", compWS.name, true);
												compUi.AddNode(textureNode.GetXmlData());

												vXML.VXMLObjectDescriptor completeComp = new vXML.VXMLObjectDescriptor("component", "ver", "2.0");
												completeComp.SetTagValue("usable", "1");

												completeComp.AddNode(compTech.GetXmlData());
												completeComp.AddNode(compUi.GetXmlData());
														
												if(compTree == null)
													compTree = new vXML.VXMLObjectDescriptor[1];
												else
													Array.Resize(ref compTree, compTree.Length+1);

												//add new building tree with temp component
												compTree[compTree.Length-1] = completeComp;
												recordAdded = true;
											}
										}
									}
								}
								fb = null;
							}
							catch
							{
							}
						}
						// When no group-fid component was added for this article, one plain
						// component is built. This covers a null fid, a fid with no functional
						// block and an exception.
						if(!recordAdded)
						{

						// Same validity and type filter checks as above, but the name carries no
						// group fid suffix.
						COMPONENT.INFO componentInfo =  COMPONENT.GetBasicInfo(((ArticleInfo)art[j]).Type);
						if(componentInfo.type != null && !"".Equals(componentInfo.type) && componentInfo.description != null && !"".Equals(componentInfo.description) && componentInfo.typeID != -1 && componentInfo.textureID != -1 && componentInfo.textureIndex != -1 && componentInfo.textureScaleFactor != -1)
						{
                            if(jalrovexTypesToCreate == null || jalrovexTypesToCreate.ToLower().IndexOf(componentInfo.type.ToLower()) != -1)
							{
                                compTech.SetTagValue("name", compWS.name, true);
                                compTech.SetTagValue("sid", (UNIQUE_SERVER_ID.VALUE++).ToString());
												compTech.SetTagValue("type", componentInfo.type);
                                        
                                compTech.SetTagValue("class", "Melveto_TechData_"+componentInfo.type);
                                compTech.SetTagValue("id", componentInfo.typeID+"");
											
								vXML.VXMLObjectDescriptor compUi = new vXML.VXMLObjectDescriptor("ui");
								vXML.VXMLObjectDescriptor textureNode = new vXML.VXMLObjectDescriptor("texture");
								textureNode.AddTag("id", componentInfo.textureID+"");
								textureNode.AddTag("index", componentInfo.textureIndex+"");
								textureNode.AddTag("scale", (componentInfo.textureScaleFactor+"").Replace(',', '.'));
                                textureNode.AddTag("color", "-1");

								compUi.AddTag("name", compWS.name, true);
								compUi.AddNode(textureNode.GetXmlData());

                                vXML.VXMLObjectDescriptor completeComp = new vXML.VXMLObjectDescriptor("component", "ver", "2.0");
								completeComp.SetTagValue("usable", "1");

								completeComp.AddNode(compTech.GetXmlData());
								completeComp.AddNode(compUi.GetXmlData());

								if(compTree == null)
									compTree = new vXML.VXMLObjectDescriptor[1];
								else
									Array.Resize(ref compTree, compTree.Length+1);

								//add new building tree with temp component
								compTree[compTree.Length-1] = completeComp;
								}
                            }
						}
					}
				}
			}

			return compTree;
		}

		private vXML.VXMLObjectDescriptor CreateScenarioWS(COMPONENT_WS compWS, vXML.VXMLObjectDescriptor currentTree, string bymeAddr, bool globalScenario)
		{
			if(compWS.devs == null)
					return null;

				vXML.VXMLObjectDescriptor scenTechNode = new vXML.VXMLObjectDescriptor("tech");
				scenTechNode.SetTagValue("history", "0");
				scenTechNode.SetTagValue("dirty", "0");
				scenTechNode.SetTagValue("memo", "0");
				scenTechNode.SetTagValue("gateway", "1");
				scenTechNode.SetTagValue("bus", "Melveto");

				vXML.VXMLObjectDescriptor tempParamNode = new vXML.VXMLObjectDescriptor("param");

				vXML.VXMLObjectDescriptor knxNode = new vXML.VXMLObjectDescriptor("knx", "mid", "1");
				knxNode.SetTagAttribute("knx", "pid", "0");

				if(compWS.devs == null)
					return null;

				// The ref list joins the physical addresses of all devices except "-1".
				// GetDevicesWS keeps only devices whose address is neither null nor "-1" and
				// returns at least one, so the string is non-empty before its last comma is cut.
				string refGrpObj = "";
				foreach(DEVICE_WS dev in compWS.devs)
				{
					if(dev.phAddr != "-1")
						refGrpObj+= dev.phAddr+","; 
				}
				refGrpObj = refGrpObj.Substring(0, refGrpObj.Length-1);

				//IMPORTANT new in 1.4c
				string dpVal = "1";

				
				try
				{
					if(globalScenario)
					{//old method
						// For global scenarios the number is the group address minus 32; "0A25" is
						// 2597, giving 2565.
						int tempScen = Convert.ToInt32(compWS.gAddr, 16)-32;
						dpVal = tempScen+"";
					}
					else
					{//new method in 1.4c
						// Other scenarios subtract the configurator offset, so "0A25" minus "0A00"
						// is 37.
						int tempScen = Convert.ToInt32(compWS.gAddr, 16)-Convert.ToInt32(bymeAddr, 16);
						dpVal = tempScen+"";
					}
				}
				catch
				{
                    // A group address or offset that does not parse drops the scenario.
                    return null;
				}
				
				knxNode.AddTag("grp", "");
				knxNode.AddTagTo("val", dpVal, "grp");
				knxNode.SetTagAttribute("val", "wrt", compWS.gAddr);
				knxNode.SetTagAttribute("grp", "ref", refGrpObj);

				tempParamNode.AddNode(knxNode.GetXmlData());
	
				// A scene that was already imported is dropped before a sid is taken.
				if(currentTree != null && tempParamNode != null && currentTree.ToString().IndexOf(tempParamNode.ToString()) != -1)
					return null;

				scenTechNode.AddNode(tempParamNode.GetXmlData());
				//1.2e export Melveto scenary name
				scenTechNode.SetTagValue("name", compWS.name, true);
				// Each scene that is built takes the next value of the shared sid counter.
				scenTechNode.SetTagValue("sid", (UNIQUE_SERVER_ID.VALUE++).ToString());
				scenTechNode.SetTagValue("type", "hdscene");
				scenTechNode.SetTagValue("class", "Melveto_TechData_"+"hdscene");
				scenTechNode.SetTagValue("id", "50000");
						
				vXML.VXMLObjectDescriptor sceneUi = new vXML.VXMLObjectDescriptor("ui");

				vXML.VXMLObjectDescriptor textureNode = new vXML.VXMLObjectDescriptor("texture");
				textureNode.AddTag("id", "0");//0
				textureNode.AddTag("index", "77");//77
				textureNode.AddTag("scale", "50");//50
				textureNode.AddTag("color", "-1");//-1

				sceneUi.AddTag("name", compWS.name, true);
				sceneUi.AddNode(textureNode.GetXmlData());

				vXML.VXMLObjectDescriptor completeScene = new vXML.VXMLObjectDescriptor("component", "ver", "2.0");
				completeScene.SetTagValue("usable", "1");

				completeScene.AddNode(scenTechNode.GetXmlData());
				completeScene.AddNode(sceneUi.GetXmlData());

				return completeScene;
		}

		/// <summary>
		/// Reads all components from Melveto xml WS 4.3
		/// </summary>
		/// <param name="data">data to parse</param>
		/// <param name="onlyMain">true if only componentes flagged as master have to be retrieved</param>
		/// <param name="pidFilter">if != null only components having pids in this string will be retrieved. pids separated by | ex: 20|21|1C</param>
		/// <param name="scenario">true indicates this method is called for scenario components and not for others</param>
		/// <returns></returns>
		private COMPONENT_WS[] GetComponentsWS(vXML.VXMLObjectDescriptor data, bool onlyMain, string pidFilter, bool scenario)
		{
			if(data == null)
				return null;
			
			COMPONENT_WS[] comps = null;
			COMPONENT_WS temp;

			//by-me comp	
			XmlNodeList indexNodeList = data.GetXmlNodes("index");
			vXML.VXMLObjectDescriptor indexNodeRoot=null;
				
			// Produces one candidate per index node. ExtractComponentDataWS signals rejection with
			// a gAddr of "-1", and only the other candidates are kept, in document order.
			foreach(XmlNode root in indexNodeList)
			{
				indexNodeRoot = new vXML.VXMLObjectDescriptor();
				if(indexNodeRoot.LoadDataFromXML(root))
				{
					temp = ExtractComponentDataWS(indexNodeRoot, onlyMain, pidFilter, scenario);
					if(temp.gAddr != "-1")
					{
						if(comps == null)
							comps = new COMPONENT_WS[1];
						else
							Array.Resize(ref comps, comps.Length+1);
						comps[comps.Length-1] = temp;
					}
				}
			}

			return comps;
		}

		/// <summary>
		/// Retreives components properties from "index" node xml tag
		/// 
		/// if scenario flag is true, method will retrieve scenarios that have at least one device with pid!=-1 and
		/// physical address != -1, (regardless of if is main or not, and if device has functional block or not)
		/// </summary>
		/// <param name="data"></param>
		/// <param name="onlyMain">true if only masters have to be retrieved</param>
		/// <param name="pidFilter">if != null only components having pids in this string will be retrieved. pids separated by | ex: 20|21|1C</param>
		/// <param name="scenario">true indicates this method is called for scenario components and not for others</param>
		/// <returns></returns>
		private COMPONENT_WS ExtractComponentDataWS(vXML.VXMLObjectDescriptor data, bool onlyMain, string pidFilter, bool scenario)
		{
			COMPONENT_WS compData = new COMPONENT_WS(null, "-1", null);
			
			if(data == null)
				return new COMPONENT_WS(null, "-1", null);

			// name defaults to "Unknown" when the index has no label.
			compData.name = (data.GetNodeAttributes("index") != null && data.GetNodeAttributes("index")["label"] != null)? data.GetNodeAttributes("index")["label"].Value : "Unknown";
			
			XmlNodeList dataPointTypeNodeList = data.GetXmlNodes("datapointtypes"), grpObjNodeList;
			vXML.VXMLObjectDescriptor dataPointTypeNodeRoot=null, grpObjNodeRoot=null;
			// Takes the smallest group address over all group objects of all datapoint types,
			// starting at 65535. "0A05" and "0A02" give 2562, written as "0A02". With no parseable
			// address the value stays 65535 and becomes "FFFF", which GetComponentsWS still
			// accepts.
			int tempAddress = 65535;

			foreach(XmlNode root in dataPointTypeNodeList)
			{
					dataPointTypeNodeRoot = new vXML.VXMLObjectDescriptor();
					if(!dataPointTypeNodeRoot.LoadDataFromXML(root))
					{
						dataPointTypeNodeRoot = null;
						continue;
					}
					
					grpObjNodeList = dataPointTypeNodeRoot.GetXmlNodes("groupobject");
					// A single datapoint type without group objects rejects the whole component,
					// even if other datapoint types had addresses.
					if(grpObjNodeList == null || grpObjNodeList.Count == 0)
					{
						return new COMPONENT_WS(null, "-1", null);
					}
						

					grpObjNodeRoot = null;
					int gAddr = 0;
					foreach(XmlNode gaddr in grpObjNodeList)
					{
						grpObjNodeRoot = new vXML.VXMLObjectDescriptor();
						if(!grpObjNodeRoot.LoadDataFromXML(gaddr))
						{
							grpObjNodeRoot = null;
							continue;
						}
						else
						{
							if(grpObjNodeRoot.GetNodeAttributes("groupobject") == null || grpObjNodeRoot.GetNodeAttributes("groupobject")["address"] == null)
							{
								grpObjNodeRoot = null;
								continue;
							}
						
							try
							{
								// An address that is missing or not hex is skipped on its own,
								// without affecting the others.
								gAddr = Convert.ToInt32(grpObjNodeRoot.GetNodeAttributes("groupobject")["address"].Value, 16);
								if(gAddr<tempAddress)
									tempAddress = gAddr;
							}
							catch
							{
								grpObjNodeRoot = null;
								continue;
							}
						}
						grpObjNodeRoot = null;
					}
					dataPointTypeNodeRoot = null;
					grpObjNodeRoot = null;
					grpObjNodeList = null;
			}
			compData.gAddr = tempAddress.ToString("X4");

			dataPointTypeNodeList = null;
			dataPointTypeNodeList = data.GetXmlNodes("device");
			// A component whose device nodes all fail in GetDevicesWS is rejected.
			compData.devs = GetDevicesWS(dataPointTypeNodeList, onlyMain, pidFilter, scenario);
			if(compData.devs == null)
				return new COMPONENT_WS(null, "-1", null);

			return compData;


		}

		/// <summary>
		/// Retreives devices from xml node tag
		/// 
		/// if scenario flag is true, method will retrieve sceanarios from devices of app func groups that have at least one device with pid!=-1 and
		/// physical address != -1, (regardless of if is main or not, and if device has functional block or not)
		/// </summary>
		/// <param name="devNodeList">xml tag device nodelist to retrieve devices from</param>
		/// <param name="onlyMain">true if only masters have to be retrieved</param>
		/// <param name="pidFilter">if != null only components having pids in this string will be retrieved. pids separated by | ex: 20|21|1C</param>
		/// <param name="scenario">true indicates this method is called for scenario components and not for others</param>
		/// <returns>array of DEVICE_WS</returns>
		private DEVICE_WS[] GetDevicesWS(XmlNodeList devNodeList, bool onlyMain, string pidFilter, bool scenario)
		{
			if(devNodeList == null || devNodeList.Count == 0)
				return null;
			
			DEVICE_WS[] devs = null;
			DEVICE_WS temp = new DEVICE_WS("-1", "-1", "-1", false);

			//device nodes
			vXML.VXMLObjectDescriptor devNodeRoot = null;
			//fb and prop nodes
			vXML.VXMLObjectDescriptor fbNodeRoot = null, propNodeRoot = null;
			//event nodes
			XmlNodeList tempNodeList;

			//device tags
			foreach(XmlNode root in devNodeList)
			{
				temp = new DEVICE_WS("-1", "-1", "-1", false);
				devNodeRoot = new vXML.VXMLObjectDescriptor();
				if(devNodeRoot.LoadDataFromXML(root))
				{
					// A missing address attribute gives null, which drops the device below.
					temp.phAddr = (devNodeRoot.GetNodeAttributes("device") != null && devNodeRoot.GetNodeAttributes("device")["address"] != null)? devNodeRoot.GetNodeAttributes("device")["address"].Value : null;
					try
					{
						temp.pid = (devNodeRoot.GetNodeAttributes("device") != null && devNodeRoot.GetNodeAttributes("device")["type"] != null)? devNodeRoot.GetNodeAttributes("device")["type"].Value : null;
						if(temp.pid == null)
							continue;
						int tempPidInt = Convert.ToInt32(temp.pid, 16);
						// pid is normalised to at least two upper-case hex digits, so "1c" gives
						// "1C" and "5" gives "05". A missing or non-hex type skips the device.
						temp.pid = tempPidInt.ToString("X2");

						// pidFilter matches by substring after lower-casing; the callers in this
						// class pass null.
						if(pidFilter != null && temp.pid != null && pidFilter.ToLower().IndexOf(temp.pid.ToLower()) == -1)
							continue;
					}
					catch
					{
						continue;
					}
					if(temp.phAddr == null || temp.pid == null)
						devNodeRoot = null;
					else
					{
						// Outside scenario mode, a device needs a functional block with a
						// properties child to get its fid.
						if(!scenario)
						{//for non-scenario components find masters and fb index

							tempNodeList = devNodeRoot.GetXmlNodes("functionalblock");

							//fb tags
							foreach(XmlNode root2 in tempNodeList)
							{
								fbNodeRoot = new vXML.VXMLObjectDescriptor();
								if(!fbNodeRoot.LoadDataFromXML(root2))
								{
									devNodeRoot = null;
									fbNodeRoot = null;
								}
								else
								{
									// main is true when the block has a main attribute at all,
									// whatever its value. It is set from each block examined, so
									// it ends with the value of the block that supplied the fid.
									temp.main = fbNodeRoot.GetNodeAttributes("functionalblock") != null && fbNodeRoot.GetNodeAttributes("functionalblock")["main"] != null;
									if(!onlyMain || temp.main)
									{
										XmlNodeList propNodeList = fbNodeRoot.GetXmlNodes("properties");

										// Only blocks whose first properties node has a child
										// qualify.
										if(propNodeList!= null && propNodeList.Count != 0 && propNodeList[0].FirstChild != null)
										{
											propNodeRoot = new vXML.VXMLObjectDescriptor();
											propNodeRoot = new vXML.VXMLObjectDescriptor();
											if(!propNodeRoot.LoadDataFromXML(propNodeList[0]))
											{
												propNodeList = null;
												propNodeRoot = null;
												devNodeRoot = null;
												fbNodeRoot = null;
											}
											else
											{
												temp.fid = (fbNodeRoot.GetNodeAttributes("functionalblock") != null && fbNodeRoot.GetNodeAttributes("functionalblock")["index"] != null)? fbNodeRoot.GetNodeAttributes("functionalblock")["index"].Value : null;
												try
												{
													// The continue statements in this try and its catch
													// move on to the next functional block, not to the
													// next device.
													if(temp.fid == null)
														continue;

													int newtempfid = Convert.ToInt32(temp.fid, 16);
													// fid is normalised to upper-case hex without
													// padding, so "0a" gives "A" and "1F" stays "1F".
													temp.fid = newtempfid.ToString("X1");
												}
												catch
												{
													propNodeList = null;
													propNodeRoot = null;
													devNodeRoot = null; 
													fbNodeRoot = null;
													continue;
												}
										
												propNodeList = null;
												propNodeRoot = null; 
												devNodeRoot = null;  
												fbNodeRoot = null;

												// The first block that yields a fid ends the search.
												break;
											}
										}
									}
								}

							}
						}

						//retreives scenaries regardless master flag or fb
						if((temp.fid != "-1") || scenario)
						{
							// A device is kept when it got a fid, or in scenario mode without one,
							// provided its pid and address are not "-1". The array grows by one
							// per kept device in document order.
							if(temp.pid != "-1" && temp.phAddr != "-1")
							{	
								if(devs == null)
									devs = new DEVICE_WS[1];
								else
									Array.Resize(ref devs, devs.Length+1);
								devs[devs.Length-1] = temp;
							}
						}
					}
				}
			}


			return devs;
		}

		/// <summary>
		/// The four getters hand out the fields as they are and return null for anything the
		/// constructor did not build.
		/// </summary>
		public vXML.VXMLObjectDescriptor GetComponentsTree()
		{
			return compTree;
		}

		public vXML.VXMLObjectDescriptor GetScenariesTree()
		{
			return sceneTree;
		}

		public ImportedData.IMPORTED_DATA[] GetComponentsData()
		{
			return compData;
		}

		public ImportedData.IMPORTED_DATA[] GetScenariesData()
		{
			return sceneData;
		}

		/// <summary>
		/// Builds the imported data record of a component
		/// key = pid|address|fid|group fid|write address|type
		/// </summary>
		public static ImportedData.IMPORTED_DATA GetComponentDataFromXML(vXML.VXMLObjectDescriptor comp, string cat)
		{
			// A null or incomplete component still yields a record, with a null key, component and
			// source, and only the category set.
			if(comp == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);

			if(comp.GetNodeAttributes("knx") == null || comp.GetNodeAttributes("knx")["pid"] == null || comp.GetNodeAttributes("knx")["pid"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string pid = comp.GetNodeAttributes("knx")["pid"].Value;

			if(comp.GetNodeAttributes("obj") == null || comp.GetNodeAttributes("obj")["adr"] == null || comp.GetNodeAttributes("obj")["adr"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string adr = comp.GetNodeAttributes("obj")["adr"].Value;

			if(comp.GetNodeAttributes("obj") == null || comp.GetNodeAttributes("obj")["fid"] == null || comp.GetNodeAttributes("obj")["fid"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string fid = comp.GetNodeAttributes("obj")["fid"].Value;

			// The grp fid is the only optional part and becomes an empty string. pid "1C", adr
			// "1101", fid "A", no group fid, wrt "0A02" and type "light" give
			// "1C|1101|A||0A02|light".
			string grpFid = "";
			if(comp.GetNodeAttributes("grp") != null && comp.GetNodeAttributes("grp")["fid"] != null && comp.GetNodeAttributes("grp")["fid"].Value != null)
				grpFid = comp.GetNodeAttributes("grp")["fid"].Value;

			// Components built without a val node, such as load main components whose gAddr is
			// "-1", end up with the null-key record.
			if(comp.GetNodeAttributes("val") == null || comp.GetNodeAttributes("val")["wrt"] == null || comp.GetNodeAttributes("val")["wrt"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string wrt = comp.GetNodeAttributes("val")["wrt"].Value;

			if(comp.GetTagValue("type") == null || comp.GetTagValue("type") == "")
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string type = comp.GetTagValue("type");

			return new ImportedData.IMPORTED_DATA(pid + "|" + adr + "|" + fid + "|" + grpFid + "|" + wrt + "|" + type, comp, "melveto", cat);
		}

		/// <summary>
		/// Builds the imported data record of a scenario
		/// key = pid|ref|write address|value|type
		/// </summary>
		public static ImportedData.IMPORTED_DATA GetSceneDataFromXML(vXML.VXMLObjectDescriptor comp, string cat)
		{
			if(comp == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);

			if(comp.GetNodeAttributes("knx") == null || comp.GetNodeAttributes("knx")["pid"] == null || comp.GetNodeAttributes("knx")["pid"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string pid = comp.GetNodeAttributes("knx")["pid"].Value;

			if(comp.GetNodeAttributes("grp") == null || comp.GetNodeAttributes("grp")["ref"] == null || comp.GetNodeAttributes("grp")["ref"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string refGrpObj = comp.GetNodeAttributes("grp")["ref"].Value;

			if(comp.GetNodeAttributes("val") == null || comp.GetNodeAttributes("val")["wrt"] == null || comp.GetNodeAttributes("val")["wrt"].Value == null)
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string wrt = comp.GetNodeAttributes("val")["wrt"].Value;

			// val is the scene number written under grp. pid "0", ref "1101,1102", wrt "0A25", val
			// "37" and type "hdscene" give "0|1101,1102|0A25|37|hdscene".
			if(comp.GetTagValue("val") == null || comp.GetTagValue("val") == "")
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string val = comp.GetTagValue("val");

			if(comp.GetTagValue("type") == null || comp.GetTagValue("type") == "")
				return new ImportedData.IMPORTED_DATA(null, null, null, cat);
			string type = comp.GetTagValue("type");

			return new ImportedData.IMPORTED_DATA(pid + "|" + refGrpObj + "|" + wrt + "|" + val + "|" + type, comp, "melveto", cat);
		}
	}
}
