/*
 * Prepares a Firebird database schema, loads project data and user interfaces into the main panel,
 * and writes component parameters back to the database. LoadData first calls CreateTables, which
 * creates or patches tables and advances the shared progress dialog. It then pulls the current
 * user's data from eve, sizes the dialog from the XML node counts, loads timers and timed events,
 * builds both toolboxes and loads every user interface. LoadUserInterface and SaveUserInterface
 * move the current user's interface between eve and mainPanel1. SaveComponentsData and
 * SaveKonnexComponentsData insert or update one row per component SID. Failures set
 * globalErrorMessage and return false.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using vCommonTools;
using jalvoTec;
using vXML;
using CyneDex;

namespace WhiteHorn
{
	public partial class WhiteHornForm : Form
	{

		#region Funciones auxiliares

		/// <summary>
		/// Each table, column and constraint is checked before it is created or altered, so a
		/// second run against an up-to-date database changes nothing. There are eleven progress
		/// steps when every stage passes. The method stops at the first failing statement. The
		/// useLocalConnectionString flag picks the connection string and also the table layouts,
		/// because several tables carry PROJECT_ID or DT only in the local copy.
		/// </summary>
		private bool CreateTables(Dialog.ProgressDialog progress, bool useLocalConnectionString)
		{
			// Without eve there are no connection strings, so the method returns false before
			// touching any database and leaves globalErrorMessage unchanged.
			if (eve == null)
				return false;

			FirebirdDT db = new FirebirdDT(useLocalConnectionString ? eve.DB.LocalConnectionString : eve.DB.RemoteConnectionString);
			if (db.Open())
			{
				string sql = null;
				// Comprobaciones de versiones anteriores
				if (db.ExistTable("EVE_UPDATE") && db.ExistTable("COMPONENTS_JALROVEX"))
				{
					// Only patched when both EVE_UPDATE and COMPONENTS_JALROVEX exist.
					// SaveKonnexComponentsData writes PRM_HISTORY, so this column has to be
					// present before any component save.
					if (!db.ExistColumnInTable("PRM_HISTORY", "COMPONENTS_JALROVEX"))
					{
						sql = null;
						sql = "ALTER TABLE COMPONENTS_JALROVEX ADD PRM_HISTORY CHAR DEFAULT '0'";
						if (!db.ExecuteNonQuery(sql))
						{
							// Error messages follow one pattern throughout: the translated text
							// for the key, or an English fallback when the key has no translation,
							// then the driver's ErrorDescription on a new line.
							globalErrorMessage = (LANGUAGES.GetTranslation("1139") != null ? LANGUAGES.GetTranslation("1139") : "Can't initialize COMPONENTS_JALROVEX.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
					}
				}

				// progress may be null; counting is then skipped, but the schema work still runs.
				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				// DoEvents between stages lets the dialog repaint and lets its abort button be
				// pressed during long schema work.
				System.Windows.Forms.Application.DoEvents();

				sql = null;
				if (!db.ExistColumnInTable("USR_DESCR", "USERS"))
				{
					sql = null;
					sql = "ALTER TABLE USERS ADD USR_DESCR VARCHAR(60) CHARACTER SET UTF8 COLLATE UTF8";
					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1140") != null ? LANGUAGES.GetTranslation("1140") : "Can't initialize USERS.") + "\r\n" + db.ErrorDescription;
						return false;
					}
					sql = null;
				}


				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// A new WH_PROJECTS gets a DT column (BIGINT, default -1) only in the local
				// database. Both layouts default the two port columns to 3050.
				if (!db.ExistTable("WH_PROJECTS"))
				{
					sql = "CREATE TABLE WH_PROJECTS ";
					sql += "(PROJECT_ID INTEGER NOT NULL, PROJECT_NAME VARCHAR(60) CHARACTER SET UTF8 NOT NULL COLLATE UTF8, EVE_IP VARCHAR(255) CHARACTER SET UTF8  COLLATE UTF8, ";
					sql += " EVE_NAME VARCHAR(60) CHARACTER SET UTF8  COLLATE UTF8, REV_MAJOR INTEGER DEFAULT 1, REV_MINOR INTEGER DEFAULT 0, SID INTEGER DEFAULT 1, GUID VARCHAR(40) CHARACTER SET UTF8 COLLATE UTF8, ";
					if (useLocalConnectionString)
					{
						sql += " DT BIGINT DEFAULT -1, DB_LOCAL_PORT INTEGER DEFAULT 3050, DB_REMOTE_PORT INTEGER DEFAULT 3050, ";
					}
					else
					{
						sql += " DB_LOCAL_PORT INTEGER DEFAULT 3050, DB_REMOTE_PORT INTEGER DEFAULT 3050, ";
					}
					sql += " CONSTRAINT PK_WH_PROJECTS PRIMARY KEY (PROJECT_ID));";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}
				else
				{
					// An existing WH_PROJECTS only gains the columns it lacks: SID, GUID and the
					// two ports. DT is never added here, so older local tables stay without it.
					sql = null;
					if (!db.ExistColumnInTable("SID", "WH_PROJECTS"))
					{
						sql = null;
						sql = "ALTER TABLE WH_PROJECTS ADD SID INTEGER DEFAULT 1";
						if (!db.ExecuteNonQuery(sql))
						{
							globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
					}
					sql = null;
					if (!db.ExistColumnInTable("GUID", "WH_PROJECTS"))
					{
						sql = null;
						sql = "ALTER TABLE WH_PROJECTS ADD GUID VARCHAR(40) CHARACTER SET UTF8  COLLATE UTF8";
						if (!db.ExecuteNonQuery(sql))
						{
							globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
					}
					sql = null;
					if (!db.ExistColumnInTable("DB_LOCAL_PORT", "WH_PROJECTS"))
					{
						sql = null;
						sql = "ALTER TABLE WH_PROJECTS ADD DB_LOCAL_PORT INTEGER DEFAULT 3050";
						if (!db.ExecuteNonQuery(sql))
						{
							globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
					}
					sql = null;
					if (!db.ExistColumnInTable("DB_REMOTE_PORT", "WH_PROJECTS"))
					{
						sql = null;
						sql = "ALTER TABLE WH_PROJECTS ADD DB_REMOTE_PORT INTEGER DEFAULT 3050";
						if (!db.ExecuteNonQuery(sql))
						{
							globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
					}

					// EVE_IP
					sql = null;
					if (db.ExistColumnInTable("EVE_IP", "WH_PROJECTS"))
					{
						sql = null;
						// The declared length of EVE_IP is read from the Firebird system tables:
						// RDB$RELATION_FIELDS gives the column's domain, and RDB$FIELDS gives that
						// domain's character length.
						sql = "SELECT RDB$CHARACTER_LENGTH AS LEN FROM RDB$FIELDS WHERE RDB$FIELD_NAME=";
						sql += "(SELECT RDB$FIELD_SOURCE FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0 AND RDB$RELATION_NAME='WH_PROJECTS' AND RDB$FIELD_NAME='EVE_IP')";
						object ol = db.ExecuteScalar(sql);
						// A null result, meaning no row came back or the query failed, is treated
						// as a failure of the whole initialization.
						if (ol == null)
						{
							globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
							return false;
						}
						sql = null;
						try
						{
							// Any length other than 255 triggers the widening. For example, a
							// stored length of 60 runs the ALTER, and 255 skips it.
							if (Convert.ToInt16(ol) != 255)
							{
								sql = "ALTER TABLE WH_PROJECTS ALTER EVE_IP TYPE VARCHAR(255)";
								if (!db.ExecuteNonQuery(sql))
								{
									globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
									return false;
								}
								sql = null;
							}
						}
						catch
						{
							// Convert.ToInt16 throws when the value cannot be converted, for
							// example DBNull or a number out of Int16 range. The catch then runs
							// the same ALTER without knowing the current length.
							sql = "ALTER TABLE WH_PROJECTS ALTER EVE_IP TYPE VARCHAR(255)";
							if (!db.ExecuteNonQuery(sql))
							{
								globalErrorMessage = (LANGUAGES.GetTranslation("1141") != null ? LANGUAGES.GetTranslation("1141") : "Can't initialize WH_PROJECTS.") + "\r\n" + db.ErrorDescription;
								return false;
							}
							sql = null;
						}
					}

				}


				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// LAST_UPDATE is required, and COMP_DATA is a binary blob (SUB_TYPE 0). No primary
				// key is declared.
				if (!db.ExistTable("WH_COMPONENTS_TREE"))
				{
					// Creamos la tabla de arbol de dispositivos
					sql = "CREATE TABLE WH_COMPONENTS_TREE ";
					// PROJECT_ID only locally, like DT: the device's copy is written without it (ExportBHData).
					sql += (useLocalConnectionString ? "(PROJECT_ID INTEGER NOT NULL, " : "(") + "LAST_UPDATE TIMESTAMP NOT NULL,";
					sql += "COMP_DATA BLOB SUB_TYPE 0 SEGMENT SIZE 80);";
					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1142") != null ? LANGUAGES.GetTranslation("1142") : "Can't initialize WH_COMPONENTS_TREE.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				sql = null;
				// WH_SCENARIES_TREE has the same layout as WH_COMPONENTS_TREE, with SCENE_DATA as
				// its blob.
				if (!db.ExistTable("WH_SCENARIES_TREE"))
				{
					sql = "CREATE TABLE WH_SCENARIES_TREE ";
					sql += (useLocalConnectionString ? "(PROJECT_ID INTEGER NOT NULL, " : "(") + "LAST_UPDATE TIMESTAMP NOT NULL,";
					sql += "SCENE_DATA BLOB SUB_TYPE 0 SEGMENT SIZE 80);";
					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1143") != null ? LANGUAGES.GetTranslation("1143") : "Can't initialize WH_SCENARIES_TREE.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				//Creamos la tabla del interface de usuario
				sql = null;
				// The key is USR_NAME on the remote side and (PROJECT_ID, USR_NAME) locally. The
				// local copy can therefore hold one interface per user for each project.
				if (!db.ExistTable("WH_USER_INTERFACE"))
				{
					sql = "CREATE TABLE WH_USER_INTERFACE ";
					sql += (useLocalConnectionString ? "(PROJECT_ID INTEGER NOT NULL, " : "(") + "USR_NAME VARCHAR(16) CHARACTER SET UTF8 NOT NULL COLLATE UTF8, ";
					sql += "USR_DATA BLOB SUB_TYPE 0 SEGMENT SIZE 80,";
					sql += "CONSTRAINT PK_WH_USER_INTERFACE PRIMARY KEY (" + (useLocalConnectionString ? "PROJECT_ID, " : "") + "USR_NAME));";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1144") != null ? LANGUAGES.GetTranslation("1144") : "Can't initialize WH_USER_INTERFACE.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// Creamos la tabla con los timers
				sql = null;
				// Unlike the tree tables, WH_TIMERS always has PROJECT_ID, whichever connection
				// string is used. The key is (PROJECT_ID, TIMER_ID), and TIME_SS defaults to 0.
				if (!db.ExistTable("WH_TIMERS"))
				{
					sql = "CREATE TABLE WH_TIMERS ";
					sql += "(PROJECT_ID INTEGER NOT NULL, ";
					sql += "TIMER_ID INTEGER NOT NULL, ";
					sql += "DESCRIPTION VARCHAR(50) CHARACTER SET UTF8 NOT NULL COLLATE UTF8, ";
					sql += "MEMO VARCHAR(4096) CHARACTER SET UTF8  COLLATE UTF8, ";
					sql += "TIME_HH SMALLINT NOT NULL, ";
					sql += "TIME_MM SMALLINT NOT NULL, ";
					sql += "TIME_SS SMALLINT DEFAULT 0, ";
					sql += "REP_ID INTEGER NOT NULL, ";
					sql += "REP_DATA VARCHAR(495), ";
					sql += "CONSTRAINT PK_WH_TIMERS PRIMARY KEY (PROJECT_ID, TIMER_ID) );";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1145") != null ? LANGUAGES.GetTranslation("1145") : "Can't initialize WH_TIMERS.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// Creamos la tabla con los eventos timed
				sql = null;
				// TIMER_ID is nullable here, and no foreign key to WH_TIMERS is declared, so an
				// event can exist without a timer.
				if (!db.ExistTable("WH_EVENTS"))
				{
					sql = "CREATE TABLE WH_EVENTS ";
					sql += "(PROJECT_ID INTEGER NOT NULL,";
					sql += "EVENT_ID INTEGER NOT NULL,";
					sql += "DESCRIPTION VARCHAR(50) CHARACTER SET UTF8 NOT NULL COLLATE UTF8,";
					sql += "TIMER_ID INTEGER,";
					sql += "CONSTRAINT PK_WH_EVENTS PRIMARY KEY (PROJECT_ID, EVENT_ID)); ";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1146") != null ? LANGUAGES.GetTranslation("1146") : "Can't initialize WH_EVENTS.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// Creamos la tabla con los datos de las direcciones KNX importadas de proyecto
				sql = null;
				// PROJECT_ID alone is the key, so each project holds at most one imported KNX
				// blob, tagged by KNX_DATA_TYPE.
				if (!db.ExistTable("WH_IMPORTED_KNX"))
				{
					sql = "CREATE TABLE WH_IMPORTED_KNX ";
					sql += "(PROJECT_ID INTEGER NOT NULL,";
					sql += "KNX_DATA BLOB SUB_TYPE 0,";
					sql += "KNX_DATA_TYPE VARCHAR(10),";
					sql += "LAST_UPDATE TIMESTAMP NOT NULL,";
					sql += "CONSTRAINT PK_WH_IMPORTED_KNX PRIMARY KEY (PROJECT_ID)); ";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1146") != null ? LANGUAGES.GetTranslation("1146") : "Can't initialize WH_IMPORTED_KNX.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// Creamos la tabla con las acciones asociadas a un evento timed
				sql = null;
				// ACTION_ORDER is part of the key, so each position in an event's action list
				// holds exactly one action.
				if (!db.ExistTable("WH_TIMERS_COMP_SLOT"))
				{
					sql = "CREATE TABLE WH_TIMERS_COMP_SLOT ";
					sql += "(PROJECT_ID INTEGER NOT NULL, ";
					sql += "EVENT_ID INTEGER NOT NULL, ";
					sql += "ACTION_ORDER INTEGER NOT NULL, ";
					sql += "SID INTEGER NOT NULL, ";
					sql += "ACTION_ID INTEGER NOT NULL, ";
					sql += "ACTION_VALUE VARCHAR(2048) CHARACTER SET UTF8  COLLATE UTF8, ";
					sql += "CONSTRAINT PK_WH_TIMERS_COMP_SLOT PRIMARY KEY (PROJECT_ID, EVENT_ID, ACTION_ORDER)); ";

					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1147") != null ? LANGUAGES.GetTranslation("1147") : "Can't initialize WH_TIMERS_COMP_SLOT.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

				// Añadimos la FK desde la tabla con las acciones asociadas a un evento timed
				sql = null;
				// The constraint is looked up by name and added only after both WH_EVENTS and
				// WH_TIMERS_COMP_SLOT exist, which is why it comes last. Deleting an event removes
				// its slots, and changing an event's key carries over to them.
				if (!db.ExistConstraint("FK_WH_TIM_COMP_SLOT_WH_EVENTS"))
				{
					sql = "ALTER TABLE WH_TIMERS_COMP_SLOT ADD CONSTRAINT FK_WH_TIM_COMP_SLOT_WH_EVENTS ";
					sql += "FOREIGN KEY (PROJECT_ID, EVENT_ID) REFERENCES WH_EVENTS ";
					sql += "(PROJECT_ID, EVENT_ID) ";
					sql += "ON DELETE CASCADE ";
					sql += "ON UPDATE CASCADE; ";
					if (!db.ExecuteNonQuery(sql))
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1147") != null ? LANGUAGES.GetTranslation("1147") : "Can't initialize WH_TIMERS_COMP_SLOT.") + "\r\n" + db.ErrorDescription;
						if (db != null)
						{
							db.Close();
							db.Dispose();
							db = null;
						}
						return false;
					}
					sql = null;
				}

				if (progress != null)
					progress.ProgressValue = progress.ProgressValue + 1;

				System.Windows.Forms.Application.DoEvents();

			}
			else
			{
				// db was constructed above, so ErrorDescription can be read even though Open
				// failed.
				globalErrorMessage = (LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB.") + "\r\n" + db.ErrorDescription;
				if (db != null)
				{
					db.Close();
					db.Dispose();
					db = null;
				}
				return false;
			}

			// Success path: the connection opened for the schema work is closed and disposed
			// before returning true.
			if (db != null)
			{
				db.Close();
				db.Dispose();
				db = null;
			}

			return true;
		}

		/// <summary>
		/// param[0], when present, must be a boxed bool because of the direct cast; it selects the
		/// local connection string. A null or empty param means local. The dialog maximum starts at
		/// 19 for the schema phase and is reset once the node counts are known.
		/// </summary>
		private bool LoadData(object[] param)
		{
			if (eve == null)
				return false;

			progressDialog.ShowAnimation(true);
			progressDialog.ProgressMaxValue = 19;
			progressDialog.ProgressValue = 0;
			System.Windows.Forms.Application.DoEvents();
			// Abort is checked before any database work, so a cancelled dialog leaves the schema
			// untouched.
			if (progressDialog.AbortOperation)
			{
				globalErrorMessage = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
				return false;
			}

			bool local = false;

			if (param != null && param.Length > 0)
				local = (bool)param[0];
			else
				local = true;

			if (!CreateTables(progressDialog, local))
				return false;

			progressDialog.Message = LANGUAGES.GetTranslation("1148") != null ? LANGUAGES.GetTranslation("1148") : "Importing data." + "\r\n" + "\r\n" + "Reading data from eve...";
			// The error text for this step comes from eve itself rather than from a translation
			// key.
			if (!eve.RetrieveCurrentUserData(progressDialog, local))
			{
				globalErrorMessage = eve.ErrorMessage;
				return false;
			}

			eve.ProjectGUID = GUID.Value;

			// These project fields are copied from eve after the retrieve. projectID is needed
			// just below to load timers and events.
			projectID = eve.ProjectID;
			projectName = eve.ProjectName;
			projectRevMajor = eve.ProjectRevMajor;
			projectRevMinor = eve.ProjectRevMinor;

			// Components and scenes each add their component-node count plus 2, while the current
			// UI adds only its node count. For example, 10 component nodes, 4 scene nodes and 6 UI
			// nodes give 12 + 6 + 6 = 24.
			int count = 0;
			System.Xml.XmlNodeList ChildNodes = null;

			if (eve.ComponentsData != null)
			{
				ChildNodes = eve.ComponentsData.GetXmlNodes("component");
				count += ChildNodes != null ? ChildNodes.Count + 2 : 0;

				ChildNodes = null;
			}
			if (eve.SceneData != null)
			{
				ChildNodes = eve.SceneData.GetXmlNodes("component");
				count += ChildNodes != null ? ChildNodes.Count + 2 : 0;

				ChildNodes = null;
			}
			if (eve.GetCurrentUI() != null)
			{
				ChildNodes = eve.GetCurrentUI().GetXmlNodes("component");
				count += ChildNodes != null ? ChildNodes.Count : 0;

				ChildNodes = null;
			}

			progressDialog.Message = LANGUAGES.GetTranslation("1149") != null ? LANGUAGES.GetTranslation("1149") : "Importing data." + "\r\n" + "\r\n" +
			"Building components library...";
			progressDialog.ShowAnimation(false);
			progressDialog.ProgressMaxValue = count;
			progressDialog.ProgressValue = 0;
			if (progressDialog.AbortOperation)
			{
				globalErrorMessage = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
				return false;
			}

			System.Windows.Forms.Application.DoEvents();

			// A second connection is opened only for timers and events. If Open fails, both are
			// skipped without an error message and loading continues.
			FirebirdDT dt = new FirebirdDT(local ? eve.DB.LocalConnectionString : eve.DB.RemoteConnectionString);
			if (dt.Open())
			{
				mainPanel1.GetTimers().LoadFromDB(dt, projectID);
				progressDialog.ProgressValue = progressDialog.ProgressValue + 1;
				System.Windows.Forms.Application.DoEvents();
				mainPanel1.GetTimedEvents().LoadFromDB(dt, projectID);
				progressDialog.ProgressValue = progressDialog.ProgressValue + 1;
				System.Windows.Forms.Application.DoEvents();
			}

			if (dt != null) { dt.Dispose(); dt = null; }

			// UNIQUE_SERVER_ID.VALUE is saved before the toolboxes and interfaces are built, so it
			// can be compared with the value afterwards.
			int LAST_SERVER_ID = UNIQUE_SERVER_ID.VALUE;

			mainPanel1.BuildComponentsToolbox(eve.ComponentsData, progressDialog);

			// Abort is checked after the components toolbox. The scenes toolbox is then built
			// without a check until the user loop.
			if (progressDialog.AbortOperation)
			{
				globalErrorMessage = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
				return false;
			}
			mainPanel1.BuildScenariesToolbox(eve, progressDialog);
			// Cargamos los usuarios que no tienen árbol
			if (eve != null && eve.Users != null)
			{
				// For each user with no cached tree, the UI string is parsed and loaded into the
				// panel without progress. The panel's resulting tree is stored in UINode. If a
				// user's string does not parse, that user's UINode stays null. Each load replaces
				// the panel contents, so the current UI is loaded last.
				for (int i = 0; i < eve.Users.Length; i++)
				{
					if (eve.Users[i] != null && eve.Users[i].UINode == null)
					{
						VXMLObjectDescriptor obj = new VXMLObjectDescriptor();
						if (obj.LoadDataFromString(eve.Users[i].UI))
						{
							mainPanel1.LoadUserInterface(obj, null, false);
							eve.Users[i].UINode = mainPanel1.GetUserInterfaceTree();
						}
						obj = null;
					}

					if (progressDialog.AbortOperation)
					{
						globalErrorMessage = LANGUAGES.GetTranslation("1002") != null ? LANGUAGES.GetTranslation("1002") : "Operation aborted!";
						return false;
					}
				}
			}
			mainPanel1.LoadUserInterface(eve.GetCurrentUI(), progressDialog);

			// The counter is restored if loading pushed it below the saved value. For example, a
			// saved 500 and a current 120 reset it to 500. A saved value equal to MAX_VALUE is
			// never restored.
			if (UNIQUE_SERVER_ID.VALUE < LAST_SERVER_ID && LAST_SERVER_ID < UNIQUE_SERVER_ID.MAX_VALUE)
				UNIQUE_SERVER_ID.VALUE = LAST_SERVER_ID;

			return true;
		}

		/// <summary>
		/// Toolboxes are rebuilt here only when loadToolboxData is set, and the flag is cleared
		/// afterwards so later calls skip the rebuild. The current user's cached tree is preferred
		/// over eve's current UI XML.
		/// </summary>
		private bool LoadUserInterface(object[] param)
		{
			if (eve == null)
			{
				globalErrorMessage = LANGUAGES.GetTranslation("1150") != null ? LANGUAGES.GetTranslation("1150") : "Invalid EVE parameters!";
				return false;
			}

			int count = 0;
			System.Xml.XmlNodeList ChildNodes = null;
			if (eve.GetCurrentUI() != null)
			{
				ChildNodes = eve.GetCurrentUI().GetXmlNodes("component");
				count += ChildNodes != null ? ChildNodes.Count : 0;

				ChildNodes = null;
			}

			// The dialog maximum is the number of component nodes in eve's current UI, or 0 when
			// there is none.
			progressDialog.Message = LANGUAGES.GetTranslation("1087") != null ? LANGUAGES.GetTranslation("1087") : "Importing data." + "\r\n" + "\r\n" + "Building user interface...";

			progressDialog.ProgressMaxValue = count;
			progressDialog.ProgressValue = 0;
			System.Windows.Forms.Application.DoEvents();

			if (loadToolboxData)
			{
				mainPanel1.BuildComponentsToolbox(eve.ComponentsData, progressDialog);
				mainPanel1.BuildScenariesToolbox(eve, progressDialog);
				loadToolboxData = false;
			}

			// Si hay un usuario seleccionado y tiene UI se carga
			if ((eve.CurrentUser != null) && (eve.CurrentUser.UINode != null))
			{
				mainPanel1.LoadUserInterface(eve.CurrentUser.UINode, progressDialog);
			}
			else
				mainPanel1.LoadUserInterface(eve.GetCurrentUI(), progressDialog);

			return true;
		}

		/// <summary>
		/// eve.CurrentUser must be non-null here, because it is dereferenced without a check. Both
		/// the serialized string and the panel tree are stored, so a later LoadUserInterface can
		/// reuse the tree instead of parsing UI again.
		/// </summary>
		private bool SaveUserInterface(object[] param)
		{
			if (eve == null)
			{
				globalErrorMessage = LANGUAGES.GetTranslation("1150") != null ? LANGUAGES.GetTranslation("1150") : "Invalid EVE parameters!";
				return false;
			}

			int count = 0;
			System.Xml.XmlNodeList ChildNodes = null;
			if (eve.GetCurrentUI() != null)
			{
				ChildNodes = eve.GetCurrentUI().GetXmlNodes("component");
				count += ChildNodes != null ? ChildNodes.Count : 0;

				ChildNodes = null;
			}

			progressDialog.ProgressMaxValue = count;
			progressDialog.ProgressValue = 0;
			System.Windows.Forms.Application.DoEvents();

			eve.CurrentUser.UI = mainPanel1.GetInterfaceSerialization(progressDialog);

			eve.CurrentUser.UINode = mainPanel1.GetUserInterfaceTree();

			return true;
		}

		/// <summary>
		/// The components toolbox is searched first, and the scenes toolbox only when no category
		/// there holds the SID. Null means neither toolbox has it.
		/// </summary>
		private string GetCategoryNameByComponentSID(int sid)
		{

			string response = SearchCategoryNameByComponentSID(mainPanel1.GetComponentsToolbox(), sid);
			if (response != null)
				return response;

			return SearchCategoryNameByComponentSID(mainPanel1.GetScenariesToolbox(), sid);
		}
		/// <summary>
		/// The tree is read as two levels: category nodes whose Value text is the category name,
		/// and under them nodes whose Value must be a CyneDex.Component. The first category
		/// containing a component with a matching SID is returned. response is overwritten for
		/// every category but returned only on a match.
		/// </summary>
		private string SearchCategoryNameByComponentSID(vCommonTools.Node tree, int key)
		{
			string response = null;
			if (tree != null)
			{
				vCommonTools.Node[] ChildNodes = tree.GetChildren;
				vCommonTools.Node[] ComponentNodes = null;
				if (ChildNodes != null)
					for (int i = 0; i < ChildNodes.Length; i++)
					{
						response = ChildNodes[i].Value.ToString();
						ComponentNodes = ChildNodes[i].GetChildren;
						if (ComponentNodes != null)
							for (int j = 0; j < ComponentNodes.Length; j++)
							{
								if (((CyneDex.Component)ComponentNodes[j].Value).TechData.SID == key)
									return response;
							}
					}
			}
			return null;
		}

		/// <summary>
		/// Writes one EVE_PARAMETERS row keyed by PRM_ADDRESS = SID, updating it when a row exists
		/// and inserting it otherwise. doInsert is only ever set to true, never reset, so a caller
		/// can share one flag across many calls. old_PRM_DATA must not be null, because ContainsKey
		/// is called on it.
		/// </summary>
		private bool SaveComponentsData(FirebirdDT db, CyneDex.IComponentTechData techdata, Hashtable old_PRM_DATA, CyneDex.IComponentTechData parentTechdata, ref bool doInsert)
		{
			if (db.Open())
			{
				string sql = "select count(PRM_ADDRESS) from EVE_PARAMETERS where PRM_ADDRESS=" + techdata.SID;
				int record_counter = Convert.ToInt16(db.ExecuteScalar(sql));

				// The settings prefix is the category of the parent when one is given, otherwise
				// the component's own category, followed by a dot. For cmdprevnext, "PREV." is
				// added when there is no parent and "NEXT." when there is one. For example, a
				// child under category Blinds becomes "Blinds.NEXT.", and an unknown category adds
				// nothing before PREV./NEXT.
				string parentName = parentTechdata != null ? GetCategoryNameByComponentSID(parentTechdata.SID) : GetCategoryNameByComponentSID(techdata.SID);
				parentName = parentName != null ? parentName + "." : "";
				if (techdata.Type == "cmdprevnext" || (parentTechdata != null && parentTechdata.Type == "cmdprevnext"))
					parentName += parentTechdata == null ? "PREV." : "NEXT.";


				// The insert below lists no column names. It relies on the table's column order:
				// PRM_ADDRESS first, then these five values in this order.
				string[] paramNames = { "@type", "@psett", "@pconf", "@pdata", "@pblob" };
				object[] paramValues = new object[5];
				paramValues[0] = techdata.EveType.ToUpper();
				paramValues[1] = techdata.EveParamSettings(parentName);
				paramValues[2] = techdata.EveParamConfig;
				paramValues[3] = "";
				// The blob is stored as the UTF-8 bytes of the text, or as NULL when there is
				// none.
				paramValues[4] = techdata.Blob != null ? Encoding.UTF8.GetBytes(techdata.Blob) : null;

				// A PRM_DATA value already held in old_PRM_DATA for this SID wins over
				// techdata.Extra, so previously stored data survives a resave.
				if (old_PRM_DATA.ContainsKey(techdata.SID))
					paramValues[3] = (string)old_PRM_DATA[techdata.SID];
				else
					paramValues[3] = techdata.Extra != null ? techdata.Extra : "";

				if (record_counter > 0)
				{
					sql = "update EVE_PARAMETERS set PRM_TYPE=@type, PRM_SETTING=@psett, PRM_CONFIG=@pconf, PRM_DATA=@pdata, PRM_BLOB=@pblob where PRM_ADDRESS=" + techdata.SID;
				}
				else
				{
					sql = "insert into EVE_PARAMETERS values (" + techdata.SID;
					sql += ", @type, @psett, @pconf, @pdata, @pblob)";

					doInsert = true;
				}

				// On failure, %s in the message is replaced with the component's TechName.
				if (!db.ExecuteNonQueryWithParameters(sql, paramNames, paramValues))
				{
					paramNames = null;
					paramValues = null;
					globalErrorMessage = (LANGUAGES.GetTranslation("1151") != null ? LANGUAGES.GetTranslation("1151") : "Can't save component data (%s):") + "\r\n" + db.ErrorDescription;
					globalErrorMessage = globalErrorMessage.Replace("%s", techdata.TechName);
					return false;
				}
				paramNames = null;
				paramValues = null;

			}
			else
			{
				// When the connection cannot be opened, false is returned without setting
				// globalErrorMessage.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Saves a KNX component to COMPONENTS_JALROVEX and then its group addresses to
		/// COMPONENTS_EIB. Nothing is written when Param is null. techdata must be a KNX_TechData,
		/// because of the cast below.
		/// </summary>
		private bool SaveKonnexComponentsData(FirebirdDT db, CyneDex.IComponentTechData techdata, Hashtable old_PRM_DATA, ref bool doInsert)
		{
			if (db.Open())
			{
				// The existence count runs even when Param is null, although it is only used
				// inside the Param branch.
				string sql = "select count(PRM_ADDRESS) from COMPONENTS_JALROVEX where PRM_ADDRESS=" + techdata.SID;
				int record_counter = Convert.ToInt16(db.ExecuteScalar(sql));

				if (techdata.Param != null)
				{
					// The positional insert expects the columns in this order: address, type,
					// name, config, data, the history flag as the character '1' or '0', and a
					// trailing NULL. The history flag is built into the SQL text rather than
					// bound.
					string[] paramNames = { "@name", "@evepc", "@extra", "@evet" };
					string[] paramValues = new string[4];
					paramValues[0] = techdata.TechName;
					paramValues[1] = techdata.EveParamConfig;
					paramValues[2] = "";
					paramValues[3] = techdata.EveType.ToUpper();

					// As in SaveComponentsData, stored data for the SID takes priority over
					// techdata.Extra.
					if (old_PRM_DATA.ContainsKey(techdata.SID))
						paramValues[2] = (string)old_PRM_DATA[techdata.SID];
					else
						paramValues[2] = techdata.Extra != null ? techdata.Extra : "";

					if (record_counter > 0)
					{
						sql = "update COMPONENTS_JALROVEX set PRM_NAME=@name, PRM_CONFIG=@evepc, PRM_HISTORY='" + (techdata.History ? '1' : '0') + "', PRM_DATA=@extra where PRM_ADDRESS=" + techdata.SID;
					}
					else
					{
						sql = "insert into COMPONENTS_JALROVEX values (" + techdata.SID;
						sql += ", @evet, @name, @evepc, @extra, '" + (techdata.History ? '1' : '0') + "', null)";

						doInsert = true;
					}

					bool saved = db.ExecuteNonQueryWithParameters(sql, paramNames, paramValues);
					paramNames = null;
					paramValues = null;

					if (!saved)
					{
						globalErrorMessage = (LANGUAGES.GetTranslation("1152") != null ? LANGUAGES.GetTranslation("1152") : "Can't save KNX data:") + "\r\n" + db.ErrorDescription;
						return false;
					}

					if (saved)
					{
						// Guardamos direcciones en COMPONENTS_EIB
						ArrayList addresses = ((KNX_TechData)techdata).Addresses;
						// A null address list means only the COMPONENTS_JALROVEX row is written.
						if (addresses != null)
						{
							paramNames = new string[1];
							paramNames[0] = "@name";
							paramValues = new string[1];
							paramValues[0] = techdata.TechName;

							KNX_TechData.ADDRESS_INFO address;
							for (int i = 0; i < addresses.Count; i++)
							{
								// Each group address is inserted or updated in COMPONENTS_EIB,
								// keyed by its address string. Only the name is bound; the
								// address, dpt and flags are placed in quoted literals after
								// escaping. A failure returns at once, and addresses already
								// written stay written.
								address = (KNX_TechData.ADDRESS_INFO)addresses[i];
								sql = "select count(PRM_ADDRESS) from COMPONENTS_EIB where PRM_ADDRESS='" + EscapeSqlLiteral(address.address) + "'";
								record_counter = Convert.ToInt16(db.ExecuteScalar(sql));
								if (record_counter > 0)
								{
									sql = "update COMPONENTS_EIB set PRM_TYPE='" + EscapeSqlLiteral(address.dpt) + "', PRM_NAME=@name, PRM_FLAGS='" + EscapeSqlLiteral(address.flags) +
										"' ";
									sql += " where PRM_ADDRESS='" + EscapeSqlLiteral(address.address) + "'";
								}
								else
								{
									sql = "insert into COMPONENTS_EIB values ('" + EscapeSqlLiteral(address.address) + "', '" + EscapeSqlLiteral(address.dpt) + "', ";
									sql += "@name, '" + EscapeSqlLiteral(address.flags) + "')";
								}

								if (!db.ExecuteNonQueryWithParameters(sql, paramNames, paramValues))
								{
									paramNames = null;
									paramValues = null;
									globalErrorMessage = (LANGUAGES.GetTranslation("1152") != null ? LANGUAGES.GetTranslation("1152") : "Can't save KNX data:") + "\r\n" + db.ErrorDescription;
									return false;
								}
							}

							paramNames = null;
							paramValues = null;
						}
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for
		/// example, a'b becomes a''b. Null is returned unchanged, and concatenating null yields an
		/// empty string, so the literal becomes ''.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value != null ? value.Replace("'", "''") : value;
		}

		#endregion
	}

}
