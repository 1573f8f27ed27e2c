/*
 * Exports the project open in the form to the remote system's Firebird database and then runs the
 * reload program so the remote services pick up the new data. ExportBHData first checks its single
 * login parameter and the remote version. It then walks every user's interface tree to collect
 * components and the SIDs that scenes and schedules point at, and totals the addresses used on
 * each bus so that TestEveModel can check them against the model. A first connection verifies the
 * login and reads the stored project row; a second one does all the writes. Each failure sets
 * globalErrorMessage and returns false, and the progress dialog shows progress and can abort the
 * export.
 */
using System;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;

using CyneDex;
using jalvoTec;
using WhiteHorn.Dialog;
using WhiteHorn.Data;
using WhiteHorn.Timer;
using vXML;

namespace WhiteHorn
{
	public partial class WhiteHornForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Expects param to hold exactly one element, later cast to WhiteHorn.Data.User, whose
		/// Login and Password are checked against the USERS table. It returns true only after every
		/// write has succeeded and the reload program has exited with code 0. Each translated
		/// message in this method falls back to the inline English text when GetTranslation returns
		/// null.
		/// </summary>
		private bool ExportBHData( object[] param )
		{
			// Rejects the call before any UI or network work when there is no eve object or when
			// param is null or does not hold exactly one element.
			if( this.eve == null || param == null || param.Length != 1 )
			{
				// Sets the error text without showing it; the caller reads globalErrorMessage
				// after a false result.
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1107" ) != null ? LANGUAGES.GetTranslation( "1107" ) : "Wrong eve parameters!\r\nSaving failed!";
				return false;
			}

			this.progressDialog.ShowAnimation( true );

			// storedProjectID stays 0 and projectGUID stays null unless WH_PROJECTS has a row that
			// parses. The later GUID check reads 0 as "no stored project".
			int storedProjectID = 0;
			string projectGUID = null;

			// Aggiorna il tree della UI dell'utilizzare corrente
			if( this.eve.CurrentUser != null )
			{
				// Refreshes the current user's serialized UI and tree from the live panel, so the
				// export below uses what is on screen rather than the last saved copy.
				this.eve.CurrentUser.UI = this.mainPanel1.GetInterfaceSerialization( null );
				this.eve.CurrentUser.UINode = this.mainPanel1.GetUserInterfaceTree();
			}

			this.progressDialog.Message = LANGUAGES.GetTranslation( "1116" ) != null ? LANGUAGES.GetTranslation( "1116" ) : "Exporting data.\r\n\r\nVerifying EVE model...";

			// Asks the system at eve.IP for its version and model. A null in either one is
			// reported as a connection failure, because both values are needed for the checks that
			// follow.
			Data.Eve.EVE_INFO inf = Data.Eve.GetInfo( this.eve.IP );
			if( inf.version == null || inf.model == null )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1117" ) != null ? LANGUAGES.GetTranslation( "1117" ) : "Unable to connect to EVE system.\r\nVerify LAN connection and EVE status.";
				return false;
			}
			// The versions are compared as strings with String.CompareTo, and any version that
			// orders before RES.EVE_NEW_KNX_VERSION is rejected. Both values are put into the %s1
			// and %s2 placeholders of the message.
			if( inf.version.CompareTo( RES.EVE_NEW_KNX_VERSION ) < 0 )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1118" ) != null ? LANGUAGES.GetTranslation( "1118" ) : "Your EVE system version is %s1 and isn't compatible with this 'Eve Manager' version!\r\nYou need at least version %s2.*\r\nPlease upgrade your EVE system firmware.";
				this.globalErrorMessage = this.globalErrorMessage.Replace( "%s1", inf.version );
				this.globalErrorMessage = this.globalErrorMessage.Replace( "%s2", RES.EVE_NEW_KNX_VERSION );
				return false;
			}

			//Valuto la quantità di elementi da processare
			int elements = 13;
			if( this.eve != null && this.eve.Users != null )
			{
				elements += this.eve.Users.Length;
			}

			elements += mainPanel1.CountScenes;
			elements += mainPanel1.CountComponents;
			elements += mainPanel1.CountEvents;
			elements += mainPanel1.CountTimers;

			//Traccia di tutti i componenti
			Hashtable allComponents_1 = new Hashtable();

			// allComponents_1 and allComponents_2 are keyed by TechData.SID, so a component that
			// appears in several users' interfaces is stored only once, and the first one found is
			// kept. The first map holds konnex/knx components; the second holds every component
			// outside class "none", so the two maps can overlap.
			Hashtable allComponents_2 = new Hashtable();

			//Contatore di reviti utenti appartenenti al progetto
			ArrayList oldRevisionUsers = new ArrayList();

			//Traccia di tutti gli indirizzi KNX da monitorare
			ArrayList knxMonitorAddresses = new ArrayList();

			//Traccio i vrscene linkati
			ArrayList linkedScenes = new ArrayList();

			// data is reused for each user; a new BHData is built from that user's tree on every
			// pass.
			BHData data;
			if( this.eve.Users != null )
			{
				// For each user this pass collects components and addresses only. Nothing is
				// written to the database until the second connection is opened further down.
				for( int u = 0; u < this.eve.Users.Length; u++ )
				{
					data = null;

					// Se non presente decoro l'attributo TreeNode
					if( this.eve.Users[u].UINode == null )
					{
						// A user with no tree has the stored UI string parsed and loaded into
						// mainPanel1 so the tree can be read back. This replaces what the panel
						// shows. If parsing fails, UINode stays null and is passed to BHData
						// unchanged.
						VXMLObjectDescriptor ui = new VXMLObjectDescriptor();
						if( ui.LoadDataFromString( this.eve.Users[u].UI ) )
						{
							this.mainPanel1.LoadUserInterface( ui, null, false );
							this.eve.Users[u].UINode = this.mainPanel1.GetUserInterfaceTree();
						}
					}

					data = new BHData( this.eve.Users[u].UINode );
					if( data != null )
					{
						CyneDex.Component[] components = null;
						// Components of class konnex or knx go into allComponents_1. Later they
						// are saved with SaveKonnexComponentsData when the COMPONENTS_EIB and
						// COMPONENTS_JALROVEX tables exist.
						components = data.GetComponentsByClasses( new string[] { "konnex", "knx" } );
						if( components != null )
						{
							for( int c = 0; c < components.Length; c++ )
							{
								if( !allComponents_1.ContainsKey( components[c].TechData.SID ) )
									allComponents_1.Add( components[c].TechData.SID, components[c] );
							}
						}
						// Every component not in class "none" goes into allComponents_2. The
						// nested checks run only the first time a SID is seen, so each SID is
						// examined once across all users.
						components = data.GetComponentsNotInClasses( new string[] { "none" } );
						if( components != null )
						{
							for( int c = 0; c < components.Length; c++ )
							{
								if( !allComponents_2.ContainsKey( components[c].TechData.SID ) )
								{
									allComponents_2.Add( components[c].TechData.SID, components[c] );

									// knxMonitorAddresses collects SIDs whose bus type is not
									// "knx" (case-insensitive). Only these are counted when the
									// per-bus address totals are built below.
									if( !knxMonitorAddresses.Contains( components[c].TechData.SID ) && components[c].TechData.BusType.ToLower() != "knx" )
									{
										knxMonitorAddresses.Add( components[c].TechData.SID );
									}

									// A vrscene component keeps XML in its Blob. The link/with
									// attribute and every set/id attribute name other components
									// by SID. Those SIDs go into linkedScenes so the targets are
									// saved at the end even if no user panel contains them, and
									// targets that are not knx are also counted for addresses.
									if( components[c].TechData.EveType == "vrscene" )
									{
										VXMLObjectDescriptor ds = new VXMLObjectDescriptor();
										if( ds.LoadDataFromString( components[c].TechData.Blob ) )
										{
											if( ds.GetNodeAttributes( "link" ) != null && ds.GetNodeAttributes( "link" )["with"] != null && ds.GetNodeAttributes( "link" )["with"].Value != null )
											{
												// Convert.ToInt32 throws on a value that is not
												// numeric. The empty catch skips only that
												// reference, and the scan of the scene goes on.
												try
												{
													int linkedSID = Convert.ToInt32( ds.GetNodeAttributes( "link" )["with"].Value );

													if( !linkedScenes.Contains( linkedSID ) )
														linkedScenes.Add( linkedSID );

													// The target SID is looked up in mainPanel1 and
													// counted only when it exists, has TechData and is
													// not on the knx bus.
													if( !knxMonitorAddresses.Contains( linkedSID ) && this.mainPanel1.GetComponentBySID( linkedSID ) != null && this.mainPanel1.GetComponentBySID( linkedSID ).TechData != null && this.mainPanel1.GetComponentBySID( linkedSID ).TechData.BusType.ToLower() != "knx" )
													{
														knxMonitorAddresses.Add( linkedSID );
													}
												}
												catch
												{
												}
											}

											// Each set node is loaded into its own descriptor, so
											// GetNodeAttributes("set") reads the attributes of
											// that node rather than the first set in the blob.
											System.Xml.XmlNodeList setNodes = ds.GetXmlNodes( "set" );
											if( setNodes != null )
											{
												VXMLObjectDescriptor variable = null;
												foreach( System.Xml.XmlNode variableNode in setNodes )
												{
													variable = null;
													variable = new VXMLObjectDescriptor();

													if( variable.LoadDataFromXML( variableNode ) && variable.GetNodeAttributes( "set" ) != null && variable.GetNodeAttributes( "set" )["id"] != null && variable.GetNodeAttributes( "set" )["id"].Value != null )
													{
														try
														{
															// The same parse-and-skip rule as for the link
															// target applies: a set/id that is not numeric is
															// ignored.
															int linkedSID = Convert.ToInt32( variable.GetNodeAttributes( "set" )["id"].Value );

															if( !linkedScenes.Contains( linkedSID ) )
																linkedScenes.Add( linkedSID );

															if( !knxMonitorAddresses.Contains( linkedSID ) && this.mainPanel1.GetComponentBySID( linkedSID ) != null && this.mainPanel1.GetComponentBySID( linkedSID ).TechData != null && this.mainPanel1.GetComponentBySID( linkedSID ).TechData.BusType.ToLower() != "knx" )
															{
																knxMonitorAddresses.Add( linkedSID );
															}
														}
														catch
														{
														}
													}
												}
											}
										}
									}
								}
							}
						}
						components = null;

						// Each user adds one list of addresses. The lists are merged and
						// de-duplicated below, and the merged count goes to TestEveModel.
						oldRevisionUsers.Add( data.GetKNXAddresses() );
					}
				}
			}

			// Targets of scheduled actions are counted too. This uses the same filter the
			// scheduler rows use later: only events with at least one action and at least one cron
			// entry from GetTimers, so the count covers what is actually scheduled.
			TimedEventDataCollection timedEvents = this.mainPanel1.GetTimedEvents();
			if( timedEvents != null && timedEvents.GetEventsByProjectID( projectID ) != null )
			{
				SortedList events = timedEvents.GetEventsByProjectID( projectID );
				foreach( TimedEventDataCollection.TIMED_EVENT timedEvent in events.Values )
				{
					if( timedEvent.Actions != null && timedEvent.Actions.Count > 0 )
					{
						string[] timers = this.mainPanel1.GetTimers().GetCronData( projectID, timedEvent.TimerID );
						if( timers != null && timers.Length > 0 )
						{
							SortedList actions = timedEvent.Actions;
							foreach( TimedEventDataCollection.COMPONENT_ACTION action in actions.Values )
							{
								// A scheduled target is added only when it exists in the panel, is
								// not on the knx bus and is not already in the list.
								if( !knxMonitorAddresses.Contains( action.ComponentSID ) && this.mainPanel1.GetComponentBySID( action.ComponentSID ) != null && this.mainPanel1.GetComponentBySID( action.ComponentSID ).TechData != null && this.mainPanel1.GetComponentBySID( action.ComponentSID ).TechData.BusType.ToLower() != "knx" )
								{
									knxMonitorAddresses.Add( action.ComponentSID );
								}
							}
						}
					}
				}
			}

			//Trasformo l'arraylist di arraylist in arraylist semplice e rimuovo i duplicati
			ArrayList oldRevisionUsersKNX_Addresses = new ArrayList();
			// Flattens the per-user lists and keeps each address once. For example, users with [A,
			// B] and [B] give [A, B], a count of 2.
			for( int c = 0; c < oldRevisionUsers.Count; c++ )
			{
				for( int a = 0; a < ((ArrayList)oldRevisionUsers[c]).Count; a++ )
				{
					if( !oldRevisionUsersKNX_Addresses.Contains( ((ArrayList)oldRevisionUsers[c])[a] ) )
						oldRevisionUsersKNX_Addresses.Add( ((ArrayList)oldRevisionUsers[c])[a] );
				}
			}
			// The per-user lists are dropped after merging; only the de-duplicated list is used
			// from here on.
			oldRevisionUsers = null;
			
			//Costruisco l'arraylist di allocazione per ogni tecnologia di tutti i componenti
			Hashtable techIndirizz=new Hashtable();
			// techIndirizz maps a lowercased bus type to its running address total, and
			// tempSubAddr maps the same key to the SIDs and address keys already counted.
			// fieldPosition is re-read from techIndirizz for each component, so every case adds to
			// that bus's total so far.
			int fieldPosition = 0;
			Hashtable tempSubAddr=new Hashtable();
			CyneDex.Component eveComp = null;
			// Walks the SIDs gathered above. A SID with no component in mainPanel1 is skipped and
			// not counted.
			foreach( int sid in knxMonitorAddresses )
			{
				eveComp = this.mainPanel1.GetComponentBySID( sid );
				if( eveComp == null ) continue;

				//Calcolo per singola tecnologia gli indirizzamenti in base al campo specifico della tech
				if( !techIndirizz.ContainsKey( eveComp.TechData.BusType.ToLower() ) )
					techIndirizz.Add( eveComp.TechData.BusType.ToLower(), 0 );

				// The try covers the whole switch, so an exception while reading one component
				// (for example while parsing its Param) skips that component. Its bus entry keeps
				// its earlier total, which is 0 if the entry was just added.
				try
				{
					string productID = eveComp.TechData.PID;
					fieldPosition = Convert.ToInt32( techIndirizz[eveComp.TechData.BusType.ToLower()] );
					// objNames is the list of keys already counted for this bus, or a new list the
					// first time the bus is seen.
					ArrayList objNames = (ArrayList)tempSubAddr[eveComp.TechData.BusType.ToLower()] != null ? (ArrayList)tempSubAddr[eveComp.TechData.BusType.ToLower()] : new ArrayList();

					switch( eveComp.TechData.BusType.ToLower() )
					{
						// For melveto the address key is obj/adr, or the literal "null" when it is
						// missing. A component whose SID or address was already counted is
						// skipped; inside the switch, continue moves on to the next SID. Otherwise
						// the bus total grows by the article's AddressNum, or by 1 when the
						// product is unknown. For example, a total of 4 and an AddressNum of 3
						// give 7.
						case "melveto":
						{
							VXMLObjectDescriptor prms = new VXMLObjectDescriptor();

							if( prms.LoadDataFromString( eveComp.TechData.Param ) )
							{
								string melvetoAdr = prms.GetNodeAttributes( "obj" ) != null && prms.GetNodeAttributes( "obj" )["adr"] != null ? prms.GetNodeAttributes( "obj" )["adr"].Value : "null";

								if( objNames.Contains( eveComp.TechData.SID ) ) continue;
								if( objNames.Contains( melvetoAdr ) ) continue;

								techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + ( ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ) != null ? ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ).AddressNum : 1 );

								objNames.Add( eveComp.TechData.SID );
								objNames.Add( melvetoAdr );
								tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
							}
						}
						break;

						// For vivaldi the key joins the product ID with the id, gid, cid and fid
						// attributes, and missing ones become empty. Product P with id 5 and
						// nothing else gives "pidPid5gidcidfid". Two components with the same key
						// count once.
						case "vivaldi":
						{
							VXMLObjectDescriptor prms = new VXMLObjectDescriptor();

							if( prms.LoadDataFromString( eveComp.TechData.Param ) )
							{
								string vivaldiAdr = "pid" + productID + "id" + ( prms.GetNodeAttributes( "vivaldi" ) != null && prms.GetNodeAttributes( "vivaldi" )["id"] != null ? prms.GetNodeAttributes( "vivaldi" )["id"].Value : "" );
								vivaldiAdr += "gid" + ( prms.GetNodeAttributes( "vivaldi" ) != null && prms.GetNodeAttributes( "vivaldi" )["gid"] != null ? prms.GetNodeAttributes( "vivaldi" )["gid"].Value : "" );
								vivaldiAdr += "cid" + ( prms.GetNodeAttributes( "vivaldi" ) != null && prms.GetNodeAttributes( "vivaldi" )["cid"] != null ? prms.GetNodeAttributes( "vivaldi" )["cid"].Value : "" );
								vivaldiAdr += "fid" + ( prms.GetNodeAttributes( "vivaldi" ) != null && prms.GetNodeAttributes( "vivaldi" )["fid"] != null ? prms.GetNodeAttributes( "vivaldi" )["fid"].Value : "" );

								if( objNames.Contains( eveComp.TechData.SID ) ) continue;
								if( objNames.Contains( vivaldiAdr ) ) continue;

								techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + ( ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ) != null ? ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ).AddressNum : 1 );

								objNames.Add( eveComp.TechData.SID );
								objNames.Add( vivaldiAdr );
								tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
							}
						}
						break;

						// For ave the key joins the product ID, the lowercased adr, dst and fid.
						// Lowercasing adr makes addresses that differ only in case count as one.
						case "ave":
						{
							VXMLObjectDescriptor prms = new VXMLObjectDescriptor();

							if( prms.LoadDataFromString( eveComp.TechData.Param ) )
							{
								string aveAdr = "pid" + productID + "adr" + ( prms.GetNodeAttributes( "ave" ) != null && prms.GetNodeAttributes( "ave" )["adr"] != null ? prms.GetNodeAttributes( "ave" )["adr"].Value.ToLower() : "" );
								aveAdr += "dst" + ( prms.GetNodeAttributes( "ave" ) != null && prms.GetNodeAttributes( "ave" )["dst"] != null ? prms.GetNodeAttributes( "ave" )["dst"].Value : "" );
								aveAdr += "fid" + ( prms.GetNodeAttributes( "ave" ) != null && prms.GetNodeAttributes( "ave" )["fid"] != null ? prms.GetNodeAttributes( "ave" )["fid"].Value : "" );

								if( objNames.Contains( eveComp.TechData.SID ) ) continue;
								if( objNames.Contains( aveAdr ) ) continue;

								techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + ( ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ) != null ? ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ).AddressNum : 1 );

								objNames.Add( eveComp.TechData.SID );
								objNames.Add( aveAdr );
								tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
							}
						}
						break;

						// For openwebnet the key joins the product ID, the lowercased who and pid
						// from the openwn node, and bus, fid and where from the val node. The
						// counting rule is the same as for the other keyed buses.
						case "openwebnet":
						{
							VXMLObjectDescriptor prms = new VXMLObjectDescriptor();

							if( prms.LoadDataFromString( eveComp.TechData.Param ) )
							{
								string openWebNetAdr = "pid" + productID + "who" + ( prms.GetNodeAttributes( "openwn" ) != null && prms.GetNodeAttributes( "openwn" )["who"] != null ? prms.GetNodeAttributes( "openwn" )["who"].Value.ToLower() : "" );
								openWebNetAdr += "pid" + ( prms.GetNodeAttributes( "openwn" ) != null && prms.GetNodeAttributes( "openwn" )["pid"] != null ? prms.GetNodeAttributes( "openwn" )["pid"].Value : "" );
								openWebNetAdr += "bus" + ( prms.GetNodeAttributes( "val" ) != null && prms.GetNodeAttributes( "val" )["bus"] != null ? prms.GetNodeAttributes( "val" )["bus"].Value : "" );
								openWebNetAdr += "fid" + ( prms.GetNodeAttributes( "val" ) != null && prms.GetNodeAttributes( "val" )["fid"] != null ? prms.GetNodeAttributes( "val" )["fid"].Value : "" );
								openWebNetAdr += "where" + ( prms.GetNodeAttributes( "val" ) != null && prms.GetNodeAttributes( "val" )["where"] != null ? prms.GetNodeAttributes( "val" )["where"].Value : "" );

								if( objNames.Contains( eveComp.TechData.SID ) ) continue;
								if( objNames.Contains( openWebNetAdr ) ) continue;

								techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + ( ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ) != null ? ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ).AddressNum : 1 );

								objNames.Add( eveComp.TechData.SID );
								objNames.Add( openWebNetAdr );
								tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
							}
						}
						break;

						// For datagram each distinct SID adds exactly one address, with no article
						// lookup.
						case "datagram":
						{
							if( objNames.Contains( eveComp.TechData.SID ) ) continue;

							techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + 1;

							objNames.Add( eveComp.TechData.SID );
							tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
						}
						break;

						// For video each distinct SID adds one address, as for datagram.
						case "video":
						{
							if( objNames.Contains( eveComp.TechData.SID ) ) continue;

							techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + 1;

							objNames.Add( eveComp.TechData.SID );
							tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
						}
						break;

						// For ghost each distinct SID adds one address, as for datagram.
						case "ghost":
						{
							if( objNames.Contains( eveComp.TechData.SID ) ) continue;

							techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + 1;

							objNames.Add( eveComp.TechData.SID );
							tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
						}
						break;

						// For odic the total is set to 0 on every component, so the bus always
						// reports zero however many components use it. The SID is still recorded.
						case "odic":
						{
							if( objNames.Contains( eveComp.TechData.SID ) ) continue;

							techIndirizz[eveComp.TechData.BusType.ToLower()] = 0;

							objNames.Add( eveComp.TechData.SID );
							tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
						}
						break;

						// For evlanor the key is "addr" plus the lowercased obj/adr attribute.
						// ++fieldPosition adds exactly one address for each distinct key, with no
						// article lookup.
						case "evlanor":
						{
							VXMLObjectDescriptor prms = new VXMLObjectDescriptor();

							if( prms.LoadDataFromString( eveComp.TechData.Param ) )
							{
								string odicAdr = "addr" + ( prms.GetNodeAttributes( "obj" ) != null && prms.GetNodeAttributes( "obj" )["adr"] != null ? prms.GetNodeAttributes( "obj" )["adr"].Value.ToLower() : "" );

								if( objNames.Contains( eveComp.TechData.SID ) ) continue;
								if( objNames.Contains( odicAdr ) ) continue;

								techIndirizz[eveComp.TechData.BusType.ToLower()] = ++fieldPosition;

								objNames.Add( eveComp.TechData.SID );
								objNames.Add( odicAdr );
								tempSubAddr[eveComp.TechData.BusType.ToLower()] = objNames;
							}
						}
						break;

						// Any other bus adds the article's AddressNum, or 0 when the product is
						// unknown. There is no per-address check here; duplicates are prevented
						// only because knxMonitorAddresses holds each SID once.
						default:
						{
							techIndirizz[eveComp.TechData.BusType.ToLower()] = fieldPosition + ( ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ) != null ? ARTICLES.GetArticlesByProductID( eveComp.TechData.BusType.ToLower(), productID ).AddressNum : 0 );
						}
						break;
					}
				}
				catch
				{}
			}

			//Controllo incrociato
			if( !this.TestEveModel( inf.model, oldRevisionUsersKNX_Addresses.Count, techIndirizz ) )
			{
				return false;
			}

			knxMonitorAddresses = null;
			techIndirizz = null;


			this.progressDialog.Message = LANGUAGES.GetTranslation( "1121" ) != null ? LANGUAGES.GetTranslation( "1121" ) : "Exporting data.\r\n\r\nVerifying login...";

			//Imposto per sicurezza altri elementi di avanzamento
			elements += allComponents_1.Count + allComponents_2.Count;
			elements++; // raccolta dati login
			elements++; // raccolta dati progetto
			elements++; // pulizia tabelle
			elements++; // salva progetto
			this.progressDialog.ProgressMaxValue = elements;
			this.progressDialog.ProgressValue = 0;
			// DoEvents lets the progress dialog repaint while this method keeps running.
			Application.DoEvents();

			//Prendo il login del client
			WhiteHorn.Data.User client = (WhiteHorn.Data.User)param[0];

			// The first connection is used only to verify the login and read WH_PROJECTS. It is
			// closed before the confirmation prompt and table creation, and a new one is opened
			// for the writes.
			FirebirdDT dt = new FirebirdDT( this.eve.DB.RemoteConnectionString );

			// Each progress step is followed by an abort check. On abort the connection is closed
			// and the 1002 message is set.
			this.progressDialog.ProgressValue += 1;
			if( this.progressDialog.AbortOperation )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}
			Application.DoEvents();

			string query = null;
			string[] queryParams = null;
			string[] queryValues = null;

			if( dt.Open() )
			{
				//Verifico la correttezza del login utente
				query = "SELECT USR_LEVEL FROM USERS WHERE USR_NAME=@name AND USR_PWS=@pass";
				// The three excluded account names can never pass this login check. Name and
				// password are sent as query parameters.
				query += " AND USR_NAME<>'__eve_event__' AND USERS.USR_NAME<>'root' AND USR_NAME<>'__energy_user__' ";

				queryParams = new string[] { "@name", "@pass" };
				queryValues = new string[] { client.Login, client.Password };

				try
				{
					// Gives the USR_LEVEL of a matching row, or null when no row matches; null is
					// reported as an invalid login.
					object obj = dt.ExecuteScalarWithParameters( query, queryParams, queryValues );
					queryParams = null;
					queryValues = null;

					this.progressDialog.ProgressValue += 1;
					if( this.progressDialog.AbortOperation )
					{
						this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}
					Application.DoEvents();
					query = null;
					if( obj == null )
					{
						obj = null;
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						this.globalErrorMessage = LANGUAGES.GetTranslation( "1026" ) != null ? LANGUAGES.GetTranslation( "1026" ) : "Invalid login!";
						return false;
					}
					// The level stored on client sets what is written below. ADMIN and MASTER
					// rewrite the project, trees and scheduler, and only ADMIN empties
					// COMPONENTS_JALROVEX. Other users can update only their own account and
					// accounts with a higher Level value.
					client.Level = Convert.ToInt16( obj );

					// Only the first row of WH_PROJECTS is read. REV_MAJOR and REV_MINOR are
					// parsed and thrown away, so the parse acts only as a check: if any field
					// fails, the catch resets the ID to 0 and the GUID to null.
					query = "Select PROJECT_ID, REV_MAJOR, REV_MINOR, GUID from WH_PROJECTS";
					DataTable dTable = dt.ExecuteReader( query );

					if( dTable != null && dTable.Rows != null && dTable.Rows.Count > 0 )
					{
						try
						{
							storedProjectID = Convert.ToInt32( dTable.Rows[0]["PROJECT_ID"].ToString() );
							Convert.ToInt32( dTable.Rows[0]["REV_MAJOR"].ToString() );
							Convert.ToInt32( dTable.Rows[0]["REV_MINOR"].ToString() );
							projectGUID = dTable.Rows[0]["GUID"].ToString();
						}
						catch
						{
							storedProjectID = 0;
							projectGUID = null;
						}

						if( dTable != null )
						{
							dTable.Dispose();
							dTable = null;
						}
					}
				}
				catch( System.Exception ex )
				{
					// Any exception during the login check or the project read is reported as an
					// invalid login, with the exception text appended.
					if( dt != null )
					{
						dt.Close();
						dt.Dispose();
						dt = null;
					}
					this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1026" ) != null ? LANGUAGES.GetTranslation( "1026" ) : "Invalid login!" ) + "\r\n" + ex.Message;
					return false;
				}
				Application.DoEvents();
			}
			else
			{
				// Open failing on the first connection ends the export before anything has been
				// changed.
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1008" ) != null ? LANGUAGES.GetTranslation( "1008" ) : "Can't connect to eve!\r\nCheck data and retry.";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}

			/*
			Prima di procedere all'export dello stato di tutti i componenti comuni
			verifico che non sia in corso un upgrade completo di progetto con guid
			diverso. In questo caso verranno rimossi tutti i dati esistenti e sostituiti con quelli
			nuovi.
			*/
			if( dt != null )
			{
				// The first connection is released here, so no connection is open while the user
				// answers the prompt or while CreateTables runs.
				dt.Close();
				dt.Dispose();
				dt = null;
			}

			bool newerUpgradeExists = false;
			// Only ADMIN and MASTER are asked. There is a mismatch when a stored non-zero project
			// ID differs from eve.ProjectID, or when a local GUID exists and differs from the
			// stored one, a missing stored GUID included. With stored ID 0 and a null local GUID
			// there is no prompt.
			if( client.Level == USER_LEVEL.ADMIN || client.Level == USER_LEVEL.MASTER )
			{
				if( ( this.eve.ProjectID != storedProjectID && storedProjectID != 0 ) || ( this.eve.ProjectGUID != null && !this.eve.ProjectGUID.Equals( projectGUID ) ) )
				{
					// The question is asked on the UI thread: this runs on the progress dialog's worker.
					if( ( System.Windows.Forms.DialogResult )this.Invoke( new Func<string, Dialog.Message.MessageButtons, System.Windows.Forms.DialogResult>( Dialog.Message.Show ), LANGUAGES.GetTranslation( "1122" ) != null ? LANGUAGES.GetTranslation( "1122" ) : "Project GUID is not compatible!\r\nContinuing with the upgrade all existing data will be deleted and replaced with new ones.\r\nContinue?", Dialog.Message.MessageButtons.YesNo ) == System.Windows.Forms.DialogResult.No )
					{
						// Answering No returns false and leaves globalErrorMessage unchanged.
						return false;
					}
					else
					{
						// A confirmed mismatch makes CleanBHData run on the second connection
						// before the project data is written.
						newerUpgradeExists = true;
					}
				}
			}

			this.progressDialog.Message = LANGUAGES.GetTranslation( "1123" ) != null ? LANGUAGES.GetTranslation( "1123" ) : "Exporting data.\r\n\r\nCreate data structure...";

			// Another abort check before the database structure is created.
			if( this.progressDialog.AbortOperation )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}
			Application.DoEvents();

			// CreateTables gets the progress dialog and false. If it fails, this method returns
			// false without setting a message here.
			if( !CreateTables( this.progressDialog, false ) )
			{
				return false;
			}

			this.progressDialog.Message = LANGUAGES.GetTranslation( "1124" ) != null ? LANGUAGES.GetTranslation( "1124" ) : "Exporting data.\r\n\r\nBuilding data...";

			if( this.progressDialog.AbortOperation )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}
			Application.DoEvents();

			// Both toolbox serializations are built before the second connection opens. Either may
			// be null, and then its tree table is left as it was.
			string totalComponentXML = this.mainPanel1.GetComponentsToolboxSerialization( this.progressDialog );
			string totalScenaryXML = this.mainPanel1.GetScenariesToolboxSerialization( this.progressDialog );

			this.progressDialog.Message = LANGUAGES.GetTranslation( "1125" ) != null ? LANGUAGES.GetTranslation( "1125" ) : "Exporting data.\r\n\r\nWriting data to eve...";

			if( this.progressDialog.AbortOperation )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}
			Application.DoEvents();

			// componentsUpdated starts true for ADMIN and MASTER, so their export always ends with
			// reload mode -a 1. For other levels it becomes true only when a component save
			// reports a change. scenesUpdated is set once the scheduler data is rewritten.
			bool componentsUpdated = ( client.Level == USER_LEVEL.ADMIN || client.Level == USER_LEVEL.MASTER );
			bool scenesUpdated = false;

			// The second connection carries all writes up to the reload. Each statement runs on
			// its own, so an early return leaves the statements already run in place.
			dt = new FirebirdDT( this.eve.DB.RemoteConnectionString );
			if( dt.Open() )
			{
				bool keep_IP = false;
				bool keep_EVENTS = false;

				// oldPrmData maps PRM_ADDRESS to non-blank PRM_DATA. It is read before the deletes
				// so the save methods can carry existing values over. COMPONENTS_JALROVEX is read
				// first and the first value for an address is kept, so its value wins over
				// EVE_PARAMETERS.
				Hashtable oldPrmData = new Hashtable();
				query = null;

				// keep_IP needs both component tables and keep_EVENTS needs EVE_PARAMETERS. These
				// flags decide whether old values are read and cleared here, and whether the
				// component maps are saved later.
				keep_IP = dt.ExistTable( "COMPONENTS_EIB" ) && dt.ExistTable( "COMPONENTS_JALROVEX" );
				keep_EVENTS = dt.ExistTable( "EVE_PARAMETERS" );

				if( keep_IP )
				{
					query = "select PRM_ADDRESS, PRM_DATA from COMPONENTS_JALROVEX";

					DataTable dTable = dt.ExecuteReader( query );
					if( dTable != null && dTable.Rows != null )
					{
						foreach( DataRow row in dTable.Rows )
						{
							if( row["PRM_DATA"] != null && !"".Equals( row["PRM_DATA"].ToString().Trim() ) && !oldPrmData.ContainsKey( row["PRM_ADDRESS"] ) )
							{
								oldPrmData.Add( row["PRM_ADDRESS"], row["PRM_DATA"] );
							}
						}
					}
					// The DataTable is disposed before the deletes that follow on the same
					// connection.
					if( dTable != null )
					{
						dTable.Dispose();
						dTable = null;
					}

					//pulisco la tabella eib dei parametri non utilizzati
					if( !dt.ExecuteNonQuery( "DELETE FROM COMPONENTS_EIB" ) )
					{
						// COMPONENTS_EIB is always emptied when keep_IP holds; a failure is
						// reported with the driver's ErrorDescription.
						this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1126" ) != null ? LANGUAGES.GetTranslation( "1126" ) : "Can't cleaning components:" ) + "\r\n" + dt.ErrorDescription;
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}

					// Only ADMIN empties COMPONENTS_JALROVEX. For other levels its rows stay and
					// are updated by the component saves later.
					if( client.Level == USER_LEVEL.ADMIN && !dt.ExecuteNonQuery( "DELETE FROM COMPONENTS_JALROVEX" ) )
					{
						this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1126" ) != null ? LANGUAGES.GetTranslation( "1126" ) : "Can't cleaning components:" ) + "\r\n" + dt.ErrorDescription;
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}
				}

				if( keep_EVENTS )
				{
					// Only rows with PRM_ADDRESS below CyneDex.Component.MAX_SID_VALUE are read
					// and, for ADMIN or MASTER, deleted. Rows at or above that value are left
					// untouched.
					query = "select PRM_ADDRESS, PRM_DATA from EVE_PARAMETERS where PRM_ADDRESS<" + CyneDex.Component.MAX_SID_VALUE;

					DataTable dTable = dt.ExecuteReader( query );
					if( dTable != null && dTable.Rows != null )
					{
						foreach( DataRow row in dTable.Rows )
						{
							if( row["PRM_DATA"] != null && !"".Equals( row["PRM_DATA"].ToString().Trim() ) && !oldPrmData.ContainsKey( row["PRM_ADDRESS"] ) )
							{
								oldPrmData.Add( row["PRM_ADDRESS"], row["PRM_DATA"] );
							}
						}
					}
					if( dTable != null )
					{
						dTable.Dispose();
						dTable = null;
					}

					if( client.Level == USER_LEVEL.ADMIN || client.Level == USER_LEVEL.MASTER )
					{
						if( !dt.ExecuteNonQuery( "DELETE FROM EVE_PARAMETERS where PRM_ADDRESS<" + CyneDex.Component.MAX_SID_VALUE ) )
						{
							this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1126" ) != null ? LANGUAGES.GetTranslation( "1126" ) : "Can't cleaning components:" ) + "\r\n" + dt.ErrorDescription;
							if( dt != null )
							{
								dt.Close();
								dt.Dispose();
								dt = null;
							}
							return false;
						}
					}
				}

				// se siamo in upgrade pulisce i componenti BH 
				if( newerUpgradeExists && !this.CleanBHData( dt ) )
				{
					// CleanBHData runs only after the user confirmed the GUID mismatch. On failure
					// the connection is closed and false is returned without setting a message
					// here.
					if( dt != null )
					{
						dt.Close();
						dt.Dispose();
						dt = null;
					}
					return false;
				}

				// Only ADMIN and MASTER replace the project row, the component and scene trees,
				// the OPC data and the removed users.
				if( client.Level == USER_LEVEL.ADMIN || client.Level == USER_LEVEL.MASTER )
				{
					query = null; //rimuovo i progetti dalla lista progetti
					// Deleting every project row before the insert leaves WH_PROJECTS with exactly
					// one row, the one the next export reads as the stored project.
					query = "delete from WH_PROJECTS";
					if( !dt.ExecuteNonQuery( query ) )
					{
						this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1127" ) != null ? LANGUAGES.GetTranslation( "1127" ) : "Can't clean projects data:" ) + "\r\n" + dt.ErrorDescription;
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}

					// Values go in by column position: project ID, name, IP, description, major
					// and minor revision, server ID, GUID, local port and remote port. The GUID
					// written is GUID.Value. qp and qv are paired by index, so their order differs
					// from the column order without effect.
					query= "insert into WH_PROJECTS values(" + projectID +
						",@name," +
						"@ip," +
						"@descr," +
						this.projectRevMajor + "," +
						this.projectRevMinor + ", " +
						UNIQUE_SERVER_ID.VALUE + ", @guid," +
                        this.eve.DB.LocalPort + "," + this.eve.DB.RemotePort+ ")";

					string[] qp = new string[4] { "@name", "@descr", "@ip", "@guid" };
					object[] qv = new object[4] { this.projectName, this.eve.Description, this.eve.IP, GUID.Value };

					if( !dt.ExecuteNonQueryWithParameters( query, qp, qv ) )
					{
						qp= null;
						qv = null;
						this.globalErrorMessage= ( LANGUAGES.GetTranslation("1128") != null ? LANGUAGES.GetTranslation("1128") : "Can't add projects data!" ) +"\r\n"+ dt.ErrorDescription;
						if( dt!= null )
						{
							dt.Close();
							dt.Dispose();
							dt= null;
						}
						return false;
					}
					qp= null;
					qv = null;
					query= null;

					// Upsert by count: with any rows present, every row of the table is updated
					// (there is no WHERE clause); otherwise one row is inserted. The tree is
					// stored as UTF-8 bytes.
					query = "select count(LAST_UPDATE) from WH_COMPONENTS_TREE";
					short nrRows =  Convert.ToInt16( dt.ExecuteScalar ( query ) ) ;
					if( nrRows > 0 )
						query = "update WH_COMPONENTS_TREE set COMP_DATA=@blobber, LAST_UPDATE=@now";
					else 
						query = "insert into WH_COMPONENTS_TREE values (@now, @blobber)";

					byte[] encBlobber = null;

					// A null component serialization skips the write and leaves the earlier tree
					// in place.
					if( totalComponentXML != null )
					{
						encBlobber= Encoding.UTF8.GetBytes( totalComponentXML );
						if( !dt.ExecuteNonQueryWithParameters( query, new string[2] { "@now", "@blobber" }, new object[2] { DateTime.Now, encBlobber} ) )
						{
                            this.globalErrorMessage = (LANGUAGES.GetTranslation("1129") != null ? LANGUAGES.GetTranslation("1129") : "Can't save components data:") + "\r\n" + dt.ErrorDescription;
							if( dt != null )
							{
								dt.Close();
								dt.Dispose();
								dt = null;
							}
							return false;
						}
					}
                    
					// One progress step for the component tree, then an abort check.
					this.progressDialog.ProgressValue += 1;
					if( this.progressDialog.AbortOperation )
					{
						this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}
					Application.DoEvents();
					
					// Same count-then-update-or-insert rule for the scene tree.
					query = "select count(LAST_UPDATE) from WH_SCENARIES_TREE";
					nrRows =  Convert.ToInt16( dt.ExecuteScalar ( query ) ) ;
					if( nrRows > 0 )
						query = "update WH_SCENARIES_TREE set SCENE_DATA=@blobber, LAST_UPDATE=@now";
					else 
						query = "insert into WH_SCENARIES_TREE values (@now, @blobber)";

					encBlobber = null;

					if( totalScenaryXML != null )
					{
						encBlobber= Encoding.UTF8.GetBytes( totalScenaryXML );
						if( !dt.ExecuteNonQueryWithParameters( query, new string[2] { "@now", "@blobber" }, new object[2] { DateTime.Now, encBlobber} ) )
						{
                            this.globalErrorMessage = (LANGUAGES.GetTranslation("1130") != null ? LANGUAGES.GetTranslation("1130") : "Can't save scene data:") + "\r\n" + dt.ErrorDescription;
							if( dt != null )
							{
								dt.Close();
								dt.Dispose();
								dt = null;
							}
							return false;
						}
					}
					encBlobber = null;
					this.progressDialog.ProgressValue += 1;
					if( this.progressDialog.AbortOperation )
					{
						this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						return false;
					}
					Application.DoEvents();

					// aggiorno solo in presenza di nuove etichette
					if( KNXImportedItems != null && opc != null && opc.GetSerializedData != null )
					{
						// OPC data is stored under the fixed PROJECT_ID -1, with data type "OPC",
						// using the same count-then-update-or-insert rule. The outer condition
						// needs KNXImportedItems, opc and serialized OPC data to be present.
						query= "select count(PROJECT_ID) from WH_IMPORTED_KNX where PROJECT_ID=-1";
						nrRows= Convert.ToInt16( dt.ExecuteScalar( query ) );
						if ( nrRows >0 )
						{
							query= "update WH_IMPORTED_KNX set KNX_DATA=@blobber, KNX_DATA_TYPE=@dtype, LAST_UPDATE=@now where PROJECT_ID=-1";
						}
						else
						{
							query= "insert into WH_IMPORTED_KNX values (@projectID, @blobber, @dtype, @now)";
						}

						encBlobber= null;

						if( totalComponentXML != null )
						{
							encBlobber= Encoding.UTF8.GetBytes( opc.GetSerializedData );
							if( !dt.ExecuteNonQueryWithParameters( query, new string[4] { "@projectID", "@blobber", "@dtype", "@now" }, new object[4] { -1, encBlobber, "OPC", DateTime.Now } ) )
							{
								this.globalErrorMessage= ( LANGUAGES.GetTranslation("1109") != null ? LANGUAGES.GetTranslation("1109") : "Can't save project!" ) +"\r\n" + dt.ErrorDescription;
								if( dt != null )
								{
									dt.Close();
									dt.Dispose();
									dt = null;
								}
								return false;
							}
						}
					}

					// The OPC step counts as progress but is not followed by an abort check.
					this.progressDialog.ProgressValue += 1;
					Application.DoEvents();

					// Removed users are deleted from three tables with one OR'd parameter per
					// name, and the trailing four-character " OR " is cut off. Two names give
					// "DELETE FROM USERS WHERE  USR_NAME=@name0 OR  USR_NAME=@name1". The results
					// of the three deletes are not checked.
					string[] removedUsers = this.eve.RemovedUsers;
					if( removedUsers != null && removedUsers.Length > 0 )
					{
						query = "DELETE FROM USERS WHERE ";
						string redigaUI = "DELETE FROM WH_USER_INTERFACE WHERE ";
						string redigaSC = "DELETE FROM USERS_SCENARIES WHERE ";

						queryParams = new string[removedUsers.Length];
						for( int u = 0; u < removedUsers.Length; u++ )
						{
							query += " USR_NAME=@name" + u + " OR ";
							redigaUI += " USR_NAME=@name" + u + " OR ";
							redigaSC += " USR_NAME=@name" + u + " OR ";

							queryParams[u] = "@name" + u;
						}

						query = query.Substring( 0, query.Length - 4 );
						redigaUI = redigaUI.Substring( 0, redigaUI.Length - 4 );
						redigaSC = redigaSC.Substring( 0, redigaSC.Length - 4 );

						dt.ExecuteNonQueryWithParameters( query, queryParams, removedUsers );
						dt.ExecuteNonQueryWithParameters( redigaUI, queryParams, removedUsers );
						dt.ExecuteNonQueryWithParameters( redigaSC, queryParams, removedUsers );
					}

					queryParams = null;
					removedUsers = null;

				}

				// Timed events are saved before timers, and either failure returns the error text
				// from that collection.
				if( client.Level == USER_LEVEL.ADMIN || client.Level == USER_LEVEL.MASTER )
				{
					scenesUpdated = true;
                    if (!this.mainPanel1.GetTimedEvents().SaveToDB(dt, projectID, this.progressDialog))
					{
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						this.globalErrorMessage = this.mainPanel1.GetTimedEvents().GetErrorMessage;
						return false;
					}
					else if( !this.mainPanel1.GetTimers().SaveToDB( dt, projectID, this.progressDialog ) )
					{
						if( dt != null )
						{
							dt.Close();
							dt.Dispose();
							dt = null;
						}
						this.globalErrorMessage = this.mainPanel1.GetTimers().GetErrorMessage;
						return false;
					}

					query = null;
					// All 'eve_event' rows are removed before the new ones are inserted, so event
					// IDs start again at FIRST_EVENT_ID on every export.
					query = "DELETE FROM EVE_SCHEDULER WHERE EVENT_PROC='eve_event'";
					if( !dt.ExecuteNonQuery( query ) )
					{
						this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1131" ) != null ? LANGUAGES.GetTranslation( "1131" ) : "Can't remove old scheduled actions!" ) + "\r\n" + dt.ErrorDescription;
						if( dt != null )
						{
							dt.Close();
							dt = null;
						}
						return false;
					}

					timedEvents = this.mainPanel1.GetTimedEvents();
					// Uses the same filter as the address count: events with actions and with at
					// least one cron entry.
					if( timedEvents != null && timedEvents.GetEventsByProjectID( projectID ) != null )
					{
						const int FIRST_EVENT_ID = 101;

						int nextEventID = FIRST_EVENT_ID;
						string frequency = null;
						string minutes = null;
						SortedList events = timedEvents.GetEventsByProjectID( projectID );
						foreach( TimedEventDataCollection.TIMED_EVENT timedEvent in events.Values )
						{
							if( timedEvent.Actions != null && timedEvent.Actions.Count > 0 )
							{
								string[] timers = this.mainPanel1.GetTimers().GetCronData( projectID, timedEvent.TimerID );
								if( timers != null && timers.Length > 0 )
								{
									string val = null;
									SortedList actions = timedEvent.Actions;
									foreach( TimedEventDataCollection.COMPONENT_ACTION action in actions.Values )
									{
										val = null;
										// When the action needs normalization, ActionValue is
										// parsed with Convert.ToSingle (current culture) and
										// converted by GetNormalizedPercentageValue with 2. Action
										// IDs 12 and 13 always send "1"; any other value has
										// commas turned into dots, so "12,5" becomes "12.5".
										val = WhiteHorn.Actions.ACTIONS.GetAction( action.ActionID ).NeedNormalization ? WhiteHorn.Actions.ACTIONS.GetAction( action.ActionID ).GetNormalizedPercentageValue( Convert.ToSingle( action.ActionValue ), 2 ).ToString() : action.ActionValue;
										if( val != null )
										{
											if( action.ActionID == 12 || action.ActionID == 13 )
											{
												val = "1";
											}
											else
											{
												val = val.Replace( ',', '.' );
											}
										}

										// A cron entry "R|M" gives the rule "R" (trimmed) and the
										// argument suffix " -y M". An entry without '|' is used
										// whole as the rule, with no suffix.
										foreach( string timer in timers )
										{
											if( timer.IndexOf( '|' ) != -1 )
											{
												frequency = null;
												minutes = null;
												frequency = timer.Substring( 0, timer.IndexOf( '|' ) ).Trim();
												minutes = " -y "+ timer.Substring( timer.IndexOf( '|' ) + 1 );
											}
											else
											{
												frequency = timer.Trim();
												minutes = null;
											}

											string eventArgs = null;
											// Action ID 12 addresses the SID after the component's
											// own. SID 40 gives "-id 41 -val 1"; another action on
											// SID 40 with value 12.5 and suffix M gives "-id 40
											// -val 12.5 -y M".
											if( action.ActionID != 12 )
											{
												eventArgs = "-id " + action.ComponentSID + " -val " + val + minutes;
											}
											else
											{
												eventArgs = "-id " + ( action.ComponentSID + 1 ) + " -val " + val + minutes;
											}

											query = null;
											// One scheduler row is written for each action and
											// each cron entry. Two actions with three entries each
											// use IDs 101 to 106.
											query = "INSERT INTO EVE_SCHEDULER (EVENT_ID, EVENT_RULE, EVENT_PROC, EVENT_ARGS) VALUES (" + ( nextEventID++ ) + ", @rule, 'eve_event', @args)";
											if( !dt.ExecuteNonQueryWithParameters( query, new string[2] { "@rule", "@args" }, new object[2] { frequency, eventArgs } ) )
											{
												this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1132" ) != null ? LANGUAGES.GetTranslation( "1132" ) : "Can't save new scheduled actions!" ) + "\r\n" + dt.ErrorDescription;
												if( dt != null )
												{
													dt.Close();
													dt = null;
												}
												return false;
											}

											// Scheduled targets join linkedScenes so their
											// parameters are saved in the final pass even if no
											// user interface contains them.
											if( !linkedScenes.Contains( action.ComponentSID ) )
												linkedScenes.Add( action.ComponentSID );
										}
									}
								}
							}
							// One progress step per event, whether or not it produced scheduler
							// rows.
							this.progressDialog.ProgressValue += 1;
							Application.DoEvents();
						}
					}
				}

				if( this.eve.Users != null )
				{
					data = null;

					for( int u = 0; u < this.eve.Users.Length; u++ )
					{
						// ADMIN updates every user. Other levels update only their own login and
						// users whose Level value is greater than their own. Progress still moves
						// for users that are skipped.
						if( client.Level == USER_LEVEL.ADMIN || client.Login.Equals( this.eve.Users[u].Login ) || this.eve.Users[u].Level > client.Level )
						{
							query = null;
							// The user interface is stored by count-then-update-or-insert on
							// USR_NAME, and skipped when the user's UI string is null.
							query = "select count(USR_NAME) from WH_USER_INTERFACE where USR_NAME=@name";

							queryParams = new string[] { "@name" } ;
							queryValues = new string[] { this.eve.Users[u].Login };
							short nrRows =  Convert.ToInt16( dt.ExecuteScalarWithParameters( query, queryParams, queryValues ) ) ;

							queryParams = null;
							queryValues = null;
							if( nrRows > 0 )
								query = "update WH_USER_INTERFACE set USR_DATA=@blobber where USR_NAME=@user";
							else
								query = "insert into WH_USER_INTERFACE values (@user, @blobber)";

							if( this.eve.Users[u].UI != null )
							{
								byte[] ui = Encoding.UTF8.GetBytes( this.eve.Users[u].UI );
								if( !dt.ExecuteNonQueryWithParameters( query, new string[2] { "@user", "@blobber" }, new object[2] { this.eve.Users[u].Login, ui } ) )
								{
                                    this.globalErrorMessage = (LANGUAGES.GetTranslation("1133") != null ? LANGUAGES.GetTranslation("1133") : "Can't save user interface:") + "\r\n" + dt.ErrorDescription;
									if( dt != null )
									{
										dt.Close();
										dt.Dispose();
										dt = null;
									}
									return false;
								}
							}

							query = null;
							query = "SELECT count(USR_NAME) FROM USERS WHERE USR_NAME=@name";
							queryParams = new string[] { "@name" } ;
							queryValues = new string[] { this.eve.Users[u].Login };
							// A count of 0 inserts the user with its level written straight into
							// the SQL, plus USR_STATUS 1 when that column exists. Otherwise only
							// the password and description are updated, and the level of an
							// existing user stays as it is. A null count also takes the update
							// branch.
							object dTable = dt.ExecuteScalarWithParameters( query, queryParams, queryValues );

							queryParams = new string[] { "@name", "@pass", "@descr" } ;
							queryValues = new string[] { this.eve.Users[u].Login, this.eve.Users[u].Password, this.eve.Users[u].Description };

							if( dTable != null && Convert.ToInt32(dTable) == 0 ) // 0 non presente, 1 già presente
							{
								query = null;
								if( !dt.ExistColumnInTable( "USR_STATUS", "USERS" ) )
								{
									query = "INSERT INTO USERS (USR_NAME, USR_PWS, USR_LEVEL, USR_DESCR) VALUES (@name, @pass, " + this.eve.Users[u].Level + ", @descr)";
								}
								else
								{
									query = "INSERT INTO USERS (USR_NAME, USR_PWS, USR_LEVEL, USR_DESCR, USR_STATUS) VALUES (@name, @pass, " + this.eve.Users[u].Level + ", @descr, 1)";
								}
								if( !dt.ExecuteNonQueryWithParameters( query, queryParams, queryValues ) )
								{
									queryParams = null;
									queryValues = null;
									this.globalErrorMessage = LANGUAGES.GetTranslation( "1134" ) != null ? LANGUAGES.GetTranslation( "1134" ) : "Can't create user '%s1'.\r\n%s2\r\nUpdate interrupted";
									this.globalErrorMessage = this.globalErrorMessage.Replace( "%s1", this.eve.Users[u].Login );
									this.globalErrorMessage = this.globalErrorMessage.Replace( "%s2", dt.ErrorDescription );
									return false;
								}
								query = null;
							}
							else
							{
								query = null;

								query = "UPDATE USERS SET USR_PWS=@pass, USR_DESCR=@descr WHERE USR_NAME=@name";
								if( !dt.ExecuteNonQueryWithParameters( query, queryParams, queryValues ) )
								{
									queryParams = null;
									queryValues = null;
									this.globalErrorMessage = LANGUAGES.GetTranslation( "1135" ) != null ? LANGUAGES.GetTranslation( "1135" ) : "Can't update user '%s1' data.\r\n%s2\r\nUpdate interrupted";
									this.globalErrorMessage = this.globalErrorMessage.Replace( "%s1", this.eve.Users[u].Login );
									this.globalErrorMessage = this.globalErrorMessage.Replace( "%s2", dt.ErrorDescription );
									return false;
								}
								query = null;
							}
							queryParams = null;
							queryValues = null;
							dTable = null;

							Application.DoEvents();

							// Rebuilds the tree from the UI string when it is still missing, the
							// same way as in the first pass.
							if( this.eve.Users[u].UINode == null )
							{
								VXMLObjectDescriptor ui = new VXMLObjectDescriptor();
								if( ui.LoadDataFromString( this.eve.Users[u].UI ) )
								{
									this.mainPanel1.LoadUserInterface( ui, null, false );
									this.eve.Users[u].UINode = this.mainPanel1.GetUserInterfaceTree();
								}
							}

							data = new BHData( this.eve.Users[u].UINode );
							if( data == null )
							{
								this.progressDialog.ProgressValue += 1;
								if( this.progressDialog.AbortOperation )
								{
									this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
									if( dt != null )
									{
										dt.Close();
										dt.Dispose();
										dt = null;
									}
									return false;
								}
								Application.DoEvents();
								continue;
							}

							// When BuildXMLInterface fails, the user's scenario row is skipped.
							// The step still counts as progress and the next user follows.
							if( !data.BuildXMLInterface( null ) )
							{
								this.progressDialog.ProgressValue += 1;
								if( this.progressDialog.AbortOperation )
								{
									this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
									if( dt != null )
									{
										dt.Close();
										dt.Dispose();
										dt = null;
									}
									return false;
								}
								Application.DoEvents();
								continue;
							}
							// The built scenario XML is stored as UTF-8 bytes in USERS_SCENARIES,
							// using the count-then-update-or-insert rule by user name.
							if( data.GetXML != null )
							{
								byte[] scen = Encoding.UTF8.GetBytes( data.GetXML );

								query = "select count(USR_NAME) from USERS_SCENARIES where USR_NAME=@name";
								queryParams = new string[] { "@name" };
								queryValues = new string[] { this.eve.Users[u].Login };
								nrRows = Convert.ToInt16( dt.ExecuteScalarWithParameters( query, queryParams, queryValues ) );

								queryParams = null;
								queryValues = null;
								if( nrRows > 0 )
									query = "update USERS_SCENARIES set USR_DATA=@blobber where USR_NAME=@user";
								else
									query = "insert into USERS_SCENARIES values (@user, @blobber)";


								if( !dt.ExecuteNonQueryWithParameters( query, new string[2] { "@user", "@blobber" }, new object[2] { this.eve.Users[u].Login, scen } ) )
								{
									this.globalErrorMessage = ( LANGUAGES.GetTranslation( "1133" ) != null ? LANGUAGES.GetTranslation( "1133" ) : "Can't save user interface:" ) + "\r\n" + dt.ErrorDescription;
									if( dt != null )
									{
										dt.Close();
										dt.Dispose();
										dt = null;
									}
									return false;
								}
								scen = null;
							}
						} //fine if di autorizzazione update a true

						// One progress step per user, whether or not the user was authorized; this
						// matches the one step per user counted at the start.
						this.progressDialog.ProgressValue += 1;
						if( this.progressDialog.AbortOperation )
						{
							this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
							if( dt != null )
							{
								dt.Close();
								dt.Dispose();
								dt = null;
							}
							return false;
						}
						Application.DoEvents();

						data = null;
					} //fine ciclo sugli utenti
				
					if( keep_IP )
					{
                        bool componentSaved = false;   
                        // Each knx/konnex component is saved with its subcomponents. Its SID is
                        // taken out of linkedScenes so that the final pass handles only SIDs saved
                        // nowhere else. The conditional assignment works as an OR: once any save
                        // sets componentSaved, componentsUpdated stays true.
                        foreach (CyneDex.Component comp in allComponents_1.Values)
                        {
                            if (linkedScenes.Contains(comp.TechData.SID))
                            {
                                linkedScenes.Remove(comp.TechData.SID);
                            }
                            if (!SaveKonnexComponentsData(dt, comp.TechData, oldPrmData, ref componentSaved))
                            {
                                if (dt != null)
                                {
                                    dt.Close();
                                    dt.Dispose();
                                    dt = null;
                                }
                                return false;
                            }
                            componentsUpdated = (componentsUpdated == true ? true : componentSaved);

                            if (comp.TechData.SubComponent != null)
                            {
                                for (int i = 0; i < comp.TechData.SubComponent.Length; i++)
                                {
                                    if ( !SaveKonnexComponentsData(dt, comp.TechData.SubComponent[i], oldPrmData, ref componentSaved))
                                    {
                                        if (dt != null)
                                        {
                                            dt.Close();
                                            dt.Dispose();
                                            dt = null;
                                        }
                                        return false;
                                    }
                                    componentsUpdated = (componentsUpdated == true ? true : componentSaved);
                                }
                            }
                            this.progressDialog.ProgressValue += 1;
                            if (this.progressDialog.AbortOperation)
                            {
                                this.globalErrorMessage = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                                if (dt != null)
                                {
                                    dt.Close();
                                    dt.Dispose();
                                    dt = null;
                                }
                                return false;
                            }
                            Application.DoEvents();
                        }
                    } //salva dati Konnex User components
					

					if( keep_EVENTS )
					{
                        bool componentSaved = false;

                        // Every component outside class "none" is saved with SaveComponentsData.
                        // Top-level components pass a null parent, while each subcomponent gets
                        // its owner's TechData as parent; a failure on a subcomponent does not
                        // stop the loop.
                        foreach (CyneDex.Component comp in allComponents_2.Values)
                        {
							if( linkedScenes.Contains( comp.TechData.SID ) )
							{
								linkedScenes.Remove( comp.TechData.SID );
							}

							if( !SaveComponentsData( dt, comp.TechData, oldPrmData, null, ref componentSaved ) )
							{
								if( dt != null )
								{
									dt.Close();
									dt.Dispose();
									dt = null;
								}
								return false;
							}
							componentsUpdated = ( componentsUpdated == true ? true : componentSaved );

							if( comp.TechData.SubComponent != null )
							{
								for( int i = 0; i < comp.TechData.SubComponent.Length; i++ )
								{
									SaveComponentsData( dt, comp.TechData.SubComponent[i], oldPrmData, comp.TechData, ref componentSaved );
									componentsUpdated = ( componentsUpdated == true ? true : componentSaved );
								}
							}

							this.progressDialog.ProgressValue += 1;
							if( this.progressDialog.AbortOperation )
							{
								this.globalErrorMessage = LANGUAGES.GetTranslation( "1002" ) != null ? LANGUAGES.GetTranslation( "1002" ) : "Operation aborted!";
								if( dt != null )
								{
									dt.Close();
									dt.Dispose();
									dt = null;
								}
								return false;
							}
							Application.DoEvents();
						}
					}

					// Saves the SIDs from scenes and schedules that neither map covered.
					// knx/konnex targets use the Konnex save when keep_IP holds and the generic
					// save otherwise. Other targets are saved generically unless the bus type is
					// exactly "none", a case-sensitive match, unlike the lowercased knx check.
					if( linkedScenes != null && linkedScenes.Count > 0 )
					{
						bool elementInSceneSaved = false;
						CyneDex.Component element = null;
						foreach( int sid in linkedScenes )
						{
							element = this.mainPanel1.GetComponentBySID( sid );
							if( element != null && element.TechData != null )
							{
								if(
									element.TechData.BusType != null &&
									( "konnex".Equals( element.TechData.BusType.ToLower() ) || "knx".Equals( element.TechData.BusType.ToLower() ) )
								)
								{
									if( keep_IP )
									{
										this.SaveKonnexComponentsData( dt, element.TechData, oldPrmData, ref elementInSceneSaved );
										componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );

										if( element.TechData.SubComponent != null )
										{
											for( int i = 0; i < element.TechData.SubComponent.Length; i++ )
											{
												if( !this.SaveKonnexComponentsData( dt, element.TechData.SubComponent[i], oldPrmData, ref elementInSceneSaved ) )
												{
													if( dt != null )
													{
														dt.Close();
														dt.Dispose();
														dt = null;
													}
													return false;
												}
												componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );
											}
										}
									}
									else
									{
										this.SaveComponentsData( dt, element.TechData, oldPrmData, null, ref elementInSceneSaved );
										componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );

										if( element.TechData.SubComponent != null )
										{
											for( int i = 0; i < element.TechData.SubComponent.Length; i++ )
											{
												if( !this.SaveComponentsData( dt, element.TechData.SubComponent[i], oldPrmData, element.TechData, ref elementInSceneSaved ) )
												{
													if( dt != null )
													{
														dt.Close();
														dt.Dispose();
														dt = null;
													}
													return false;
												}
												componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );
											}
										}
									}

									continue;
								}
								if( !"none".Equals( element.TechData.BusType ) )
								{
									this.SaveComponentsData( dt, element.TechData, oldPrmData, null, ref elementInSceneSaved );
									componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );

									if( element.TechData.SubComponent != null )
									{
										for( int i = 0; i < element.TechData.SubComponent.Length; i++ )
										{
											this.SaveComponentsData( dt, element.TechData.SubComponent[i], oldPrmData, element.TechData, ref elementInSceneSaved );
											componentsUpdated = ( componentsUpdated == true ? true : elementInSceneSaved );
										}
									}
								}
							}
						}
					}
				}

				// The old parameter values and the leftover SIDs are released once every save has
				// used them.
				oldPrmData.Clear();
				oldPrmData = null;
				linkedScenes = null;
			}
			else
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1136" ) != null ? LANGUAGES.GetTranslation( "1136" ) : "Can't connect to database!";
				if( dt != null )
				{
					dt.Close();
					dt.Dispose();
					dt = null;
				}
				return false;
			}

			// Closes the second connection before the reload program runs.
			if( dt != null )
			{
				dt.Close();
				dt.Dispose();
				dt = null;
			}

			allComponents_1.Clear();
			allComponents_1 = null;

			allComponents_2.Clear();
			allComponents_2 = null;

			// imposto id e nome progetto a eve locale
			this.eve.ProjectID = projectID;
			// The local eve object takes the exported project ID, name and revisions only after
			// every database write has succeeded.
			this.eve.ProjectName = projectName;

			this.eve.ProjectRevMajor = projectRevMajor;
			this.eve.ProjectRevMinor = projectRevMinor;

			// riavvia eve
			string eveIpPort = RES.DEFAULT_EVE_PORT;
			// Splits eve.IP at its last RES.URL_PORT_SEPARATOR, so "H<sep>P" gives host H and port
			// P. Without a separator the whole string is the host and RES.DEFAULT_EVE_PORT is
			// used.
			string ip = eve.IP;
			if( eve.IP != null )
			{
				int sepIdx = eve.IP.LastIndexOf( RES.URL_PORT_SEPARATOR );
				if( sepIdx != -1 )
				{
					eveIpPort = eve.IP.Substring( sepIdx + 1 );
					ip = eve.IP.Substring( 0, sepIdx );
				}
			}
			RELOAD_BH.PARAM = "-sn " + ip + " -sp " + eveIpPort;

			// The reload mode follows what changed: -a 1 when any component was updated (always
			// for ADMIN and MASTER), otherwise -a 2 when scenes were updated, otherwise -a 3.
			if( componentsUpdated )
			{
				RELOAD_BH.PARAM += " -a 1"; //ridefinisce tutto
			}
			else if( scenesUpdated )
			{
				RELOAD_BH.PARAM += " -a 2"; //ridefinisce quanto non compreso in componentUpdate
			}
			else
			{
				RELOAD_BH.PARAM += " -a 3"; //ridefinisce quanto non compreso in scenesDefinition
			}

			try
			{
				this.progressDialog.Message = LANGUAGES.GetTranslation( "1137" ) != null ? LANGUAGES.GetTranslation( "1137" ) : "Exporting data.\r\n\r\nRestarting eve services...";

				// When the program file is missing, the method waits two seconds once and then
				// tries to start it anyway; a failed start is caught below.
				if( !System.IO.File.Exists( RELOAD_BH.PRG ) )
				{
					System.Threading.Thread.Sleep( 2000 );
					Application.DoEvents();
				}

				ProcessStartInfo startInfo = new ProcessStartInfo( RELOAD_BH.PRG );
				startInfo.UseShellExecute = true;
				startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				startInfo.Arguments = RELOAD_BH.PARAM;

				Process proc = new Process();
				proc.StartInfo = startInfo;
				proc.Start();

				// Polls every 75 ms with DoEvents instead of blocking in WaitForExit, so window
				// messages keep being handled while the reload runs.
				while( !proc.HasExited )
				{
					System.Threading.Thread.Sleep( 75 );
					Application.DoEvents();
				}

				if( this.progressDialog != null )
				{
					this.progressDialog.ProgressValue += 1;
					Application.DoEvents();
				}

				// A non-zero exit code is put into the %s placeholder. The catch below uses the
				// same message with the exception text in its place.
				if( proc.ExitCode != 0 )
				{
					this.globalErrorMessage = LANGUAGES.GetTranslation( "1138" ) != null ? LANGUAGES.GetTranslation( "1138" ) : "Can't reload eve services (Exit code: %s).\r\nRestart manually.";
					this.globalErrorMessage = this.globalErrorMessage.Replace( "%s", "" + proc.ExitCode );
					return false;
				}
			}
			catch( System.Exception ex )
			{
				this.globalErrorMessage = LANGUAGES.GetTranslation( "1138" ) != null ? LANGUAGES.GetTranslation( "1138" ) : "Can't reload eve services: (Exit code: %s).\r\nRestart manually.";
				this.globalErrorMessage = this.globalErrorMessage.Replace( "%s", ex.Message );
				return false;
			}

			// Reached only when the reload program exits with code 0 after all writes.
			return true;
		}
    }
}
