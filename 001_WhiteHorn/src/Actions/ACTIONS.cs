/*
 * Loads the actions defined for each component type from the database through FirebirdDT, once per
 * process. It keeps them in a static Hashtable keyed by item_id text, where each value is an
 * ArrayList of ActionInfo in VIEWING_ORDER. Both lookup overloads call the loader first, so any of
 * them can be the first call, and only rows for the language current at that first call are ever
 * loaded.
 */
using System;
using CyneDex.Actions;
using jalvoTec;
using System.Data;
using System.Collections;

namespace WhiteHorn.Actions
{
    public class ACTIONS
    {
        /// <summary>
        /// Null until the first GetActions call and never reset afterwards, so the query runs at
        /// most once.
        /// </summary>
        static Hashtable actions;

        //predefined actions information for each component
        public static Hashtable GetActions()
        {
            if (actions != null) return actions;

            // Assigned before the connection is opened, so if Open fails or the query yields no
            // rows, every later call gets back this empty table.
            actions = new Hashtable();

            FirebirdDT fDT = new FirebirdDT(DB_DEFINE.ConnectionString);
            if (fDT.Open())
            {
                String sSQL = "select item_id, id, description, memo, input_mask, input_data_type, operators_list, default_value, accepted_values, normalize ";
                sSQL +=" from ITEMS_ACTIONS, ACTIONS_DESCRIPTION, ACTIONS ";
                sSQL += " where ACTIONS_DESCRIPTION.DESCRIPTION_ID = ACTIONS.DESCRIPTION_ID ";
                sSQL += " and ITEMS_ACTIONS.ACTION_ID=ACTIONS.ID and ACTIONS_DESCRIPTION.LANG_ID=" + LANGUAGES.CURRENT.ID + " ";
                sSQL += " order by ITEMS_ACTIONS.VIEWING_ORDER";

                DataTable dt = fDT.ExecuteReader(sSQL);
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // Rows come in VIEWING_ORDER, so appending keeps each component's list
                            // in display order; the first row of an item creates its list.
                            if (!actions.ContainsKey(dr["item_id"].ToString()))
                            {
                                ArrayList l = new ArrayList();
                                // The normalize flag is true only when the column text is exactly
                                // "T".
                                l.Add(new ActionInfo(Convert.ToInt32(dr["id"]), dr["description"].ToString(), dr["memo"].ToString(), dr["input_mask"].ToString(), dr["input_data_type"].ToString(), dr["operators_list"].ToString(), dr["default_value"].ToString(), dr["accepted_values"].ToString(), ("T".Equals(dr["normalize"].ToString()))));

                                actions.Add(dr["item_id"].ToString(), l);
                            }
                            else
                            {
                                ((ArrayList)actions[dr["item_id"].ToString()]).Add(new ActionInfo(Convert.ToInt32(dr["id"]), dr["description"].ToString(), dr["memo"].ToString(), dr["input_mask"].ToString(), dr["input_data_type"].ToString(), dr["operators_list"].ToString(), dr["default_value"].ToString(), dr["accepted_values"].ToString(), ("T".Equals(dr["normalize"].ToString()))));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (dt != null) { dt.Dispose(); dt = null; }
            }
            if (fDT != null) { fDT.Close(); fDT.Dispose(); fDT = null; }

            return actions;
        }

        /// <summary>
        /// Returns null when no action is stored under componentType, since the Hashtable indexer
        /// yields null for a missing key.
        /// </summary>
        public static ArrayList GetActions(String componentType)
        {
            GetActions();
            if (actions == null) return null;
            else return (ArrayList)actions[componentType];
        }

        public static ActionInfo GetAction(int id)
        {
            GetActions();
            if (actions == null) return null;

            // Linear scan over every list that returns the first ActionInfo with a matching ID in
            // Hashtable enumeration order, or null if none matches.
            foreach (ArrayList l in actions.Values)
            {
                if (l != null)
                {
                    for (int i = 0; i < l.Count; i++)
                    {
                        if (((ActionInfo)l[i]).ID == id) return ((ActionInfo)l[i]);
                    }
                }
            }

            return null;
        }
    }
}
