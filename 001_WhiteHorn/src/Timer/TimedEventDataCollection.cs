/*
 * Keeps timed events in memory, grouped by project, and writes them to or reads them from the
 * database tables WH_EVENTS and WH_TIMERS_COMP_SLOT. The projects hashtable maps a project ID to a
 * SortedList of TIMED_EVENT values keyed by event ID. Each event can hold a SortedList of
 * COMPONENT_ACTION values keyed by action ID. Events are structs stored boxed inside the list, so
 * every edit builds a new event and stores it back under its key. The mutating methods set the
 * dirty flag, a completed SaveToDB or LoadFromDB clears it, and a failed one leaves a message
 * readable through GetErrorMessage.
 */
using System;
using System.Collections;
using WhiteHorn.Dialog;

namespace WhiteHorn.Timer {
    /// <summary>
    /// This class contains timer data
    /// </summary>
    public class TimedEventDataCollection {


        /// <summary>
        /// One action a timed event performs on a component. ID is the key in the event's Actions
        /// list and is saved as ACTION_ORDER, so actions are enumerated in ascending ID order.
        /// </summary>
        public struct COMPONENT_ACTION {
            public int ID;
            public int ComponentSID;
            public int ActionID;
            public string ActionValue;
            public COMPONENT_ACTION(int id, int compSID, int actionID, string actionValue) {
                ID = id;
                ComponentSID = compSID;
                ActionID = actionID;
                ActionValue = actionValue;
            }
        }

        /// <summary>
        /// A timed event of one project. It is stored as a boxed value in a SortedList, so changing
        /// a field means building a new TIMED_EVENT and writing it back under the same key.
        /// </summary>
        public struct TIMED_EVENT {
            public int ProjectID;
            public int ID;
            public string Description;
            public int TimerID;             // this is ID of timer-component involved in event processing
            /// <summary>
            /// Action list keyed by COMPONENT_ACTION.ID. It may be null until the first action is
            /// added, and every copy of the struct shares this same list object.
            /// </summary>
            public SortedList Actions;
            /// <summary>
            /// elaborated event
            /// </summary>
            /// <param name="projID"></param>
            /// <param name="id"></param>
            /// <param name="descr"></param>
            /// <param name="timerid"></param>
            /// <param name="acts"></param>
            public TIMED_EVENT(int projID, int id, string descr, int timerid, SortedList acts) {
                ProjectID = projID;
                ID = id;
                Description = descr;
                TimerID = timerid;
                Actions = acts;
            }
            /// <summary>
            /// simple event
            /// </summary>
            /// <param name="projID"></param>
            /// <param name="id"></param>
            /// <param name="descr"></param>
            public TIMED_EVENT(int projID, int id, string descr) {
                ProjectID = projID;
                ID = id;
                Description = descr;
                // -1 marks an event with no timer component; RemoveTimer writes the same value.
                TimerID = -1;
                // Left null here; AddAction creates the list when the first action arrives.
                Actions = null;
            }
        }

        /// <summary>
        /// Message from the last failed SaveToDB or LoadFromDB; a later success does not clear it.
        /// </summary>
        private string errorMsg = null;
        /// <summary>
        /// Each value is a SortedList of TIMED_EVENT keyed by event ID; the methods below treat a
        /// null value like a missing list.
        /// </summary>
        private Hashtable projects = new Hashtable();       // hastables, key is project ID
        /// <summary>
        /// Set by the mutating methods and cleared only when a save or load completes.
        /// </summary>
        private bool dirty = false;

