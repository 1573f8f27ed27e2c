/*
 * Builds a lookup once from the database and caches it statically. It maps each ITEM_ID string to
 * an array of CyneDex.EVLANOR_FID_INFO entries, each holding an FID, its description and its
 * dropdown options. Rows arrive sorted by ITEM_ID, so the loop groups them by noticing when
 * ITEM_ID changes. It adds the finished group at that point and adds the last group after the
 * loop. Items whose ITEM_ID is "dropdown" also run a second query per row to load that FID's
 * option values and descriptions.
 */
using System;
using System.Collections;

namespace WhiteHorn
{
    public class EVLANOR_FID
    {
        /// <summary>
        /// Keys are ITEM_ID strings, and values are CyneDex.EVLANOR_FID_INFO arrays.
        /// </summary>
        private static Hashtable fids;

        public static Hashtable GetFIDS()
        {
            // Once the table is created, even if it is empty because Open failed, it is returned
            // without querying again.
            if (fids != null) return fids;

            fids = new Hashtable();
            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if( db.Open() )
            {
                string query = "select EVLANOR_JALROVEX_FID.ITEM_ID,EVLANOR_JALROVEX_FID.FID,EVLANOR_FID.DESCR,EVLANOR_FID.MODE ";
                // Ordering by ITEM_ID keeps each item's rows contiguous, so each key is added only
                // once. Hashtable.Add would throw on a repeated key.
                query += " from EVLANOR_JALROVEX_FID, EVLANOR_FID where EVLANOR_JALROVEX_FID.FID=EVLANOR_FID.FID order by EVLANOR_JALROVEX_FID.ITEM_ID,EVLANOR_FID.DESCR";
                System.Data.DataTable dt = db.ExecuteReader(query);
                if( dt != null )
                {
                    string _item = null;
                    CyneDex.EVLANOR_FID_INFO[] items = null;
                    
                    foreach(System.Data.DataRow dr in dt.Rows)
                    {
                        // For example, with ITEM_IDs A, A, B: when the B row arrives, A's
                        // two-entry array is stored and items restarts for B.
                        if (_item != null && _item != dr["ITEM_ID"].ToString())
                        {
                            fids.Add(_item, items);
                            items = null;
                        }

                        CyneDex.EVLANOR_DROPDOWN_INFO[] _options = null;
                        // This comparison is case-insensitive via ToLower. The option query reuses
                        // the same open connection.
                        if (dr["ITEM_ID"].ToString().ToLower() == "dropdown")
                        {
                            query = "select OPTION_VAL, DESCR from EVLANOR_DROPDOWN_OPTIONS where EVLANOR_DROPDOWN_OPTIONS.FID=";
                            query += dr["FID"] + " order by EVLANOR_DROPDOWN_OPTIONS.OPTION_VAL";
                            System.Data.DataTable dt2 = db.ExecuteReader(query);
                            if (dt2 != null)
                            {
                                foreach (System.Data.DataRow dr2 in dt2.Rows)
                                {
                                    // When a dropdown FID has no options, _options stays null and
                                    // is passed on as null.
                                    if (_options == null) _options = new CyneDex.EVLANOR_DROPDOWN_INFO[1];
                                    else Array.Resize<CyneDex.EVLANOR_DROPDOWN_INFO>(ref _options, _options.Length + 1);
                                    _options[_options.Length - 1] = new CyneDex.EVLANOR_DROPDOWN_INFO(Convert.ToInt32( dr2["OPTION_VAL"].ToString()), dr2["DESCR"].ToString());
                                }
                                dt2.Dispose();
                                dt2 = null;
                            }
                        }

                        // _item is updated only after the change check above, so it names the
                        // group the current row belongs to.
                        _item = dr["ITEM_ID"].ToString();
                        if (items == null) items = new CyneDex.EVLANOR_FID_INFO[1];
                        else Array.Resize<CyneDex.EVLANOR_FID_INFO>(ref items, items.Length + 1);

                        items[items.Length - 1] = new CyneDex.EVLANOR_FID_INFO(Convert.ToInt32(dr["FID"].ToString()), dr["DESCR"].ToString(), _options);
                    }
                    dt.Dispose();
                    // Adds the last group. If _item is null there were no rows, so nothing is
                    // added.
                    if (_item != null)
                        fids.Add(_item, items);
                }
            }
            // Close is called even when Open failed. The table itself is returned in every case.
            db.Close();
            return fids;
        }
    }
}
