/*
 * Holds one eve unit's connection settings and the project state loaded from its database.
 * RetrieveData opens a connection through DB and FirebirdDT, sets the shared UNIQUE_SERVER_ID and
 * checks the login. It then fills the users, project header, component tree, scene tree and
 * imported KNX text, reporting each stage to an optional ProgressDialog. Callers then read and
 * edit these fields through properties, merge imported items with AddNewComponentsData and
 * AddNewScenesData, and manage users through the current and logged-user indices. Store keeps a
 * Clone as a snapshot for IsDirty, and the static GetInfo family runs RELOAD_BH.PRG to read a
 * unit's model and version.
 */
namespace WhiteHorn.Data {
	using System;
	using System.Collections;
	using System.Data;
	using System.IO;
	using System.Xml;
	using System.Text;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows.Forms;
	using vXML;
	using WhiteHorn.Data;
	using WhiteHorn.Dialog;
	using jalvoTec;
    using vCommonTools;

    /// <summary> Class for handling data for EVE connection. </summary>
    public class Eve {
        /// <summary>
        /// Address as given by the caller, possibly ending with RES.URL_PORT_SEPARATOR and a port;
        /// the DB data source only ever gets the part before the last separator.
        /// </summary>
        private string address;
        private string description;
        private string projectName;
        /// <summary>
        /// Stays -1 until a project row is loaded or ProjectID is set; it filters the queries by
        /// PROJECT_ID when the database has no EVE_UPDATE table.
        /// </summary>
        private int projectID = -1;
        private int projectRevMajor = 1;
        private int projectRevMinor = 0;
        /// <summary>
        /// Overwritten by the GUID column on load, or by GUID.Value when that column is empty.
        /// </summary>
        private string guid = GUID.Value;
        private DB db;
        /// <summary>
        /// Component tree rebuilt by RetrieveData and AddNewComponentsData under a "components"
        /// root with one category node per category id; null after a parse failure.
        /// </summary>
        private VXMLObjectDescriptor componentsData;
        /// <summary>
        /// Filled by RetrieveData and edited by AddUser and RemoveUser; the two index fields below
        /// point into this array.
        /// </summary>
        private User[] users;
        /// <summary>
        /// Set true once the login check passes and returned by RetrieveData, so it reflects the
        /// login rather than the success of every later stage.
        /// </summary>
        private bool accessGrant = false;
        /// <summary>
        /// Scene tree from the database or rebuilt by AddNewScenesData; null when the stored scene
        /// text cannot be parsed.
        /// </summary>
        private VXMLObjectDescriptor scenariesData;
        /// <summary>
        /// Index of the selected user, -1 for none; AddUser, RemoveUser and SetCurrentUser move it.
        /// </summary>
        private int currentUserIndex = -1;
        /// <summary>
        /// Index of the user who logged in through RetrieveData, -1 for none; kept separate from
        /// the selected user so both can differ.
        /// </summary>
        private int loggedUserIndex = -1;
        /// <summary>
        /// Last error text; RetrieveData clears it at the start, and the other methods only
        /// overwrite it when they fail.
        /// </summary>
        private string errorMsg = null;
        /// <summary>
        /// Project GUID as last loaded by RetrieveData; Clone does not copy it and IsDirty does not
        /// compare it.
        /// </summary>
        private string originalGUID = GUID.Value;
        /// <summary>
        /// Imported KNX text; RetrieveData does not reset it, so a project without a KNX row keeps
        /// the previous value.
        /// </summary>
        private string importedKNXData = null;
        /// <summary>
        /// Logins removed with RemoveUser since the last CleanRemovedUsers, in removal order and
        /// with repeats kept.
        /// </summary>
        private string[] removedUsers = null;
        /// <summary>
        /// Snapshot taken by Store and compared by IsDirty; null until Store is called.
        /// </summary>
        private Eve store = null;

        /// <summary> Constructor. </summary>
        public Eve(string addr, string descr, string DBLocalPort, string DBRemotePort) {
            // validate local port
            string localPort = RES.FIREBIRD_DEFAULT_PORT;
			// Null, empty or blank text keeps the default port; otherwise the trimmed text must
			// parse as an integer from 1 to 65538, so " 4000 " is kept as "4000" while "0" or
			// "abc" fall back to the default.
			if(DBLocalPort != null && DBLocalPort.Trim() != "") {
                try {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text, and the catch
                    // below turns that into the default port.
                    int p = Convert.ToInt32(DBLocalPort.Trim());
				    if(p < 1 || p > 65538) {
                        localPort = RES.FIREBIRD_DEFAULT_PORT;
				    } else {
					    localPort = DBLocalPort.Trim();
				    }
			    } catch {
                    localPort = RES.FIREBIRD_DEFAULT_PORT;
			    }
		    }

            // validate remote port
			string remotePort = RES.FIREBIRD_DEFAULT_PORT;
			// Same validation as for the local port, applied on its own, so one bad port does not
			// affect the other.
			if(DBRemotePort != null && DBRemotePort.Trim() != "") {
                try {
                    int p = Convert.ToInt32(DBRemotePort.Trim());
				    if(p < 1 || p > 65538) {
					    remotePort = RES.FIREBIRD_DEFAULT_PORT;
				    } else {
					    remotePort = DBRemotePort.Trim();
                    }
			    } catch {
					remotePort = RES.FIREBIRD_DEFAULT_PORT;
			    }
            }

            // sets the database and the IP
            address = addr;
            description = descr;
            // Only the text before the last RES.URL_PORT_SEPARATOR goes to DB, so an address
            // written as host, separator and port gives just the host; an address without a
            // separator is used whole, and null stays null.
            string dBAddress = address;
            if(dBAddress != null) {
                int p = address.LastIndexOf(RES.URL_PORT_SEPARATOR);
                if(p != -1) {
                    dBAddress = dBAddress.Substring(0, p);
                }
            }
            // Path, credentials and database name come fixed from RES; only the host and the two
            // ports vary per instance.
            db = new DB(dBAddress, RES.DEFAULT_DB_PATH, RES.DEFAULT_USER, RES.DEFAULT_PASSWORD, 
                RES.BH_DB, localPort, remotePort);
        }

        /// <summary> Constructor with default database ports. </summary>
        public Eve(string addr) : this(addr, null, RES.FIREBIRD_DEFAULT_PORT, RES.FIREBIRD_DEFAULT_PORT) { }