        public TimedEventDataCollection() {
        }
        /// <summary>
        /// Add or replace event in collection
        /// </summary>
        /// <param name="te"></param>
        public void Add(TIMED_EVENT te) {
            // Three cases. A known project with a list gets the event added, or replaced in place
            // if its ID exists. A known project mapped to null gets a fresh list. An unknown
            // project gets a new entry. Re-adding an event ID replaces the whole struct, including
            // its Actions list.
            if (projects.ContainsKey(te.ProjectID)) {
                SortedList l = (SortedList)projects[te.ProjectID];
                if (l == null) {
                    SortedList newList = new SortedList();
                    newList.Add(te.ID, te);
                    projects[te.ProjectID] = newList;
                } else {
                    if (!l.ContainsKey(te.ID)) {
                        l.Add(te.ID, te);
                        projects[te.ProjectID] = l;
                    } else {
                        l.SetByIndex(l.IndexOfKey(te.ID), te);
                        projects[te.ProjectID] = l;
                    }
                }
            } else {
                SortedList newList = new SortedList();
                newList.Add(te.ID, te);
                projects.Add(te.ProjectID, newList);
            }
            dirty = true;
        }
        /// <summary>
        /// Remove event from timers collection
        /// </summary>
        /// <param name="te"></param>
        public void Remove(TIMED_EVENT te) {
            // Only the ProjectID and ID of the passed event are used, so its other fields need not
            // match the stored one. An unknown project or event leaves both the collection and the
            // dirty flag unchanged.
            if (projects.ContainsKey(te.ProjectID)) {
                SortedList l = (SortedList)projects[te.ProjectID];
                if (l == null) return;
                if (!l.ContainsKey(te.ID)) return;
                l.Remove(te.ID);
                projects[te.ProjectID] = l;
                dirty = true;
            }
        }
        /// <summary>
        /// Same as Remove(TIMED_EVENT), but keyed by the IDs directly.
        /// </summary>
        public void Remove(int projID, int eventID) {
            if (projects.ContainsKey(projID)) {
                SortedList l = (SortedList)projects[projID];
                if (l == null) return;
                if (!l.ContainsKey(eventID)) return;
                l.Remove(eventID);
                projects[projID] = l;
                dirty = true;
            }
        }
        /// <summary>
        /// Add or replace action
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="eventID"></param>
        /// <param name="act"></param>
        public bool AddAction(int projectID, int eventID, COMPONENT_ACTION act) {
            // Returns false if the project or event is missing. Otherwise the action is added, or
            // replaces the action with the same ID, and the event is rebuilt and stored again.
            if (projects.ContainsKey(projectID)) {
                SortedList l = (SortedList)projects[projectID];
                if (l == null) return false;
                if (!l.ContainsKey(eventID)) return false;
                // l[eventID] unboxes a copy of the event, but Actions is a reference, so acts is
                // the same list the stored event holds.
                SortedList acts = ((TIMED_EVENT)l[eventID]).Actions;
                if (acts == null) {
                    SortedList newList = new SortedList();
                    newList.Add(act.ID, act);
                    TIMED_EVENT te = (TIMED_EVENT)l[eventID];
                    // A new list can only be attached by rebuilding the struct, because assigning
                    // Actions on the unboxed copy would not reach the stored event.
                    l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, te.TimerID, newList);
                    projects[projectID] = l;
                } else {
                    if (!acts.ContainsKey(act.ID)) {
                        acts.Add(act.ID, act);
                        TIMED_EVENT te = (TIMED_EVENT)l[eventID];
                        l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, te.TimerID, acts);
                        projects[projectID] = l;
                    } else {
                        acts.SetByIndex(acts.IndexOfKey(act.ID), act);
                        TIMED_EVENT te = (TIMED_EVENT)l[eventID];
                        l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, te.TimerID, acts);
                        projects[projectID] = l;
                    }
                }
                dirty = true;
                return true;
            } else return false;
        }
        /// <summary>
        /// Remove action from event
        /// </summary>
        /// <param name="projID"></param>
        /// <param name="eventID"></param>
        /// <param name="actionID"></param>
        public bool RemoveAction(int projID, int eventID, int actionID) {
            // Returns false when the event or its action is missing. Otherwise the list is edited
            // in place and the event is rebuilt around it.
            if (projects.ContainsKey(projID)) {
                SortedList l = (SortedList)projects[projID];
                if (l == null) return false;
                if (!l.ContainsKey(eventID)) return false;
                SortedList acts = ((TIMED_EVENT)l[eventID]).Actions;
                if (acts == null) return false;
                if (!acts.ContainsKey(actionID)) return false;
                acts.Remove(actionID);
                TIMED_EVENT te = (TIMED_EVENT)l[eventID];
                l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, te.TimerID, acts);
                projects[projID] = l;
            }
            dirty = true;
            return true;
        }
        /// <summary>
        /// Assigns a timer component to an event and overwrites any earlier TimerID; the actions
        /// are kept.
        /// </summary>
        public bool AddTimer(int projID, int eventID, int timerID) {
            if (!projects.ContainsKey(projID)) return false;
            SortedList l = (SortedList)projects[projID];
            if (l == null) return false;
            if (!l.ContainsKey(eventID)) return false;
            TIMED_EVENT te = ((TIMED_EVENT)l[eventID]);
            l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, timerID, te.Actions);
            projects[projID] = l;
            dirty = true;
            return true;
        }
        /// <summary>
        /// Resets the event's TimerID to -1 and keeps its actions.
        /// </summary>
        public bool RemoveTimer(int projID, int eventID, int actionID) {
            if (projects.ContainsKey(projID)) {
                SortedList l = (SortedList)projects[projID];
                if (l == null) return false;
                if (!l.ContainsKey(eventID)) return false;
                TIMED_EVENT te = ((TIMED_EVENT)l[eventID]);
                l[eventID] = new TIMED_EVENT(te.ProjectID, te.ID, te.Description, -1, te.Actions);
                projects[projID] = l;
                dirty = true;
            }
            return true;
        }

        /// <summary>
        /// Returns the live SortedList held in the collection, or null for an unknown project.
        /// Edits made through that list do not set the dirty flag.
        /// </summary>
        public SortedList GetEventsByProjectID(int projID) {
            return (SortedList)projects[projID];
        }
        /// <summary>
        /// Moves a project's event list to a new key only when the old ID exists and the new one is
        /// free; for example, moving 3 to 8 succeeds unless 8 is already present. The ProjectID
        /// fields inside the stored events keep the old value.
        /// </summary>
        public bool ChangeProjectID(int oldPrjID, int newPrjID) {
            if (projects.ContainsKey(oldPrjID) && !projects.ContainsKey(newPrjID)) {
                SortedList el = (SortedList)projects[oldPrjID];
                projects.Remove(oldPrjID);
                projects.Add(newPrjID, el);
                dirty = true;
                return true;
            } else return false;
        }

        public string GetErrorMessage {
            get { return errorMsg; }
        }

        /// <summary>
        /// Saves without a progress dialog.
        /// </summary>
        public bool SaveToDB(jalvoTec.FirebirdDT db, int projID) {
            return SaveToDB(db, projID, null);
        }
        /// <summary>
        /// Save all collection
        /// </summary>
        /// <param name="db"></param>
        /// <param name="projID"></param>
        /// <returns></returns>
        public bool SaveToDB(jalvoTec.FirebirdDT db, int projID, ProgressDialog progress) {
            // Returns false with errorMsg set at the first failure. Each message uses the
            // translated text when one exists, otherwise the English fallback, and adds the
            // driver's ErrorDescription when a database call failed.
            if (db == null) {
                errorMsg = (LANGUAGES.GetTranslation("1052") != null) ? LANGUAGES.GetTranslation("1052") : "Invalid DB parameters";	// "Invalid DB parameters"
                return false;
            }
            if (!db.Open()) {
                errorMsg = (LANGUAGES.GetTranslation("1053") != null) ? LANGUAGES.GetTranslation("1053") : "Can't open DB.";		// "Can't open DB."
                errorMsg += "\r\n" + db.ErrorDescription;
                return false;
            }
            // purge DB
            string dbCmd = "DELETE FROM WH_EVENTS WHERE PROJECT_ID=" + projID;
            // All stored events of the project are deleted first, so afterwards the table holds
            // exactly the events in memory, even when the project has none.
            if (!db.ExecuteNonQuery(dbCmd)) {
                errorMsg = (LANGUAGES.GetTranslation("1054") != null) ? LANGUAGES.GetTranslation("1054") : "Can't remove old events!";		// "Can't remove old events!"
                errorMsg += "\r\n" + db.ErrorDescription;
                return false;
            }
            // Events are written in ascending event ID order, each followed by its actions.
            SortedList events = GetEventsByProjectID(projID);
            if (events != null && events.Count > 0) {
                foreach (TIMED_EVENT evnt in events.GetValueList()) {
                    // save event
                    dbCmd = null;
                    dbCmd = "INSERT INTO WH_EVENTS (PROJECT_ID, EVENT_ID, DESCRIPTION, TIMER_ID) VALUES ";
                    dbCmd += "(" + projID + ", " + evnt.ID + ", @descr," + evnt.TimerID + ")";
                    // The description is passed as a named parameter rather than being
                    // concatenated into the SQL text.
                    string[] argN = new string[1] { "@descr" };
                    string[] argV = new string[1] { evnt.Description };
                    if (!db.ExecuteNonQueryWithParameters(dbCmd, argN, argV)) {
                        argN = null;
                        argV = null;
                        errorMsg = "'" + evnt.Description + "'\r\n" +
                            ((LANGUAGES.GetTranslation("1055") != null) ? LANGUAGES.GetTranslation("1055") : "Can't save event!");		// "Can't save event!"
                        errorMsg += "\r\n" + db.ErrorDescription;
                        return false;
                    }
                    argN = null;
                    argV = null;

                    // Each action becomes one row keyed by project, event and ACTION_ORDER, which
                    // is the action's ID.
                    SortedList actions = evnt.Actions;
                    if (actions != null && actions.Count > 0) {
                        foreach (COMPONENT_ACTION act in actions.GetValueList()) {
                            dbCmd = null;
                            dbCmd = "INSERT INTO WH_TIMERS_COMP_SLOT (PROJECT_ID, EVENT_ID, ACTION_ORDER, SID, ACTION_ID, ACTION_VALUE) VALUES ";
                            dbCmd += "(" + projID + ", " + evnt.ID + ", " + act.ID + ", " + act.ComponentSID + ", " + act.ActionID + ", @actval)";
                            string[] actN = new string[1] { "@actval" };
                            string[] actV = new string[1] { act.ActionValue };
                            if (!db.ExecuteNonQueryWithParameters(dbCmd, actN, actV)) {
                                errorMsg = (LANGUAGES.GetTranslation("1056") != null) ? LANGUAGES.GetTranslation("1056") : "Can't save component action!";		// "Can't save component action!"
                                errorMsg += "\r\n" + db.ErrorDescription;
                                return false;
                            }
                        }
                    }
                    // The progress value advances once per event, not once per action, and
                    // DoEvents lets the dialog repaint during the loop.
                    if (progress != null) {
                        progress.ProgressValue++;
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            // Reached only when every insert has succeeded.
            dirty = false;
            return true;
        }
        /// <summary>
        /// Load all collection
        /// </summary>
        /// <param name="db"></param>
        /// <param name="projID"></param>
        /// <returns></returns>
        public bool LoadFromDB(jalvoTec.FirebirdDT db, int projID) {
            if (db == null) {
                errorMsg = (LANGUAGES.GetTranslation("1052") != null) ? LANGUAGES.GetTranslation("1052") : "Invalid DB parameters";	// "Invalid DB parameters"
                return false;
            }
            if (!db.Open()) {
                errorMsg = (LANGUAGES.GetTranslation("1053") != null) ? LANGUAGES.GetTranslation("1053") : "Can't open DB.";		// "Can't open DB."
                errorMsg += "\r\n" + db.ErrorDescription;
                return false;
            }
            // The whole table is replaced, so events already in memory for any project are
            // discarded, not only those of projID.
            projects = new Hashtable();
            // The left join gives one row per action, or a single row with null action columns for
            // an event that has none. Ordering by EVENT_ID and then ACTION_ORDER keeps each
            // event's rows adjacent.
            string cmd = "SELECT WH_EVENTS.PROJECT_ID, WH_EVENTS.EVENT_ID, WH_EVENTS.DESCRIPTION, WH_EVENTS.TIMER_ID, WH_TIMERS_COMP_SLOT.ACTION_ORDER, ";
            cmd += "  WH_TIMERS_COMP_SLOT.SID, WH_TIMERS_COMP_SLOT.ACTION_ID, WH_TIMERS_COMP_SLOT.ACTION_VALUE ";
            cmd += " FROM WH_EVENTS LEFT JOIN WH_TIMERS_COMP_SLOT ON WH_EVENTS.PROJECT_ID=WH_TIMERS_COMP_SLOT.PROJECT_ID ";
            cmd += " AND WH_EVENTS.EVENT_ID=WH_TIMERS_COMP_SLOT.EVENT_ID ";
            cmd += "WHERE WH_EVENTS.PROJECT_ID=" + projID + " ORDER BY WH_EVENTS.EVENT_ID, WH_TIMERS_COMP_SLOT.ACTION_ORDER";
            System.Data.DataTable t = db.ExecuteReader(cmd);
            if (t != null) {
                // -1 means no event is being collected yet.
                int currID = -1, currTimerId = -1;
                string currDescr = "";
                SortedList currList = new SortedList();

                foreach (System.Data.DataRow row in t.Rows) {
                    // Any row whose conversion or list insert throws, such as a null TIMER_ID or a
                    // repeated ACTION_ORDER, is skipped without an error.
                    try {
                        // Rows are grouped by change of EVENT_ID. Take rows (5, order 1), (5,
                        // order 2) and (7, null action). The first row starts event 5 and the
                        // second adds its second action. The third flushes event 5 with two
                        // actions and starts event 7 with an empty list.
                        if (Convert.ToInt32(row["EVENT_ID"]) != currID) {
                            // next event
                            if (currID != -1) {        // not first event
                                TIMED_EVENT te = new TIMED_EVENT(projID, currID, currDescr, currTimerId, currList);
                                // Events loaded this way always have a non-null Actions list, even
                                // when it is empty.
                                Add(te);
                                currList = new SortedList();
                            }
                            currID = Convert.ToInt32(row["EVENT_ID"]);
                            currDescr = Convert.ToString(row["DESCRIPTION"]);
                            currTimerId = Convert.ToInt32(row["TIMER_ID"]);
                            if (!(row["ACTION_ID"] is System.DBNull)) {
                                COMPONENT_ACTION act = new COMPONENT_ACTION(Convert.ToInt32(row["ACTION_ORDER"]), Convert.ToInt32(row["SID"]),
                                    Convert.ToInt32(row["ACTION_ID"]), Convert.ToString(row["ACTION_VALUE"]));
                                currList.Add(act.ID, act);
                            }
                        } else {
                            // same event - event without actions created by previous operations
                            if (!(row["ACTION_ID"] is System.DBNull)) {
                                COMPONENT_ACTION act = new COMPONENT_ACTION(Convert.ToInt32(row["ACTION_ORDER"]), Convert.ToInt32(row["SID"]),
                                    Convert.ToInt32(row["ACTION_ID"]), Convert.ToString(row["ACTION_VALUE"]));
                                currList.Add(act.ID, act);
                            }
                        }
                    } catch { }
                }
                // The last collected event has no following row to trigger its flush, so it is
                // added here.
                if (currID != -1) {
                    TIMED_EVENT te1 = new TIMED_EVENT(projID, currID, currDescr, currTimerId, currList);
                    Add(te1);
                }
                t.Dispose();
                t = null;
            }
            // True is also returned when t is null, which leaves the collection empty.
            dirty = false;

            return true;
        }
        /// <summary>
        /// Returns 0 for an unknown project or for one mapped to null.
        /// </summary>
        public int Count(int projID) {
            if (projects != null && projects.ContainsKey(projID) && projects[projID] != null)
                return ((SortedList)projects[projID]).Count;
            else return 0;
        }
        /// <summary>
        /// True after any change since the last completed save or load.
        /// </summary>
        public bool IsDirty {
            get { return dirty; }
        }
    }
}
