/*
 * Shows the projects stored in the WH_PROJECTS table of the main Firebird database in a grid, and
 * lets the user open, edit, delete, export or import one of them. LoadProjectsData fills the grid
 * with one row of strings per project. Every button and context-menu action reads the chosen
 * project from projects.SelectedRows[0] by column name. Opening and deleting both require a login
 * through the Login dialog. On a successful open the row's values are copied into private fields,
 * which the caller reads through the Get... properties after the dialog returns OK. Export copies
 * one project's rows into a copy of a template database file, and import copies such a file back
 * under a fresh project ID.
 */
namespace WhiteHorn.Dialog
{
    #region USING DIRECTIVES

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using vCommonTools;
    using WhiteHorn.Data;

    //----------------------------------------------------------------------------
    #endregion

    public class LoadProject : Form
    {
        /// <summary>
        /// Builds the dialog for a caller that may already have a project loaded: projID and
        /// projGUID identify that project so btnDelete_Click can refuse to remove it. The grid is
        /// filled before the buttons are set, because Open, Edit and Export are enabled only when
        /// at least one row was loaded. Delete starts disabled until a cell is clicked. Each
        /// translatable control carries its translation key in Tag, and a found translation
        /// replaces the design-time text.
        /// </summary>
        public LoadProject(int projID, string projGUID)
        {
            InitializeComponent();
            loadedProjectID = projID;
            loadedProjectGUID = projGUID;
            LoadProjectsData();
            btnDelete.Enabled = false;
            // With an empty project table, Open, Edit and Export start disabled, which leaves
            // Import and Cancel as the only useful actions.
            btnOk.Enabled = (projects.Rows.Count > 0);
            btnEdit.Enabled = (projects.Rows.Count > 0);
            btnExport.Enabled = (projects.Rows.Count > 0);
            // Each lookup runs twice, once to test for null and once to assign, so a missing
            // translation leaves the designer text in place.
            if (LANGUAGES.GetTranslation((string)(openToolStripMenuItem.Tag)) != null)
            {
                openToolStripMenuItem.Text = LANGUAGES.GetTranslation((string)(openToolStripMenuItem.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(editToolStripMenuItem.Tag)) != null)
            {
                editToolStripMenuItem.Text = LANGUAGES.GetTranslation((string)(editToolStripMenuItem.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(deleteToolStripMenuItem.Tag)) != null)
            {
                deleteToolStripMenuItem.Text = LANGUAGES.GetTranslation((string)(deleteToolStripMenuItem.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(exportToolStripMenuItem.Tag)) != null)
            {
                exportToolStripMenuItem.Text = LANGUAGES.GetTranslation((string)(exportToolStripMenuItem.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnCancel.Tag)) != null)
            {
                btnCancel.Text = LANGUAGES.GetTranslation((string)(btnCancel.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnOk.Tag)) != null)
            {
                btnOk.Text = LANGUAGES.GetTranslation((string)(btnOk.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnDelete.Tag)) != null)
            {
                btnDelete.Text = LANGUAGES.GetTranslation((string)(btnDelete.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnEdit.Tag)) != null)
            {
                btnEdit.Text = LANGUAGES.GetTranslation((string)(btnEdit.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnExport.Tag)) != null)
            {
                btnExport.Text = LANGUAGES.GetTranslation((string)(btnExport.Tag));
            }
            if (LANGUAGES.GetTranslation((string)(btnImport.Tag)) != null)
            {
                btnImport.Text = LANGUAGES.GetTranslation((string)(btnImport.Tag));
            }
            // Column headers have no Tag, so their translation keys are written here directly; a
            // header without a translation keeps its designer text.
            if (LANGUAGES.GetTranslation("31") != null)
            {
                Description.HeaderText = LANGUAGES.GetTranslation("31");
            }
            if (LANGUAGES.GetTranslation("20") != null)
            {
                eveIP.HeaderText = LANGUAGES.GetTranslation("20");
            }
            if (LANGUAGES.GetTranslation("32") != null)
            {
                RevMajor.HeaderText = LANGUAGES.GetTranslation("32");
            }
            if (LANGUAGES.GetTranslation("33") != null)
            {
                RevMinor.HeaderText = LANGUAGES.GetTranslation("33");
            }
            if (LANGUAGES.GetTranslation("175") != null)
            {
                DT.HeaderText = LANGUAGES.GetTranslation("175");
            }
        }

        /// <summary>
        /// Reloads the grid from WH_PROJECTS and turns every field into a string, so later handlers
        /// can cast cell values with (string) and parse them back with Convert. Rows follow the
        /// grid's column order: PROJECT_ID goes to ID, PROJECT_NAME to Description, EVE_IP to eveIP
        /// and EVE_NAME to eveName, followed by RevMajor, RevMinor, projGUID, DT and the two port
        /// columns. A row whose conversion throws is skipped and its message written to the
        /// console, so one bad record does not stop the rest. If the connection does not open, the
        /// grid stays empty.
        /// </summary>
        private void LoadProjectsData()
        {
            // Clearing first matters because btnImport_Click calls this again after an import;
            // without it every existing project would appear twice.
            projects.Rows.Clear();
            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            // When Open fails nothing is read, but the connection object is still closed and
            // disposed at the end of the method.
            if (db.Open() == true)
            {
                string sql = "Select PROJECT_ID, PROJECT_NAME, EVE_IP, EVE_NAME, REV_MAJOR, REV_MINOR, GUID, DT, DB_LOCAL_PORT, DB_REMOTE_PORT from WH_PROJECTS";
                // A null result from ExecuteReader is tested instead of relying on an exception,
                // so a failed query also leaves the grid empty.
                DataTable dataBase = db.ExecuteReader(sql);
                if (dataBase != null)
                {
                    foreach (DataRow row in dataBase.Rows)
                    {
                        try
                        {
                            // The displayed date defaults to the current time whenever DT cannot
                            // supply a stored value.
                            DateTime dtconv = DateTime.Now;
                            // A database NULL arrives as DBNull.Value, which passes this test;
                            // Convert.ToInt64 then throws and the catch falls back to the current
                            // time.
                            if (row["DT"] != null)
                            {
                                try
                                {
                                    // DT holds the 64-bit form produced by DateTime.ToBinary, as
                                    // written by btnEdit_Click and btnImport_Click. The value -1
                                    // marks no stored date: DT = -1 leaves dtconv at DateTime.Now,
                                    // while any other number is turned back into its DateTime.
                                    long dl = Convert.ToInt64(row["DT"]);
                                    if (dl != -1)
                                    {
                                        dtconv = DateTime.FromBinary(dl);
                                    }
                                }
                                catch
                                {
                                    dtconv = DateTime.Now;
                                }
                            }

                            // A port is shown as stored only when it converts to an int inside the
                            // accepted range. A negative value, a non-number, or NULL (which makes
                            // Convert throw) is shown as RES.FIREBIRD_DEFAULT_PORT instead. For
                            // example, a stored 3051 is shown as "3051", while -5 shows the
                            // default.
                            string localPort = RES.FIREBIRD_DEFAULT_PORT;
                            if (row["DB_LOCAL_PORT"] != null)
                            {
                                try
                                {
                                    int p = Convert.ToInt32(row["DB_LOCAL_PORT"]);
                                    if ((p < 0) || (p > 65538))
                                    {
                                        localPort = RES.FIREBIRD_DEFAULT_PORT;
                                    }
                                    else
                                    {
                                        localPort = row["DB_LOCAL_PORT"].ToString();
                                    }
                                }
                                catch
                                {
                                    localPort = RES.FIREBIRD_DEFAULT_PORT;
                                }
                            }

                            // The same rule as for the local port, applied to DB_REMOTE_PORT.
                            string remotePort = RES.FIREBIRD_DEFAULT_PORT;
                            if (row["DB_REMOTE_PORT"] != null)
                            {
                                try
                                {
                                    int p = Convert.ToInt32(row["DB_REMOTE_PORT"]);
                                    if ((p < 0) || (p > 65538))
                                    {
                                        remotePort = RES.FIREBIRD_DEFAULT_PORT;
                                    }
                                    else
                                    {
                                        remotePort = row["DB_REMOTE_PORT"].ToString();
                                    }
                                }
                                catch
                                {
                                    remotePort = RES.FIREBIRD_DEFAULT_PORT;
                                }
                            }

                            // Ten strings, one per grid column, in the order the columns were
                            // added in InitializeComponent. The date goes through
                            // DateTime.ToString in the current culture, so the DT cell no longer
                            // holds the binary form.
                            string[] values = { row["PROJECT_ID"].ToString(),
                                              row["PROJECT_NAME"].ToString(),
                                              row["EVE_IP"].ToString(),
                                              row["EVE_NAME"].ToString(),
                                              row["REV_MAJOR"].ToString(),
                                              row["REV_MINOR"].ToString(),
                                              row["GUID"].ToString(),
                                              dtconv.ToString(),
                                              localPort,
                                              remotePort};

                            // The cast hands the ten strings to Rows.Add as ten separate cell
                            // values, one for each column.
                            object[] rowValues = { values };
                            projects.Rows.Add((object[])rowValues[0]);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    } // end of foreach
                    if (dataBase != null)
                    {
                        dataBase.Dispose();
                        dataBase = null;
                    }

                } // end if ds not null
            } // end if cnx
            // The connection is closed and disposed whether or not Open succeeded.
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;

            }
        }

        /// <summary>
        /// Leaves with DialogResult.Cancel and clears user and projectID, so the caller reads -1
        /// and null through GetProjectID and GetUser.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.user = null;
            projectID = -1;
            this.Close();
        }

        /// <summary>
        /// Opens the selected project in three steps: the ID cell is parsed, a Login dialog for
        /// that project must succeed, and only then are the row's cells copied into the fields
        /// behind the Get... properties. The dialog closes with OK only when all of this succeeds.
        /// With no selection, or with any exception while reading cells, it closes with Cancel,
        /// projectID -1 and user null.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (projects.SelectedRows.Count > 0)
            {
                try
                {
                    // The ID cell text is parsed first; a null cell value or a non-numeric ID
                    // throws and ends in the catch below.
                    projectID = Convert.ToInt32(projects.SelectedRows[0].Cells["ID"].Value.ToString());
                    Login loginDialog = new Login(projectID);
                    loginDialog.ShowDialog();
                    // A cancelled login returns before Close, so the project list stays open for
                    // another choice; by this point projectID already holds the selected row's ID.
                    if (loginDialog.DialogResult == DialogResult.Cancel)
                    {
                        loginDialog.Dispose();
                        loginDialog = null;
                        return;
                    }
                    // The logged-in user is read before the Login dialog is disposed.
                    this.user = loginDialog.User;

                    loginDialog.Dispose();
                    loginDialog = null;

                    eveIPAddress = projects.SelectedRows[0].Cells["eveIP"].Value.ToString();
                    eveDescription = projects.SelectedRows[0].Cells["eveName"].Value.ToString();
                    projectDescription = projects.SelectedRows[0].Cells["Description"].Value.ToString();
                    // The revision cells hold strings from LoadProjectsData, so a non-numeric
                    // value throws here, and the catch cancels the whole open.
                    projectRevMajor = Convert.ToInt32(projects.SelectedRows[0].Cells["RevMajor"].Value.ToString());
                    projectRevMinor = Convert.ToInt32(projects.SelectedRows[0].Cells["RevMinor"].Value.ToString());
                    // The port strings are passed on exactly as displayed, including any default
                    // substituted by LoadProjectsData.
                    DBLocalPort = projects.SelectedRows[0].Cells["eveDBLocalPort"].Value.ToString();
                    DBRemotePort = projects.SelectedRows[0].Cells["eveDBRemotePort"].Value.ToString();
                    // Setting DialogResult on a form shown with ShowDialog ends the modal loop;
                    // the Close below also runs in every branch.
                    DialogResult = DialogResult.OK;
                }
                catch
                {
                    this.user = null;
                    projectID = -1;
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                this.user = null;
                projectID = -1;
                DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }
        
        /// <summary>
        /// Lets the user change the name, eve address, eve description and ports of the selected
        /// project through NewProject, writes them to WH_PROJECTS, and then patches the grid row in
        /// place instead of reloading the grid. The revision numbers and the GUID are not part of
        /// the update.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (projects.SelectedRows.Count == 0)
            {
                string selectMessage = LANGUAGES.GetTranslation("1018") != null ? LANGUAGES.GetTranslation("1018") : "Select a project!";
                Message.Show(selectMessage, Message.MessageButtons.OK);
                return;
            }

            // The (string) casts rely on LoadProjectsData having stored every cell as a string;
            // the ID string is converted back to an int for NewProject.
            NewProject np = new NewProject(
                Convert.ToInt32((string)projects.SelectedRows[0].Cells["ID"].Value),
                (string)projects.SelectedRows[0].Cells["Description"].Value,
                (string)projects.SelectedRows[0].Cells["eveIP"].Value,
                (string)projects.SelectedRows[0].Cells["eveName"].Value,
                (string)projects.SelectedRows[0].Cells["eveDBLocalPort"].Value,
                (string)projects.SelectedRows[0].Cells["eveDBRemotePort"].Value
                );

            if (np.ShowDialog() == DialogResult.OK)
            {
                // One timestamp serves both the database, as ToBinary text, and the grid, as
                // ToString text, so both show the same moment.
                DateTime dt = DateTime.Now;
                jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
                if (db.Open() == true)
                {
                    // The project ID from np.GetProjectID is joined into the SQL text, while the
                    // other six values go through named parameters, paired with the Values array
                    // in the same order.
                    string sql = "update WH_PROJECTS set PROJECT_NAME=@name, EVE_IP=@ip, EVE_NAME=@descr, DT=@dt, DB_LOCAL_PORT=@lport, DB_REMOTE_PORT=@rport WHERE PROJECT_ID=" + np.GetProjectID;
                    string[] parameters = { "@name", "@ip", "@descr", "@dt", "@lport", "@rport" };
                    string[] Values = { np.GetProjectName, np.GetEveIP, np.GetEveName, dt.ToBinary().ToString(), np.GetEveDBLocalPort, np.GetEveDBRemotePort };
                    // On failure db.ErrorDescription is passed as the argument for the message's
                    // %s, and the grid keeps its old values.
                    if (db.ExecuteNonQueryWithParameters(sql, parameters, Values) == false)
                    {
                        parameters = null;
                        Values = null;
                        string errorMessage = LANGUAGES.GetTranslation("1019") != null ? LANGUAGES.GetTranslation("1019") : "Can't modify project data.\r\n%s";
                        Message.Show(
                                            errorMessage,
                                            Message.MessageButtons.OK,
                                            db.ErrorDescription);
                        return;
                    }
                    parameters = null;
                    Values = null;
                }
                else
                {
                    // The database could not be opened, so nothing is written and the grid is left
                    // as it was.
                    Message.Show((LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB"), Message.MessageButtons.OK);
                    db.Close();
                    db.Dispose();
                    db = null;
                    return;
                }
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                    db = null;
                }

                // Cells are changed only after a successful update, so the grid mirrors the stored
                // row without a reload; the DT cell gets the same dt that was stored.
                this.projects.SelectedRows[0].Cells["Description"].Value = np.GetProjectName;
                this.projects.SelectedRows[0].Cells["eveIP"].Value = np.GetEveIP;
                this.projects.SelectedRows[0].Cells["eveName"].Value = np.GetEveName;
                this.projects.SelectedRows[0].Cells["DT"].Value = dt.ToString();
                this.projects.SelectedRows[0].Cells["eveDBLocalPort"].Value = np.GetEveDBLocalPort;
                this.projects.SelectedRows[0].Cells["eveDBRemotePort"].Value = np.GetEveDBRemotePort;

            }
            // np is disposed whether the edit dialog was confirmed or cancelled.
            np.Dispose();
            np = null;

        }

        /// <summary>
        /// Deletes the selected project after four checks, in this order: a row must be selected,
        /// it must not be the project loaded by the caller, the user must confirm, and a login for
        /// that project must return a user whose Level is not above USER_LEVEL.MASTER. The delete
        /// statement touches WH_PROJECTS, and the grid row is removed only after that statement
        /// succeeds.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (projects.SelectedRows.Count == 0)
            {
                string selectMessage = LANGUAGES.GetTranslation("1018") != null ? LANGUAGES.GetTranslation("1018") : "Select a project!";
                Message.Show(selectMessage, Message.MessageButtons.OK);
                return;
            }

            // Check if we are not deleting current loaded project
            if ((projects.SelectedRows[0].Cells["projGUID"] != null) &&
                (projects.SelectedRows[0].Cells["projGUID"].Value != null) &&
                (projects.SelectedRows[0].Cells["projGUID"].Value.ToString().Equals(loadedProjectGUID)) &&
                (Convert.ToInt32(projects.SelectedRows[0].Cells["ID"].Value.ToString()) == loadedProjectID))
            {
                // All four conditions must hold. For example, with loadedProjectID 4, a row with
                // ID 7 and the same GUID is not treated as the loaded project and can be deleted;
                // an imported copy is such a row, because import keeps the GUID but assigns a new
                // ID.
                string loadedMessage = LANGUAGES.GetTranslation("1020") != null ? LANGUAGES.GetTranslation("1020") : "You can't remove current loaded project!";
                Message.Show(loadedMessage, Message.MessageButtons.OK);
                return;
            }

            // Due confirmation
            string confirmMessage = LANGUAGES.GetTranslation("1021") != null ? LANGUAGES.GetTranslation("1021") : "Remove project '%s'";
                // The project description fills the %s of the confirmation text; any answer other
                // than Yes ends the handler without a message.
                if (Message.Show(
                    confirmMessage,
                    Message.MessageButtons.YesNo,
                    projects.SelectedRows[0].Cells["Description"].Value.ToString()) == DialogResult.Yes)
            {
                // ask authentification
                Login loginDialog = new Login(Convert.ToInt32(projects.SelectedRows[0].Cells["ID"].Value.ToString()));
                loginDialog.ShowDialog();
                // Cancelling the login abandons the delete without a message.
                if (loginDialog.DialogResult == DialogResult.Cancel)
                {
                    loginDialog.Dispose();
                    loginDialog = null;
                    return;
                }
                User lgUser = loginDialog.User;

                loginDialog.Dispose();
                loginDialog = null;


                // Check authentification
                if (lgUser.Level > USER_LEVEL.MASTER)
                {
                    // Levels compare numerically, so only levels at or below USER_LEVEL.MASTER may
                    // delete; the refusal names the login that was used.
                    string notAuthorizedMessage = LANGUAGES.GetTranslation("1022") != null ? LANGUAGES.GetTranslation("1022") : "User '%s' is not authorized for removing project!";
                        Message.Show(
                                            notAuthorizedMessage,
                                            Message.MessageButtons.OK,
                                            lgUser.Login);
                    return;
                }

                jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
                if (db.Open() == true)
                {
                    // The ID cell is parsed to an int before it is placed into the SQL text.
                    string sql = "delete from WH_PROJECTS where PROJECT_ID=" + Convert.ToInt32(projects.SelectedRows[0].Cells["ID"].Value.ToString());
                    // If the delete fails, the grid row stays, and the message shows the project
                    // description and db.ErrorDescription.
                    if (db.ExecuteNonQuery(sql) == false)
                    {
                        string errorMessage = LANGUAGES.GetTranslation("1023") != null ? LANGUAGES.GetTranslation("1023") : "Can't remove project '%s' from database.\r\n%s";
                            Message.Show(
                                                errorMessage,
                                                Message.MessageButtons.OK,
                                                projects.SelectedRows[0].Cells["Description"].Value.ToString(),
                                                db.ErrorDescription);
                        return;
                    }

                }
                else
                {
                    Message.Show((LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB"), Message.MessageButtons.OK);
                    db.Close();
                    db.Dispose();
                    db = null;
                    return;
                }
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                    db = null;

                }

                // With the row gone and nothing selected, Delete, Edit and Export are disabled
                // again until the next cell click, while Open stays enabled.
                this.projects.Rows.RemoveAt(projects.SelectedRows[0].Index);
                btnDelete.Enabled = false;
                btnOk.Enabled = true;
                btnEdit.Enabled = false;
                btnExport.Enabled = false;
            }
        }

        /// <summary>
        /// Exports the selected project. The template file RES.WH_EXPORT under
        /// EM_DIRECTORY.GetRoot() is copied over RES.WH_EXPORT_TMP. The rows of the selected
        /// PROJECT_ID are then copied, table by table, from the main database into the database
        /// opened through EXPORT_DB_DEFINE_TMP. Finally, the file named by
        /// EXPORT_DB_DEFINE_TMP.Database is copied to a user-chosen path and deleted. Each failure
        /// shows a message and returns, and connections opened in the copy phase are closed before
        /// that phase returns.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (projects.SelectedRows.Count == 0)
            {
                string selectMessage = LANGUAGES.GetTranslation("1018") != null ? LANGUAGES.GetTranslation("1018") : "Select a project!";
                Message.Show(selectMessage, Message.MessageButtons.OK);
                return;
            }

            // Check path
            if (File.Exists(EM_DIRECTORY.GetRoot() + RES.WH_EXPORT) == false)
            {
                // Without the template file there is nothing to fill, so the export stops before
                // any database is opened.
                Message.Show(
                    (LANGUAGES.GetTranslation("1255") != null ? LANGUAGES.GetTranslation("1255") : "Cannot find DB for exporting!"),
                        Message.MessageButtons.OK);
                return;
            }

            try
            {
                // Overwrite is true, so each export starts from a fresh copy of the template
                // rather than from rows left by an earlier export.
                File.Copy(EM_DIRECTORY.GetRoot() + RES.WH_EXPORT, EM_DIRECTORY.GetRoot() + RES.WH_EXPORT_TMP, true);
            }
            catch
            {
                // A failed copy is reported with the same message as a missing template.
                Message.Show(
                    (LANGUAGES.GetTranslation("1255") != null ? LANGUAGES.GetTranslation("1255") : "Cannot find DB for exporting!"),
                        Message.MessageButtons.OK);
                return;
            }

            jalvoTec.FirebirdDT DBSrc = null;
            jalvoTec.FirebirdDT DBDest = null;
            try
            {
                DBSrc = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
                if (DBSrc.Open() == true)
                {
                    // The destination is opened through EXPORT_DB_DEFINE_TMP; the file saved at
                    // the end is the one named by its Database property.
                    DBDest = new jalvoTec.FirebirdDT(EXPORT_DB_DEFINE_TMP.ConnectionString);
                    if (DBDest.Open() == true)
                    {
                        // get project ID value
                        string ProjectID = Convert.ToInt32(projects.SelectedRows[0].Cells["ID"].Value.ToString()).ToString();

                        // Get table names
                        string query = "SELECT RDB$RELATION_NAME AS TBL FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG=0";
                        // Table names come from the destination's Firebird catalogue, where
                        // RDB$SYSTEM_FLAG=0 selects user tables, so only tables that exist in the
                        // export file are copied. The catalogue pads names with blanks, hence the
                        // Trim calls below.
                        DataTable TablesName = DBDest.ExecuteReader(query);
                        if (TablesName != null)
                        {
                            // Put WH_PROJECTS at first
                            string[] TableList = new string[TablesName.Rows.Count];
                            // The list has exactly as many slots as catalogue rows. WH_PROJECTS
                            // takes slot 0 and the other names fill slots 1 onward in catalogue
                            // order, so WH_PROJECTS is copied first. For example, catalogue rows
                            // A, WH_PROJECTS, B give the list WH_PROJECTS, A, B.
                            TableList[0] = "WH_PROJECTS";
                            int i = 1;
                            foreach (DataRow row in TablesName.Rows)
                            {
                                if (row["TBL"].ToString().Trim() != "WH_PROJECTS")
                                {
                                    // Names are trimmed before the comparison, so the padded
                                    // WH_PROJECTS row is recognised and not listed a second time.
                                    TableList[i++] = row["TBL"].ToString().Trim();
                                }
                            } // end of foreach

                            // Copy data
                            for (i = 0; i < TableList.Length; i++)
                            {
                                // Get project data table
                                query = "select * from " + TableList[i] + " where PROJECT_ID=" + ProjectID;
                                // Rows are taken from the main database for the selected ID only;
                                // a null result skips this table and moves on to the next.
                                DataTable Data = DBSrc.ExecuteReader(query);
                                if (Data != null)
                                {
                                    // Get column names
                                    string[] ColNames = null;
                                    string[] ColNamesWithAt = null;
                                    // Column names come from the source result, and both arrays
                                    // grow by one per column; ColNamesWithAt holds the same names
                                    // prefixed with @ for the VALUES list.
                                    foreach (DataColumn col in Data.Columns)
                                    {
                                        if (ColNames == null)
                                        {
                                            // First argument
                                            Array.Resize<string>(ref ColNames, 1);
                                            Array.Resize<string>(ref ColNamesWithAt, 1);
                                        }
                                        else
                                        {
                                            Array.Resize<string>(ref ColNames, ColNames.Length + 1);
                                            Array.Resize<string>(ref ColNamesWithAt, ColNamesWithAt.Length + 1);
                                        }
                                        ColNames[ColNames.Length - 1] = col.ColumnName.Trim();
                                        ColNamesWithAt[ColNamesWithAt.Length - 1] = "@" + col.ColumnName.Trim();
                                    } // End of forach

                                    // Create sql statement
                                    string sql =
                                            "insert into " +
                                            TableList[i] +
                                            " (" +
                                            string.Join(",", ColNames) +
                                            ") VALUES (" +
                                            string.Join(",", ColNamesWithAt) +
                                            ")";
                                    // The statement is built once per table. For example, for
                                    // columns PROJECT_ID and NAME of table T it reads: insert into
                                    // T (PROJECT_ID,NAME) VALUES (@PROJECT_ID,@NAME).
                                    ColNamesWithAt = null;

                                    // Copy data row per row
                                    object[] Values = null;
                                    // Each source row becomes one parameterised insert. Values is
                                    // rebuilt from null for every row, so it has one entry per
                                    // column, in ColNames order.
                                    foreach (DataRow row in Data.Rows)
                                    {
                                        // Store values
                                        for (int valI = 0; valI < ColNames.Length; valI++)
                                        {
                                            if (Values == null)
                                            {
                                                // First value
                                                Array.Resize<object>(ref Values, 1);
                                            }
                                            else
                                            {
                                                Array.Resize<object>(ref Values, Values.Length + 1);
                                            }

                                            // Values are looked up by column name, which keeps
                                            // them aligned with ColNames, the array passed as the
                                            // parameter-name list.
                                            Values[Values.Length - 1] = row[ColNames[valI]];
                                        }

                                        // Store data in DB2
                                        if (DBDest.ExecuteNonQueryWithParameters(sql, ColNames, Values) == false)
                                        {
                                            // A failed insert aborts the whole export: tables,
                                            // connections and arrays are released, and the failing
                                            // table is named in the message. Rows already inserted
                                            // remain in the temporary file, which the next export
                                            // replaces with a fresh template copy.
                                            if (TablesName != null)
                                            {
                                                TablesName.Dispose();
                                                TablesName = null;
                                            }
                                            if (Data != null)
                                            {
                                                Data.Dispose();
                                                Data = null;
                                            }

                                            if (DBSrc != null)
                                            {
                                                DBSrc.Close();
                                                DBSrc.Dispose();
                                                DBSrc = null;
                                            }

                                            if (DBDest != null)
                                            {
                                                DBDest.Close();
                                                DBDest.Dispose(true);
                                                DBDest = null;
                                            }
                                            ColNames = null;
                                            Values = null;
                                            // Error described in DB_DEFINE.ErrorDescription;
                                            string copyMessage = (LANGUAGES.GetTranslation("1257") != null ? LANGUAGES.GetTranslation("1257") : "Cannot copy table") + " " + TableList[i];
                                            Message.Show(copyMessage, Message.MessageButtons.OK);
                                            return;
                                        }

                                        // Reset so the next row starts a fresh Values array.
                                        Values = null;
                                    }
                                    sql = null;

                                    ColNames = null;
                                    Values = null;
                                }
                                // Each table's result is released before the next table is read.
                                if (Data != null)
                                {
                                    Data.Dispose();
                                    Data = null;
                                }
                            } // End of for
                        }
                        if (TablesName != null)
                        {
                            TablesName.Dispose();
                            TablesName = null;
                        }

                    }
                    else
                    {
                        // The destination could not be opened, so the already open source
                        // connection is closed together with the destination object.
                        Message.Show((LANGUAGES.GetTranslation("1256") != null ? LANGUAGES.GetTranslation("1256") : "Cannot open destination DB"), Message.MessageButtons.OK);
                        // Error described in DB_DEFINE.ErrorDescription;
                        if (DBSrc != null)
                        {
                            DBSrc.Close();
                            DBSrc.Dispose();
                            DBSrc = null;
                        }

                        if (DBDest != null)
                        {
                            DBDest.Close();
                            DBDest.Dispose(true);
                            DBDest = null;
                        }
                        return;
                    }

                    // The destination is closed with Dispose(true) before the save step, which
                    // copies and then deletes its file.
                    if (DBDest != null)
                    {
                        DBDest.Close();
                        DBDest.Dispose(true);
                        DBDest = null;
                    }

                }
                else
                {
                    Message.Show((LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB"), Message.MessageButtons.OK);
                    // Error described in DB_DEFINE.ErrorDescription;
                    if (DBSrc != null)
                    {
                        DBSrc.Close();
                        DBSrc.Dispose();
                        DBSrc = null;
                    }
                    return;
                }
                if (DBSrc != null)
                {
                    DBSrc.Close();
                    DBSrc.Dispose();
                    DBSrc = null;
                }

            }
            catch
            {
                // Any exception during the copy phase ends the export with a generic message,
                // after both connections are released.
                Message.Show((LANGUAGES.GetTranslation("1258") != null ? LANGUAGES.GetTranslation("1258") : "Cannot export data"), Message.MessageButtons.OK);
                if (DBSrc != null)
                {
                    DBSrc.Close();
                    DBSrc.Dispose();
                    DBSrc = null;
                }

                if (DBDest != null)
                {
                    DBDest.Close();
                    DBDest.Dispose(true);
                    DBDest = null;
                }
                return;
            }

            // The save dialog was created with AddExtension and OverwritePrompt turned off, so the
            // code below handles the extension and the overwrite question. The lower-cased project
            // description is offered as the file name.
            dlgSave.Filter = "Jalrovex data (" + RES.WH_EXPORT_EXT + ")|*" + RES.WH_EXPORT_EXT;
            dlgSave.DefaultExt = RES.WH_EXPORT_EXT;
            if (projects.SelectedRows[0].Cells["Description"] != null)
            {
                if (projects.SelectedRows[0].Cells["Description"].Value != null)
                {
                    dlgSave.FileName = projects.SelectedRows[0].Cells["Description"].Value.ToString().ToLower();
                }
            }
            // Cancelling the save ends the export with a message; the copied data then exists only
            // in the temporary file.
            if (dlgSave.ShowDialog() == DialogResult.Cancel)
            {
                Message.Show((LANGUAGES.GetTranslation("1261") != null ? LANGUAGES.GetTranslation("1261") : "Exportation cancelled"), Message.MessageButtons.OK);
                return;
            }

            string desPath;
            try
            {
                // Check file extension type
                desPath = Path.GetDirectoryName(dlgSave.FileName) + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(dlgSave.FileName) + RES.WH_EXPORT_EXT;
                // Check file already exist
                if (File.Exists(desPath) == true)
                {
                    // desPath always ends with RES.WH_EXPORT_EXT, whatever the user typed; for
                    // example, C:\out\proj.txt becomes C:\out\proj followed by that extension. An
                    // existing file is replaced only after the question, and a Cancel result stops
                    // the export.
                    if (Message.Show((LANGUAGES.GetTranslation("1262") != null ? LANGUAGES.GetTranslation("1262") : "File already exists. Overwrite?")) == DialogResult.Cancel)
                    {
                        Message.Show((LANGUAGES.GetTranslation("1261") != null ? LANGUAGES.GetTranslation("1261") : "Exportation cancelled"), Message.MessageButtons.OK);
                        return;
                    }
                }
                // The temporary database is copied, not moved, and then deleted; an error in
                // either step shows the save-failed message.
                File.Copy(
                    EXPORT_DB_DEFINE_TMP.Database,
                    desPath,
                    true);
                // Delete temporary file
                File.Delete(EXPORT_DB_DEFINE_TMP.Database);

            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1259") != null ? LANGUAGES.GetTranslation("1259") : "Cannot save exported data"), Message.MessageButtons.OK);
                return;
            }
            Message.Show((LANGUAGES.GetTranslation("1260") != null ? LANGUAGES.GetTranslation("1260") : "Exportation completed successfully"), Message.MessageButtons.OK);
            return;


        }

        /// <summary>
        /// Imports a project file written by btnExport_Click into the main database under a new
        /// project ID. The names are reversed here: DBDest is the chosen file and is only read,
        /// while DBSrc is the main database and receives the inserts. Every row of every user table
        /// in the file is copied, with PROJECT_ID replaced by the new ID and DT by the current
        /// time; all other columns, the GUID included, keep their file values. If an insert fails,
        /// the rows already written under the new ID are deleted again.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            dlgOpen.Filter = "Jalrovex data (" + RES.WH_EXPORT_EXT + ")|*" + RES.WH_EXPORT_EXT;
            if (dlgOpen.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The extension is checked again after the dialog, using an exact string comparison,
            // so an extension that differs only in letter case is refused.
            if (Path.GetExtension(dlgOpen.FileName) != RES.WH_EXPORT_EXT)
            {
                Message.Show((LANGUAGES.GetTranslation("1263") != null ? LANGUAGES.GetTranslation("1263") : "Invalid file type"), Message.MessageButtons.OK);
                return;
            }

            jalvoTec.FirebirdDT DBSrc = null;
            jalvoTec.FirebirdDT DBDest = null;
            try
            {
                // The connection uses the data source and credentials of EXPORT_DB_DEFINE, with
                // the chosen file as the Database.
                string connectionString = "Data Source=" + EXPORT_DB_DEFINE.DataSource + ";Database=" + dlgOpen.FileName + ";User Id=" + EXPORT_DB_DEFINE.UserID + ";Password=" + EXPORT_DB_DEFINE.Password;
                DBDest = new jalvoTec.FirebirdDT(connectionString);
                if (DBDest.Open() == true)
                {

                    DBSrc = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
                    if (DBSrc.Open() == true)
                    {
                        // Get next Project id
                        int projectID = PROJECT_ID.NextValue;

                        // Get table names
                        string query = "SELECT RDB$RELATION_NAME AS TBL FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG=0";
                        // The table list comes from the imported file and is ordered as in
                        // btnExport_Click, with WH_PROJECTS first, so the project row is inserted
                        // before the other tables' rows.
                        DataTable TablesName = DBDest.ExecuteReader(query);
                        if (TablesName != null)
                        {
                            // Put WH_PROJECTS at first
                            string[] TableList = new string[TablesName.Rows.Count];
                            TableList[0] = "WH_PROJECTS";
                            int i = 1;
                            foreach (DataRow row in TablesName.Rows)
                            {
                                if (row["TBL"].ToString().Trim() != "WH_PROJECTS")
                                {
                                    // As in export, trimmed names keep WH_PROJECTS from appearing
                                    // twice.
                                    TableList[i++] = row["TBL"].ToString().Trim();
                                }
                            } // end of foreach

                            // Copy data
                            for (i = 0; i < TableList.Length; i++)
                            {
                                // Get project data table
                                query = "select * from " + TableList[i];
                                // Unlike export, rows are not filtered by PROJECT_ID: every row of
                                // the table is taken, which for a file written by btnExport_Click
                                // means the rows of one project.
                                DataTable Data = DBDest.ExecuteReader(query);
                                if (Data != null)
                                {
                                    // Get column names
                                    string[] ColNames = null;
                                    string[] ColNamesWithAt = null;
                                    foreach (DataColumn col in Data.Columns)
                                    {
                                        if (ColNames == null)
                                        {
                                            // First argument
                                            Array.Resize<string>(ref ColNames, 1);
                                            Array.Resize<string>(ref ColNamesWithAt, 1);
                                        }
                                        else
                                        {
                                            Array.Resize<string>(ref ColNames, ColNames.Length + 1);
                                            Array.Resize<string>(ref ColNamesWithAt, ColNamesWithAt.Length + 1);
                                        }
                                        ColNames[ColNames.Length - 1] = col.ColumnName.Trim();
                                        ColNamesWithAt[ColNamesWithAt.Length - 1] = "@" + col.ColumnName.Trim();
                                    } // End of forach

                                    // Create sql statement
                                    string sql =
                                            "insert into " +
                                            TableList[i] +
                                            " (" +
                                            string.Join(",", ColNames) +
                                            ") VALUES (" +
                                            string.Join(",", ColNamesWithAt) +
                                            ")";
                                    ColNamesWithAt = null;

                                    // Copy data row per row
                                    object[] Values = null;
                                    foreach (DataRow row in Data.Rows)
                                    {
                                        // Store values
                                        for (int valI = 0; valI < ColNames.Length; valI++)
                                        {
                                            if (Values == null)
                                            {
                                                // First value
                                                Array.Resize<object>(ref Values, 1);
                                            }
                                            else
                                            {
                                                Array.Resize<object>(ref Values, Values.Length + 1);
                                            }

                                            // Substitution is by exact column name. A column named
                                            // PROJECT_ID gets the new ID, and one named DT gets
                                            // DateTime.Now.ToBinary(), the binary form
                                            // LoadProjectsData decodes. For example, a file
                                            // holding PROJECT_ID 3, imported when NextValue gives
                                            // 12, is stored with 12 in every table.
                                            if (ColNames[valI] == "PROJECT_ID")
                                            {
                                                // Use new projectID
                                                Values[Values.Length - 1] = projectID;
                                            }
                                            else
                                            {
                                                if (ColNames[valI] == "DT")
                                                {
                                                    // Use new data
                                                    Values[Values.Length - 1] = DateTime.Now.ToBinary();
                                                }
                                                else
                                                {
                                                    // copy value
                                                    Values[Values.Length - 1] = row[ColNames[valI]];
                                                }
                                            }
                                        }

                                        // Store data in DB2
                                        if (DBSrc.ExecuteNonQueryWithParameters(sql, ColNames, Values) == false)
                                        {
                                            // Remove the rows already stored for the new project.
                                            for (int delI = i; delI >= 0; delI--)
                                            {
                                                // The rollback walks from the failing table back to
                                                // WH_PROJECTS at index 0 and deletes the rows
                                                // carrying the new ID from each table, so a partial
                                                // import is removed from every table written so far.
                                                DBSrc.ExecuteNonQueryWithParameters("delete from " + TableList[delI] + " where PROJECT_ID=@projectID", new string[] { "@projectID" }, new object[] { projectID });
                                            }
                                            if (TablesName != null)
                                            {
                                                TablesName.Dispose();
                                                TablesName = null;
                                            }
                                            if (Data != null)
                                            {
                                                Data.Dispose();
                                                Data = null;
                                            }

                                            if (DBSrc != null)
                                            {
                                                DBSrc.Close();
                                                DBSrc.Dispose();
                                                DBSrc = null;
                                            }

                                            if (DBDest != null)
                                            {
                                                DBDest.Close();
                                                DBDest.Dispose(true);
                                                DBDest = null;
                                            }
                                            ColNames = null;
                                            Values = null;
                                            // Error described in DB_DEFINE.ErrorDescription;
                                            string copyMessage = (LANGUAGES.GetTranslation("1257") != null ? LANGUAGES.GetTranslation("1257") : "Cannot copy table") + " " + TableList[i];
                                            Message.Show(copyMessage, Message.MessageButtons.OK);
                                            return;
                                        }

                                        Values = null;
                                    }
                                    sql = null;

                                    ColNames = null;
                                    Values = null;
                                }
                                if (Data != null)
                                {
                                    Data.Dispose();
                                    Data = null;
                                }
                            } // End of for
                        }
                        if (TablesName != null)
                        {
                            TablesName.Dispose();
                            TablesName = null;
                        }

                    }
                    else
                    {
                        // The main database could not be opened, so the file connection is closed
                        // as well.
                        Message.Show((LANGUAGES.GetTranslation("1256") != null ? LANGUAGES.GetTranslation("1256") : "Cannot open destination DB"), Message.MessageButtons.OK);
                        // Error described in DB_DEFINE.ErrorDescription;
                        if (DBSrc != null)
                        {
                            DBSrc.Close();
                            DBSrc.Dispose();
                            DBSrc = null;
                        }

                        if (DBDest != null)
                        {
                            DBDest.Close();
                            DBDest.Dispose(true);
                            DBDest = null;
                        }
                        return;
                    }

                    // After a complete copy both connections are closed; the grid is reloaded only
                    // after the try block ends.
                    if (DBSrc != null)
                    {
                        DBSrc.Close();
                        DBSrc.Dispose();
                        DBSrc = null;
                    }

                    if (DBDest != null)
                    {
                        DBDest.Close();
                        DBDest.Dispose(true);
                        DBDest = null;
                    }

                }
                else
                {
                    // The chosen file could not be opened as a database, so the main database is
                    // never touched.
                    Message.Show((LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB"), Message.MessageButtons.OK);
                    // Error described in DB_DEFINE.ErrorDescription;
                    if (DBDest != null)
                    {
                        DBDest.Close();
                        DBDest.Dispose();
                        DBDest = null;
                    }
                    return;
                }

            }
            catch
            {
                Message.Show((LANGUAGES.GetTranslation("1264") != null ? LANGUAGES.GetTranslation("1264") : "Cannot import data"), Message.MessageButtons.OK);
                if (DBSrc != null)
                {
                    DBSrc.Close();
                    DBSrc.Dispose();
                    DBSrc = null;
                }

                if (DBDest != null)
                {
                    DBDest.Close();
                    DBDest.Dispose(true);
                    DBDest = null;
                }
                return;
            }

            // The reload shows the imported project as a new row with its new ID, and the dialog
            // stays open.
            this.LoadProjectsData();
            Message.Show((LANGUAGES.GetTranslation("1172") != null ? LANGUAGES.GetTranslation("1172") : "Importation completed"), Message.MessageButtons.OK);
        }

        // make it transparent
        private void LoadProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Opacity = 0;
        }


        /// <summary>
        /// These properties hold meaningful values only after the dialog closed with
        /// DialogResult.OK. After Cancel, GetProjectID is -1 and GetUser is null, while the string
        /// and revision properties keep what an earlier open set, or their initial values.
        /// </summary>
        public int GetProjectID
        {
            get { return projectID; }
        }
        public string GetProjectDescription
        {
            get { return projectDescription; }
        }
        public string GetEveIP
        {
            get { return eveIPAddress; }
        }
        public string GetEveDBLocalPort
        {
            get { return DBLocalPort; }
        }
        public string GetEveDBRemotePort
        {
            get { return DBRemotePort; }
        }
        public string GetEveDescription
        {
            get { return eveDescription; }
        }
        public int GetProjectRevMajor
        {
            get { return projectRevMajor; }
        }
        public int GetProjectRevMinor
        {
            get { return projectRevMinor; }
        }
        public User GetUser
        {
            get { return user; }
        }

        /// <summary>
        /// Clicking any cell, header cells included, enables the three row actions; each of those
        /// handlers still checks SelectedRows before acting.
        /// </summary>
        private void projects_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            btnDelete.Enabled = true;
            btnEdit.Enabled = true;
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Double-clicking a row opens it exactly as the Open button does; btnOk_Click does not use
        /// its sender or arguments.
        /// </summary>
        private void projects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOk_Click(btnOk, null);
        }

        /// <summary>
        /// The row under the cursor is selected on a right-button release, so the context menu
        /// actions act on the row that was clicked. A click outside any row (RowIndex -1) leaves
        /// the selection unchanged.
        /// </summary>
        private void projects_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Select element
                Point clientPoint = projects.PointToClient(Cursor.Position);
                if (projects.HitTest(clientPoint.X, clientPoint.Y) != null)
                {
                    if (projects.HitTest(clientPoint.X, clientPoint.Y).RowIndex != -1)
                    {
                        projects.Rows[projects.HitTest(clientPoint.X, clientPoint.Y).RowIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The context menu items reuse the button handlers and pass the menu strip as sender,
        /// which those handlers ignore.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnOk_Click(cmsProject, null);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnEdit_Click(cmsProject, null);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnDelete_Click(cmsProject, null);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnExport_Click(cmsProject, null);
        }



        #region VAR HEADER
        //---------------------------------------------------------------------------------------
        // Variable declaration
        //
        //---------------------------------------------------------------------------------------
        string projectDescription;
        string eveIPAddress;
        string eveDescription;
        /// <summary>
        /// -1 means no project has been chosen; btnOk_Click sets it, and the cancel paths reset it.
        /// </summary>
        int projectID = -1;
        /// <summary>
        /// Revision values returned while no open has succeeded.
        /// </summary>
        int projectRevMajor = 1;
        int projectRevMinor = 0;
        User user;

        /// <summary>
        /// The project already open in the caller, taken from the constructor; it is used only by
        /// the delete check.
        /// </summary>
        int loadedProjectID = -1;
        string loadedProjectGUID;

        /// <summary>
        /// Port strings as displayed in the grid, possibly replaced by RES.FIREBIRD_DEFAULT_PORT in
        /// LoadProjectsData.
        /// </summary>
        string DBLocalPort;
        string DBRemotePort;

        //---------------------------------------------------------------------------------------
        #endregion

        #region Dispose method
        //---------------------------------------------------------------------------------------
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns cmsProject, which InitializeComponent creates with this container,
            // so disposing components releases the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //---------------------------------------------------------------------------------------
        #endregion


        void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadProject));
            this.projects = new DataGridView();
            this.cmsProject = new ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.exportToolStripMenuItem = new ToolStripMenuItem();
            this.btnOk = new vCommonTools.vButton();
            this.btnDelete = new vCommonTools.vButton();
            this.btnCancel = new vCommonTools.vButton();
            this.btnEdit = new vCommonTools.vButton();
            this.btnImport = new vCommonTools.vButton();
            this.btnExport = new vCommonTools.vButton();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eveIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RevMajor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RevMinor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.projGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eveDBLocalPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eveDBRemotePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.projects)).BeginInit();
            this.cmsProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // projects
            // 
            this.projects.AllowDrop = true;
            this.projects.AllowUserToAddRows = false;
            this.projects.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(234, 234, 236);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(205, 215, 229);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.projects.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.projects.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.projects.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.projects.BackgroundColor = Color.FromArgb(231, 231, 231);
            this.projects.BorderStyle = BorderStyle.None;
            this.projects.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.projects.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(240, 240, 242);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(203, 203, 203);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.projects.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.projects.ColumnHeadersHeight = 17;
            this.projects.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.projects.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.Description,
            this.eveIP,
            this.eveName,
            this.RevMajor,
            this.RevMinor,
            this.projGUID,
            this.DT,
            this.eveDBLocalPort,
            this.eveDBRemotePort});
            this.projects.ContextMenuStrip = this.cmsProject;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(223, 224, 226);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(205, 215, 229);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.projects.DefaultCellStyle = dataGridViewCellStyle3;
            this.projects.EnableHeadersVisualStyles = false;
            this.projects.GridColor = Color.DarkGray;
            this.projects.Location = new Point(12, 14);
            this.projects.MultiSelect = false;
            this.projects.Name = "projects";
            this.projects.ReadOnly = true;
            this.projects.RowHeadersVisible = false;
            this.projects.ScrollBars = ScrollBars.Vertical;
            this.projects.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.projects.Size = new Size(663, 514);
            this.projects.TabIndex = 44;
            this.projects.CellDoubleClick += new DataGridViewCellEventHandler(this.projects_CellDoubleClick);
            this.projects.MouseUp += new MouseEventHandler(this.projects_MouseUp);
            this.projects.CellClick += new DataGridViewCellEventHandler(this.projects_CellClick);
            // 
            // cmsProject
            // 
            this.cmsProject.BackColor = Color.FromArgb(202, 204, 208);
            this.cmsProject.BackgroundImageLayout = ImageLayout.None;
            this.cmsProject.Items.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.cmsProject.Name = "contextMenuStrip1";
            this.cmsProject.ShowImageMargin = false;
            this.cmsProject.Size = new Size(83, 92);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new Size(82, 22);
            this.openToolStripMenuItem.Tag = "1";
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new Size(82, 22);
            this.editToolStripMenuItem.Tag = "12";
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(82, 22);
            this.deleteToolStripMenuItem.Tag = "13";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
           
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new Size(82, 22);
            this.exportToolStripMenuItem.Tag = "177";
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.White;
            this.btnOk.BodyCap = ((Bitmap)(resources.GetObject("btnOk.BodyCap")));
            this.btnOk.BodyLeftCap = ((Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
            this.btnOk.BodyRightCap = ((Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
            this.btnOk.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Icon = null;
            this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnOk.IconPadding = new Size(0, 0);
            this.btnOk.Location = new Point(600, 539);
            this.btnOk.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnOk.Name = "btnOk";
            this.btnOk.PreserveClickedStatus = false;
            this.btnOk.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnOk.Size = new Size(75, 24);
            this.btnOk.TabIndex = 61;
            this.btnOk.Tag = "1";
            this.btnOk.Text = "Open";
            this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnOk.Tooltip = "";
            this.btnOk.TooltipBackColor = SystemColors.Info;
            this.btnOk.TooltipForeColor = SystemColors.InfoText;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.White;
            this.btnDelete.BodyCap = ((Bitmap)(resources.GetObject("btnDelete.BodyCap")));
            this.btnDelete.BodyLeftCap = ((Bitmap)(resources.GetObject("btnDelete.BodyLeftCap")));
            this.btnDelete.BodyRightCap = ((Bitmap)(resources.GetObject("btnDelete.BodyRightCap")));
            this.btnDelete.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnDelete.Cursor = Cursors.Hand;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = null;
            this.btnDelete.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnDelete.IconPadding = new Size(0, 0);
            this.btnDelete.Location = new Point(93, 539);
            this.btnDelete.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PreserveClickedStatus = false;
            this.btnDelete.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnDelete.Size = new Size(75, 24);
            this.btnDelete.TabIndex = 62;
            this.btnDelete.Tag = "13";
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnDelete.Tooltip = "";
            this.btnDelete.TooltipBackColor = SystemColors.Info;
            this.btnDelete.TooltipForeColor = SystemColors.InfoText;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.BodyCap = ((Bitmap)(resources.GetObject("btnCancel.BodyCap")));
            this.btnCancel.BodyLeftCap = ((Bitmap)(resources.GetObject("btnCancel.BodyLeftCap")));
            this.btnCancel.BodyRightCap = ((Bitmap)(resources.GetObject("btnCancel.BodyRightCap")));
            this.btnCancel.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = null;
            this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnCancel.IconPadding = new Size(0, 0);
            this.btnCancel.Location = new Point(519, 539);
            this.btnCancel.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PreserveClickedStatus = false;
            this.btnCancel.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.TabIndex = 63;
            this.btnCancel.Tag = "9";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnCancel.Tooltip = "";
            this.btnCancel.TooltipBackColor = SystemColors.Info;
            this.btnCancel.TooltipForeColor = SystemColors.InfoText;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.White;
            this.btnEdit.BodyCap = ((Bitmap)(resources.GetObject("btnEdit.BodyCap")));
            this.btnEdit.BodyLeftCap = ((Bitmap)(resources.GetObject("btnEdit.BodyLeftCap")));
            this.btnEdit.BodyRightCap = ((Bitmap)(resources.GetObject("btnEdit.BodyRightCap")));
            this.btnEdit.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnEdit.Cursor = Cursors.Hand;
            this.btnEdit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = null;
            this.btnEdit.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnEdit.IconPadding = new Size(0, 0);
            this.btnEdit.Location = new Point(12, 539);
            this.btnEdit.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PreserveClickedStatus = false;
            this.btnEdit.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnEdit.Size = new Size(75, 24);
            this.btnEdit.TabIndex = 64;
            this.btnEdit.Tag = "12";
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnEdit.Tooltip = "";
            this.btnEdit.TooltipBackColor = SystemColors.Info;
            this.btnEdit.TooltipForeColor = SystemColors.InfoText;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = Color.White;
            this.btnImport.BodyCap = ((Bitmap)(resources.GetObject("btnImport.BodyCap")));
            this.btnImport.BodyLeftCap = ((Bitmap)(resources.GetObject("btnImport.BodyLeftCap")));
            this.btnImport.BodyRightCap = ((Bitmap)(resources.GetObject("btnImport.BodyRightCap")));
            this.btnImport.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnImport.Cursor = Cursors.Hand;
            this.btnImport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Icon = null;
            this.btnImport.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnImport.IconPadding = new Size(0, 0);
            this.btnImport.Location = new Point(255, 539);
            this.btnImport.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnImport.Name = "btnImport";
            this.btnImport.PreserveClickedStatus = false;
            this.btnImport.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnImport.Size = new Size(75, 24);
            this.btnImport.TabIndex = 65;
            this.btnImport.Tag = "176";
            this.btnImport.Text = "Import";
            this.btnImport.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnImport.Tooltip = "";
            this.btnImport.TooltipBackColor = SystemColors.Info;
            this.btnImport.TooltipForeColor = SystemColors.InfoText;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = Color.White;
            this.btnExport.BodyCap = ((Bitmap)(resources.GetObject("btnExport.BodyCap")));
            this.btnExport.BodyLeftCap = ((Bitmap)(resources.GetObject("btnExport.BodyLeftCap")));
            this.btnExport.BodyRightCap = ((Bitmap)(resources.GetObject("btnExport.BodyRightCap")));
            this.btnExport.ClickColor = Color.FromArgb(213, 231, 255);
            this.btnExport.Cursor = Cursors.Hand;
            this.btnExport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Icon = null;
            this.btnExport.IconAlign = vCommonTools.vButton.ICON_ALIGN.MiddleLeft;
            this.btnExport.IconPadding = new Size(0, 0);
            this.btnExport.Location = new Point(174, 539);
            this.btnExport.MouseDownColor = Color.FromArgb(213, 231, 255);
            this.btnExport.Name = "btnExport";
            this.btnExport.PreserveClickedStatus = false;
            this.btnExport.RolloverColor = Color.FromArgb(213, 231, 255);
            this.btnExport.Size = new Size(75, 24);
            this.btnExport.TabIndex = 66;
            this.btnExport.Tag = "177";
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = vCommonTools.vButton.TEXT_ALIGN.MiddleCenter;
            this.btnExport.Tooltip = "";
            this.btnExport.TooltipBackColor = SystemColors.Info;
            this.btnExport.TooltipForeColor = SystemColors.InfoText;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // dlgSave
            // 
            this.dlgSave.AddExtension = false;
            this.dlgSave.OverwritePrompt = false;
            // 
            // ID
            // 
            this.ID.HeaderText = "Project ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 90F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // eveIP
            // 
            this.eveIP.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.eveIP.HeaderText = "eve IP Address";
            this.eveIP.Name = "eveIP";
            this.eveIP.ReadOnly = true;
            // 
            // eveName
            // 
            this.eveName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.eveName.HeaderText = "eve Description";
            this.eveName.Name = "eveName";
            this.eveName.ReadOnly = true;
            this.eveName.Visible = false;
            // 
            // RevMajor
            // 
            this.RevMajor.HeaderText = "Rev. Major";
            this.RevMajor.Name = "RevMajor";
            this.RevMajor.ReadOnly = true;
            // 
            // RevMinor
            // 
            this.RevMinor.HeaderText = "Rev. Minor";
            this.RevMinor.Name = "RevMinor";
            this.RevMinor.ReadOnly = true;
            this.RevMinor.Visible = false;
            // 
            // projGUID
            // 
            this.projGUID.HeaderText = "GUID";
            this.projGUID.Name = "projGUID";
            this.projGUID.ReadOnly = true;
            this.projGUID.Visible = false;
            // 
            // DT
            // 
            this.DT.HeaderText = "Date";
            this.DT.Name = "DT";
            this.DT.ReadOnly = true;
            // 
            // eveDBLocalPort
            // 
            this.eveDBLocalPort.HeaderText = "Local DB Port";
            this.eveDBLocalPort.Name = "eveDBLocalPort";
            this.eveDBLocalPort.ReadOnly = true;
            // 
            // eveDBRemotePort
            // 
            this.eveDBRemotePort.HeaderText = "Remote DB Port";
            this.eveDBRemotePort.Name = "eveDBRemotePort";
            this.eveDBRemotePort.ReadOnly = true;
            // 
            // LoadProject
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(202, 204, 208);
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(687, 571);
            this.Controls.Add(this.projects);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoadProject";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Load Project";
            this.FormClosing += new FormClosingEventHandler(this.LoadProject_FormClosing);
            ((ISupportInitialize)(this.projects)).EndInit();
            this.cmsProject.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #region Designer fields
        /// <summary>
        /// The grid is read-only, allows a single selection and selects full rows, so SelectedRows
        /// holds at most one row and the handlers use SelectedRows[0]. The column Name values (ID,
        /// Description, eveIP and the rest) are the keys every handler uses to read cells.
        /// </summary>
        private DataGridView projects;
        private IContainer components;
        /// <summary>
        /// Hidden column holding PROJECT_ID as text; every row action parses it.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn eveIP;
        private DataGridViewTextBoxColumn eveName;
        private DataGridViewTextBoxColumn RevMajor;
        private DataGridViewTextBoxColumn RevMinor;
        private vButton btnOk;
        private vButton btnDelete;
        private vButton btnCancel;
        private vButton btnEdit;
        /// <summary>
        /// Hidden column holding the GUID, which the delete check compares with loadedProjectGUID.
        /// </summary>
        private DataGridViewTextBoxColumn projGUID;
        private DataGridViewTextBoxColumn DT;
        private ContextMenuStrip cmsProject;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private vButton btnImport;
        private vButton btnExport;
        /// <summary>
        /// Created with AddExtension and OverwritePrompt turned off; btnExport_Click supplies both
        /// behaviours itself.
        /// </summary>
        private SaveFileDialog dlgSave;
        private OpenFileDialog dlgOpen;
        private DataGridViewTextBoxColumn eveDBLocalPort;
        private DataGridViewTextBoxColumn eveDBRemotePort;
        #endregion
    }
}