        /// <summary> Retrieves data for the current user, from the local or the remote connection
        /// depending on the useLocal parameter. </summary>
        public bool RetrieveCurrentUserData(ProgressDialog progress, bool useLocal) {
		    // Reuses the login and password of the selected user; with no current user nothing is
		    // opened and false is returned. The user object is read before RetrieveData clears the
		    // user list.
		    if(currentUserIndex == -1) { return false; }
            return RetrieveData(users[currentUserIndex], progress, useLocal);
        }

        /// <summary> Logs the given user in and retrieves users, project, components, scenes and KNX data,
        /// from the local or the remote connection depending on the useLocal parameter. </summary>
        public bool RetrieveData(User user, ProgressDialog progress, bool useLocal) {
            // clean before execution
			currentUserIndex = -1;
			// Only the login state is cleared here, so an early return leaves no users, no
			// selection and no access; the project fields and the component, scene and KNX data
			// keep their earlier values until a stage replaces them.
			loggedUserIndex = -1;
			accessGrant = false;
            errorMsg = null;
            users = null;

            // useLocal picks which of the two connection strings built by DB is used.
            FirebirdDT dt = new FirebirdDT(useLocal ? db.LocalConnectionString : db.RemoteConnectionString);

            if(dt.Open()) {
                try {
                    DataTable reader = null;
                    // With an EVE_UPDATE table, the server id comes from PRM_ADDRESS values and
                    // every later query reads all rows without a PROJECT_ID filter; otherwise the
                    // id comes from WH_PROJECTS for the current projectID and every later query is
                    // filtered by it.
                    bool useProjectID = true;
                    string q = null;

                    // --------------------- BEGIN SERVER ID -------------------
                    if(dt.ExistTable("EVE_UPDATE")) {
                        // c and p stay true when their table is missing, so only a query that
                        // throws counts as a failure, and with neither table present the id ends
                        // up as 1.
                        bool c = true;
                        bool p = true;
                        string e = null;

                        // generates a unique number
                        int c_sid = 1;
                        int p_sid = 1;

                        if(dt.ExistTable("COMPONENTS_JALROVEX")) {
                            q = "select max(PRM_ADDRESS) + 1 as SID from COMPONENTS_JALROVEX";
                            try {
                                // A result of zero or less is raised to 1, so the id is always at
                                // least 1.
                                c_sid = Convert.ToInt32(dt.ExecuteScalar(q));
                                c_sid = c_sid > 0 ? c_sid : 1;
                            } catch(Exception exc1) {
                                c_sid = 1;
                                c = false;
                                e = exc1.Message;
                            }
                        }
                        q = null;

                        if(dt.ExistTable("EVE_PARAMETERS")) {
                            q = "select max(PRM_ADDRESS) + 1 as SID from EVE_PARAMETERS WHERE PRM_ADDRESS < 10000";
                            try {
                                p_sid = Convert.ToInt32(dt.ExecuteScalar(q));
                                p_sid = p_sid > 0 ? p_sid : 1;
                            } catch(Exception exc1) {
                                p_sid = 1;
                                p = false;
                                e = exc1.Message;
                            }
                        }

                        // check if can't generate an id
                        if(!c && !p) {
                            // The step fails only when both queries threw; with a single failure
                            // its id stays 1 and its message in e is dropped. Example: components
                            // give 42 and parameters throw, so VALUE becomes max(42, 1) = 42.
                            errorMsg = (LANGUAGES.GetTranslation("1001") != null ? LANGUAGES.GetTranslation("1001") : "Can't generate unique SID!")
                                + "\r\n" + e;
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }

                        // The larger of the two candidates is written to the shared static
                        // UNIQUE_SERVER_ID, which is set before the login is checked.
                        UNIQUE_SERVER_ID.VALUE = Math.Max(c_sid, p_sid);
                        useProjectID = false;

                    } else {
                        // projectID is -1 here unless it was set through ProjectID before the
                        // call; being an int, it is concatenated straight into the SQL.
                        q = "select max(SID) + 1 as SID from WH_PROJECTS WHERE PROJECT_ID=" + projectID;
                        try {
                            int sid = Convert.ToInt32(dt.ExecuteScalar(q));
                            if(sid > 0) {
                                UNIQUE_SERVER_ID.VALUE = sid;
                            } else {
                                UNIQUE_SERVER_ID.VALUE = 1;
                            }
                        } catch(Exception exc1) {
                            errorMsg = (LANGUAGES.GetTranslation("1001") != null ? LANGUAGES.GetTranslation("1001") : "Can't generate unique SID!")
                                + "\r\n" + exc1.Message;
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }

                    q = null;
                    // --------------------- END SERVER ID -------------------

                    // progress step
                    if(progress != null) {
                        // Six progress steps are counted in all, one after each stage; a raised
                        // AbortOperation closes the connection and ends the method with false.
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    // DoEvents processes pending window messages, so the progress dialog can
                    // repaint and register an abort during the long run.
                    Application.DoEvents();

                    #region users retreival
                    // check user
                    q = "SELECT USR_LEVEL FROM USERS WHERE USR_NAME=@name AND USR_PWS=@pass AND USR_NAME<>'__eve_event__' AND USR_NAME<>'root' AND USR_NAME<>'__energy_user__'";
                    // The login is checked with bound parameters, and the reserved accounts
                    // '__eve_event__', 'root' and '__energy_user__' can never log in; no row, or a
                    // level of 0 or less, counts as a wrong login.
                    string[] param = { "@name", "@pass" };
                    string[] vals = { user.Login, user.Password };
                    if(useProjectID) {
                        q += " AND PROJECT_ID=" + projectID;
                    }
                    object usrLevel = dt.ExecuteScalarWithParameters(q, param, vals);
                    param = null;
                    vals = null;

                    // The level returned here decides below whether the 'admin' account is listed.
                    if(usrLevel != null && Convert.ToInt32(usrLevel) > 0) {
                        // retrieves all used data
                        q = null;
                        q = "SELECT USERS.USR_NAME, USERS.USR_PWS, USERS.USR_DESCR, USERS.USR_LEVEL, WH_USER_INTERFACE.USR_DATA ";
                        // USR_DATA comes from a LEFT JOIN, so users without a stored interface
                        // still appear, with DBNull in that column.
                        q += " FROM USERS LEFT JOIN WH_USER_INTERFACE ON USERS.USR_NAME=WH_USER_INTERFACE.USR_NAME " + (useProjectID ? "AND WH_USER_INTERFACE.PROJECT_ID=" + projectID + " " : "");
                        q += " WHERE USERS.USR_NAME<>'__eve_event__' AND USERS.USR_NAME<>'root' AND USERS.USR_NAME<>'__energy_user__' ";
                        // Callers whose level is not USER_LEVEL.ADMIN do not get the 'admin'
                        // account in the list.
                        if(Convert.ToInt32(usrLevel) != USER_LEVEL.ADMIN) { q += "AND USERS.USR_NAME<>'admin' "; }
                        if(useProjectID) {
                            q += " AND USERS.PROJECT_ID=" + projectID + " ";
                        }
                        // Rows are sorted by USR_NAME, so user indices follow that order.
                        q += " ORDER BY USERS.USR_NAME";
                        // The selection defaults to the first row and moves to the logged user's
                        // row when the login is found in the list.
                        currentUserIndex = 0;

                        reader = dt.ExecuteReader(q);
                        if(reader != null) {
                            // The array is sized from the row count before filling; a row that
                            // fails to convert discards the whole list and returns false.
                            users = new User[reader.Rows.Count];
                            int i = 0;
                            foreach(DataRow el in reader.Rows) {
                                try {
                                    users[i] = new User(el["USR_NAME"].ToString(), el["USR_PWS"].ToString());
                                    // DataRow cells hold DBNull rather than null, so a missing
                                    // description ends up as an empty string from DBNull.ToString.
                                    users[i].Description = el["USR_DESCR"] != null ? el["USR_DESCR"].ToString() : null;
								    users[i].Level = Convert.ToInt32(el["USR_LEVEL"].ToString());
								    // The stored interface is UTF-8 bytes decoded to text, which
								    // GetUI and GetCurrentUI parse later.
								    users[i].UI = el["USR_DATA"] != DBNull.Value ? Encoding.UTF8.GetString((byte[])el["USR_DATA"]) : null;
								    // Matching uses exact, case-sensitive string Equals against
								    // the login the caller gave.
								    if(user.Login.Equals(users[i].Login)) {
                                        loggedUserIndex = i;
                                        currentUserIndex = i;
								    }
                                    i++;
                                } catch(Exception exc1) {
                                    users = null;
                                    errorMsg = (LANGUAGES.GetTranslation("1003") != null ? LANGUAGES.GetTranslation("1003") : "Can't retrieve users data.")
                                        + "\r\n" + exc1.Message;
                                    if(reader != null) { reader.Dispose(); reader = null; }
                                    if(dt != null) {
                                        dt.Close();
                                        dt.Dispose();
                                        dt = null;
                                    }
                                    return false;
                                }

                                // check abort flag
                                if(progress != null && progress.AbortOperation) {
                                    // An abort inside the loop leaves users partly filled, with
                                    // null entries for rows not yet read.
                                    errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                                    if(dt != null) {
                                        dt.Close();
                                        dt.Dispose();
                                        dt = null;
                                    }
                                    return false;
                                }
                            }
                            if(reader != null) { reader.Dispose(); reader = null; }
                        }
                        q = null;
                        // From here on accessGrant is true, so a failure caught by the outer catch
                        // still makes the method return true, while the explicit aborts below
                        // return false.
                        accessGrant = true;
                    } else {
                        errorMsg = LANGUAGES.GetTranslation("1004") != null ? LANGUAGES.GetTranslation("1004") : "Invalid login and password!";
                        users = null;
                        if(dt != null) {
                            dt.Close();
                            dt.Dispose();
                            dt = null;
                        }
                        return false;
                    }
                    #endregion
                    #region progress step
                    if(progress != null) {
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    Application.DoEvents();
                    #endregion

                    #region project data retreival
                    q = null;
                    // Only the first row is used; without a PROJECT_ID filter that is whichever
                    // row the database returns first, and its PROJECT_ID then becomes projectID.
                    q = "select * from WH_PROJECTS";
                    if(useProjectID) {
                        q = q + " where PROJECT_ID=" + projectID;
                    }
                    reader = dt.ExecuteReader(q);
                    if(reader != null) {
						try {
                            // With no row, the project fields keep their earlier values.
                            if(reader.Rows != null && reader.Rows.Count > 0) {
                                projectID = Convert.ToInt32(reader.Rows[0]["PROJECT_ID"].ToString());
                                projectName = reader.Rows[0]["PROJECT_NAME"].ToString();
								projectRevMajor = Convert.ToInt32(reader.Rows[0]["REV_MAJOR"].ToString());
								projectRevMinor = Convert.ToInt32(reader.Rows[0]["REV_MINOR"].ToString());
								guid = reader.Rows[0]["GUID"].ToString();
								// An empty stored GUID is replaced so that the project always
								// carries a non-empty GUID after loading.
								if(guid == null || "".Equals(guid)) { guid = GUID.Value; }
								// originalGUID records the GUID as loaded, so ProjectGUID can be
								// changed later while this keeps the stored one.
								originalGUID = guid;
								// EVE_NAME from the database replaces the description passed to
								// the constructor.
								description = reader.Rows[0]["EVE_NAME"].ToString();
							}
							reader.Dispose();
							reader = null;
                        } catch(Exception exc1) {
                            errorMsg = (LANGUAGES.GetTranslation("1005") != null ? LANGUAGES.GetTranslation("1005") : "Can't retrieve project info.")
                                + "\r\n" + exc1.Message;
                            if(reader != null) { reader.Dispose(); reader = null; }
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    q = null;
				    #endregion
				    #region progress step
                    if(progress != null) {
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    Application.DoEvents();
				    #endregion

				    #region component data retreival
                    q = null;
                    // Only COMP_DATA of the first returned row is read below.
                    q = "select COMP_DATA from WH_COMPONENTS_TREE";
                    if(useProjectID) {
                        q = q + " WHERE PROJECT_ID=" + projectID;
                    }
                    reader = dt.ExecuteReader(q);
                    if(reader != null) {
						try {
							// componentsData is replaced with an empty "components" root before
							// parsing, so a table with no rows yields an empty tree rather than
							// null.
							componentsData = new VXMLObjectDescriptor("components");
                            if(reader.Rows != null && reader.Rows.Count > 0) {
                                string data = Encoding.UTF8.GetString((byte[])reader.Rows[0]["COMP_DATA"]);
								if(data != null) {
                                    // Rewrites the pid of knx elements with mid 1, turning the
                                    // three numeric forms and their upper-case variants into the
                                    // same three lower-case values that the check further down
                                    // looks for.
                                    data = data.Replace("<knx mid=\"1\" pid=\"1000\">", "<knx mid=\"1\" pid=\"7b\">");
                                    data = data.Replace("<knx mid=\"1\" pid=\"1001\">", "<knx mid=\"1\" pid=\"a1\">");
                                    data = data.Replace("<knx mid=\"1\" pid=\"1002\">", "<knx mid=\"1\" pid=\"a2\">");
                                    data = data.Replace("<knx mid=\"1\" pid=\"A1\">", "<knx mid=\"1\" pid=\"a1\">");
                                    data = data.Replace("<knx mid=\"1\" pid=\"A2\">", "<knx mid=\"1\" pid=\"a2\">");
                                    data = data.Replace("<knx mid=\"1\" pid=\"7B\">", "<knx mid=\"1\" pid=\"7b\">");
								}
								VXMLObjectDescriptor data1 = new VXMLObjectDescriptor();
                                // A parse failure sets errorMsg and leaves componentsData null,
                                // but loading goes on and the method can still return true.
                                if(!data1.LoadDataFromString(data)) {
                                    errorMsg = LANGUAGES.GetTranslation("1006") != null ? LANGUAGES.GetTranslation("1006") : "Can't retrieve project components.";
                                    componentsData = null;
                                } else {
									// Each category is rebuilt as a new node that keeps only its
									// id and name attributes, each defaulting to "ALL" when
									// missing, plus its processed components.
									XmlNodeList data2 = data1.GetXmlNodes("category");
                                    if(data2 != null) {
										foreach(XmlNode data3 in data2) {
											VXMLObjectDescriptor data4 = new VXMLObjectDescriptor();
											VXMLObjectDescriptor data5 = new VXMLObjectDescriptor("category");
                                            if(data4.LoadDataFromXML(data3)) {
												XmlAttributeCollection data6 = data4.GetNodeAttributes("category");
												data5.SetTagAttribute("category", "id", data6 != null && data6["id"] != null ? data6["id"].Value : "ALL");
												data5.SetTagAttribute("category", "name", data6 != null && data6["name"] != null ? data6["name"].Value : "ALL");
												VXMLObjectDescriptor data7 = new VXMLObjectDescriptor();
												XmlNodeList data8 = data4.GetXmlNodes("component");
                                                if(data8 != null) {
													foreach(XmlNode data9 in data8) {
														VXMLObjectDescriptor data10 = new VXMLObjectDescriptor();
                                                        // data7 is a single descriptor reused for every
                                                        // component of the category and reloaded on each
                                                        // pass; data10 starts from the component's first
                                                        // tech node.
                                                        if(data7.LoadDataFromXML(data9)) {
															data10.LoadDataFromXML(data7.GetXmlNodes("tech")[0]);
															string data11 = data7.GetTagValue("param");
                                                            if(data11 != null) {
                                                                // Only params that mention one of the three
                                                                // normalized pid values are touched; ToLower makes
                                                                // this match case-insensitive.
                                                                if(data11.ToLower().IndexOf("pid=\"7b\"") != -1 || data11.ToLower().IndexOf("pid=\"a1\"") != -1 || data11.ToLower().IndexOf("pid=\"a2\"") != -1) {
																	VXMLObjectDescriptor data12 = new VXMLObjectDescriptor();
                                                                    // The param text is parsed as XML and its obj
                                                                    // element gets fid="1"; the result replaces the old
                                                                    // param inside tech, which in turn replaces the old
                                                                    // tech in the component. If parsing or setting the
                                                                    // attribute fails, the component is left unchanged.
                                                                    if(data12.LoadDataFromString(data11) && data12.SetTagAttribute("obj", "fid", "1")) {
																		data10.RemoveNode("param");
																		VXMLObjectDescriptor data13 = new VXMLObjectDescriptor("param");
																		data13.AddNode(data12.GetXmlData());
																		data10.AddNode(data13.GetXmlData());
																		data13 = null;
																		data7.RemoveNode("tech");
																		data7.AddNode(data10.GetXmlData());
																	}
																	data12 = null;
																}
															}
															data11 = null;
														}
														data10 = null;
														// The component, changed or not, is appended to the
														// rebuilt category.
														data5.AddNode(data7.GetXmlData());
													}
												}
												data7 = null;
											}
											// Categories are added to the new tree in the order
											// the stored data lists them.
											componentsData.AddNode(data5.GetXmlData());
										}
									}
								}
							}
							reader.Dispose();
							reader = null;
                        } catch(Exception exc1) {
                            // An exception while building the tree is recorded but not returned,
                            // and componentsData keeps whatever was built before the throw.
                            errorMsg = (LANGUAGES.GetTranslation("1006") != null ? LANGUAGES.GetTranslation("1006") : "Can't retrieve project components.")
                                + "\r\n" + exc1.Message;
                        } finally {
                            if(reader != null) {
                                reader.Dispose();
                                reader = null;
                            }
                        }
                    }
                    q = null;
				    #endregion
				    #region progress step
                    if(progress != null) {
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    Application.DoEvents();
                    #endregion

                    #region scene data retreival
                    q = null;
                    // Only SCENE_DATA of the first returned row is read below.
                    q = "select SCENE_DATA from WH_SCENARIES_TREE";
                    if(useProjectID) {
                        q = q + " WHERE PROJECT_ID=" + projectID;
                    }
                    reader = dt.ExecuteReader(q);
                    if(reader != null) {
						try {
							// scenariesData starts as an empty descriptor with no root name and
							// becomes null if the stored text cannot be parsed; when the reader is
							// null the previous scene data is kept.
							scenariesData = new VXMLObjectDescriptor();
                            if(reader.Rows != null && reader.Rows.Count > 0) {
								if(!scenariesData.LoadDataFromString(Encoding.UTF8.GetString((byte[])reader.Rows[0]["SCENE_DATA"]))) {
									scenariesData = null;
								}
							}
							reader.Dispose();
							reader = null;
                        } catch(Exception exc1) {
                            errorMsg = (LANGUAGES.GetTranslation("1007") != null ? LANGUAGES.GetTranslation("1007") : "Can't retrieve project scene.")
                                + "\r\n" + exc1.Message;
                        } finally {
                            if(reader != null) { reader.Dispose(); reader = null; }
                        }
				    }
				    q = null;
				    #endregion
				    #region progress step
                    if(progress != null) {
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    Application.DoEvents();
				    #endregion

				    #region knx data retreival
                    q = null;
                    q = "select KNX_DATA from WH_IMPORTED_KNX";
                    if(useProjectID) {
                        q = q + " WHERE PROJECT_ID=" + projectID;
                    }
                    reader = dt.ExecuteReader(q);
                    if(reader != null) {
						try {
							if(reader.Rows != null && reader.Rows.Count > 0) {
								// Only the first row is read; with no row the earlier value stays,
								// and any error clears it to null without setting errorMsg.
								importedKNXData = Encoding.UTF8.GetString((byte[])reader.Rows[0]["KNX_DATA"]);
							}
						} catch {
							importedKNXData = null;
						} finally {
                            if(reader != null) { reader.Dispose(); reader = null; }
                        }
					}
					q = null;
					#endregion

                    #region progress step
                    if(progress != null) {
                        progress.ProgressValue += 1;
                        if(progress.AbortOperation) {
                            errorMsg = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
                            if(dt != null) {
                                dt.Close();
                                dt.Dispose();
                                dt = null;
                            }
                            return false;
                        }
                    }
                    Application.DoEvents();
                    #endregion
                } catch(Exception exc1) {
                    // Catches errors that no stage handled itself; since accessGrant may already
                    // be true, ErrorMessage has to be checked as well as the return value.
                    errorMsg = (LANGUAGES.GetTranslation("1008") != null ? LANGUAGES.GetTranslation("1008") : "Can't connect to eve!")
                        + "\r\n" + exc1.Message;
                }

            } else {
                // Open failed: the message from FirebirdDT is kept, and false is returned because
                // accessGrant was reset at the start.
                errorMsg = dt.ErrorDescription;
            }

            // The normal exit and the outer catch end here; the early-return paths above close and
            // dispose on their own.
            if(dt != null) {
                dt.Dispose();
                dt = null;
            }

            return accessGrant;
		}

        /// <summary> Gets components data. </summary>
        public VXMLObjectDescriptor ComponentsData {
            get { return componentsData; }
            set { componentsData = value; }
        }

        /// <summary> Gets KNX data. </summary>
        public string ImportedKNXData {
            get { return importedKNXData; }
            set { importedKNXData = value; }
        }

        /// <summary> Adds new devices, not already saved on eve. </summary>
        public bool AddNewComponentsData(ImportedData.IMPORTED_DATA[] data, string bus) {
            // parameters check
            if(data == null || data.Length == 0 || bus == null) { return true; }

            // Null or empty data, or a null bus, changes nothing and still returns true; no path
            // in this method returns false. already holds the IDs of existing components on the
            // same bus, and catCode maps category id to category node and is the source the tree
            // is rebuilt from.
            Hashtable already = new Hashtable();
            Hashtable catCode = new Hashtable();

            // manages current components data, if present
            if(componentsData != null) {
			    // creates a temporary vector of components data
				System.Xml.XmlNodeList list = componentsData.GetXmlNodes("component");
				if(list != null) {
					VXMLObjectDescriptor comp = null;
					foreach(XmlNode nd in list) {
						comp = new VXMLObjectDescriptor();
						if(comp.LoadDataFromXML(nd)) {
							// Bus names are compared after ToLower, so values that differ only in
							// case count as the same bus; components on other buses do not block
							// an ID.
							if(comp.GetTagValue("bus") != null && comp.GetTagValue("bus").ToLower() == bus.ToLower()) {
                                // Melveto.GetComponentDataFromXML supplies the ID used for the
                                // duplicate check.
                                ImportedData.IMPORTED_DATA imp = Melveto.GetComponentDataFromXML(comp, null);
								if(imp.ID != null) {
									if(!already.ContainsKey(imp.ID)) {
                                        already.Add(imp.ID, imp);
                                    }
								}
							}
							comp = null;
						}
					}
				}
				list = null;

                // retrieves all categories (ID, descriptor)
				list = componentsData.GetXmlNodes("category");
				// Only categories with an id attribute enter catCode; for a repeated id the first
				// node is kept, and categories without an id are left out of the rebuilt tree.
				if(list != null) {
					VXMLObjectDescriptor xd = null;
					foreach(XmlNode nd in list) {
						xd = new VXMLObjectDescriptor();
						if(xd.LoadDataFromXML(nd)) {
                            if(xd.GetNodeAttributes("category") != null && xd.GetNodeAttributes("category")["id"] != null
                                && xd.GetNodeAttributes("category")["id"].Value != null) {
                                if(!catCode.ContainsKey(xd.GetNodeAttributes("category")["id"].Value)) {
                                    catCode.Add(xd.GetNodeAttributes("category")["id"].Value, nd);
                                }
                            }
							xd = null;
						}
					}
				}
            }

            // adds new components
            for(int i = 0; i < data.Length; i++) {
                // An item needs ID, Category and Data and must not already exist on this bus;
                // already is not updated in this loop, so an ID that appears twice in data is
                // added twice.
                if(data[i].ID != null && data[i].Category != null && data[i].Data != null && !already.ContainsKey(data[i].ID)) {
                    if(catCode.ContainsKey(data[i].Category) && catCode[data[i].Category] != null) {
						VXMLObjectDescriptor xd = new VXMLObjectDescriptor();
                        // An existing category is loaded, given the new component, and its map
                        // entry replaced by the updated node, so later items of the same category
                        // add to that node.
                        if(xd.LoadDataFromXML((XmlNode)catCode[data[i].Category])) {
                            xd.AddNode(data[i].Data.GetXmlData());
                            catCode[data[i].Category] = xd.GetXmlData();
                        }
                        xd = null;
                    } else {
						// A new category takes its id from Category and a name with underscores
						// turned into spaces, e.g. "LIVING_ROOM" becomes "LIVING ROOM"; a later
						// item with the same category then takes the branch above.
						VXMLObjectDescriptor xd = new VXMLObjectDescriptor("category");
                        if(xd.AddNode(data[i].Data.GetXmlData())) {
							xd.SetTagAttribute("category", "id", data[i].Category);
							xd.SetTagAttribute("category", "name", data[i].Category.Replace("_", " "));
                            catCode.Add(data[i].Category, xd.GetXmlData());
                        }
                    }
                }
            }

			// The tree is rebuilt from the map values, and Hashtable enumeration order is not
			// defined, so category order can differ from the previous tree. If componentsData was
			// null beforehand, the result holds only the new categories.
			componentsData = new VXMLObjectDescriptor("components");
            foreach(XmlNode nd in catCode.Values) { componentsData.AddNode(nd); }
			return true;
        }
        
        /// <summary> Gets scenes data. </summary>
        public VXMLObjectDescriptor SceneData {
            get { return scenariesData; }
            set { scenariesData = value; }
        }

        /// <summary> Adds new scenes, not already saved on eve. </summary>
        public bool AddNewScenesData(ImportedData.IMPORTED_DATA[] data, string bus) {

			// parameters check
			if(data == null || data.Length == 0 || bus == null) { return true; }

            // Same merge as AddNewComponentsData, applied to scenariesData: scene entries are read
            // from "component" nodes and passed through Melveto.GetComponentDataFromXML for their
            // IDs.
            Hashtable already = new Hashtable();
            Hashtable catCode = new Hashtable();

            // manages current scenes data, if present
            if(scenariesData != null) {
			    // creates a temporary vector of scenes data
				System.Xml.XmlNodeList list = scenariesData.GetXmlNodes("component");
				if(list != null) {
					VXMLObjectDescriptor comp = null;
					foreach(XmlNode nd in list) {
						comp = new VXMLObjectDescriptor();
						if(comp.LoadDataFromXML(nd)) {
							if(comp.GetTagValue("bus") != null && comp.GetTagValue("bus").ToLower() == bus.ToLower()) {
                                ImportedData.IMPORTED_DATA imp = Melveto.GetComponentDataFromXML(comp, null);
								if(imp.ID != null) {
									if(!already.ContainsKey(imp.ID)) {
                                        already.Add(imp.ID, imp);
                                    }
								}
							}
							comp = null;
						}
					}
				}
				list = null;

                // retrieves all categories (ID, descriptor)
				list = scenariesData.GetXmlNodes("category");
				if(list != null) {
					VXMLObjectDescriptor xd = null;
					foreach(XmlNode nd in list) {
						xd = new VXMLObjectDescriptor();
						if(xd.LoadDataFromXML(nd)) {
                            if(xd.GetNodeAttributes("category") != null && xd.GetNodeAttributes("category")["id"] != null
                                && xd.GetNodeAttributes("category")["id"].Value != null) {
							    if(!catCode.ContainsKey(xd.GetNodeAttributes("category")["id"].Value)) {
                                    catCode.Add(xd.GetNodeAttributes("category")["id"].Value, nd);
						        }
                            }
							xd = null;
                        }
					}
				}
            }

            // adds new scenes
            for(int i = 0; i < data.Length; i++) {
                // Same entry rules as for components: ID, Category and Data are required, IDs
                // already on this bus are skipped, and a repeated ID in data is added each time.
                if(data[i].ID != null && data[i].Category != null && data[i].Data != null && !already.ContainsKey(data[i].ID)) {
                    if(catCode.ContainsKey(data[i].Category) && catCode[data[i].Category] != null) {
						VXMLObjectDescriptor xd = new VXMLObjectDescriptor();
						if(xd.LoadDataFromXML((XmlNode)catCode[data[i].Category])) {
                            xd.AddNode(data[i].Data.GetXmlData());
                            catCode[data[i].Category] = xd.GetXmlData();
                        }
                        xd = null;
                    } else {
						VXMLObjectDescriptor xd = new VXMLObjectDescriptor("category");
                        if(xd.AddNode(data[i].Data.GetXmlData())) {
							xd.SetTagAttribute("category", "id", data[i].Category);
							xd.SetTagAttribute("category", "name", data[i].Category.Replace("_", " "));
                            catCode.Add(data[i].Category, xd.GetXmlData());
                        }
                    }
                }
            }

			// The rebuilt tree always gets a "scenaries" root, whatever root the loaded scene XML
			// had.
			scenariesData = new VXMLObjectDescriptor("scenaries");
            foreach(XmlNode nd in catCode.Values) { scenariesData.AddNode(nd); }
			return true;
		}

        /// <summary> Gets the UI of a specific user, if present. </summary>
        public VXMLObjectDescriptor GetUI(string user) {
            // Returns null when no user is selected, even if the named user exists; user must not
            // be null, since Equals is called on it.
            if(users == null || currentUserIndex == -1) { return null; }
            for(int i = 0; i < users.Length; i++) {
                // The first matching login wins, and a UI that fails to parse gives null instead
                // of continuing the search.
                if(users[i] != null && user.Equals(users[i].Login)) {
                    VXMLObjectDescriptor vx = new VXMLObjectDescriptor();
                    if(vx.LoadDataFromString(users[i].UI)) { return vx; }
                    return null;
                }
            }
			return null;
        }

        /// <summary> Gets the UI of the current user, if present. </summary>
        public VXMLObjectDescriptor GetCurrentUI() {
			if(users == null || currentUserIndex == -1) { return null; }
			if(users[currentUserIndex] != null) {
				VXMLObjectDescriptor vx = new VXMLObjectDescriptor();
				// A null UI, as left for a user without stored interface data, gives null without
				// parsing.
				if(users[currentUserIndex].UI != null && vx.LoadDataFromString(users[currentUserIndex].UI)) {
					return vx;
				}
			}
			return null;
        }

        /// <summary> Checks if the current user is ADMIN. </summary>
        public bool CurrentUserIsAdmin {
			get {
				if(users != null && currentUserIndex != -1) {
					// Only an exact match with USER_LEVEL.ADMIN counts; a null entry at the index
					// gives false.
					return users[currentUserIndex] == null ? false : users[currentUserIndex].Level == USER_LEVEL.ADMIN;
				}
				return false;
			}
		}

		/// <summary> Getter for errorMsg. </summary>
		public string ErrorMessage {
			get { return errorMsg; }
		}

		/// <summary> Getter/setter for description. </summary>
		public string Description {
			get { return description; }
			set { description = value; }
		}

		/// <summary> Getter/setter for IP address. </summary>
		public string IP {
			get { return address; }
			set {
				address = value;
				// The data source gets the address with the port stripped, as done in the
				// constructor.
				string dBAddress = address;
				if(dBAddress != null) {
					int p = dBAddress.LastIndexOf(RES.URL_PORT_SEPARATOR);
					if(p != -1) { dBAddress = dBAddress.Substring(0, p); }
				}
				// Only the DataSource of the existing DB changes; its ports and other settings
				// stay as built.
				db.DataSource = dBAddress;
			}
		}

		/// <summary> Getter for DB. </summary>
		public DB DB {
			get { return db; }
		}

		/// <summary> Getter for users. </summary>
		public User[] Users {
			get { return users; }
		}

		/// <summary> Getter for current user. </summary>
		public User CurrentUser {
			get {
				if(users != null && currentUserIndex != -1) {
					return users[currentUserIndex];
				}
				return null;
			}
		}

		/// <summary> Setter for current user. If userID is not already present, false will be returned.
		/// It is possible to get the user with GetUser() method. </summary>
		public bool SetCurrentUser(string userID) {
            // The selection is cleared first, so a failed lookup leaves no current user; the first
            // user whose login is exactly equal is chosen.
            currentUserIndex = -1;
			if(users == null) { return false; }
			for(int i = 0; i < users.Length; i++) {
				if(users[i] != null && userID.Equals(users[i].Login)) {
					currentUserIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary> Deselects current user. </summary>
		public void DeselectCurrentUser() { currentUserIndex = -1; }

		/// <summary> Getter for logged user. </summary>
		public User LoggedUser {
			get {
                // The index is also checked against the array length before it is used.
                if(users != null && loggedUserIndex != -1 && loggedUserIndex < users.Length) {
					return users[loggedUserIndex];
				}
                // The console line is written whenever no logged user can be returned, including
                // the plain case where nobody has logged in.
                Console.WriteLine("Verificare: this.loggedUserIndex < this.users.Length");
				return null;
			}
		}

		/// <summary> Setter for logged user. If userID is not already present, false will be returned.
		/// It is possible to get the user with GetUser() method. </summary>
		public bool SetLoggedUser(string userID) {
			// Same lookup rules as SetCurrentUser, applied to the logged-user index.
			loggedUserIndex = -1;
			if(users == null) { return false; }
			for(int i = 0; i < users.Length; i++) {
				if(users[i] != null && userID.Equals(users[i].Login)) {
					loggedUserIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary> Deselects logged user. </summary>
		public void DeselectLoggedUser() { loggedUserIndex = -1; }

		/// <summary> Gets a user given the ID, null if not found. </summary>
		public User GetUser(string id) {
			// A null or empty id returns null at once; otherwise the first user with an equal
			// login is returned.
			if(id == null || "".Equals(id) || users == null) { return null; }
			for(int i = 0; i < users.Length; i++) {
				if(id.Equals(users[i].Login)) { return users[i]; }
			}
			return null;
		}

		/// <summary> Adds a new user, currently selected. false if an error occurred (see ErrorMessage). </summary>
		public bool AddUser(User user) {
			if(user == null) { return false; }	// not necessary to notify an error message
            try {
                if(users == null) {
                    // The array grows by one per call, with no check for an existing login, and
                    // the new user becomes current while the logged user is left as it was.
                    users = new User[1];
                } else {
                    Array.Resize(ref users, users.Length + 1);
                }
                users[users.Length - 1] = user;
                currentUserIndex = users.Length - 1;
            } catch(Exception exc) {
                errorMsg = exc.Message;
                return false;
            }
			return true;
		}

		/// <summary> Removes the user given the login. </summary>
		public bool RemoveUser(string id) {
			if(id == null || "".Equals(id) || users == null) { return false; }	// not necessary to notify an error message
            try {
                // With two or more users, the first entry with that login is cut out by copying
                // the parts before and after it into a shorter array. Example: removing b from [a,
                // b, c] copies a and then c, giving [a, c].
                if(users.Length > 1) {
				    for(int i = 0; i < users.Length; i++) {
                        if(id.Equals(users[i].Login)) {
						    // copies users in a new vector
						    User[] tmp = new User[users.Length - 1];
						    if(i > 0) { Array.Copy(users, 0, tmp, 0, i); }
						    if(i < users.Length) { Array.Copy(users, i + 1, tmp, i, users.Length - i- 1); }
						    // After the copy, indices above the removed one shift down by one, and
						    // an index pointing at the removed user becomes -1: with c selected at
						    // 2, removing b sets the selection to 1.
						    users = null;
						    users = tmp;

						    // manages logged user
						    if(i < loggedUserIndex) { loggedUserIndex--; } else if(i == loggedUserIndex) { loggedUserIndex = -1; }
						    if(i < currentUserIndex) { currentUserIndex--; } else if(i == currentUserIndex) { currentUserIndex = -1; }

                            // saves removed users during this session
                            if(removedUsers == null) {
                                // Each removal appends the login, repeats included, until
                                // CleanRemovedUsers resets the list.
                                removedUsers = new string[1];
                            } else {
                                Array.Resize(ref removedUsers, removedUsers.Length + 1);
                            }
                            removedUsers[removedUsers.Length - 1] = id;

						    return true;
					    }
					}
				}
                
                // Reached with a single user, or with several users when no login matched; in the
                // second case users[0] cannot match either, so false is returned.
                if(users.Length == 0 || !id.Equals(users[0].Login)) { return false; }
                // there was only one user; there are no users;
                loggedUserIndex = -1;
                currentUserIndex = -1;
                // Removing the last user sets users to null rather than to an empty array.
                users = null;

                // saves removed users during this session
                if(removedUsers == null) {
                    removedUsers = new string[1];
                } else {
                    Array.Resize(ref removedUsers, removedUsers.Length + 1);
                }
                removedUsers[removedUsers.Length - 1] = id;

				return true;
			} catch(Exception e) {
                errorMsg = e.Message;
			}
			return false;
        }

        /// <summary> Gets the removed users during this session. </summary>
        public string[] RemovedUsers { get { return removedUsers; } }

        /// <summary> Resets the list of removed users. </summary>
        public void CleanRemovedUsers() { removedUsers = null; }

        /// <summary> Gets/sets the project name. </summary>
        public string ProjectName { get { return projectName; } set { projectName = value; } }

        /// <summary> Gets/sets the project ID. </summary>
        public int ProjectID { get { return projectID; } set { projectID = value; } }

        /// <summary> Gets/sets the project revision (major). </summary>
        public int ProjectRevMajor { get { return projectRevMajor; } set { projectRevMajor = value; } }

        /// <summary> Gets/sets the project revision (minor). </summary>
        public int ProjectRevMinor { get { return projectRevMinor; } set { projectRevMinor = value; } }

        /// <summary> Gets/sets the project GUID. </summary>
        public string ProjectGUID { get { return guid; } set { guid = value; } }

        /// <summary> Gets/sets the project original GUID. </summary>
        public string OriginalProjectGUID { get { return originalGUID; } set { originalGUID = value; } }

        /// <summary> Gets the eve version as a string. Note that this method can be rather slow.
        /// null if Eve wasn't found. </summary>
        public static string GetVersion(string ipAddress) { return CheckEveModel(ipAddress).version; }

        /// <summary> Gets the eve model as a string. Note that this method can be rather slow.
        /// null if Eve wasn't found. </summary>
        public static string GetModel(string ipAddress) { return CheckEveModel(ipAddress).model; }

        /// <summary> Gets the eve info (model/version). Note that this method can be rather slow.
        /// null if Eve wasn't found. </summary>
        public static EVE_INFO GetInfo(string ipAddress) { return CheckEveModel(ipAddress); }

        /// <summary> Runs the external tool to determine the eve model and version. </summary>
        private static EVE_INFO CheckEveModel(string ip) {
            // The address is split at the last separator into host and port; without a separator
            // the whole text is the host and RES.DEFAULT_EVE_PORT is used.
            string port = RES.DEFAULT_EVE_PORT, addr = ip;
            if(ip != null) {
                int c = ip.LastIndexOf(RES.URL_PORT_SEPARATOR);
                if(c != -1) {
                    port = ip.Substring(c + 1);
                    addr = ip.Substring(0, c);
                }
            }
            // Host and port pass through CleanArgument, and a null value concatenates as empty
            // text; the argument string is stored in the shared static RELOAD_BH.PARAM before it
            // is used below.
            RELOAD_BH.PARAM = "-sn " + CleanArgument(addr) + " -sp " + CleanArgument(port) + " -a 4";
            try {
                // waits a moment if the program is not there yet
                if(!File.Exists(RELOAD_BH.PRG)) {
                    System.Threading.Thread.Sleep(250);
                    Application.DoEvents();
                }

                ProcessStartInfo info = new ProcessStartInfo(RELOAD_BH.PRG);
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.CreateNoWindow = true;
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.Arguments = RELOAD_BH.PARAM;
                Process proc = new Process();
                proc.StartInfo = info;
                proc.Start();
                // Polls every 75 ms with DoEvents, so the calling window keeps handling messages
                // until the tool exits; there is no timeout.
                while(!proc.HasExited) {
                    Thread.Sleep(75);
                    Application.DoEvents();
                }
                // A non-zero exit code returns empty info without reading the output.
                if(proc.ExitCode != 0) { return new EVE_INFO(null, null); }
                string output = proc.StandardOutput.ReadToEnd();
                if(output != null) {
                    // The output is split at ']', and each piece loses its first character and is
                    // upper-cased: "[abc][1.2]" gives model "ABC" and version "1.2". Without a ']'
                    // only the model is set, and empty output makes Substring throw, which the
                    // catch turns into empty info.
                    string[] elems = output.Split(new char[] { ']' });
                    if(elems != null) {
                        if(elems.Length > 1) {
                            return new EVE_INFO(elems[0].Substring(1).ToUpper(), elems[1].Substring(1).ToUpper());
                        } else {
                            return new EVE_INFO(elems[0].Substring(1).ToUpper(), null);
                        }
                    }
                    return new EVE_INFO(null, null);
                }
                return new EVE_INFO(null, null);
            } catch { return new EVE_INFO(null, null); }
        }

        /// <summary> Removes whitespace and quotes, so that a value can't add further command line arguments. </summary>
        private static string CleanArgument(string value) {
            if(value == null) { return null; }
            StringBuilder sb = new StringBuilder();
            foreach(char ch in value) {
                // Example: a"b c becomes abc.
                if(!char.IsWhiteSpace(ch) && ch != '"') { sb.Append(ch); }
            }
            return sb.ToString();
        }

        /// <summary> Structure that contains eve version/model. </summary>
        public struct EVE_INFO {
            /// <summary>
            /// model comes from the first piece of the tool output and version from the second;
            /// both are null when the tool cannot be run or fails.
            /// </summary>
            public string model;
            public string version;
            public EVE_INFO(string mod, string ver) {
                this.model = mod;
                this.version = ver;
            }
        }

        /// <summary> Clones current object. Note that current configuration won't be changed. </summary>
        public Eve Clone() {
            // The copy builds its own DB from the current ports, but that DB is replaced below by
            // this instance's DB, so both objects share one DB.
            Eve r = new Eve(address, description, db.LocalPort, db.RemotePort);
			
			// The component and scene descriptors, the KNX text and later removedUsers are handed
			// over as the same references; only the users are cloned one by one.
			r.ComponentsData = componentsData;
			r.SceneData = scenariesData;
			r.ProjectID = projectID;
			r.ProjectGUID = guid;
			r.ProjectName = projectName;
			r.ProjectRevMajor = projectRevMajor;
			r.ProjectRevMinor = projectRevMinor;
			r.ImportedKNXData = importedKNXData;

            if(users != null && users.Length > 0) {
                try {
                    User[] t = new User[users.Length];
                    // A null entry makes this loop throw, and the copy is then left with no users.
                    for(int i = 0; i < users.Length; i++) { t[i] = users[i].Clone(); }
				    r.users = t;
                } catch {
                    r.users = null;
                }
			}

			// originalGUID is not copied, so the copy keeps the GUID.Value it was initialized
			// with.
			r.accessGrant = accessGrant;
			r.currentUserIndex = currentUserIndex;
			r.db = db;
			r.errorMsg = errorMsg;
			r.removedUsers = removedUsers;
			r.loggedUserIndex = loggedUserIndex;

			return r;
		}

        /// <summary> Makes a store in a shadown layer. </summary>
        public void Store() { this.store = Clone(); }

        /// <summary> Checks if the object is dirty. </summary>
        public bool IsDirty() {
            // Without a prior Store there is nothing to compare, and the object is reported clean.
            if(store != null) {
                if(store.address != address) { return true; }
                if((store.componentsData == null && componentsData != null) || (store.componentsData != null && componentsData == null)) { return true; }
                // Descriptors are compared by their ToString text, and a null on only one side
                // counts as a change.
                if(store.componentsData != null && componentsData != null && store.componentsData.ToString() != componentsData.ToString()) { return true; }
                // The snapshot shares the DB object with this instance, so these two checks
                // compare the same instance; an IP change is caught by the address check above.
                if(store.db.LocalConnectionString != db.LocalConnectionString) { return true; }
                if(store.db.RemoteConnectionString != db.RemoteConnectionString) { return true; }
                if(store.description != description) { return true; }
                if(store.guid != guid) { return true; }
                if(store.projectID != projectID) { return true; }
                if(store.projectName != projectName) { return true; }
                if(store.projectRevMajor != projectRevMajor) { return true; }
                if(store.projectRevMinor != projectRevMinor) { return true; }
                if((store.scenariesData == null && scenariesData != null) || (store.scenariesData != null && scenariesData == null)) { return true; }
                if(store.scenariesData != null && scenariesData != null && store.scenariesData.ToString() != scenariesData.ToString()) { return true; }
                if((store.users == null && users != null) || (store.users != null && users == null)) { return true; }
                // After the length check, users are compared position by position, so a reordering
                // counts as a change; importedKNXData, originalGUID, removedUsers and the
                // selection indices are not compared.
                if(store.users != null && users != null && store.users.Length != users.Length) { return true;}
                if(store.users != null && users != null) {
                    for(int i = 0; i < store.users.Length; i++) {
                        if(store.users[i].Description != users[i].Description) { return true; }
                        if(store.users[i].Level != users[i].Level) { return true; }
                        if(store.users[i].Login != users[i].Login) { return true; }
                        if(store.users[i].Password != users[i].Password) { return true; }
                        if(store.users[i].UI != users[i].UI) { return true; }
                    }
                }
            }
            return false;
        }
	}
}
