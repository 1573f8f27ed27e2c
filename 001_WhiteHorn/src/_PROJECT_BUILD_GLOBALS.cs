/*
 * Holds process-wide settings and lazily built caches read from the project database through
 * jalvoTec.FirebirdDT: connection strings, languages and translations, the project GUID and ID
 * counter, user levels, bus types, components and articles. Most loaders open a connection, run
 * one query, turn the rows into structs or objects kept in a static field, then close and dispose
 * the connection, so later calls return the cached result without a query. EM_DIRECTORY.SetRoot
 * has to run before RELOAD_BH or any *_DB_DEFINE class is first touched, because their static
 * initializers read the root only once. Several queries filter text by LANGUAGES.CURRENT.ID when
 * they first run, so the language should be chosen before those caches are filled.
 */
namespace WhiteHorn
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Windows.Forms;
	using jalvoTec;
	using vCommonTools.DataTypes;
	using CyneDex;

	/// <summary>
	/// Unique Server ID
	/// </summary>
	public class UNIQUE_SERVER_ID {
		/// <summary>
		/// Public and writable, starting at 1; MAX_VALUE copies Component.MAX_SID_VALUE once, when
		/// this type is initialized.
		/// </summary>
		public static int VALUE = 1;
		public static int MAX_VALUE = Component.MAX_SID_VALUE;
	}

	/// <summary>
	/// System wide directory references
	/// </summary>
	public class EM_DIRECTORY {
		/// <summary>
		/// Stays null until SetRoot stores a path or GetRoot falls back to the current directory.
		/// </summary>
		static private string ROOT;

		public static void SetRoot( string path ) {
			// A non-empty path is stored exactly as given, an empty one becomes the current
			// directory, and null passes the test and leaves ROOT null, so GetRoot resolves it
			// later. Callers append RES paths directly to the root, so any separator must come
			// from those resource values.
			ROOT = ( path != "" || path == null ) ? path : Environment.CurrentDirectory;
		}
		public static string GetRoot() {
			// The current directory is captured on the first read without a root; later changes to
			// the working directory do not move ROOT.
			if( ROOT == null ) {
				ROOT = Environment.CurrentDirectory;
			}
			return ROOT;
		}
	}

	/// <summary>
	/// System wide switch to force a re-boot within main program
	/// </summary>
	public static class REBOOT {
		/// <summary>
		/// Defaults to false; nothing here reads or sets it.
		/// </summary>
		static public bool VALUE;
	}
	/// <summary>
	/// BusHound reload helper program initialization (params)
	/// </summary>
	public class RELOAD_BH {
		/// <summary>
		/// Evaluated once, at type initialization, from the root at that moment; a later SetRoot
		/// does not change PRG.
		/// </summary>
		public static string	PRG = EM_DIRECTORY.GetRoot() + RES.JALROVEX_RELOADER_PRG;
		public static string	PARAM = "";
	}

	/// <summary>
	/// eMerge program parameters, shows where database
	/// </summary>
	public class DB_DEFINE {
		public static string DataSource;
		public static string Database;
		public static string UserID;
		public static string Password;
		public static string ConnectionString;

		/// <summary>
		/// Runs once, on first access to any member, so the root must already be set. With a
		/// DataSource of S, a root of R and a file F, Database becomes R+F and ConnectionString
		/// becomes "Data Source=S;Database=R+F;User Id=...;Password=...".
		/// </summary>
		static DB_DEFINE() {
			DataSource = RES.WH_DATASOURCE;
			Database   = EM_DIRECTORY.GetRoot() + RES.WH_DB;
			UserID     = RES.WH_USER;
			Password   = RES.WH_PSW;
			ConnectionString = "Data Source=" + DataSource + ";Database=" + Database + ";User Id=" + UserID + ";Password=" + Password;
		}
	}

	/// <summary>
	/// DATABASE UPGRADE : eMerge program parameters, shows where database
	/// </summary>
	public class UPGRADE_DB_DEFINE {
		public static string DataSource;
		public static string Database;
		public static string UserID;
		public static string Password;
		public static string ConnectionString;

		/// <summary>
		/// Same construction as DB_DEFINE, but the database path comes from RES.WH_ORIGIN_DB.
		/// </summary>
		static UPGRADE_DB_DEFINE() {
			DataSource = RES.WH_DATASOURCE;
			Database   = EM_DIRECTORY.GetRoot() + RES.WH_ORIGIN_DB;
			UserID     = RES.WH_USER;
			Password   = RES.WH_PSW;
			ConnectionString = "Data Source=" + DataSource + ";Database=" + Database + ";User Id=" + UserID + ";Password=" + Password;
		}
	}

	/// <summary>
	/// DATABASE EXPORT : eMerge program parameters, shows where database
	/// </summary>
	public class EXPORT_DB_DEFINE {
		public static string DataSource;
		public static string Database;
		public static string UserID;
		public static string Password;
		public static string ConnectionString;

		/// <summary>
		/// Same construction as DB_DEFINE, but the database path comes from RES.WH_EXPORT.
		/// </summary>
		static EXPORT_DB_DEFINE() {
			DataSource = RES.WH_DATASOURCE;
			Database   = EM_DIRECTORY.GetRoot() + RES.WH_EXPORT;
			UserID     = RES.WH_USER;
			Password   = RES.WH_PSW;
			ConnectionString = "Data Source=" + DataSource + ";Database=" + Database + ";User Id=" + UserID + ";Password=" + Password;
		}
	}
	public class EXPORT_DB_DEFINE_TMP {
		public static string DataSource;
		public static string Database;
		public static string UserID;
		public static string Password;
		public static string ConnectionString;

		/// <summary>
		/// Same construction as DB_DEFINE, but the database path comes from RES.WH_EXPORT_TMP.
		/// </summary>
		static EXPORT_DB_DEFINE_TMP() {
			DataSource = RES.WH_DATASOURCE;
			Database   = EM_DIRECTORY.GetRoot() + RES.WH_EXPORT_TMP;
			UserID     = RES.WH_USER;
			Password   = RES.WH_PSW;
			ConnectionString = "Data Source=" + DataSource + ";Database=" + Database + ";User Id=" + UserID + ";Password=" + Password;
		}
	}

	/// <summary>
	/// Languages
	/// </summary>
	public class LANGUAGES {
		/// <summary>
		/// Translation dictionary for CURRENT; null means it is loaded again on the next
		/// GetTranslation.
		/// </summary>
		static vDictionary dict = null;
		/// <summary>
		/// Cached language rows; null means not loaded yet, or the last load could not open the
		/// database.
		/// </summary>
		static INFO[] info = null;
		/// <summary>
		/// Starts as ID 0 "English", the same value every lookup below returns when it finds no
		/// match.
		/// </summary>
		static public INFO CURRENT = new INFO(0, "English", true);

		public struct INFO {
			public int ID;
			public string description;
			public bool implemented;

			public INFO(int id, string descr, bool impl) {
				ID = id;
				description = descr;
				implemented = impl;
			}
		}

		/// <summary>
		/// Queries only while info is null. If the connection or the reader fails, null is returned
		/// and the next call tries again; an empty table caches a zero-length array, which is not
		/// retried.
		/// </summary>
		public static LANGUAGES.INFO[] GetLanguages() {

			if(info == null) {
				jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					string sql;

					sql  = "select ID, DESCRIPTION, IMPLEMENTED from LANGUAGES order by DESCRIPTION";
					DataTable dtable = dt.ExecuteReader(sql);

					if(dtable != null) {
						int rows = dtable.Rows.Count;

						info = new INFO[rows];

						for(int row=0; row<rows; row++) {
							try {
								// A row that fails to convert is skipped by the empty catch and
								// leaves a default entry (ID 0, null description). IMPLEMENTED is
								// true only for "y" in either case; a DBNull value turns into an
								// empty string and so gives false.
								info[row] = new INFO(Convert.ToInt32(dtable.Rows[row]["ID"].ToString()), dtable.Rows[row]["DESCRIPTION"].ToString(), (dtable.Rows[row]["IMPLEMENTED"] != null ? dtable.Rows[row]["IMPLEMENTED"].ToString().ToLower()=="y" : false));
							}
							catch {}
						}
					}
					if(dtable != null) {
						dtable.Dispose();
						dtable = null;
					}
				}
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt = null;
				}
			}

			return info;
		}

		public static LANGUAGES.INFO GetLanguage(int id) {
			// Return value ignored; the call only fills info.
			LANGUAGES.GetLanguages();		// Initialize Data is any

			// Returns the first entry with a matching ID, otherwise the built-in English entry,
			// including when the database could not be read.
			if(info != null) {
				for(int i=0; i<info.Length; i++) {
					if(info[i].ID == id)
						return info[i];
				}
			}
			return new INFO(0, "English", true);
		}

		public static LANGUAGES.INFO GetLanguage(string langString) {
			LANGUAGES.GetLanguages();		// Initialize Data is any

			if(info != null) {
				for(int i=0; i<info.Length; i++) {
					// The description match ignores case; a null langString never matches and
					// falls through to English.
					if(info[i].description != null  &&  langString != null  &&  info[i].description.ToLower()==langString.ToLower()) {
						return info[i];
					}
				}
			}
			return new INFO(0, "English", true);
		}

		public static void SetCurrentLanguage(int languageID) {
			// The dictionary is dropped so that the next GetTranslation loads the file of the new
			// language. User levels, components and articles already cached keep the text of the
			// language active when they were loaded.
			LANGUAGES.CURRENT = LANGUAGES.GetLanguage(languageID);
			LANGUAGES.dict = null;
		}

		public static void ForceLanguageReload() {
			// Clears both caches; the next GetLanguages queries again and the next GetTranslation
			// reads its file again.
			info = null;
			dict = null;
		}

		public static string GetTranslation(string key) {

			try {
				// The path is built from Environment.CurrentDirectory, not EM_DIRECTORY, as
				// <current dir>+RES.WH_LANGUAGES+"\<ID>\data.txt".
				if(dict == null) {
					dict = new vDictionary();
					// If the file cannot be loaded, an empty dictionary is cached, so every key
					// returns null until the language changes or a reload is forced.
					if(!dict.LoadFromFile(Environment.CurrentDirectory + RES.WH_LANGUAGES + "\\" + LANGUAGES.CURRENT.ID + "\\data.txt"))
						dict = new vDictionary();
				}
				// Literal backslash-r-backslash-n sequences in the stored text become real CR LF
				// line breaks; a missing key or any exception yields null.
				return (dict[key] != null ? dict[key].Replace("\\r\\n","\r\n") : null);
			}
			catch {
				return null;
			}
		}
	}

	/// <summary>
	/// Get unique project identification number
	/// </summary>
	public class GUID {
		/// <summary>
		/// Cached once a connection has succeeded; if the connection fails, Value returns null and
		/// the next read tries again.
		/// </summary>
		static private string v = null;
		static public string Value {
			get {
				if(v == null) {
					jalvoTec.FirebirdDT	dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

					if(dt.Open()) {
						string query;

						query = "select GUID from NEXT_PROJECT_ID";
						DataTable table = dt.ExecuteReader(query);
						// Takes the GUID from the first row if the table has any rows.
						if(table != null  &&  table.Rows != null  &&  table.Rows.Count>0) {
							v = table.Rows[0]["GUID"].ToString();
						}	
						else {
							// With no row, a fresh GUID is generated and cached. The inserts in
							// PROJECT_ID write GUID.Value into the NEXT_PROJECT_ID row they
							// create.
							v = System.Guid.NewGuid().ToString();
							query = "update NEXT_PROJECT_ID set GUID='" + v + "'";
							dt.ExecuteNonQuery(query);
						}

						if(table != null) {
							table.Dispose();
							table = null;
						}
					}

					if(dt != null) {
						dt.Close();
						dt.Dispose();
						dt = null;
					}
				}
				return v;
			}
		}
	}
	/// <summary>
	/// Get unique project identification number
	/// </summary>
	public class PROJECT_ID {
		/// <summary>
		/// -1 means not read yet; after ReadValue or NextValue it holds the last ID read or handed
		/// out.
		/// </summary>
		static private int v = -1;
		static public int NextValue {
			get {
				// Starts one past the current counter and then skips every ID already used in
				// WH_PROJECTS. With a stored 5 and projects 6 and 7 present, it returns 8 and
				// stores 8.
				v = PROJECT_ID.Value + 1;

				jalvoTec.FirebirdDT	dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					object rowCount = null;
					// Loops only while the count query returns a non-zero count.
					while(true) {
						rowCount = dt.ExecuteScalar("select count(PROJECT_ID) from WH_PROJECTS where PROJECT_ID=" + v);
						if(rowCount != null  &&  Convert.ToInt32(rowCount) == 0)
							break;

						// ID exists in DB, let's jump to next value
						v++;
					}
					rowCount = null;

					// Creates the counter row if the table is empty, otherwise overwrites ID. If
					// the connection fails, v is still advanced and returned but nothing is
					// stored.
					rowCount = dt.ExecuteScalar("select count(ID) from NEXT_PROJECT_ID");
					if(rowCount != null  &&  Convert.ToInt32(rowCount) == 0)
						dt.ExecuteNonQuery("insert into NEXT_PROJECT_ID (ID, GUID) values (" + v + ",'" + GUID.Value + "')");
					else
						dt.ExecuteNonQuery("update NEXT_PROJECT_ID set ID=" + v);
					rowCount = null;
				}
				
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt=null;
				}

				return v;
			}
		}
		static public int Value {
			get {
				// Loaded lazily; if the connection in ReadValue fails, v stays -1 and that is
				// returned.
				if(v == -1)
					ReadValue();
				return v;
			}
		}

		static private void ReadValue() {
			FirebirdDT dt = new FirebirdDT(DB_DEFINE.ConnectionString);

			if(dt.Open()) {
				// A value that cannot be converted resets the counter to 1 without writing it
				// back.
				object	sV = dt.ExecuteScalar("select ID from NEXT_PROJECT_ID");
				if(sV != null) {
					try {
						v = Convert.ToInt32(sV);
					}
					catch {
						v = 1;
					}
				}
				else {
					// An empty table gets a first row with ID 1 and the project GUID, which may
					// itself trigger the query in GUID.Value.
					v = 1;
					dt.ExecuteNonQuery("insert into NEXT_PROJECT_ID (ID, GUID) values (" + v + ",'" + GUID.Value + "')");
				}
			}

			if(dt != null) {
				dt.Close();
				dt.Dispose();
				dt=null;
			}
		}
	}

	/// <summary>
	/// Get user levels
	/// </summary>
	public class USER_LEVEL {
		/// <summary>
		/// ADMIN, MASTER and STANDARD are public and writable; STANDARD is also the fallback in
		/// GetDefaultLevel and GetLevel.
		/// </summary>
		public static int ADMIN = 1;
		public static int MASTER = 2;
		public static int STANDARD = 4;

		private static USER_LEVEL.INFO[] levels = null;
		/// <summary>
		/// -1 means unknown; it stays -1 when there is no connection or no row, so GetDefaultLevel
		/// may return -1 and tries again next time.
		/// </summary>
		private static int defaultLevel = -1;

		public struct INFO {
			public int ID;
			public string Description;
			public string Memo;

			public INFO(int id, string descr) {
				ID = id;
				Description = descr;
				Memo = null;
			}

			public INFO(int id, string descr, string memo) {
				ID = id;
				Description = descr;
				Memo = memo;
			}
		}

		public static USER_LEVEL.INFO[] GetLevels() {

			// Cached after the first readable result; the descriptions come from the language that
			// is current at that moment.
			if(levels == null) {
				jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					string sql;

					sql  = "select USER_LEVELS.ID, USER_LEVELS_DESCRIPTION.DESCRIPTION, USER_LEVELS_DESCRIPTION.MEMO from USER_LEVELS left join USER_LEVELS_DESCRIPTION ";
					// The WHERE on LANG_ID keeps only levels that have a description in the
					// current language.
					sql += " on USER_LEVELS.DESCRIPTION_ID=USER_LEVELS_DESCRIPTION.DESCRIPTION_ID where USER_LEVELS_DESCRIPTION.LANG_ID="+LANGUAGES.CURRENT.ID;
					sql += " order by USER_LEVELS.ID";
					DataTable dtable = dt.ExecuteReader(sql);

					if(dtable != null) {
						int rows = dtable.Rows.Count;

						levels = new INFO[rows];

						for(int row=0; row<rows; row++) {
							try {
								// Built with the two-argument constructor, so Memo is null in
								// every entry; a row that fails conversion stays a default entry.
								levels[row] = new INFO(Convert.ToInt32(dtable.Rows[row]["ID"].ToString()), dtable.Rows[row]["DESCRIPTION"].ToString());
							}
							catch {}
						}
					}
					if(dtable != null) {
						dtable.Dispose();
						dtable = null;
					}
				}
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt = null;
				}
			}

			return levels;
		}

		public static int GetDefaultLevel() {
			if(defaultLevel == -1) {
				jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					string sql;

					sql  = "select LEVEL_ID from USER_LEVELS_DEFAULT";
					DataTable dtable = dt.ExecuteReader(sql);

					if(dtable != null  &&  dtable.Rows!=null  &&  dtable.Rows.Count>0) {
						try {
							// Only the first row counts; a value that does not parse as Int16
							// falls back to STANDARD.
							defaultLevel = Convert.ToInt16(dtable.Rows[0]["LEVEL_ID"].ToString());
						}
						catch {
							defaultLevel = USER_LEVEL.STANDARD;
						}
					}

					if(dtable != null) {
						dtable.Dispose();
						dtable = null;
					}
				}
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt = null;
				}
			}

			return defaultLevel;
		}

		public static USER_LEVEL.INFO GetLevel(int levelID) {
			// Return value ignored; the call only loads the levels.
			USER_LEVEL.GetLevels();		// Initialize Data is any

			if(levels != null) {
				for(int i=0; i<levels.Length; i++) {
					if(levels[i].ID == levelID)
						return levels[i];
				}
			}
			// A missing ID, or no levels at all, yields STANDARD with an English description
			// rather than any database text.
			return new INFO(USER_LEVEL.STANDARD, "Standard user");
		}
	}

	/// <summary>
	/// Get bus type description
	/// </summary>
	public struct BUS_DATA {
		public int ID;
		public string Description;

		public BUS_DATA(int id, string descr) {
			ID = id;
			Description = descr;
		}
	}
	public class BUS {
		static BUS_DATA[] buses;
		/// <summary>
		/// Cached after the first readable result and sorted by description; null if the database
		/// could not be read.
		/// </summary>
		static public BUS_DATA[] GetBuses() {

			if(buses == null) {
				jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					string sql;

					sql  = "select ID, DESCRIPTION from BUS_TYPE order by DESCRIPTION";
					DataTable dtable = dt.ExecuteReader(sql);

					if(dtable != null) {
						int rows = dtable.Rows.Count;

						buses = new BUS_DATA[rows];

						for(int row=0; row<rows; row++) {
							try {
								buses[row] = new BUS_DATA(Convert.ToInt32(dtable.Rows[row]["ID"].ToString()), dtable.Rows[row]["DESCRIPTION"].ToString());
							}
							catch {}
						}
					}
					if(dtable != null) {
						dtable.Dispose();
						dtable = null;
					}
				}
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt = null;
				}
			}
			return buses;
		}
	}

	/// <summary>
	/// Get component info
	/// </summary>
	public class COMPONENT {
		/// <summary>
		/// Filled once by LoadData; an empty list means not loaded, so a query that returns no rows
		/// is retried on every lookup.
		/// </summary>
		static ArrayList component = new ArrayList();

		public struct INFO {
			public string			description;
			public string			type;
			public int				typeID;
			public int				textureID;
			public int				textureIndex;
			public int				textureScaleFactor;
			public BUS_DATA[]		buses;

			public INFO(string descr, string tp, int id, BUS_DATA[] bd, int tID, int tIndex, int tScale) {
				this.description			= descr;
				this.type					= tp;
				this.typeID					= id;
				this.textureID				= tID;
				this.textureIndex			= tIndex;
				this.textureScaleFactor		= tScale;
				// Bus entries are copied into a new array, so the caller can clear or reuse bd
				// afterwards without touching the stored info. An empty or null bd is stored as
				// null.
				if(bd != null  &&  bd.Length>0) {
					this.buses = new BUS_DATA[bd.Length];
					for(int i=0; i<bd.Length; i++) {
						this.buses[i] = bd[i];
					}
				}
				else
					this.buses = null;
			}
		}
		/// <summary>
		/// Rows arrive sorted by ITEM_ID and ITEM_NUM_ID, and each run of adjacent rows sharing
		/// both becomes one INFO whose buses are the BUS_ID and description of each row in the run.
		/// </summary>
		private static void LoadData() {
			if(component.Count == 0) {
				// Let's fill the tables with data
				jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

				if(dt.Open()) {
					string sql;

					sql  = "select ITEMS_BUS.ITEM_ID, ITEMS_BUS.ITEM_NUM_ID, ITEMS_DESCRIPTION.DESCRIPTION AS ITEM_DESCR, ITEMS_BUS.BUS_ID, BUS_TYPE.DESCRIPTION, ITEMS.TEXTURE_ID, ITEMS.TEXTURE_INDEX, ITEMS.TEXTURE_SCALE_FACTOR ";
					sql += "from ITEMS_BUS left join BUS_TYPE on ITEMS_BUS.BUS_ID=BUS_TYPE.ID ";
					sql += "left join ITEMS on ITEMS_BUS.ITEM_ID=ITEMS.ITEM_ID and ITEMS.ITEM_NUM_ID=ITEMS_BUS.ITEM_NUM_ID ";
					sql += "left join ITEMS_DESCRIPTION on ITEMS_DESCRIPTION.DESCRIPTION_ID=ITEMS.DESCRIPTION_ID and ITEMS_DESCRIPTION.LANG_ID="+LANGUAGES.CURRENT.ID;
					sql += "order by ITEMS_BUS.ITEM_ID, ITEM_NUM_ID, BUS_TYPE.DESCRIPTION";
					DataTable dtable = dt.ExecuteReader(sql);

					if(dtable != null) {
						string 	descr = null;
						string 	id = null;
						int		num = -1;
						BUS_DATA[] buses = null;
						int		tID = 0;
						int		tIndex = 0;
						// 31 is the scale used until the first row sets one.
						int		tScale = 31;

						foreach(DataRow r in dtable.Rows) {
							try {
								// Example: rows (A,1,X), (A,1,Y), (B,1,X). The first row has a
								// different id (null), so it starts [X]; the second matches and
								// grows it to [X,Y]; the third stores A with [X,Y] and starts [X]
								// for B, and B is stored after the loop. A row that throws, for
								// instance on an ITEM_NUM_ID that does not convert, is dropped by
								// the catch at whatever step it failed.
								if(r["ITEM_ID"].ToString().Equals(id)  &&  Convert.ToInt32(r["ITEM_NUM_ID"].ToString()) == num) {
									// cumulate bus types
									Array.Resize(ref buses, buses.Length+1);
									BUS_DATA[] b = new BUS_DATA[] {new BUS_DATA(Convert.ToInt32(r["BUS_ID"].ToString()), r["DESCRIPTION"].ToString())};
									Array.Copy(b, 0, buses,  buses.Length-1, 1);
								}
								else {
									// Handle new one
									if(buses == null) {
										// Let's create the very first bus structure within COMPONENT structure
										BUS_DATA[] b = new BUS_DATA[] {new BUS_DATA(Convert.ToInt32(r["BUS_ID"].ToString()), r["DESCRIPTION"].ToString())};
										buses = b;
									}
									else {	// push content
										// The INFO is built from the previous group's values
										// before they are overwritten below; ITEM_ID goes into
										// type and ITEM_NUM_ID into typeID.
										component.Add(new INFO(descr, id, num, buses, tID, tIndex, tScale));
										// Clearing is harmless because the INFO constructor has
										// already copied the elements.
										Array.Clear(buses, 0, buses.Length);
										buses = null;
										BUS_DATA[] b = new BUS_DATA[] {new BUS_DATA(Convert.ToInt32(r["BUS_ID"].ToString()), r["DESCRIPTION"].ToString())};
										buses = b;
									}
									descr		= r["ITEM_DESCR"].ToString();
									id			= r["ITEM_ID"].ToString();
									num			= Convert.ToInt32(r["ITEM_NUM_ID"].ToString());
									tID			= Convert.ToInt32(r["TEXTURE_ID"].ToString());
									tIndex		= Convert.ToInt32(r["TEXTURE_INDEX"].ToString());
									// A comma decimal separator becomes a dot and the number is
									// parsed invariantly, then scaled by 100 and rounded: "0,31"
									// gives 31, "1.5" gives 150.
									tScale		= Convert.ToInt32(Convert.ToDouble(r["TEXTURE_SCALE_FACTOR"].ToString().Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture)*100.0);
								}
							}
							catch {}
						}
						// Last one
						if(id != null) {
							// Stores the final group, which no following row triggered; id stays
							// null when no row was read.
							component.Add(new INFO(descr, id, num, buses, tID, tIndex, tScale));
							Array.Clear(buses, 0, buses.Length);
							buses = null;
						}
					}
					if(dtable != null) {
						dtable.Dispose();
						dtable = null;
					}
				}
				if(dt != null) {
					dt.Close();
					dt.Dispose();
					dt = null;
				}
			}
		}

		/// <summary>
		/// Returns basic info for the component type as a complete BUS_DATA structure
		/// </summary>
		/// <param name="componentType">JALROVEX_TYPE field in DB (trimmed)</param>
		/// <returns>Component info as INFO structure</returns>
		public static COMPONENT.INFO GetBasicInfo(string componentType) {
			// A null or blank type returns an empty INFO with -1 numbers and nulls, the same as
			// when no match is found.
			if(componentType == null  ||  "".Equals(componentType.Trim()))
				return new INFO(null, null, -1, null, -1, -1, -1);

			// let's load database content to structure
			COMPONENT.LoadData();

			for(int i=0; i<component.Count; i++) {
				// Compares with the stored ITEM_ID ignoring case; the argument is not trimmed
				// here, so surrounding spaces prevent a match.
				if(((INFO)component[i]).type.ToLower().Equals(componentType.ToLower()))
					return (INFO)component[i];
			}

			// fail safe
			return new INFO(null, null, -1, null, -1, -1, -1);
		}
		/// <summary>
		/// Returns array of BUS_DATA structure containing component compatible buses
		/// </summary>
		/// <param name="componentType">JALROVEX_TYPE field in DB (trimmed)</param>
		/// <returns>BUS_DATA[] array containing compatible bus info</returns>
		public static BUS_DATA[] GetCompatibleBuses(string componentType) {
			if(componentType == null  ||  "".Equals(componentType.Trim()))
				return null;

			// let's load database content to structure
			COMPONENT.LoadData();

			// Returns the cached array itself, so changes to its elements are seen by every later
			// caller.
			for(int i=0; i<component.Count; i++) {
				if(((INFO)component[i]).type.ToLower().Equals(componentType.ToLower()))
					return ((INFO)component[i]).buses;
			}

			// fail safe
			return null;
		}
		/// <summary>
		/// Returns array of string containing component compatible buses, just as an String array
		/// </summary>
		/// <param name="componentType">JALROVEX_TYPE field in DB (trimmed)</param>
		/// <returns>String[] array containing component component compatible buses as Strings only</returns>
		public static string[] GetCompatibleBusesAsStringArray(string componentType) {
			// Null when the type is blank, unknown or has no buses; otherwise the bus descriptions
			// in the stored order.
			BUS_DATA[] b = GetCompatibleBuses(componentType);
			string[] ret = null;

			if(b != null) {
				ret = new string[b.Length];
				for(int i=0; i<b.Length; i++) {
					ret[i] = b[i].Description;
				}
			}
			return ret;
		}
	}

	/// <summary>
	/// Get Articles list
	/// </summary>
	public class ARTICLES {
		/// <summary>
		/// Null until the first GetArticles call; afterwards the same list is always returned.
		/// </summary>
		static ArrayList articles;
		/// <summary>
		/// Return list of all articles, including product, functional blocks and bus compatibilities
		/// </summary>
		/// <returns>Returns ArrayList of all articles</returns>
		public static System.Collections.ArrayList GetArticles() {

			if(articles != null)
				return articles;

			// The list is cached before the query, so a failed connection leaves a permanently
			// empty list.
			articles = new ArrayList();

			jalvoTec.FirebirdDT dt = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

			if(dt.Open()) {
				string sql;

				sql =  "select PRODUCTS_AS_JALROVEX_TYPE.PID AS ID, PRODUCTS_AS_JALROVEX_TYPE.ITEM_ID AS JALROVEX_TYPE, PRODUCTS_DESCRIPTIONS.DESCRIPTION, PRODUCTS_DESCRIPTIONS.MEMO, ";
				sql +=       "BUS_TYPE.DESCRIPTION AS BUS, PRODUCTS.MANUFACTURER, PRODUCTS.ADDRESS_NUM, PRODUCTS_FB.ID AS FBID, PRODUCTS_FB.FID, PRODUCTS_FB_DESCRIPTIONS.DESCRIPTION AS FID_DESCR, ";
				sql +=       "PRODUCTS_FB_DESCRIPTIONS.MEMO AS FID_MEMO, PRODUCTS_GFID.ID AS GID, PRODUCTS_GFID.FID AS GFID, PRODUCTS_GFID_DESCRIPTIONS.DESCRIPTION AS GFID_DESCR, ";
				sql +=       "PRODUCTS_GFID_DESCRIPTIONS.MEMO AS GFID_MEMO "+
							 "from PRODUCTS_AS_JALROVEX_TYPE left join PRODUCTS on PRODUCTS_AS_JALROVEX_TYPE.PID=PRODUCTS.PID and PRODUCTS_AS_JALROVEX_TYPE.BUS_ID=PRODUCTS.BUS_ID "+
							 "left join PRODUCTS_DESCRIPTIONS on PRODUCTS_DESCRIPTIONS.DESCRIPTION_ID=PRODUCTS.DESCRIPTION_ID and PRODUCTS_DESCRIPTIONS.LANG_ID=" + LANGUAGES.CURRENT.ID +" "+
							 "left join BUS_TYPE on BUS_TYPE.ID=PRODUCTS_AS_JALROVEX_TYPE.BUS_ID "+
							 "left join PRODUCTS_FB on PRODUCTS_AS_JALROVEX_TYPE.FBID=PRODUCTS_FB.ID "+
							 "left join PRODUCTS_GFID on PRODUCTS_FB.GID=PRODUCTS_GFID.ID "+
							 "left join PRODUCTS_GFID_DESCRIPTIONS on PRODUCTS_GFID.DESCRIPTION_ID=PRODUCTS_GFID_DESCRIPTIONS.DESCRIPTION_ID and PRODUCTS_GFID_DESCRIPTIONS.LANG_ID=" + LANGUAGES.CURRENT.ID +" "+
							 "left join PRODUCTS_FB_DESCRIPTIONS on PRODUCTS_FB.DESCRIPTION_ID=PRODUCTS_FB_DESCRIPTIONS.DESCRIPTION_ID and PRODUCTS_FB_DESCRIPTIONS.LANG_ID=" + LANGUAGES.CURRENT.ID +" "+
							 "order by PRODUCTS.MANUFACTURER, BUS, JALROVEX_TYPE, DESCRIPTION, FID_DESCR, GFID_DESCR";

				DataTable dtable = dt.ExecuteReader(sql);

				if(dtable != null) {
					string ID = null;
					string iType = null;
					int FID = -1;
					ArticleInfo ai = null;
					FunctionalBlock fb = null;

					// Rows are grouped only while adjacent: a new ArticleInfo starts whenever ID
					// or JALROVEX_TYPE changes from the previous row.
					foreach(DataRow r in dtable.Rows) {
						try {
							// Article info
							if(!r["ID"].ToString().Equals(ID)  ||  !r["JALROVEX_TYPE"].ToString().Equals(iType)) {
								if(ID == null) {
									// Save First ID
									ID = r["ID"].ToString();
									iType = r["JALROVEX_TYPE"].ToString();
								}
								else {
									// The previous article is completed, with its pending block
									// attached, before the new one is created; FID is reset so the
									// new article's first block is not added again.
									if(fb != null)
										ai.AddFunctionalBlock(fb);
									articles.Add(ai);
									ID = r["ID"].ToString();
									iType = r["JALROVEX_TYPE"].ToString();
									FID = -1;
									fb = null;
								}
								// A missing ADDRESS_NUM counts as 1.
								ai = new ArticleInfo(r["MANUFACTURER"].ToString(), r["BUS"].ToString(), r["ID"].ToString(), r["JALROVEX_TYPE"].ToString(), r["DESCRIPTION"].ToString(), r["MEMO"].ToString(), r["ADDRESS_NUM"] == DBNull.Value ? 1 : Convert.ToInt32(r["ADDRESS_NUM"]));
							}

							// Functional Block info
							if(r["FID"] != null   &&   r["FID"] != DBNull.Value) {
								// A new FunctionalBlock starts each time FID changes within an
								// article; the block it replaces is attached first. Example: FID
								// 10, 10, 11 gives blocks 10 and 11, with the group rows of both
								// 10 rows in block 10.
								if(FID != Convert.ToInt32(r["FID"].ToString())) {	// New FB
									if(FID != -1) {
										ai.AddFunctionalBlock(fb);
									}
									FID = Convert.ToInt32(r["FID"].ToString());
									fb = new FunctionalBlock(Convert.ToInt32(r["FID"].ToString()), r["FID_DESCR"].ToString(), r["FID_MEMO"].ToString());
								}

								// Group FID info
								if(r["GFID"] != DBNull.Value  &&  r["GFID"] != null  &&  fb != null) {
									GenericInfo gi = new GenericInfo(Convert.ToInt32(r["GFID"].ToString()), r["GFID_DESCR"].ToString(), r["GFID_MEMO"].ToString());
									fb.AddGroupFID(gi);
								}
							}
						}
						catch {}
					}
					// Last one
					if(ai != null) {
						// The last article and its last block have no following row to trigger
						// them, so they are attached here.
						if(fb != null)
							ai.AddFunctionalBlock(fb);
						articles.Add(ai);
					}
				}
				if(dtable != null) {
					dtable.Dispose();
					dtable = null;
				}
			}

			if(dt != null) {
				dt.Close();
				dt.Dispose();
				dt=null;
			}

			return articles;
		}

		/// <summary>
		/// Return list of articles by protocol
		/// </summary>
		/// <param name="protocol">Protocol type</param>
		/// <returns>Returns ArrayList of all articles by protocol</returns>
		public static System.Collections.ArrayList GetArticles(string protocol) {
			// Matches Protocol ignoring case; a null protocol throws as soon as an article with a
			// Protocol is compared.
			ARTICLES.GetArticles();	// Force load if not loaded yet

			ArrayList ret = new ArrayList();

			if(articles != null) {
				for(int i=0; i<articles.Count; i++) {
					if(articles[i] != null  &&  ((ArticleInfo)articles[i]).Protocol != null  &&  protocol.ToUpper().Equals(((ArticleInfo)articles[i]).Protocol.ToUpper()))
						ret.Add(articles[i]);
				}
			}
			return ret;
		}

		/// <summary>
		/// Return list of articles by protocol and type
		/// </summary>
		/// <param name="protocol">Protocol type</param>
		/// <param name="type">JALROVEX_TYPE</param>
		/// <returns>Returns ArrayList of all articles by protocol and type</returns>
		public static System.Collections.ArrayList GetArticles(string protocol, string type) {
			GetArticles();	// Force load if not loaded yet

			ArrayList ret = new ArrayList();

			if(articles != null) {
				for(int i=0; i<articles.Count; i++) {
					// Both Protocol and Type must match ignoring case; articles with either value
					// null are skipped.
					if(articles[i] != null  &&  ((ArticleInfo)articles[i]).Protocol != null  &&  protocol.ToUpper().Equals(((ArticleInfo)articles[i]).Protocol.ToUpper())  &&  ((ArticleInfo)articles[i]).Type != null  &&  type.ToUpper().Equals(((ArticleInfo)articles[i]).Type.ToUpper()))
						ret.Add(articles[i]);
				}
			}

			return ret;
		}

		/// <summary>
		/// Return an articles by product ID
		/// </summary>
		/// <param name="protocol">Protocol type</param>
		/// <param name="pid">Product ID</param>
		/// <returns>Returns an article by product ID</returns>
		public static ArticleInfo GetArticlesByProductID(string protocol, string pid) {
			// Null arguments return null; otherwise the first article whose Protocol and ID match
			// ignoring case is returned, or null.
			if(protocol == null  ||  pid == null)
				return null;

			GetArticles();	// Force load if not loaded yet

			if(articles != null) {
				for(int i=0; i<articles.Count; i++) {
					if(articles[i]!=null  &&  ((ArticleInfo)articles[i]).Protocol!=null  &&  protocol.ToUpper().Equals(((ArticleInfo)articles[i]).Protocol.ToUpper())  &&  ((ArticleInfo)articles[i]).ID!=null  &&  pid.ToUpper().Equals(((ArticleInfo)articles[i]).ID.ToUpper())) {
						return ((ArticleInfo)articles[i]);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Return list of articles by specific ID
		/// </summary>
		/// <param name="protocol">Protocol type</param>
		/// <param name="articleID">Article ID</param>
		/// <returns>Returns ArrayList of all articles by ID</returns>
		public static System.Collections.ArrayList GetArticlesByID(string protocol, string articleID) {
			GetArticles();	// Force load if not loaded yet

			ArrayList ret = new ArrayList();

			if(articles != null) {
				for(int i=0; i<articles.Count; i++) {
					// Unlike GetArticlesByProductID, this returns every match as a list, which may
					// be empty.
					if(articles[i] != null  &&  ((ArticleInfo)articles[i]).Protocol != null  &&  protocol.ToUpper().Equals(((ArticleInfo)articles[i]).Protocol.ToUpper())  &&  ((ArticleInfo)articles[i]).ID != null  &&  articleID.ToUpper().Equals(((ArticleInfo)articles[i]).ID.ToUpper()))
						ret.Add(articles[i]);
				}
			}
			return ret;
		}
	}
}
