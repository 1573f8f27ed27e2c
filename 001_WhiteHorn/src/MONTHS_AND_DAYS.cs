/*
 * Supplies month and weekday names in the current language. It reads them lazily from the MONTHS
 * and WEEKDAYS tables into two static arrays indexed by number. Each public getter loads its array
 * on first use and then indexes it directly, so the first call costs a database round trip and
 * later calls do not. The month array reserves slot 0 so the MONTH enum values 1 to 12 index it
 * without offset. When a month row cannot be stored as read, the names come from formatting a date
 * with the current culture instead.
 */
using System;
using System.Windows.Forms;

namespace WhiteHorn
{
    public class MONTHS_AND_DAYS
    {      
        /// <summary>
        /// The number field repeats the slot index the entry is stored at.
        /// </summary>
        private struct DATA
        {
            public byte number;
            public string fullName;
            public string shortName;

            public DATA(byte num, string fullDescr, string shortDescr)
            {
                number = num;
                fullName = fullDescr;
                shortName = shortDescr;
            }
            
        }

        /// <summary>
        /// Nothing in this class clears these caches, so the names stay in the language that was
        /// current at the first read.
        /// </summary>
        private static DATA[] _days;
        private static DATA[] _months;


        #region private

        private static void ReadMonthData(ref DATA[] months)
        {
            // The array has 13 slots: slot 0 holds the "nd" placeholder and slots 1 to 12 match
            // MONTH values. A month with no row keeps a default entry whose names are null.
            months = new DATA[13];
            months[0] = new DATA(0, "nd", "nd");

            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (db.Open())
            {
                string query = "select MONTH_ID, DESCRIPTION, SHORT_DESCRIPTION ";
                query += " from MONTHS ";
                query += " where LANGUAGE_ID=" + LANGUAGES.CURRENT.ID + " ";
                query += " order by MONTH_ID";

                System.Data.DataTable dt = db.ExecuteReader(query);
                if (dt != null)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // MONTH_ID is used directly as the index. An ID above 12 throws, and
                            // the catch then tries the fallback.
                            byte k = (byte)Convert.ToInt32(dr["MONTH_ID"]);
                            months[k] = new DATA(k, dr["DESCRIPTION"].ToString(), dr["SHORT_DESCRIPTION"].ToString());
                        }
                        catch
                        {
                            // The fallback takes the names from a date in month k2 formatted with
                            // the current culture. For example, ID 3 gives the full and
                            // abbreviated names of March from "MMMM" and "MMM". The year only
                            // makes the date valid.
                            try
                            {
                                byte k2 = (byte)Convert.ToInt32(dr["MONTH_ID"]);
                                DateTime dd = new DateTime(2010, k2, 1);
                                months[k2] = new DATA(k2, dd.ToString("MMMM"), dd.ToString("MMM"));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }
        }

        private static void ReadDaysData(ref DATA[] days)
        {
            // The array has 7 slots, so only WEEKDAY_ID values 0 to 6 are stored. A day with no
            // row keeps a default entry whose names are null.
            days = new DATA[7];

            jalvoTec.FirebirdDT db = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
            if (db.Open())
            {
                string query = "select WEEKDAY_ID, DESCRIPTION, SHORT_DESCRIPTION ";
                query += " from WEEKDAYS ";
                query += " where LANGUAGE_ID=" + LANGUAGES.CURRENT.ID + " ";
                query += " order by WEEKDAY_ID";

                System.Data.DataTable dt = db.ExecuteReader(query);
                if (dt != null)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // An ID of 7 or more throws on the index. The fallback's store into
                            // the same array throws too and is swallowed, so the row is dropped.
                            byte k = (byte)Convert.ToInt32(dr["WEEKDAY_ID"]);
                            days[k] = new DATA(k, dr["DESCRIPTION"].ToString(), dr["SHORT_DESCRIPTION"].ToString());
                        }
                        catch
                        {
                            try
                            {
                                byte k2 = (byte)Convert.ToInt32(dr["WEEKDAY_ID"]);
                                DateTime dd = new DateTime(2010, k2, 1);
                                days[k2] = new DATA(k2, dd.ToString("dddd"), dd.ToString("ddd"));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
            }
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }
        }

        #endregion

        #region public
        /// <summary>
        /// Values match the slots of the month array.
        /// </summary>
        public enum MONTH
        {
            January = 1, February = 2, March = 3, April = 4, May = 5, June = 6, July = 7,
            August = 8, September = 9, October = 10, November =11, December = 12
        }

        public static string GetMonthFullName(MONTH month)
        {
            if (_months == null)
                ReadMonthData(ref _months);
            // Casting the enum to int gives the array index. A value outside 0 to 12 throws
            // IndexOutOfRangeException, and 0 returns "nd".
            return _months[(int)month].fullName;
        }

        public static string GetMonthShortName(MONTH month)
        {
            if (_months == null)
                ReadMonthData(ref _months);
            return _months[(int)month].shortName;
        }

        public static string GetDayFullName(byte dayNum)
        {
            if (_days == null)
                ReadDaysData(ref _days);
            // dayNum must be 0 to 6. Larger values throw IndexOutOfRangeException.
            return _days[dayNum].fullName;
        }

        public static string GetDayShortName(byte dayNum)
        {
            if (_days == null)
                ReadDaysData(ref _days);
            // This uses the same lazy load and index rules as GetDayFullName, returning the short
            // name instead.
            return _days[dayNum].shortName;
        }
        #endregion
    }
}
