/*
 * Builds an in-memory tree of a building-automation project from a source database, and separately
 * writes the form's current project, toolbox data, events, timers and users into the application's
 * own database. LoadProjectData runs four queries in a fixed order: buildings and functions, then
 * rooms, then devices, then group-address data points. Running them in that order lets each level
 * find its parent nodes already in the shared project tree, and AddForgottenNode attaches children
 * whose parents arrived later. ExportWHData reads state from eve and mainPanel1, writes rows keyed
 * by the project ID, and reports failure through globalErrorMessage and a false return. Each
 * method opens its own database connection.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Data;
using WhiteHorn.Data;

namespace WhiteHorn
{
    public partial class WhiteHornForm : Form
    {
        /// <summary>
        /// Fills the form's project tree for one project ID and shows its text form in
        /// tbProjectView. Nodes are keyed as "&lt;id&gt;_&lt;TYPE&gt;" using the enum name, so
        /// building 12 gets key "12_BUILDING", and every later query finds a parent by rebuilding
        /// that key. Nodes are added to the existing project tree, and nothing here clears it
        /// first.
        /// </summary>
        private void LoadProjectData(string pID)
        {
            long numericProjectID;
            // Non-numeric input becomes "-1", so the concatenated SQL only receives a parsed
            // number or -1. For example, "42" stays "42" and "abc" becomes "-1", which then
            // selects only rows with project_id -1.
            pID = long.TryParse(pID, out numericProjectID) ? numericProjectID.ToString() : "-1";
            // Maps a parent key that is not yet in the tree to the list of nodes waiting for it.
            // For example, "7_BUILDING" maps to every building row whose RID is 7 and that arrived
            // before building 7.
            Hashtable forgotten = new Hashtable();
            // The same connection serves all four queries and is closed at the end whether or not
            // Open succeeded.
            jalvoTec.SybaseDT dtBase = new jalvoTec.SybaseDT("dsn=ETS3_DB");
            if (dtBase.Open())
            {
                // Buildings and functions come back in one result under shared column aliases.
                // Type 'B' marks a building and 'F' a function, and RID holds the parent of the
                // same kind, or NULL for an entry directly under the project.
                string query = "Select building_ID as ID, bui_building_ID as RID, building_name as Name, 'B' as Type from delta.building where project_id=" + pID;
                query += " union ";
                query += "Select function_ID, fun_function_ID, function_name, 'F' from delta.function where project_id=" + pID;
                System.Data.DataTable result = dtBase.ExecuteReader(query);
                if (result != null)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        // A row that throws while being converted or attached is skipped silently,
                        // and the loop carries on with the next row.
                        try
                        {
                            // A NULL parent means the entry is added directly under the project
                            // root.
                            if (r["RID"] == DBNull.Value)
                            {
                                ETSInfo.DATA datum;
                                datum.Type = r["Type"].ToString().Equals("B") ? ETSInfo.TYPE.BUILDING : ETSInfo.TYPE.FUNCTION;
                                datum.ID = r["ID"].ToString();
                                datum.Name = r["Name"].ToString();
                                ETSNode node = new ETSNode(datum.ID + "_" + datum.Type);
                                node.AddValue(datum);
                                project.AddChild(node);
                            }
                            else
                            {
                                string key = null;
                                // forgottenKey is this row's own key and key is its parent's, and
                                // both use the row's own type, so a building nests only under a
                                // building and a function only under a function. For example, ID
                                // 5, RID 3 and type 'B' give own key "5_BUILDING" and parent key
                                // "3_BUILDING".
                                string forgottenKey = r["ID"].ToString() + "_" + (r["Type"].ToString().Equals("B") ? ETSInfo.TYPE.BUILDING : ETSInfo.TYPE.FUNCTION);
                                ETSInfo.DATA datum;
                                datum.Type = r["Type"].ToString().Equals("B") ? ETSInfo.TYPE.BUILDING : ETSInfo.TYPE.FUNCTION;
                                key = r["Type"].ToString().Equals("B") ? r["RID"].ToString() + "_" + ETSInfo.TYPE.BUILDING : r["RID"].ToString() + "_" + ETSInfo.TYPE.FUNCTION;
                                datum.ID = r["ID"].ToString();
                                datum.Name = r["Name"].ToString();
                                ETSNode node = new ETSNode(forgottenKey);
                                node.AddValue(datum);
                                // The union has no ORDER BY, so a child can arrive before its
                                // parent. In that case the child is parked in forgotten under the
                                // parent key instead of being lost.
                                if (project.GetNode(key) != null)
                                {
                                    project.GetNode(key).AddChild(node);
                                }
                                else
                                {
                                    if (!forgotten.ContainsKey(key))
                                        forgotten.Add(key, new List<ETSNode>());
                                    ((List<ETSNode>)forgotten[key]).Add(node);
                                }
                            }
                        }
                        catch(Exception ex)
                        { }
                    }
                    // Parked nodes are handled only after every row is read, when every parent
                    // from this query is already in the tree or never will be.
                    if (forgotten.Count > 0)
                        AddForgottenNode(forgotten, project);
                    if (result != null)
                    {
                        // The table is disposed before result is reused for the next query.
                        result.Dispose();
                        result = null;
                    }
                }
                else
                    Console.WriteLine("Risultato query nullo!\r\nMessaggio: " + dtBase.ErrorDescription);

                // Rooms are read after buildings so that their parents already exist. A room whose
                // building key is not found in the tree is not added, and it is not parked either.
                query = "Select room_ID, building_ID, room_name from delta.room where project_id=" + pID;
                result = dtBase.ExecuteReader(query);
                if (result != null)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        try
                        {
                            ETSInfo.DATA datum;
                            datum.Type = ETSInfo.TYPE.ROOM;
                            datum.ID = r["room_ID"].ToString();
                            datum.Name = r["room_name"].ToString();
                            ETSNode node = new ETSNode(datum.ID + "_" + datum.Type);
                            node.AddValue(datum);
                            // For example, building_ID 12 gives the parent key "12_BUILDING",
                            // which matches the key built for that building in the first query.
                            string key = r["building_ID"].ToString() + "_" + ETSInfo.TYPE.BUILDING;
                            if (project.GetNode(key) != null)
                            {
                                project.GetNode(key).AddChild(node);
                            }
                        }
                        catch
                        {
                            Console.WriteLine("");
                        }
                    }
                    if (result != null)
                    {
                        result.Dispose();
                        result = null;
                    }
                }
                else
                    Console.WriteLine("Risultato query nullo!\r\nMessaggio: " + dtBase.ErrorDescription);

                // Devices join their catalog entry to get a display name. Each device goes under
                // its room when that room is in the tree, otherwise under its function, and is
                // left out if neither is found.
                query = "SELECT device_id, room_id, function_id, entry_name ";
                query += "from delta.DEVICE, delta.catalog_entry ";
                query += "where delta.DEVICE.CATALOG_ENTRY_ID = delta.catalog_entry.CATALOG_ENTRY_ID ";
                query += "and PROJECT_ID=" + pID;
                result = dtBase.ExecuteReader(query);
                if (result != null)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        try
                        {
                            ETSInfo.DATA datum;
                            datum.Type = ETSInfo.TYPE.DEVICE;
                            datum.ID = r["device_id"].ToString();
                            datum.Name = r["entry_name"].ToString();
                            ETSNode node = new ETSNode(datum.ID + "_" + datum.Type);
                            node.AddValue(datum);
                            // A NULL room_id becomes an empty string, so roomKey becomes "_ROOM".
                            // If that lookup fails, the function key is tried next.
                            string roomKey = r["room_id"].ToString() + "_" + ETSInfo.TYPE.ROOM;
                            string funcKey = r["function_id"].ToString() + "_" + ETSInfo.TYPE.FUNCTION;
                            if (project.GetNode(roomKey) != null)
                            {
                                project.GetNode(roomKey).AddChild(node);
                            }
                            else if (project.GetNode(funcKey) != null)
                            {
                                project.GetNode(funcKey).AddChild(node);
                            }
                        }
                        catch
                        {
                            Console.WriteLine("");
                        }
                    }
                    if (result != null)
                    {
                        result.Dispose();
                        result = null;
                    }
                }
                else
                    Console.WriteLine("Risultato query nullo!\r\nMessaggio: " + dtBase.ErrorDescription);

                // Returns one row per link between a group address and a device object, formatting
                // the address from its three group levels as "main/middle/sub". The object name is
                // taken from the device object, or from the communication object when that name is
                // null. Rows are ordered by address and then name, so each device's children are
                // added in that order.
                query = "SELECT string(maingroup_address) + '/' + string(middlegroup_address) + '/' + string(subgroup_address) AS address, ";
                query += "subgroup_name AS group_name, object_function AS function, ";
                query += "text_attribute_text as tfuction, ";
                query += "object_read AS R, object_write AS W, object_comm AS C,object_trans AS T, ";
                query += "length_in_bit AS bits, delta.device_object.eib_data_type_code AS DPT_H, delta.device_object.eib_data_subtype_code AS DPT_L, ";
                query += "(CASE WHEN delta.device_object.name is null THEN delta.communication_object.object_name ELSE delta.device_object.name END) as name, ";
                query += "entry_name as device, ";
                query += "room_id, delta.communication_object.OBJECT_ID, ";
                query += "delta.subgroup_to_object.device_object_id, delta.device_object.device_id, delta.subgroup.subgroup_id ";
                query += "FROM delta.maingroup, delta.middlegroup, delta.subgroup, delta.subgroup_to_object, delta.device_object, delta.device, ";
                query += "delta.object_type, delta.communication_object, delta.catalog_entry, delta.text_attribute ";
                query += "WHERE delta.maingroup.MAINGROUP_ID = delta.middlegroup.MAINGROUP_ID AND ";
                query += "delta.middlegroup.MIDDLEGROUP_ID = delta.subgroup.MIDDLEGROUP_ID AND ";
                query += "delta.subgroup.SUBGROUP_ID = delta.subgroup_to_object.SUBGROUP_ID AND ";
                query += "delta.subgroup_to_object.DEVICE_OBJECT_ID = delta.device_object.DEVICE_OBJECT_ID AND ";
                query += "delta.device.device_id = delta.device_object.device_id AND ";
                query += "delta.device_object.DEVICE_OBJECT_TYPE = delta.object_type.OBJECT_TYPE_CODE AND ";
                query += "delta.device_object.OBJECT_ID = delta.communication_object.OBJECT_ID AND ";
                query += "delta.device.catalog_entry_id = delta.catalog_entry.catalog_entry_id AND ";
                query += "delta.text_attribute.entity_id = delta.communication_object.OBJECT_ID and ";
                query += "delta.maingroup.PROJECT_ID=" + pID + " and ";
                // Because text_attribute is an inner join filtered to one column and one language
                // id, objects without such a text row are not returned at all.
                query += "delta.text_attribute.column_id=22 and ";
                query += "delta.text_attribute.language_id=2057 ";
                query += "ORDER BY address, name ";
                result = dtBase.ExecuteReader(query);
                if (result != null)
                {
                    foreach (System.Data.DataRow r in result.Rows)
                    {
                        try
                        {
                            ETSInfo.DATA datum;
                            datum.Type = ETSInfo.TYPE.DATA;
                            // One label serves as both ID and name. For example, group "Light",
                            // object "Switch", address "1/2/3", 1 bit and DPT 1.1 give "Light --
                            // Switch -- 1/2/3 -- bit: 1 - DPT: 1.1". The node key is that label
                            // plus "_DATA".
                            datum.ID = r["group_name"].ToString() + " -- " + r["name"].ToString() + " -- " + r["address"].ToString() + " -- bit: " + r["bits"].ToString() + " - DPT: " + r["DPT_H"].ToString() + "." + r["DPT_L"].ToString();
                            datum.Name = datum.ID;
                            ETSNode node = new ETSNode(datum.ID + "_" + datum.Type);
                            node.AddValue(datum);
                            // Data points attach only under devices added by the previous query.
                            // Rows for devices that are not in the tree are dropped.
                            string deviceKey = r["device_id"].ToString() + "_" + ETSInfo.TYPE.DEVICE;
                            if (project.GetNode(deviceKey) != null)
                            {
                                project.GetNode(deviceKey).AddChild(node);
                            }
                        }
                        catch
                        {
                            Console.WriteLine("");
                        }
                    }
                    if (result != null)
                    {
                        result.Dispose();
                        result = null;
                    }
                }
                else
                    Console.WriteLine("Risultato query nullo!\r\nMessaggio: " + dtBase.ErrorDescription);

            }
            else
                Console.WriteLine("Errore connessione DB");

            // dtBase was assigned above and is never null here, so the connection is closed and
            // disposed even after a failed Open.
            if (dtBase != null)
            {
                dtBase.Close();
                dtBase.Dispose();
                dtBase = null;
            }

            // Runs even when the connection failed, so the text box then shows whatever the tree
            // held before.
            tbProjectView.Text = project.ToString();
        }

        /// <summary>
        /// Attaches each parked list to its parent once that parent key is found in graph,
        /// repeating passes until a pass finds no key or the table is empty. Example: keys A
        /// (parent never present) and B (parent present). If A is enumerated first, count becomes
        /// 1, B is attached and removed, and the next pass sees only A. There count 1 equals Count
        /// 1, the loop ends, and A's nodes stay unattached.
        /// </summary>
        private void AddForgottenNode(Hashtable forgotten, ETSNode graph)
        {
            if(forgotten.Count>0)
            {
                bool isFinished = false;
                do
                {
                    int count = 0;
                    foreach(string k in forgotten.Keys)
                    {
                        if (graph.GetNode(k) != null)
                        {
                            foreach (ETSNode child in (List<ETSNode>)forgotten[k])
                                graph.GetNode(k).AddChild(child);
                            // Removing a key invalidates the Hashtable enumerator, so the loop
                            // breaks right after it and the do-while starts a fresh scan. That
                            // rescan also gives keys that only became findable after this
                            // attachment another try.
                            forgotten.Remove(k);
                            break;
                        }
                        else
                            count++;
                        // When the number of unresolved keys seen in this pass equals the number
                        // of keys left, a whole pass has found no match and the loop stops.
                        if(forgotten.Count==count)
                            isFinished=true;
                    }
                    if (forgotten.Count == 0)
                        isFinished = true;

                }while(!isFinished);
            }
        }

        /// <summary>
        /// Saves the current project into the application's database and returns true on success.
        /// On failure it sets globalErrorMessage and returns false. Steps run in this order:
        /// serialize the UI and toolboxes, register or update the project row, store the component
        /// and scene blobs and optional imported data, save timed events and timers, delete removed
        /// users, then store each user's interface and account.
        /// </summary>
        private System.Boolean ExportWHData(System.Object[] param)
        {
            // Without eve there is nothing to save, so the method fails before showing progress or
            // opening the database.
            if (eve == null)
            {
                // Each message uses the translation for its code when one exists, and falls back
                // to the English text otherwise.
                globalErrorMessage = LANGUAGES.GetTranslation("1107")!=null ? LANGUAGES.GetTranslation("1107") : "Wrong eve parameters!\r\nSaving failed!";
                return false;
            }
            progressDialog.ShowAnimation(true);
            // DoEvents lets the window repaint the progress dialog while this long method runs on
            // the UI thread.
            Application.DoEvents();
            // The current user's interface is serialized from the panel first, so the per-user
            // loop below stores that user's latest layout.
            if (eve.CurrentUser != null)
            {
                eve.CurrentUser.UI = mainPanel1.GetInterfaceSerialization(null);
                eve.CurrentUser.UINode = mainPanel1.GetUserInterfaceTree();
            }

            // The progress maximum is the number of users (1 when there is no user array) plus
            // scenes, components, events and timers. For example, 3 users, 4 scenes, 10
            // components, 2 events and 1 timer give 20.
            int maxValue = 1;
            if (eve != null && eve.Users!=null)
            {
                maxValue = eve.Users.Length;
            }
            maxValue = maxValue + mainPanel1.CountScenes + mainPanel1.CountComponents + mainPanel1.CountEvents + mainPanel1.CountTimers;
            progressDialog.ProgressMaxValue = maxValue;

            // These XML strings are what gets stored as blobs below. The object forms are assigned
            // to eve, which is stored at the end.
            string xmlComponentsToolboxData = mainPanel1.GetComponentsToolboxSerialization(progressDialog);
            string xmlScenariesToolboxData = mainPanel1.GetScenariesToolboxSerialization(progressDialog);

            eve.ComponentsData = mainPanel1.GetComponentsToolbox(progressDialog);
            eve.SceneData = mainPanel1.GetScenariesToolbox(progressDialog);

            progressDialog.Message = LANGUAGES.GetTranslation("1108")!=null ? LANGUAGES.GetTranslation("1108") : "Exporting data.\r\n\r\nWriting data to DB...";
            Application.DoEvents();
            // The same open connection is later passed to the timed-event and timer saves.
            jalvoTec.FirebirdDT dtBase = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (dtBase.Open())
            {
                bool newProject = true;

                string projectQry = "select PROJECT_ID, GUID from WH_PROJECTS where PROJECT_ID=" + projectID;
                System.Data.DataTable result = dtBase.ExecuteReader(projectQry);

                // Exactly one existing row means the project is known. Zero rows, several rows or
                // a failed query all count as a never-saved project, which gets a fresh GUID and
                // is inserted under the current projectID.
                if (result != null && result.Rows != null && result.Rows.Count==1)
                {
                    // A known row without a GUID is adopted as this project and updated in place.
                    if (result.Rows[0]["GUID"] != DBNull.Value &&
                        result.Rows[0]["GUID"] != null)
                    {//Modifico il progetto esistente
                        // A matching GUID means the same project, so its row is updated. A
                        // different GUID means the row belongs to another project. In that case a
                        // new ID and GUID are taken, timed events and timers are moved from the
                        // old ID to the new one, and newProject stays true so a new row is
                        // inserted.
                        if (result.Rows[0]["GUID"].ToString().Equals(eve.OriginalProjectGUID))
                            newProject = false;
                        else
                        {//Eve arrivato da un altro progetto, lo devo attribuire...
                            int oldProjectID = projectID;
                            projectID = PROJECT_ID.NextValue;
                            eve.ProjectID = projectID;
                            eve.ProjectGUID = GUID.Value;
                            mainPanel1.ChangeTimedEventsProjectID(oldProjectID, projectID);
                            mainPanel1.ChangeTimersProjectID(oldProjectID, projectID);
                        }
                    }
                    else
                        newProject = false;
                }
                else//Progetto mai salvato
                    eve.ProjectGUID = GUID.Value;

                if (result != null)
                {
                    result.Dispose();
                    result = null;
                }

                // The INSERT names no columns, so its values must follow the column order of
                // WH_PROJECTS. In both branches the timestamp is stored as DateTime.ToBinary(), a
                // long.
                if (newProject)
                    projectQry = "insert into WH_PROJECTS values (" + projectID + ",@name,@ip,@descr," + projectRevMajor + "," + projectRevMinor + "," + UNIQUE_SERVER_ID.VALUE + ", @guid," + DateTime.Now.ToBinary() + "," + eve.DB.LocalPort + "," + eve.DB.RemotePort + ")";
                else
                    projectQry = "update WH_PROJECTS set PROJECT_NAME=@name, EVE_IP=@ip, EVE_NAME=@descr, REV_MAJOR=" + projectRevMajor + ",REV_MINOR=" + projectRevMinor + ", SID=" + UNIQUE_SERVER_ID.VALUE + ", GUID=@guid, DT=" + DateTime.Now.ToBinary() + ", DB_LOCAL_PORT=" + eve.DB.LocalPort + ", DB_REMOTE_PORT=" + eve.DB.RemotePort + " WHERE PROJECT_ID=" + projectID;

                // The two arrays pair by index: @name takes projectName, @descr the description,
                // @ip the address and @guid the GUID. Appending "" turns a null into an empty
                // string.
                string[] fields = new string[] { "@name", "@descr", "@ip", "@guid" };
                System.Object[] values = new System.Object[] { projectName, eve.Description, eve.IP + "", eve.ProjectGUID + "" };

                if (!dtBase.ExecuteNonQueryWithParameters(projectQry, fields, values))
                {
                    fields = null;
                    values = null;
                    globalErrorMessage = (LANGUAGES.GetTranslation("1109")!=null? LANGUAGES.GetTranslation("1109") : "Can't save project!") + "\r\n" + dtBase.ErrorDescription;
                    return false;
                }
                fields = null;
                values = null;
                //Salvataggio data in DB

                projectQry = "select count(LAST_UPDATE) from WH_COMPONENTS_TREE where PROJECT_ID=" + projectID;
                // A count above zero means the project already has a components row, which is then
                // replaced. Otherwise a row is inserted.
                int execNum = Convert.ToInt16(dtBase.ExecuteScalar(projectQry));
                if (execNum > 0)
                    projectQry = "update WH_COMPONENTS_TREE set COMP_DATA=@blobber, LAST_UPDATE=@now where PROJECT_ID=" + projectID;
                else
                    projectQry = "insert into WH_COMPONENTS_TREE values (@projectID, @now, @blobber)";
                // The XML is stored as UTF-8 bytes. When there is no XML nothing is written, but
                // the step still advances the progress bar.
                System.Byte[] blobData = null;
                if (xmlComponentsToolboxData != null)
                {
                    blobData = System.Text.Encoding.UTF8.GetBytes(xmlComponentsToolboxData);
                    if (!dtBase.ExecuteNonQueryWithParameters(projectQry, new string[] { "@projectID", "@now", "@blobber" }, new object[] { projectID, DateTime.Now, blobData }))
                    {
                        globalErrorMessage = (LANGUAGES.GetTranslation("1110")!=null? LANGUAGES.GetTranslation("1110") : "Saving error!\r\nCan't save components data:") + "\r\n" + dtBase.ErrorDescription;
                        if (dtBase != null)
                        {
                            dtBase.Close();
                            dtBase.Dispose();
                            dtBase = null;
                        }
                        return false;
                    }
                }
                progressDialog.ProgressValue += 1;
                Application.DoEvents();

                // Scenes follow the same update-or-insert pattern as components, using their own
                // table.
                projectQry = "select count(LAST_UPDATE) from WH_SCENARIES_TREE where PROJECT_ID=" + projectID;
                execNum = Convert.ToInt16(dtBase.ExecuteScalar(projectQry));
                if (execNum > 0)
                    projectQry = "update WH_SCENARIES_TREE set SCENE_DATA=@blobber, LAST_UPDATE=@now where PROJECT_ID=" + projectID;
                else
                    projectQry = "insert into WH_SCENARIES_TREE values (@projectID, @now, @blobber)";
                blobData = null;
                if (xmlScenariesToolboxData != null)
                {
                    blobData = System.Text.Encoding.UTF8.GetBytes(xmlScenariesToolboxData);
                    if (!dtBase.ExecuteNonQueryWithParameters(projectQry, new string[] { "@projectID", "@now", "@blobber" }, new object[] { projectID, DateTime.Now, blobData }))
                    {
                        globalErrorMessage = (LANGUAGES.GetTranslation("1111")!=null? LANGUAGES.GetTranslation("1111") : "Saving error!\r\nCan't save scene data:") + "\r\n" + dtBase.ErrorDescription;
                        if (dtBase != null)
                        {
                            dtBase.Close();
                            dtBase.Dispose();
                            dtBase = null;
                        }
                        return false;
                    }
                    blobData = null;
                }
                progressDialog.ProgressValue += 1;
                Application.DoEvents();

                // Imported data is written only when the static import list exists, opc holds
                // serialized data and the components XML is non-null. It is stored with data type
                // "OPC" under the same update-or-insert pattern.
                if (WhiteHornForm.KNXImportedItems != null)
                {//Esporto i dati EIB se esistono
                    if (opc != null && opc.GetSerializedData != null)
                    {
                        projectQry = "select count(PROJECT_ID) from WH_IMPORTED_KNX where PROJECT_ID=" + projectID;
                        execNum = Convert.ToInt16(dtBase.ExecuteScalar(projectQry));
                        if (execNum > 0)
                            projectQry = "update WH_IMPORTED_KNX set KNX_DATA=@blobber, KNX_DATA_TYPE=@dtype, LAST_UPDATE=@now where PROJECT_ID=" + projectID;
                        else
                            projectQry = "insert into WH_IMPORTED_KNX values (@projectID, @blobber, @dtype, @now)";
                        blobData = null;
                        if (xmlComponentsToolboxData != null)
                        {
                            blobData = System.Text.Encoding.UTF8.GetBytes(opc.GetSerializedData);
                            if (!dtBase.ExecuteNonQueryWithParameters(projectQry, new string[] { "@projectID", "@blobber", "@dtype", "@now" }, new object[] { projectID, blobData, "OPC", DateTime.Now }))
                            {
                                globalErrorMessage = (LANGUAGES.GetTranslation("1109") != null ? LANGUAGES.GetTranslation("1109") : "Can't save project!") + "\r\n" + dtBase.ErrorDescription;
                                if (dtBase != null)
                                {
                                    dtBase.Close();
                                    dtBase.Dispose();
                                    dtBase = null;
                                }
                                return false;
                            }
                        }
                    }
                }
                // Progress moves on by one for this step whether or not anything was written.
                progressDialog.ProgressValue += 1;
                Application.DoEvents();

                //Salvo eventi
                if (!mainPanel1.GetTimedEvents().SaveToDB(dtBase, projectID, progressDialog))
                {
                    if (dtBase != null)
                    {
                        dtBase.Close();
                        dtBase.Dispose();
                        dtBase = null;
                    }

                    // The error text comes from the events collection itself and is read after the
                    // connection is closed.
                    globalErrorMessage = mainPanel1.GetTimedEvents().GetErrorMessage;
                    return false;
                }

                //Salvo timers
                if (!mainPanel1.GetTimers().SaveToDB(dtBase, projectID, progressDialog))
                {
                    if (dtBase != null)
                    {
                        dtBase.Close();
                        dtBase.Dispose();
                        dtBase = null;
                    }

                    globalErrorMessage = mainPanel1.GetTimers().GetErrorMessage;
                    return false;
                }

                //Rimuovo eventuali utenze rimosse
                string[] removedUsrs = eve.RemovedUsers;
                // Users deleted in the editor are removed from both tables with one statement per
                // table, using one parameter per name.
                if (removedUsrs != null && removedUsrs.Length > 0)
                {
                    string qryUsers = "DELETE FROM USERS WHERE ";
                    string qryInterfaces = "DELETE FROM WH_USER_INTERFACE WHERE ";
                    fields = null;
                    fields = new string[removedUsrs.Length];
                    for (int i = 0; i < removedUsrs.Length; i++)
                    {
                        qryUsers += " USR_NAME=@name" + i + " OR ";
                        qryInterfaces += " USR_NAME=@name" + i + " OR ";
                        fields[i] = "@name" + i;
                    }
                    // Cutting 4 characters drops the trailing " OR ". For example, two names give
                    // "DELETE FROM USERS WHERE  USR_NAME=@name0 OR  USR_NAME=@name1" before the
                    // project filter is appended.
                    qryUsers = qryUsers.Substring(0, qryUsers.Length - 4);
                    qryInterfaces = qryInterfaces.Substring(0, qryInterfaces.Length - 4);
                    qryUsers = qryUsers + " AND PROJECT_ID=" + eve.ProjectID;
                    qryInterfaces = qryInterfaces + " AND PROJECT_ID=" + eve.ProjectID;
                    // The name array doubles as the value array, so @name0 takes removedUsrs[0],
                    // @name1 takes removedUsrs[1], and so on.
                    dtBase.ExecuteNonQueryWithParameters(qryUsers, fields, removedUsrs);
                    dtBase.ExecuteNonQueryWithParameters(qryInterfaces, fields, removedUsrs);
                    fields = null;
                }
                removedUsrs = null;
                //Carical utenti
                if (eve.Users != null)
                {
                    for (int i = 0; i < eve.Users.Length; i++)
                    {
                        projectQry = null;
                        // The interface row is looked up by login within this project to choose
                        // between update and insert.
                        projectQry = "select count(USR_NAME) from WH_USER_INTERFACE where USR_NAME=@name AND PROJECT_ID=" + projectID;
                        fields = null;
                        values = null;
                        fields = new string[] { "@name" };
                        values = new string[] { eve.Users[i].Login };
                        execNum = Convert.ToInt16(dtBase.ExecuteScalarWithParameters(projectQry, fields, values));
                        if (execNum > 0)
                            projectQry = "update WH_USER_INTERFACE set USR_DATA=@blobber where USR_NAME=@user AND PROJECT_ID=" + projectID;
                        else
                            projectQry = "insert into WH_USER_INTERFACE values (@projectID, @user, @blobber)";
                        // A user without a serialized interface gets no interface write, but the
                        // account below is still created or updated.
                        if (eve.Users[i].UI != null)
                        {
                            blobData = System.Text.Encoding.UTF8.GetBytes(eve.Users[i].UI);
                            if (!dtBase.ExecuteNonQueryWithParameters(projectQry, new string[] { "@projectID", "@user", "@blobber" }, new object[] { projectID, eve.Users[i].Login, blobData }))
                            {
                                globalErrorMessage = (LANGUAGES.GetTranslation("1112")!=null? LANGUAGES.GetTranslation("1112") : "Saving error!\r\nCan't save user '%s' interface:") + "\r\n" + dtBase.ErrorDescription;
                                if (dtBase != null)
                                {
                                    dtBase.Close();
                                    dtBase.Dispose();
                                    dtBase = null;
                                }
                                // The login replaces %s in the already built message, after the
                                // connection has been closed.
                                globalErrorMessage = globalErrorMessage.Replace("%s", eve.Users[i].Login);
                                return false;
                            }
                        }

                        // At this point fields and values still hold only @name and the login,
                        // which is all this count needs. They are replaced right after for the
                        // insert or update.
                        projectQry = "SELECT count(USR_NAME) FROM USERS WHERE USR_NAME=@name AND PROJECT_ID=" + projectID;
                        System.Object num = dtBase.ExecuteScalarWithParameters(projectQry, fields, values);
                        fields = null;
                        values = null;
                        fields = new string[] { "@name", "@pass", "@descr" };
                        values = new string[] { eve.Users[i].Login, eve.Users[i].Password, eve.Users[i].Description };
                        // A zero count creates the account. Any other count, or a null result,
                        // goes to the update branch.
                        if (num != null && Convert.ToInt32(num) == 0)
                        {
                            projectQry = null;
                            // The schema is checked at run time. Databases with a USR_STATUS
                            // column get new users with status 1, and those without it get the
                            // shorter insert.
                            if (!dtBase.ExistColumnInTable("USR_STATUS", "USERS"))
                                projectQry = "INSERT INTO USERS (PROJECT_ID, USR_NAME, USR_PWS, USR_LEVEL, USR_DESCR) VALUES (" + projectID + ",@name, @pass, " + eve.Users[i].Level + ", @descr)";
                            else
                                projectQry = "INSERT INTO USERS (PROJECT_ID, USR_NAME, USR_PWS, USR_LEVEL, USR_DESCR, USR_STATUS) VALUES (" + projectID + ",@name, @pass, " + eve.Users[i].Level + ", @descr, 1)";
                            if (!dtBase.ExecuteNonQueryWithParameters(projectQry, fields, values))
                            {
                                fields = null;
                                values = null;
                                globalErrorMessage = LANGUAGES.GetTranslation("1113")!=null? LANGUAGES.GetTranslation("1113") : "Saving error!\r\nCan't create user '%s'";
                                globalErrorMessage = globalErrorMessage.Replace("%s", eve.Users[i].Login);
                                return false;
                            }
                            projectQry = null;
                        }
                        else
                        {
                            projectQry = null;
                            // Only password and description change for an existing user. The level
                            // is written only when the account is created.
                            projectQry = "UPDATE USERS SET USR_PWS=@pass, USR_DESCR=@descr WHERE USR_NAME=@name AND PROJECT_ID=" + projectID;
                            if (!dtBase.ExecuteNonQueryWithParameters(projectQry, fields, values))
                            {
                                fields = null;
                                values = null;
                                globalErrorMessage = LANGUAGES.GetTranslation("1114")!=null? LANGUAGES.GetTranslation("1114") : "Saving error!\r\nCan't save user '%s' data";
                                globalErrorMessage = globalErrorMessage.Replace("%s", eve.Users[i].Login);
                                return false;
                            }
                            projectQry = null;
                        }
                        fields = null;
                        values = null;
                        num = null;
                        // Advances the progress bar by one step per user, which matches the users
                        // term in the maximum.
                        progressDialog.ProgressValue += 1;
                        Application.DoEvents();
                    }
                }
            }
            else
            {
                if (dtBase != null)
                {
                    dtBase.Close();
                    dtBase.Dispose();
                    dtBase = null;
                }
                globalErrorMessage = LANGUAGES.GetTranslation("1115")!=null? LANGUAGES.GetTranslation("1115") : "Saving error!\r\nCan't connect to database!";
                return false;
            }

            // Reached only after the connection opened and every step succeeded.
            if (dtBase != null)
            {
                dtBase.Close();
                dtBase.Dispose();
                dtBase = null;
            }
            // eve is stored only after all database writes succeeded, and IsDirty is then cleared
            // so the panel counts as saved.
            if (eve != null)
                eve.Store();
            mainPanel1.IsDirty = false;
            return true;
        }
    }
}
