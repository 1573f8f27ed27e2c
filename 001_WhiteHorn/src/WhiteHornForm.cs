/*
 * Main window that checks the local Firebird database against an upgrade copy and turns a row
 * clicked in the project grid into a project node before loading it. At construction it reads the
 * product version for the splash screen and version label, disables several buttons and the main
 * panel, and applies translations keyed by each control's Tag. UpdateWHDB compares the VERSION
 * rows of both databases. When the local one is older, it calls UpdateDB to copy local rows into
 * the upgrade file, swaps that file onto the local path through a backup with an underscore
 * suffix, and sets REBOOT.VALUE. ChangeTableColumnCharset rebuilds one column under a new
 * character set through a temporary column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WhiteHorn.Data;
using WhiteHorn.Dialog;

using vCommonTools;
using vXML;
using jalvoTec;

using Message = WhiteHorn.Dialog.Message;

namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        #region Private const and var

        private const byte DRAG_MAIN_FORM_Y_HEIGHT = 40;

        private String transferUserLogin = null;

        private Point MainFormDragStartPoint;
        private Boolean mainFormDrag = false;

        /// <summary>
        /// Node for the project chosen in the grid. dgProjects_Click reuses it by cleaning and
        /// re-keying it rather than creating a new one on each click.
        /// </summary>
        private ETSNode project = null;
        private int projectID = -1;
        private int projectRevMajor = 1;
        private int projectRevMinor = 0;
        private ProgressDialog progressDialog = null;
        private Splash splashScreen = null;
        private Eve eve = null;
        private String projectName = null;
        /// <summary>
        /// Version parts taken from Application.ProductVersion in the constructor. They stay 0 if
        /// ProductVersion is null, and all three become 1, 0, 0 if any of the first three parts
        /// can't be parsed.
        /// </summary>
        private int WHMajor;
        private int WHMinor;
        private int WHMinor2;
        private bool loadToolboxData;
        private ImportedData.IMPORTED_DATA[] importedComponentsData;
        private ImportedData.IMPORTED_DATA[] importedScenesData;
        private String globalErrorMessage = null;

        private bool disableLanguageSelectionComboEvent = false;

        private OPC opc;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgProjects;
        private System.Windows.Forms.DataGridViewTextBoxColumn pID;
        private System.Windows.Forms.DataGridViewTextBoxColumn pName;
        private System.Windows.Forms.TextBox tbProjectView;
        private System.Windows.Forms.Button button2;
        private MainPanel mainPanel1;
        private vButton btnClose;
        private System.Windows.Forms.Label lblTitle;
        private vButton btnSave;
        private vButton btnUpload;
        private vButton btnMinimize;
        private vButton btnLoadEve;
        private vButton btnUsers;
        private vButton btnNew;
        private System.Windows.Forms.Label lblProjectData;
        private vButton btnLoadLocal;
        private System.Windows.Forms.Timer tmrWaiting;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private vButton btnImport;
        private System.Windows.Forms.GroupBox grpProjects;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblVersion;
        private vButton btnLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        #endregion

        #region Costruttori
        public WhiteHornForm()
        {
            Message.CreateCache();

            String[] aux = null;
            if (Application.ProductVersion != null)
            {
                aux = Application.ProductVersion.Split('.');
                try
                {
                    WHMajor = Convert.ToInt32(aux[0]);
                    WHMinor = Convert.ToInt32(aux[1]);
                    WHMinor2 = Convert.ToInt32(aux[2]);
                }
                catch (Exception)
                { 
                    WHMajor = 1;
                    WHMinor = 0;
                    WHMinor2 = 0;
                }            
            }

            // The splash is built and shown before InitializeComponent. DoEvents lets it paint
            // while the designer setup runs on the same thread.
            this.splashScreen = new Splash(WHMajor + "." + WHMinor + "." + WHMinor2);
            this.splashScreen.Show();
            Application.DoEvents();

            InitializeComponent();

            // Same three numbers as the splash, so version 1.4.2 displays as "v 1.4.2".
            this.lblVersion.Text = "v " + WHMajor + "." + WHMinor + "." + WHMinor2;

            // projectName is cleared before SetTitleBar, so the title is built with no project
            // name.
            this.projectName = null;
            this.SetTitleBar();

            TreeNode nodeRoot = new TreeNode();
            nodeRoot.Name = "mainNode";
            nodeRoot.Text = "Main";

            this.mainPanel1.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnUsers.Enabled = false;
            this.btnUpload.Enabled = false;
            this.btnImport.Enabled = false;

            // Each control's Tag holds a translation key. The text or tooltip is replaced only
            // when LANGUAGES returns a translation; otherwise the designer text stays. Each key is
            // looked up twice, once to test and once to assign.
            if(LANGUAGES.GetTranslation((string)this.grpProjects.Tag) != null) this.grpProjects.Text = LANGUAGES.GetTranslation((string)this.grpProjects.Tag);
            if(LANGUAGES.GetTranslation((string)this.btnNew.Tag) != null) this.btnNew.Tooltip = LANGUAGES.GetTranslation((string)this.btnNew.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnLoadLocal.Tag) != null) this.btnLoadLocal.Tooltip = LANGUAGES.GetTranslation((string)this.btnLoadLocal.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnSave.Tag) != null) this.btnSave.Tooltip = LANGUAGES.GetTranslation((string)this.btnSave.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnImport.Tag) != null) this.btnImport.Tooltip = LANGUAGES.GetTranslation((string)this.btnImport.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnLoadEve.Tag) != null) this.btnLoadEve.Tooltip = LANGUAGES.GetTranslation((string)this.btnLoadEve.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnUpload.Tag) != null) this.btnUpload.Tooltip = LANGUAGES.GetTranslation((string)this.btnUpload.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnUsers.Tag) != null) this.btnUsers.Tooltip = LANGUAGES.GetTranslation((string)this.btnUsers.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnLanguage.Tag) != null) this.btnLanguage.Tooltip = LANGUAGES.GetTranslation((string)this.btnLanguage.Tag);
        }
        #endregion

        #region Funzioni private

        private Boolean UpdateWHDB() 
        {
            // With no upgrade database file there is nothing to migrate, so the method reports
            // success at once.
            if (!System.IO.File.Exists(UPGRADE_DB_DEFINE.Database))
                return true;

            #region verifica se esiste la versione del database
            // -1 marks a version not read. If the upgrade file can't be opened or its VERSION row
            // can't be read, these stay -1, so a local version read as 0.0 or higher, or not read
            // at all, is never treated as older and no migration starts.
            int UPD_DB_MAJOR = -1;
            int UPD_DB_MINOR = -1;
            String query = null;
            bool UPDATE_DB = false;

            FirebirdDT dbDT = new FirebirdDT(UPGRADE_DB_DEFINE.ConnectionString);            
            if (dbDT.Open())
            {                
                query = "SELECT MAJOR, MINOR FROM VERSION";
                DataTable results = dbDT.ExecuteReader(query);
                if (results != null && results.Rows != null &&
                    results.Rows.Count == 1 )
                {
                    // A non-numeric MAJOR or MINOR makes Convert.ToInt32 throw. The table and
                    // connection are then released and the method stops with message 1099 and the
                    // exception text.
                    try 
                    {
                        UPD_DB_MAJOR = Convert.ToInt32(results.Rows[0]["MAJOR"].ToString());
                        UPD_DB_MINOR = Convert.ToInt32(results.Rows[0]["MINOR"].ToString());
                    }
                    catch (Exception ex)
                    {
                        query = null;
                        if (results != null)
                        {
                            results.Clear();
                            results.Dispose();
                            results = null;
                        }
                        if (dbDT != null)
                        {
                            dbDT.Close();
                            dbDT.Dispose();
                            dbDT = null;
                        }
                        String msg = LANGUAGES.GetTranslation("1099") != null ?
                            LANGUAGES.GetTranslation("1099") : "Can't read DB VERSION\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, ex.Message);
                        return false;
                    }
                }
            }
            // The upgrade connection is closed here whether or not it opened, before the local
            // database is opened.
            if (dbDT != null)
            {
                dbDT.Close();
                dbDT.Dispose(true);
                dbDT = null;
            }
            #endregion


            // Second connection, to the local database. If it can't open, message 1101 is shown
            // and false returned.
            dbDT = new FirebirdDT(DB_DEFINE.ConnectionString);
            if (dbDT.Open())
            {
                #region verifica se esiste la versione del database
                int DB_MAJOR = -1;
                int DB_MINOR = -1;
                query = "SELECT MAJOR, MINOR FROM VERSION";
                DataTable results = dbDT.ExecuteReader(query);
                if (results != null && results.Rows != null &&
                    results.Rows.Count == 1 )
                {
                    try 
                    {
                        DB_MAJOR = Convert.ToInt32(results.Rows[0]["MAJOR"].ToString());
                        DB_MINOR = Convert.ToInt32(results.Rows[0]["MINOR"].ToString());
                    }
                    catch (Exception ex)
                    {
                        if (results != null)
                        {
                            results.Dispose();
                            results = null;
                        }
                        query = null;
                        String msg = LANGUAGES.GetTranslation("1100") != null ?
                            LANGUAGES.GetTranslation("1100") : "Can't initialize DB VERSION.\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, ex.Message);
                        if (dbDT != null)
                        {
                            dbDT.Close();
                            dbDT.Dispose();
                            dbDT = null;
                        }                        
                        return false;
                    }
                }

                String vdb = DB_MAJOR + "." + DB_MINOR;
                String vupd = UPD_DB_MAJOR + "." + UPD_DB_MINOR;

                // The local and shipped versions are compared as numbers, major first and then
                // minor, so 1.2 against 1.3 is older and starts the copy into the shipped
                // database. If either VERSION row was missing or not exactly one row, that side
                // stays "-1.-1".
                if (DB_MAJOR < UPD_DB_MAJOR || (DB_MAJOR == UPD_DB_MAJOR && DB_MINOR < UPD_DB_MINOR))
                {
                    // UpdateDB reads from this open local connection while writing into the
                    // upgrade file. On false the connection is closed here and the method stops.
                    // On success UPDATE_DB marks that the file swap below must run.
                    if (!UpdateDB(dbDT))
                    {
                        query = null;                  
                        if (dbDT != null)
                        {
                            dbDT.Close();
                            dbDT.Dispose();
                            dbDT = null;
                        }
                        return false;
                    }
                    UPDATE_DB = true;
                }
                #endregion
            }
            else
            {
                query = null;
                if (dbDT != null)
                {
                    dbDT.Close();
                    dbDT.Dispose();
                    dbDT = null;
                }                
                Message.Show(LANGUAGES.GetTranslation("1101") != null ?
                    LANGUAGES.GetTranslation("1101") : "Can't open local DB!", Message.MessageButtons.OK);
                return false;
            }
            
            // Both connections are closed before any database file is renamed, copied or deleted
            // below.
            if (dbDT != null)
            {
                dbDT.Close();
                dbDT.Dispose(true);
                dbDT = null;
            }

            #region sostituzione db
            // The swap renames the old local file to a backup with an underscore suffix, copies
            // the upgrade file onto the local path, then deletes the backup. For example, a
            // database at path P is kept briefly as P_.
            if (UPDATE_DB)
            {
                #region rimuovo la copia db
                try
                {
                    // Deleting any leftover backup first lets the Move succeed, since File.Move
                    // throws when the destination exists and File.Delete doesn't throw when the
                    // file is absent.
                    System.IO.File.Delete(DB_DEFINE.Database + "_");
                    System.IO.File.Move(DB_DEFINE.Database, DB_DEFINE.Database + "_");
                }
                catch (Exception ex)
                {
                    // If the local file is gone after a failed rename, message 1102 reports a
                    // fatal error. Otherwise the original is still in place and 1103 reports a
                    // failed update. The "1" argument marks this step in the message.
                    if (!System.IO.File.Exists(DB_DEFINE.Database))
                    {
                        String msg = LANGUAGES.GetTranslation("1102") != null ?
                            LANGUAGES.GetTranslation("1102") : "FATAL ERROR!\r\nCan't restore application DB(%s)!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, "1", ex.Message);
                    }
                    else
                    {
                        String msg = LANGUAGES.GetTranslation("1103") != null ?
                            LANGUAGES.GetTranslation("1103") : "Can't update DB(%s)!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, "1", ex.Message);
                    }
                    return false;
                }
                #endregion
                #region sposto la copia sul main
                try
                {
                    System.IO.File.Copy(UPGRADE_DB_DEFINE.Database, DB_DEFINE.Database, true);
                    System.IO.File.Delete(DB_DEFINE.Database + "_");
                }
                catch (Exception ex)
                {
                    // When the copy fails and nothing is at the local path, the backup is moved
                    // back to restore the previous database, and "2" marks this step. Every branch
                    // of this catch returns false.
                    if (!System.IO.File.Exists(DB_DEFINE.Database))
                    {
                        if (System.IO.File.Exists(DB_DEFINE.Database + "_"))
                        {
                            try
                            {
                                System.IO.File.Move(DB_DEFINE.Database + "_", DB_DEFINE.Database);
                            }
                            catch (Exception ex2)
                            {
                                String msg = LANGUAGES.GetTranslation("1102") != null ?
                                    LANGUAGES.GetTranslation("1102") : "FATAL ERROR!\r\nCan't restore application DB(%s)!\r\n%s";
                                Message.Show(msg, Message.MessageButtons.OK, "2", ex2.Message);
                            }
                        }
                    }
                    else
                    {
                        String msg = LANGUAGES.GetTranslation("1103") != null ?
                            LANGUAGES.GetTranslation("1103") : "Can't update DB(%s)!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, "2", ex.Message);
                    }
                    return false;
                }
                #endregion
				// Only reached after both steps of the swap succeed, so REBOOT.VALUE is set just
				// when the local file has been replaced.
				REBOOT.VALUE = true;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Replays every rule in the shipped UPGRADE table, in OP_ORDER, by selecting rows from the
        /// local database (db) and inserting them into the same table of the shipped one. Each rule
        /// gives a TABLE_NAME and an optional WHERE_CLAUSOLE. Afterwards it makes sure
        /// NEXT_PROJECT_ID has a row and the PROJECT_ID foreign keys exist in the shipped file. If
        /// the shipped database cannot be opened, nothing is migrated and the method returns
        /// false.
        /// </summary>
        private bool UpdateDB(FirebirdDT db)
        {    
            FirebirdDT dbUPDATE = new FirebirdDT(UPGRADE_DB_DEFINE.ConnectionString);
            if (dbUPDATE.Open())
            {
                #region Operazioni di aggiornamento GENERICHE
                // The rule list comes from the upgrade file, not the local one, and is applied in
                // OP_ORDER sequence.
                DataTable dt = dbUPDATE.ExecuteReader("SELECT * FROM UPGRADE ORDER BY OP_ORDER");

                if (dt != null && dt.Rows != null)
                {
                    DataTable current = null;
                    String whereClausole = null;
                    foreach (DataRow rowup in dt.Rows)
                    {
                        whereClausole = null;
                        // A DBNull WHERE_CLAUSOLE passes the != null test, but its ToString gives
                        // "", so it adds no filter. A value such as X=1 becomes " where X=1".
                        whereClausole = rowup["WHERE_CLAUSOLE"] != null && !"".Equals(rowup["WHERE_CLAUSOLE"].ToString().Trim()) ? " where " + rowup["WHERE_CLAUSOLE"] : "";

                        // The table name and clause are inserted into the SQL text exactly as
                        // stored in the rule row.
                        current = db.ExecuteReader("select * from " + rowup["TABLE_NAME"] + " " + whereClausole);

                        if ( current != null && 
                             current.Rows != null && 
                             current.Rows.Count > 0 )
                        {
                            for (int i = 0; i < current.Rows.Count; i++)
                            {
                                // For each row, the column captions form the insert's column list,
                                // and positional parameters @p0 to @pN-1 carry the values. With
                                // columns ID and NAME, cutting the trailing ", " gives f = "(ID,
                                // NAME) " and v = "(@p0, @p1)".
                                int columnCount = current.Rows[i].Table.Columns.Count;
                                String[] fields = new String[columnCount];
                                object[] values = new object[columnCount];
                                String f = "(";
                                String v = "(";
                                for (int j = 0; j < columnCount; j++)
                                {
                                    f = f + current.Rows[i].Table.Columns[j].Caption + ", ";
                                    fields[j] = "@p" + j;
                                    v = v + fields[j] + ", ";
                                    values[j] = current.Rows[i][j];
                                }
                                f = f.Substring(0, f.Length - 2) + ") ";
                                v = v.Substring(0, v.Length - 2) + ")";
                                // This yields, for example, "insert into USERS(ID, NAME)  VALUES
                                // (@p0, @p1)", one insert per row. The first failure shows message
                                // 1104 with the driver's error, closes both connections including
                                // the caller's db, and returns false.
                                if (!dbUPDATE.ExecuteNonQueryWithParameters("insert into " + rowup["TABLE_NAME"] + f + " VALUES " + v, fields, values))
                                {
                                    String msg = LANGUAGES.GetTranslation("1104") != null ?
                                        LANGUAGES.GetTranslation("1104") : "Can't update database infos.\r\n%s";
                                    Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                                    dt.Clear();
                                    dt.Dispose();
                                    dt = null;
                                    if (db != null)
                                    {
                                        db.Close();
                                        db.Dispose();
                                        db = null;
                                    }
                                    if (dbUPDATE != null)
                                    {
                                        dbUPDATE.Close();
                                        dbUPDATE.Dispose();
                                        dbUPDATE = null;
                                    }
                                    return false;
                                }
                                // DoEvents after each row keeps the window repainting during a
                                // long copy on the UI thread.
                                Application.DoEvents();
                            }
                        }

                    }

                    if (current != null)
                    {
                        current.Clear();
                        current.Dispose();
                        current = null;
                    }

                    if (dt != null)
                    {
                        dt.Clear();
                        dt.Dispose();
                        dt = null;
                    }
                }

                #region temp fix 
                // NEXT_PROJECT_ID is given a row after the copy. When it is empty, a row with ID 1
                // and a fresh GUID is inserted. A null scalar skips the insert, and a failed
                // insert stops the upgrade with message 1105.
                String query = "SELECT count(ID) FROM NEXT_PROJECT_ID";
                object resultNPID = dbUPDATE.ExecuteScalar(query);                    
                if ( resultNPID != null && Convert.ToInt32(resultNPID) == 0)
                {
                    query = null;
                    query = "INSERT INTO NEXT_PROJECT_ID(ID, GUID) VALUES (1, '" + Guid.NewGuid() + "');";
                    if (!dbUPDATE.ExecuteNonQuery(query))
                    {
                        String msg = LANGUAGES.GetTranslation("1105") != null ?
                            LANGUAGES.GetTranslation("1105") : "Can't initialize NEXT_PROJECT_ID.\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                        if (dbUPDATE != null)
                        {
                            dbUPDATE.Close();
                            dbUPDATE.Dispose();
                            dbUPDATE = null;
                        }
                        return false;
                    }
                    query = null;
                }
                #endregion

                #endregion

                #region Operazioni che non sono possiobili con la procedura generica
                object resultObj = null;

                #region users project_id fk
                query = null;
                resultObj = null;
                Application.DoEvents();
                // Each of the four foreign keys ties a table's PROJECT_ID to WH_PROJECTS with
                // cascading delete and update. Each is added only when ExistConstraint doesn't
                // find it by name, so running the upgrade again doesn't add it twice.
                bool exist = dbUPDATE.ExistConstraint("FK_USERS_WH_PROJECTS");
                if (!exist)
                {
                    query = null;
                    query = "ALTER TABLE USERS ADD CONSTRAINT FK_USERS_WH_PROJECTS FOREIGN KEY (PROJECT_ID) REFERENCES WH_PROJECTS ";
                    query += " (PROJECT_ID) ON DELETE CASCADE ON UPDATE CASCADE;";
                    // A failed ALTER shows message 1106 with the driver's error and returns false.
                    if (!dbUPDATE.ExecuteNonQuery(query))
                    {
                        String msg = LANGUAGES.GetTranslation("1106") != null ?
                            LANGUAGES.GetTranslation("1106") : "Can't add FOREIGN KEY!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);                        
                        return false;
                    }                    
                }
                query = null;
                resultObj = null;
                Application.DoEvents();
                #endregion

                #region components project_id fk
                // Same check-then-add pattern for WH_COMPONENTS_TREE.
                exist = dbUPDATE.ExistConstraint("FK_WH_COMPONENTS_TREE_WH_PROJ");
                if (!exist)
                {
                    query = null;
                    query = "ALTER TABLE WH_COMPONENTS_TREE ADD CONSTRAINT FK_WH_COMPONENTS_TREE_WH_PROJ FOREIGN KEY (PROJECT_ID) REFERENCES WH_PROJECTS ";
                    query += " (PROJECT_ID) ON DELETE CASCADE ON UPDATE CASCADE;";
                    if (!dbUPDATE.ExecuteNonQuery(query))
                    {
                        String msg = LANGUAGES.GetTranslation("1106") != null ?
                            LANGUAGES.GetTranslation("1106") : "Can't add FOREIGN KEY!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                        return false;
                    }
                }
                query = null;
                resultObj = null;
                Application.DoEvents();
                #endregion

                #region scenaries project_id fk
                // Same check-then-add pattern for WH_SCENARIES_TREE.
                exist = dbUPDATE.ExistConstraint("FK_WH_SCENARIES_TREE_WH_PROJ");
                if (!exist)
                {
                    query = null;
                    query = "ALTER TABLE WH_SCENARIES_TREE ADD CONSTRAINT FK_WH_SCENARIES_TREE_WH_PROJ FOREIGN KEY (PROJECT_ID) REFERENCES WH_PROJECTS ";
                    query += " (PROJECT_ID) ON DELETE CASCADE ON UPDATE CASCADE;";
                    if (!dbUPDATE.ExecuteNonQuery(query))
                    {
                        String msg = LANGUAGES.GetTranslation("1106") != null ?
                            LANGUAGES.GetTranslation("1106") : "Can't add FOREIGN KEY!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                        return false;
                    }
                }
                query = null;
                resultObj = null;
                Application.DoEvents();
                #endregion

                #region UI project_id fk
                // Same check-then-add pattern for WH_USER_INTERFACE, the last of the four keys.
                exist = dbUPDATE.ExistConstraint("FK_WH_USER_INTERFACE_WH_PROJ");
                if (!exist)
                {
                    query = null;
                    query = "ALTER TABLE WH_USER_INTERFACE ADD CONSTRAINT FK_WH_USER_INTERFACE_WH_PROJ FOREIGN KEY (PROJECT_ID) REFERENCES WH_PROJECTS ";
                    query += "(PROJECT_ID) ON DELETE CASCADE ON UPDATE CASCADE;";
                    if (!dbUPDATE.ExecuteNonQuery(query))
                    {
                        String msg = LANGUAGES.GetTranslation("1106") != null ?
                            LANGUAGES.GetTranslation("1106") : "Can't add FOREIGN KEY!\r\n%s";
                        Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                        return false;
                    }
                }
                query = null;
                resultObj = null;
                Application.DoEvents();
                #endregion
                #endregion
            }
            else
            {
                // When the upgrade file can't be opened, nothing is copied, and message 1104 is
                // shown with the connection's error.
                String msg = LANGUAGES.GetTranslation("1104") != null ?
                    LANGUAGES.GetTranslation("1104") : "Can't update database infos.\r\n%s";
                Message.Show(msg, Message.MessageButtons.OK, dbUPDATE.ErrorDescription);
                dbUPDATE.Close();
                dbUPDATE.Dispose();
                dbUPDATE = null;
                return false;
            }

            if (dbUPDATE != null)
            {
                dbUPDATE.Close();
                dbUPDATE.Dispose();
                dbUPDATE = null;
            }
            
            return true;
        }


        /// <summary>
        /// Rebuilds a column under a new character set. A TMP column is added with the wanted
        /// VARCHAR length, charset, collation and optional NOT NULL; then the copy, drop, rename
        /// and reposition run as one transaction. For example, USERS, NAME, 50, 2, UTF8, false
        /// first runs "ALTER TABLE USERS ADD TMP VARCHAR(50) CHARACTER SET UTF8 COLLATE UTF8". If
        /// that ADD fails, false is returned and the transaction isn't attempted.
        /// </summary>
        private bool ChangeTableColumnCharset(FirebirdDT db, String table, String column, int lenght, int position, String charset, bool notNull)
        {
            String query = "ALTER TABLE " + table + 
                          " ADD TMP" +
                          " VARCHAR(" + lenght + ")" +
                          " CHARACTER SET " + charset + (notNull? " NOT NULL " : "") +
                          " COLLATE " + charset;
            bool result = db.ExecuteNonQuery(query);
            if (result)
            {
                ArrayList ops = new ArrayList();
                // Order matters: values are copied before the original column is dropped, and TMP
                // is renamed before POSITION, which refers to the column by its original name.
                ops.Add("UPDATE " + table + " SET TMP=" + column);
                ops.Add("ALTER TABLE " + table + " DROP " + column);
                ops.Add("ALTER TABLE " + table + " ALTER TMP TO " + column);
                ops.Add("ALTER TABLE " + table + " ALTER " + column + " POSITION " + position);
                result = db.ExecuteTransaction(ops);                
            }

            query = null;

            return result;
        }
        #endregion        
        #region Events
        /// <summary>
        /// Opacity 0 keeps the window invisible when it first loads; it shows only once Opacity is
        /// raised.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Opacity = 0;            
        }

        private void dgProjects_Click(object sender, EventArgs e)
        {
            // With no selected row the click does nothing.
            if (this.dgProjects.SelectedRows.Count > 0)
            {
                // The grid's pID and pName cells give the project's ID and name as strings.
                String ID = this.dgProjects.SelectedRows[0].Cells["pID"].Value.ToString();
                String NAME = this.dgProjects.SelectedRows[0].Cells["pName"].Value.ToString();

                ETSInfo.DATA projectData;
                projectData.Type = ETSInfo.TYPE.PROJECT;
                projectData.ID = ID;
                projectData.Name = NAME;

                // The existing node is cleaned and re-keyed as the ID, an underscore, and Type's
                // string form, so one ETSNode is kept across clicks.
                if (project != null)
                {
                    project.Clean();
                    project.ID = projectData.ID + "_" + projectData.Type;
                }
                else 
                { 
                    project = new ETSNode(projectData.ID + "_" + projectData.Type);
                }
                project.AddValue(projectData);
                    
                // The raw ID string, not the node key, goes to LoadProjectData.
                LoadProjectData(ID);
            }
        }
        #endregion
    }
}
