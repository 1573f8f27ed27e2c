/*
 * Handles the main window's user actions: starting, loading and saving projects, uploading to a
 * device, managing users, dragging and closing the window, and checking the local database at
 * startup. Most long operations follow one pattern: dispose any earlier progressDialog, clear
 * globalErrorMessage, set a Work procedure such as LoadData, LoadUserInterface, ExportWHData or
 * ExportBHData, and treat a DialogResult.OK as success, with globalErrorMessage carrying the
 * failure text. The fields eve, projectID, projectName and the two revision numbers are shared
 * state; handlers set or reset them together, and a projectID of -1 makes Save and Upload ask for
 * project data first. Handlers that replace the loaded project, and the close button, first call
 * TestProjectIsDirty so unsaved work is not dropped silently.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.IO;
using vCommonTools;
using jalvoTec;
using vXML;
using WhiteHorn.Data;
using WhiteHorn.Dialog;
using WhiteHorn.Forms;
using CyneDex;
using Message = WhiteHorn.Dialog.Message;


#endregion USING DIRECTIVES

namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        #region PRIVATE METHODS

        /// <summary>
        /// Empties the device-side tables of a project database while keeping some rows, as the
        /// WHERE clauses show. Each of the nine slots holds the delete for one table, or null when
        /// that table does not exist, so missing tables are skipped rather than causing an error.
        /// Returns false without setting a message when db is null or cannot be opened; returns
        /// false with globalErrorMessage set when a statement fails, and true only when every
        /// non-null statement succeeds.
        /// </summary>
        private Boolean CleanBHData (FirebirdDT db)
        {
            if (db == null)
                return false;

            if (db.Open())
            {
                String[] sql = new String[9];

                #region CLEAR SQL ARRAY

                if (db.ExistTable("COMPONENTS_EIB"))
                    sql[0] = "delete from COMPONENTS_EIB";
                else
                    sql[0] = null;

                if (db.ExistTable("COMPONENTS_JALROVEX"))
                    sql[1] = "delete from COMPONENTS_JALROVEX";
                else
                    sql[1] = null;

                // Keeps every admin-level user and the two reserved account names; only the other
                // users are deleted.
                if (db.ExistTable("USERS"))
                    sql[2] = "delete from USERS WHERE USR_LEVEL<>" + USER_LEVEL.ADMIN + " AND USR_NAME<>'__eve_event__' AND USR_NAME<>'__energy_user__'";
                else
                    sql[2] = null;

                if (db.ExistTable("USERS_SCENARIES"))
                    sql[3] = "delete from USERS_SCENARIES";
                else
                    sql[3] = null;

                if (db.ExistTable("HISTORY_PARAMETERS"))
                    sql[4] = "delete from HISTORY_PARAMETERS";
                else
                    sql[4] = null;

                // Only rows with an address below CyneDex.Component.MAX_SID_VALUE are deleted;
                // rows at or above that limit survive.
                if (db.ExistTable("COMPONENTS_JALROVEX_GLOBALS"))
                    sql[5] = "delete from COMPONENTS_JALROVEX_GLOBALS WHERE PRM_ADDRESS<" + CyneDex.Component.MAX_SID_VALUE;
                else
                    sql[5] = null;

                // The row with EVENT_ID 0 is kept; every other scheduler row goes.
                if (db.ExistTable("BH_SCHEDULER"))
                    sql[6] = "delete from BH_SCHEDULER WHERE EVENT_ID<>0";
                else
                    sql[6] = null;

                // Rows with EVENT_ID up to 100 are kept; only higher IDs are deleted.
                if (db.ExistTable("EVE_SCHEDULER"))
                    sql[7] = "delete from EVE_SCHEDULER WHERE EVENT_ID>100";
                else
                    sql[7] = null;

                // Uses the same address limit as the globals table in slot 5.
                if (db.ExistTable("EVE_PARAMETERS"))
                    sql[8] = "delete from EVE_PARAMETERS WHERE PRM_ADDRESS<" + CyneDex.Component.MAX_SID_VALUE;
                else
                    sql[8] = null;

                #endregion

                // Statements run in slot order and the loop stops at the first failure. For
                // example, if slot 4 fails, %s in the message becomes 4, slots 5 to 8 never run,
                // and this method does not restore what slots 0 to 3 already deleted.
                for (Int32 i=0; i<sql.Length; i++)
                    if (sql[i] != null)
                        if (!db.ExecuteNonQuery(sql[i]))
                        {
                            // Every user-facing text in this class is looked up by key and falls
                            // back to the English literal when the translation is null; the
                            // message keeps a %s placeholder that is filled in below.
                            globalErrorMessage = LANGUAGES.GetTranslation ("1153") != null ? LANGUAGES.GetTranslation("1153") : "Can't remove data (index: %s)!";
                            globalErrorMessage += "\r\n" + db.ErrorDescription;
                            globalErrorMessage = globalErrorMessage.Replace ("%s", i + "");
                            sql = null;
                            return false;
                        }
                sql = null;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the current project to the local database through ExportWHData. A first save asks
        /// for project data and moves existing timers and timed events to the new ID; a later save
        /// checks for another project with the same name and offers a rename. After a successful
        /// export eve.OriginalProjectGUID takes the current ProjectGUID, which the next name check
        /// compares against.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no eve loaded there is nothing to save, so the click is ignored.
            if (eve == null)
                return;

            #region CHECK DELEGATE VARIABLES

            // A false result from DelegateContainer.CallDelegate stops the save before any dialog
            // opens.
            if (!DelegateContainer.CallDelegate ())
                return;

            #endregion CHECK DELEGATE VARIABLES

            Int32 index = 0;

            #region ASSIGN PROJECT ID

            // A projectID of -1 means the project has no ID yet, so the ProjectData dialog
            // supplies ID, name and revision; Cancel leaves without saving.
            if (projectID == -1)
            {
                ProjectData pd = new ProjectData (eve.IP);
                if (pd.ShowDialog () == DialogResult.Cancel)
                {
                    if (pd != null)
                    {
                        pd.Dispose ();
                        pd = null;
                    }
                    return;
                }
                projectID = pd.GetProjectID;
                projectName = pd.GetProjectName;
                projectRevMajor = pd.GetProjectRevMajor;
                projectRevMinor = pd.GetProjectRevMinor;
                // Timers and events made before the first save move to the new ID with the project.
                mainPanel1.ChangeTimedEventsProjectID (eve.ProjectID, projectID);
                mainPanel1.ChangeTimersProjectID (eve.ProjectID, projectID);
                eve.ProjectID = projectID;
                if (pd != null)
                {
                    pd.Dispose ();
                    pd = null;
                }
            }
            else
            {
                // Checks the name against the local project table before exporting over an
                // existing ID.
                FirebirdDT db = new FirebirdDT (DB_DEFINE.ConnectionString);
                if (db.Open ())
                {
                    try
                    {
                        // Counts projects with the same name but a GUID other than the one this
                        // project was loaded or last saved with, so the project does not clash
                        // with its own earlier save.
                        String sql = "select count(PROJECT_ID) from WH_PROJECTS where PROJECT_NAME=@name";
                        sql += " AND GUID<>@guid";
                        String[] prmsName = { "@name", "@guid" };
                        String[] prmsValue = { projectName, eve.OriginalProjectGUID + "" };
                        // Any exception inside this block is caught and ignored, so the save then
                        // goes ahead without the name check.
                        index = System.Convert.ToInt16 (db.ExecuteScalarWithParameters (sql, prmsName, prmsValue));
                        prmsName = null;
                        prmsValue = null;
                        if (index > 0)
                        {
                            Message.Show (LANGUAGES.GetTranslation("1027") != null ? LANGUAGES.GetTranslation("1027") : "A project with same name already exists.\r\nPlease change project name.", Message.MessageButtons.OK);
                            // projectName takes whatever name the rename dialog returns, whichever
                            // button closed it, and the title bar is refreshed to show it.
                            ProjectData pd = new ProjectData (projectName, eve.IP, false);
                            pd.ShowDialog ();

                            projectName = pd.GetProjectName;
                            SetTitleBar ();

                            if (pd != null)
                            {
                                pd.Dispose ();
                                pd = null;
                            }
                        }
                        sql = null;
                    }
                    catch { }
                }
                if (db != null)
                {
                    db.Dispose ();
                    db = null;
                }

                projectRevMajor = 1;
                projectRevMinor = 0;
            }

            #endregion ASSIGN PROJECT ID

            #region SAVE EVE DATA

            // Any earlier progress dialog is disposed before a new one is built, and
            // globalErrorMessage is cleared so a failure shows the export's own message.
            if (progressDialog != null)
            {
                progressDialog.Dispose ();
                progressDialog = null;
            }

            globalErrorMessage = null;
            progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1154") != null ? LANGUAGES.GetTranslation("1154") : "Exporting data.\r\n\r\nBuilding user interface...");
            progressDialog.MessageAlignment = StringAlignment.Center;
            progressDialog.ProgressValue = 0;
            progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (ExportWHData);
            Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
            if (!result)
            {
                Message.Show (globalErrorMessage, Message.MessageButtons.OK);
                return;
            }

            // Recording the saved GUID as the original lets the next duplicate-name check exclude
            // this project.
            eve.OriginalProjectGUID = eve.ProjectGUID;

            #endregion SAVE EVE DATA

            Message.Show (LANGUAGES.GetTranslation ("1155") != null ? LANGUAGES.GetTranslation("1155") : "Save complete", Message.MessageButtons.OK);
        }

        /// <summary>
        /// Sends the project to a device chosen in the EveProject dialog by running ExportBHData
        /// with the transfer user in an abortable progress dialog. The user must confirm first, and
        /// a project without an ID gets one from ProjectData as in btnSave_Click. The chosen
        /// address, database port and name are written into eve before the export, and the title
        /// bar is refreshed whatever the outcome.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            #region CHECK DELEGATE VARIABLES

            // Here the delegate check runs before the null check on eve, the reverse of
            // btnSave_Click.
            if (!DelegateContainer.CallDelegate ())
                return;

            #endregion CHECK DELEGATE VARIABLES

            if (eve == null)
                return;

            if (Message.Show (LANGUAGES.GetTranslation ("1156") != null ? LANGUAGES.GetTranslation("1156") : "Send data to eve?\r\nThis operation can take a lot of time.", Message.MessageButtons.YesNo) == DialogResult.No)
                return;

            #region ASSIGN PROJECT ID

            if (projectID == -1)
            {
                ProjectData pd = new ProjectData (eve.IP);
                if (pd.ShowDialog () == DialogResult.Cancel)
                {
                    if (pd != null)
                    {
                        pd.Dispose ();
                        pd = null;
                    }
                    return;
                }
                projectID = pd.GetProjectID;
                projectName = pd.GetProjectName;
                projectRevMajor = pd.GetProjectRevMajor;
                projectRevMinor = pd.GetProjectRevMinor;
                // Timers and events made before the first upload move to the new ID with the project.
                mainPanel1.ChangeTimedEventsProjectID (eve.ProjectID, projectID);
                mainPanel1.ChangeTimersProjectID (eve.ProjectID, projectID);
                eve.ProjectID = projectID;
                if (pd != null)
                {
                    pd.Dispose ();
                    pd = null;
                }
            }
            else
            {
                projectRevMajor = 1;
                projectRevMinor = 0;
            }

            #endregion ASSIGN PROJECT ID

            #region ASK FOR DESTINATION

            // The third argument true is passed only from this handler; btnEve_Click builds the
            // same dialog without it.
            EveProject ep = new EveProject (eve, transferUserLogin, true);
            ep.ShowDialog ();
            if (ep.GetAction == EveProject.ACTION.CANCEL)
                return;
            // The login entered in the dialog becomes the transfer user and is kept in
            // transferUserLogin, which the next EveProject dialog receives.
            User transferUser = new User (ep.GetUserID, ep.GetUserPassword);
            transferUserLogin = transferUser.Login;
            eve.IP = ep.GetEveIP;
            String ip = eve.IP;
            // The address may carry a port after RES.URL_PORT_SEPARATOR; the database data source
            // keeps only the text before the last separator, and an address with no separator is
            // used whole.
            if (ip != null)
            {
                Int32 index = ip.LastIndexOf (RES.URL_PORT_SEPARATOR);
                if (index != -1)
                    ip = ip = ip.Substring (0, index);
            }
            eve.DB.DataSource = ip;
            // The database port comes from its own dialog field, not from the port stripped off
            // the address above.
            eve.DB.RemotePort = ep.GetEveDBRemotePort;
            eve.Description = ep.GetEveName;
            // The dialog is disposed only after every value has been read from it.
            ep.Dispose ();
            ep = null;

            #endregion ASK FOR DESTINATION

            #region EXPORT DATA

            if (progressDialog != null)
            {
                progressDialog.Dispose ();
                progressDialog = null;
            }

            globalErrorMessage = null;
            progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1154") != null ? LANGUAGES.GetTranslation("1154") : "Exporting data.\r\n\r\nBuilding user interface...");
            progressDialog.MessageAlignment = StringAlignment.Center;
            progressDialog.ProgressValue = 0;
            progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (ExportBHData);
            progressDialog.EnableAbortButton = true;
            // The transfer user is the single work parameter, so ExportBHData reads it from its
            // parameter array rather than from eve.
            progressDialog.WorkProcedureParameters = new object[] { transferUser };
            Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
            // A failure without an error message (for example an abort) shows no message.
            if (!result)
            {
                if (globalErrorMessage != null)
                    Message.Show (globalErrorMessage, Message.MessageButtons.OK);
            }
            else
            {
                Message.Show (LANGUAGES.GetTranslation ("1157") != null ? LANGUAGES.GetTranslation("1157") : "Data transfer completed!", Message.MessageButtons.OK);
            }

            SetTitleBar ();

            #endregion EXPORT DATA
        }

        /// <summary>
        /// While a drag is active the window moves by the pointer's offset from the grab point.
        /// Because the window follows the pointer, e stays close to the grab point, so each event
        /// adds only the latest small movement.
        /// </summary>
        private void WhiteHornForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (mainFormDrag)
            {
                System.Drawing.Point p = this.Location;
                p.Offset (e.X - MainFormDragStartPoint.X, e.Y - MainFormDragStartPoint.Y);
                this.Location = p;
            }
        }

        /// <summary>
        /// Only a left press within the top DRAG_MAIN_FORM_Y_HEIGHT pixels starts a drag, so that
        /// strip acts as a title bar; presses lower on the form do nothing here.
        /// </summary>
        private void WhiteHornForm_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Y < DRAG_MAIN_FORM_Y_HEIGHT))
            {
                MainFormDragStartPoint = new System.Drawing.Point (e.X, e.Y);
                mainFormDrag = true;
            }
        }

        /// <summary>
        /// Releasing any mouse button ends the drag.
        /// </summary>
        private void WhiteHornForm_MouseUp(object sender, MouseEventArgs e)
        {
            mainFormDrag = false;
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// With a project loaded, TestProjectIsDirty returning true means the user chose to keep
        /// unsaved work, so the window stays open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (eve != null)
                if (TestProjectIsDirty ())
                    return;

            this.Opacity = 0.0d;
            this.Close ();
        }

        /// <summary>
        /// Runs after the window first appears: it clips the window to a shape with rounded top
        /// corners, then checks that the local database exists and can be opened and updated before
        /// the form is made usable.
        /// </summary>
        private void WhiteHornForm_Shown(object sender, EventArgs e)
        {
            // The corner radius is 5 pixels and x2, 5 shifted left once, is 10, the diameter of
            // each corner arc.
            Int32 x = 5;
            Int32 x2 = x << 1;
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            p.AddArc (0, 0, x2, x2, 180f, 90f); // Top left corner
            p.AddLine (x, 0, Width - x, 0); // Top edge
            // The top-right arc box is 9 by 9 and starts at Width - 10; the bottom corners stay
            // square because only straight lines are added there.
            p.AddArc (Width - x2, 0, x2 - 1, x2 - 1, 270f, 90f); // Top right corner
            p.AddLine (Width, x, Width, Height); // Right edge
            p.AddLine (Width, Height, 0, Height); // Bottom edge
            p.AddLine (0, Height, 0, x); // Left edge
            // The Region keeps its own copy of the path, so the path can be disposed right after.
            this.Region = new Region (p);
            p.Dispose ();
            p = null;

            #region IF DATABASE NOT EXIST, COPY UPGRADE DB

            // When the working database file is missing, the upgrade database is copied into its
            // place and the application closes asking for a restart; when neither file exists it
            // closes with a fatal message.
            if (!File.Exists (DB_DEFINE.Database))
            {
                if (!File.Exists (UPGRADE_DB_DEFINE.Database))
                {
                    #region APPLICATION CANNOT CONTINUE

                    // The splash screen is closed before every message box on these exit paths so
                    // the message is not hidden behind it.
                    if (splashScreen != null)
                    {
                        splashScreen.Close ();
                        splashScreen.Dispose ();
                        splashScreen = null;
                    }
                    Message.Show (LANGUAGES.GetTranslation ("1158") != null ? LANGUAGES.GetTranslation("1158") : "Fatal error!\r\nCan't find database.\r\nTry to reinstall the application.", Message.MessageButtons.OK);
                    this.Close ();
                    return;

                    #endregion APPLICATION CANNOT CONTINUE
                }

                #region TAKE UPGRADE DB

                try
                {
                    // Overwrite is true, so an existing file at the target path would be replaced.
                    System.IO.File.Copy (UPGRADE_DB_DEFINE.Database, DB_DEFINE.Database, true);
                    // REBOOT.VALUE is set before Close so whatever runs after the form closes can
                    // see that a restart was requested.
                    REBOOT.VALUE = true;

                    if (splashScreen != null)
                    {
                        splashScreen.Close ();
                        splashScreen.Dispose ();
                        splashScreen = null;
                    }
                    Textures.Dispose ();
                    Message.Show (LANGUAGES.GetTranslation ("1159") != null ? LANGUAGES.GetTranslation("1159") : "First configuration done!\r\nNeed to restart application.", Message.MessageButtons.OK);
                    this.Close ();
                }
                catch (Exception ex)
                {
                    // The exception text fills the %s placeholder through the object array passed
                    // to Message.Show.
                    Message.Show (LANGUAGES.GetTranslation ("1160") != null ? LANGUAGES.GetTranslation("1160") : "Fatal error!\r\n%s\r\nTry to reinstall the application.", Message.MessageButtons.OK, new object[] { ex.Message });
                    this.Close ();
                }

                #endregion TAKE UPGRADE DB
            }

            #endregion IF DATABASE NOT EXIST, COPY UPGRADE DB

            else
            {
                #region TEST CONNECTION TO DATABASE

                // The connection is opened only as a test and disposed straight away, whether or
                // not the open succeeded.
                FirebirdDT db = new FirebirdDT (DB_DEFINE.ConnectionString);
                if (!db.Open ())
                {
                    #region APPLICATION CANNOT CONTINUE

                    if (splashScreen != null)
                    {
                        splashScreen.Close ();
                        splashScreen.Dispose ();
                        splashScreen = null;
                    }
                    // The driver's error description fills the %s placeholder so the user sees why
                    // the database could not be opened.
                    Message.Show (LANGUAGES.GetTranslation ("1161") != null ? LANGUAGES.GetTranslation("1161") : "Fatal error!\r\n%s\r\nVerify firebird database services and restart the application.", Message.MessageButtons.OK, new object[] { db.ErrorDescription });
                    if (db != null)
                    {
                        db.Dispose ();
                        db = null;
                    }
                    this.Close ();

                    #endregion APPLICATION CANNOT CONTINUE
                }
                else
                {
                    if (db != null)
                    {
                        db.Dispose ();
                        db = null;
                    }

                    #region UPDATE WHITEHORN DATABASE (if necessary)

                    // A false result from UpdateWHDB is fatal and closes the application.
                    if (!UpdateWHDB ())
                    {
                        if (splashScreen != null)
                        {
                            splashScreen.Close ();
                            splashScreen.Dispose ();
                            splashScreen = null;
                        }
                        Message.Show (LANGUAGES.GetTranslation ("1162") != null ? LANGUAGES.GetTranslation("1162") : "Fatal error!\r\nApplication will be closed.", Message.MessageButtons.OK);
                        this.Close ();
                        return;
                    }
                    // When REBOOT.VALUE is true after the update, the application closes with a
                    // restart message instead of starting normally.
                    if (REBOOT.VALUE)
                    {
                        if (splashScreen != null)
                        {
                            splashScreen.Close ();
                            splashScreen.Dispose ();
                            splashScreen = null;
                        }
                        Textures.Dispose ();
                        Message.Show (LANGUAGES.GetTranslation ("1163") != null ? LANGUAGES.GetTranslation("1163") : "Update complete!\r\nApplication will be restarted.", Message.MessageButtons.OK);
                        this.Close ();
                        return;
                    }
                    // tmrWaiting is enabled only on a clean start; its tick hides the splash
                    // screen and shows the window.
                    tmrWaiting.Enabled = true;

                    #endregion UPDATE WHITEHORN DATABASE (if necessary)
                }

                #endregion TEST CONNECTION TO DATABASE
            }
        }

        /// <summary>
        /// Replaces the current project with one read from a device. A new Eve is built from the
        /// dialog's address and ports, the entered user is added and logged in, and LoadData runs
        /// in an abortable dialog. On failure eve is cleared and the project fields go back to -1,
        /// null and revision 1.0; either way the KNX item list is rebuilt or cleared and passed to
        /// CallKNXItemsDelegate.
        /// </summary>
        private void btnEve_Click(object sender, EventArgs e)
        {
            if (eve != null)
                if (TestProjectIsDirty ())
                    return;

            #region CONNECT TO physical eve

            EveProject ep = new EveProject (eve, transferUserLogin);
            ep.ShowDialog ();
            // On Cancel the current project and eve stay as they were.
            if (ep.GetAction == EveProject.ACTION.CANCEL)
                return;
            eve = null;
            eve = new WhiteHorn.Data.Eve (ep.GetEveIP, ep.GetEveName, ep.GetEveDBLocalPort, ep.GetEveDBRemotePort);
            eve.AddUser (new WhiteHorn.Data.User (ep.GetUserID, ep.GetUserPassword));
            eve.SetLoggedUser (ep.GetUserID);
            transferUserLogin = eve.CurrentUser.Login;
            // The new Eve starts with no ProjectGUID.
            eve.ProjectGUID = null;

            ep.Dispose ();
            ep = null;

            #endregion CONNECT TO physical eve

            mainPanel1.RestoreDefaultView ();
            mainPanel1.HideInterface ();
            if (progressDialog != null)
            {
                progressDialog.Dispose ();
                progressDialog = null;
            }
            globalErrorMessage = null;
            progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1164") != null ? LANGUAGES.GetTranslation("1164") : "Importing data.\r\n\r\nConnecting to database...");
            progressDialog.MessageAlignment = StringAlignment.Center;
            progressDialog.ProgressValue = 0;
            progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (LoadData);
            // LoadData gets false here and true in btnLoadLocal_Click; that flag is the only
            // argument that differs between the two loads.
            progressDialog.WorkProcedureParameters = new object[] { false };
            progressDialog.EnableAbortButton = true;
            Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
            // A failed load with no message, such as an abort, shows no message box.
            if ((!result) && (globalErrorMessage != null))
                Message.Show (globalErrorMessage, Message.MessageButtons.OK);
            // The panel and the four project buttons follow the load result, so a failed load
            // leaves them disabled.
            mainPanel1.Enabled = result;
            // ShowTabs runs before eve is cleared on failure, so it still reads the user that was
            // logged in for the attempt.
            mainPanel1.ShowTabs (eve.LoggedUser);
            mainPanel1.ShowInterface ();
            btnSave.Enabled = result;
            btnUsers.Enabled = result;
            btnUpload.Enabled = result;
            btnImport.Enabled = result;
            if (!result)
            {
                // On failure the project state goes back to the same values used when no project
                // is open.
                eve = null;
                projectID = -1;
                projectName = null;
                projectRevMajor = 1;
                projectRevMinor = 0;
                mainPanel1.HideInterface ();
            }
            SetTitleBar ();
            mainPanel1.SetEveData = eve;
            loadToolboxData = false;
            KNXImportedItems = null;
            // A new OPC object parses the serialized KNX data saved with the project into the list
            // of imported items; without such data the list stays null.
            if (eve != null && eve.ImportedKNXData != null)
            {
                opc = new WhiteHorn.Data.OPC ();
                opc.LoadDataFromSerializedData (eve.ImportedKNXData);
                KNXImportedItems = opc.GetImportedData ();
            }
            DelegateContainer.CallKNXItemsDelegate (KNXImportedItems);
            if (eve != null)
                eve.Store ();
        }

        /// <summary>
        /// Starts a new project from the NewProject dialog. A new Eve gets one default admin user
        /// who is also the logged-in user, the dialog's ID and name at revision 1.0, and a new
        /// GUID; LoadUserInterface then builds the interface. Imported KNX items are cleared and
        /// passed on before the old eve is dropped, so no items from the previous project remain.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (eve != null)
                if (TestProjectIsDirty ())
                    return;

            NewProject np = new NewProject ();
            np.ShowDialog ();
            if (np.GetAction != NewProject.ACTION.CANCEL)
            {
                KNXImportedItems = null;
                DelegateContainer.CallKNXItemsDelegate (KNXImportedItems);
                eve = null;
                eve = new WhiteHorn.Data.Eve (np.GetEveIP, np.GetEveName, np.GetEveDBLocalPort, np.GetEveDBRemotePort);
                // The default admin user's description is taken from the admin entry in
                // USER_LEVEL.
                User defaultUser = new User ("admin", "password", USER_LEVEL.GetLevel (USER_LEVEL.ADMIN).Description, USER_LEVEL.ADMIN);
                eve.AddUser (defaultUser);
                eve.SetLoggedUser (defaultUser.Login);
                projectID = np.GetProjectID;
                projectName = np.GetProjectName;
                projectRevMajor = 1;
                projectRevMinor = 0;
                eve.ProjectID = projectID;
                eve.ProjectName = projectName;
                eve.ProjectRevMajor = projectRevMajor;
                eve.ProjectRevMinor = projectRevMinor;
                // The new GUID is also what btnSave_Click later copies into OriginalProjectGUID
                // after a successful save.
                eve.ProjectGUID = GUID.Value;
                loadToolboxData = true;
                mainPanel1.RestoreDefaultView ();
                mainPanel1.HideInterface ();
                if (progressDialog != null)
                {
                    progressDialog.Dispose ();
                    progressDialog = null;
                }
                progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1087") != null ? LANGUAGES.GetTranslation("1087") : "Importing data.\r\n\r\nBuilding user interface...");
                progressDialog.MessageAlignment = StringAlignment.Center;
                // The progress dialog is built without its animation for this load.
                progressDialog.ShowAnimation (false);
                progressDialog.ProgressValue = 0;
                progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (LoadUserInterface);
                Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
                if (!result)
                    Message.Show (globalErrorMessage, Message.MessageButtons.OK);
                mainPanel1.ShowTabs (eve.LoggedUser);
                mainPanel1.Enabled = result;
                mainPanel1.ShowInterface ();
                SetTitleBar ();
                mainPanel1.SetEveData = eve;
                // UNIQUE_SERVER_ID restarts at 1 for the new project.
                UNIQUE_SERVER_ID.VALUE = 1;
                btnSave.Enabled = result;
                btnUsers.Enabled = result;
                btnUpload.Enabled = result;
                btnImport.Enabled = result;
            }
            // The dialog is disposed on both paths, whether the user created a project or
            // cancelled.
            np.Dispose ();
            np = null;
            if (eve != null)
                eve.Store ();
        }

        /// <summary>
        /// Builds the label in the form 'eve IP: &lt;ip&gt; - logged user: &lt;login&gt; - current
        /// user: &lt;login&gt; - project: &lt;name&gt;', with 'n.d.' for each missing part,
        /// including when eve is null. For example, with no eve and no project it reads 'eve IP:
        /// n.d. - logged user: n.d. - current user: n.d. - project: n.d.'.
        /// </summary>
        private void SetTitleBar()
        {
            lblProjectData.Text = "eve IP: ";
            if (eve != null)
                lblProjectData.Text += (eve.IP != null ? eve.IP + " - " : "n.d. - ");
            else
                lblProjectData.Text += "n.d. - ";
            lblProjectData.Text += LANGUAGES.GetTranslation ("1166") != null ? LANGUAGES.GetTranslation("1166") : "logged user";
            lblProjectData.Text += ": ";
            if (eve != null)
                lblProjectData.Text += (eve.LoggedUser != null ? eve.LoggedUser.Login + " - " : "n.d. - ");
            else
                lblProjectData.Text += "n.d. - ";
            lblProjectData.Text += LANGUAGES.GetTranslation ("1167") != null ? LANGUAGES.GetTranslation("1167") : "current user";
            lblProjectData.Text += ": ";
            if (eve != null)
                lblProjectData.Text += (eve.CurrentUser != null ? eve.CurrentUser.Login + " - " : "n.d. - ");
            else
                lblProjectData.Text += "n.d. - ";
            lblProjectData.Text += (LANGUAGES.GetTranslation ("1168") != null ? LANGUAGES.GetTranslation("1168") : "project") + ": " + ((projectName != null) ? projectName : "n.d.");
        }

        /// <summary>
        /// Returns true when the caller should stop: the check found changes and the user answered
        /// No. TestProjectIsDirtyProcedure runs in a non-abortable progress dialog; an OK result
        /// means nothing changed, so false is returned without asking.
        /// </summary>
        private Boolean TestProjectIsDirty ()
        {
            if (progressDialog != null)
            {
                progressDialog.Dispose ();
                progressDialog = null;
            }
            progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1246") != null ? LANGUAGES.GetTranslation("1246") : "Checking data before closing...");
            progressDialog.MessageAlignment = StringAlignment.Center;
            progressDialog.ProgressValue = 0;
            progressDialog.ShowAnimation (true);
            progressDialog.EnableAbortButton = false;
            progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (TestProjectIsDirtyProcedure);

            // The progress maximum adds users, or 1 when eve or its user list is null, plus
            // scenes, components, events and timers. For example, 2 users, 3 scenes, 10
            // components, no events and 1 timer give 16.
            Int32 pmax = (eve == null || eve.Users == null) ? 1 : eve.Users.Length;
            pmax += mainPanel1.CountScenes;
            pmax += mainPanel1.CountComponents;
            pmax += mainPanel1.CountEvents;
            pmax += mainPanel1.CountTimers;

            progressDialog.ProgressMaxValue = pmax;

            Application.DoEvents ();
            return (progressDialog.ShowDialog () == DialogResult.OK) ? false : (Message.Show (LANGUAGES.GetTranslation ("1165") != null ? LANGUAGES.GetTranslation("1165") : "The project has not been saved.\r\nAre you sure you want to proceed?", Message.MessageButtons.YesNo) == DialogResult.No);
        }
        /// <summary>
        /// Copies the panel's current components and scenes into eve before comparing, so
        /// eve.IsDirty includes edits made in the panel. Returns true only when neither the panel
        /// nor eve is dirty and the timed events and timers are each either absent or clean.
        /// </summary>
        private Boolean TestProjectIsDirtyProcedure(Object[] param)
        {
            eve.ComponentsData = this.mainPanel1.GetComponentsToolbox (progressDialog);
            eve.SceneData = this.mainPanel1.GetScenariesToolbox (progressDialog);
            return (!mainPanel1.IsDirty && !eve.IsDirty () && (mainPanel1.GetTimedEvents () == null || !mainPanel1.GetTimedEvents().IsDirty) && (mainPanel1.GetTimers () == null || !mainPanel1.GetTimers().IsDirty));
        }

        /// <summary>
        /// Saves the current interface through SaveUserInterface, opens ManageUsers on eve, and
        /// rebuilds the interface with LoadUserInterface only when the current user's login changed
        /// during the dialog.
        /// </summary>
        private void btnUsers_Click(object sender, EventArgs e)
        {
            #region EXPORT ACTUAL DATA

            // actualUser stays null when there is no eve or no current user, so the reload check
            // below cannot match and the interface is reloaded.
            String actualUser = null;
            if (eve != null)
                if (eve.CurrentUser != null)
                {
                    actualUser = eve.CurrentUser.Login;

                    mainPanel1.RestoreDefaultView ();
                    if (progressDialog != null)
                    {
                        progressDialog.Dispose ();
                        progressDialog = null;
                    }
                    progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1169") != null ? LANGUAGES.GetTranslation("1169") : "Saving user interface...");
                    progressDialog.MessageAlignment = StringAlignment.Center;
                    progressDialog.ShowAnimation (false);
                    progressDialog.ProgressValue = 0;
                    progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (SaveUserInterface);
                    Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
                    if (!result)
                        Message.Show (globalErrorMessage, Message.MessageButtons.OK);
                }

            #endregion EXPORT ACTUAL DATA

            // The wait cursor covers only the creation of ManageUsers and is reset before the
            // dialog is shown.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Application.DoEvents ();
            ManageUsers mu = new ManageUsers (eve);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            mu.ShowDialog ();
            mu.Dispose ();
            mu = null;

            #region IF USER HAS NOT CHANGED THE DATA WILL NOT BE RELOADED

            // A null current user after the dialog also leads to a reload.
            if (eve.CurrentUser != null)
                if (eve.CurrentUser.Login.Equals (actualUser))
                {
                    actualUser = null;
                    return;
                }

            #endregion IF USER HAS NOT CHANGED THE DATA WILL NOT BE RELOADED

            #region IMPORT DATA

            // The panel gets eve again before the reload, so the rebuilt interface uses the user
            // set in ManageUsers.
            mainPanel1.SetEveData = eve;
            mainPanel1.RestoreDefaultView ();
            mainPanel1.HideInterface ();
            if (progressDialog != null)
            {
                progressDialog.Dispose ();
                progressDialog = null;
            }
            progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1087") != null ? LANGUAGES.GetTranslation("1087") : "Importing data.\r\n\r\nBuilding user interface...");
            progressDialog.MessageAlignment = StringAlignment.Center;
            progressDialog.ShowAnimation (false);
            progressDialog.ProgressValue = 0;
            progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (LoadUserInterface);
            // This reload shows no error message if it fails.
            progressDialog.ShowDialog ();
            mainPanel1.ShowInterface ();
            SetTitleBar ();

            #endregion IMPORT DATA

            actualUser = null;
        }

        /// <summary>
        /// Loads a project from the local database. eve first points at the local database from
        /// DB_DEFINE under the name 'localhost' so LoadData, called with true, reads from it. After
        /// a successful load the device address and RES default remote database settings are put
        /// back, so eve then describes the device rather than the local file.
        /// </summary>
        private void btnLoadLocal_Click(object sender, EventArgs e)
        {
            if (eve != null)
                if (TestProjectIsDirty ())
                    return;

            // With no project loaded the dialog gets -2 and a null GUID; otherwise it gets the
            // current project's ID and GUID.
            LoadProject lp = new LoadProject ((eve == null) ? -2 : eve.ProjectID, (eve == null) ? null : eve.ProjectGUID);
            if (lp.ShowDialog () == DialogResult.OK)
            {
                eve = null;
                eve = new WhiteHorn.Data.Eve ("localhost", lp.GetEveDescription, lp.GetEveDBLocalPort, lp.GetEveDBRemotePort);
                eve.DB.Database = DB_DEFINE.Database;
                eve.DB.DataSource = DB_DEFINE.DataSource;
                eve.DB.UserID = DB_DEFINE.UserID;
                eve.DB.Password = DB_DEFINE.Password;
                projectID = lp.GetProjectID;
                projectName = lp.GetProjectDescription;
                projectRevMajor = lp.GetProjectRevMajor;
                projectRevMinor = lp.GetProjectRevMinor;
                eve.ProjectID = projectID;
                // The user chosen in the dialog is added and logged in, as in btnEve_Click.
                eve.AddUser (lp.GetUser);
                eve.SetLoggedUser (lp.GetUser.Login);

                mainPanel1.RestoreDefaultView ();
                mainPanel1.HideInterface ();
                if (progressDialog != null)
                {
                    progressDialog.Dispose ();
                    progressDialog = null;
                }
                globalErrorMessage = null;
                progressDialog = new ProgressDialog (LANGUAGES.GetTranslation ("1164") != null ? LANGUAGES.GetTranslation("1164") : "Importing data.\r\n\r\nConnecting to database...");
                progressDialog.MessageAlignment = StringAlignment.Center;
                progressDialog.ProgressValue = 0;
                progressDialog.WorkProcedure = new WhiteHorn.Dialog.Work (LoadData);
                progressDialog.WorkProcedureParameters = new object[] { true };
                Boolean result = (progressDialog.ShowDialog () == DialogResult.OK);
                if ((!result) && (globalErrorMessage != null))
                    Message.Show (globalErrorMessage, Message.MessageButtons.OK);
                mainPanel1.Enabled = result;
                mainPanel1.ShowTabs (eve.LoggedUser);
                mainPanel1.ShowInterface ();
                btnSave.Enabled = result;
                btnUsers.Enabled = result;
                btnUpload.Enabled = result;
                btnImport.Enabled = result;
                // Only on success is eve switched from the local database to the device settings;
                // on failure it is cleared and the project state reset.
                if (result)
                {
                    eve.IP = lp.GetEveIP;
                    eve.DB.Database = RES.DEFAULT_DB_PATH;
                    eve.DB.Password = RES.DEFAULT_PASSWORD;
                    eve.DB.UserID = RES.DEFAULT_USER;
                }
                else
                {
                    eve = null;
                    projectID = -1;
                    projectName = null;
                    projectRevMajor = 1;
                    projectRevMinor = 0;
                    mainPanel1.HideInterface ();
                }
                SetTitleBar ();
                mainPanel1.SetEveData = eve;
                loadToolboxData = false;
                KNXImportedItems = null;
                // The KNX items are rebuilt the same way as after a device load.
                if (eve != null && eve.ImportedKNXData != null)
                {
                    opc = new WhiteHorn.Data.OPC ();
                    opc.LoadDataFromSerializedData (eve.ImportedKNXData);
                    KNXImportedItems = opc.GetImportedData ();
                }
                DelegateContainer.CallKNXItemsDelegate (KNXImportedItems);
                if (eve != null)
                    eve.Store ();
            }
            // The dialog is disposed whether or not a project was loaded.
            lp.Dispose ();
            lp = null;
        }

        /// <summary>
        /// Runs after a clean start: closes the splash screen, disables the timer so it fires once
        /// per enable, fills the language combo with the descriptions of implemented languages
        /// while keeping it hidden, and makes the window visible again by raising Opacity.
        /// </summary>
        private void tmrWaiting_Tick(object sender, EventArgs e)
        {
            if (splashScreen != null)
            {
                splashScreen.Close ();
                splashScreen.Dispose ();
                splashScreen = null;
            }
            tmrWaiting.Enabled = false;

            LANGUAGES.INFO[] lang = LANGUAGES.GetLanguages ();
            // A null language list leaves the combo empty.
            if (lang != null)
                foreach (LANGUAGES.INFO info in lang)
                    if (info.implemented)
                        cbLanguage.Items.Add (info.description);
            cbLanguage.Visible = false;

            this.Opacity = 100.0d;
        }

        #endregion PRIVATE METHODS
    }
}
