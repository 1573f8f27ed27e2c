/*
 * Loads the list of repetition entries, each an ID with its description in the current language,
 * from the Firebird database and keeps it in a static array. Both public methods trigger the read
 * on first use and then serve the cached array. GetRepetition searches that array by ID.
 */
using System;
using System.Windows.Forms;

namespace WhiteHorn
{
    public class ACTION_REPETITION
    {
        /// <summary>
        /// Pairs a repetition ID with its localized description. GetRepetition returns (-1, "n.d.")
        /// for an ID that is not present.
        /// </summary>
        public struct DATA
        {
            public int ID;
            public string description;

            public DATA(int id, string descr)
            {
                ID = id;
                description = descr;
            }
        }

        /// <summary>
        /// This stays null when the query yields no rows, so each later call runs the query again.
        /// </summary>
        private static DATA[] _reps;


        private static void ReadRepetitionData(ref DATA[] reps)
        {
            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (db.Open())
            {
                // The join keeps only descriptions in the current language. The array keeps the
                // DESCRIPTION_ID order, not REP_ID order.
                string query = "select REP_ID, TIMERS_REP_DESCRIPTION.DESCRIPTION from TIMERS_REP, TIMERS_REP_DESCRIPTION where TIMERS_REP.DESCRIPTION_ID=TIMERS_REP_DESCRIPTION.DESCRIPTION_ID and TIMERS_REP_DESCRIPTION.LANG_ID=" + LANGUAGES.CURRENT.ID + " ORDER BY TIMERS_REP.DESCRIPTION_ID";
                System.Data.DataTable dt = db.ExecuteReader(query);
                if (dt != null)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // The array grows by one slot per row, so n rows cost n allocations
                            // and copies.
                            if (reps == null) reps = new DATA[1];
                            else Array.Resize<DATA>(ref reps, reps.Length + 1);
                            
                            DATA d = new DATA(Convert.ToInt32(dr["REP_ID"].ToString()), dr["DESCRIPTION"].ToString());
                            reps[reps.Length - 1] = d;
                        }
                        catch
                        {
                        }
                    }
                }
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            // Runs whether or not Open succeeded, so the connection object is always closed and
            // disposed.
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }
        }

        public static DATA[] GetAllRepetitions()
        {
            if (_reps == null)
                ReadRepetitionData(ref _reps);
            return _reps;
        }

        public static DATA GetRepetition(int id)
        {
            if (_reps == null)
                ReadRepetitionData(ref _reps);

            // Linear search. The null check covers a read that returned no rows.
            for (int k = 0; _reps != null && k < _reps.Length; k++)
                if (_reps[k].ID == id) return _reps[k];
            // For example, asking for an ID absent from every row gives ID -1 and description
            // "n.d.".
            return new DATA(-1, "n.d.");
        }
        
    }
}
