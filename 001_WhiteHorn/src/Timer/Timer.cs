/*
 * Edits one timer: a name, a description, an hour and minute, and a repetition mode that is none,
 * weekly days, monthly days, or chosen dates over five years. Each mode keeps its own hex string
 * in a field. Changing the mode in the combo box writes the outgoing panel's checkboxes back into
 * its string, then loads the incoming string into its panel and resizes the form around it. OK
 * validates the input, encodes the visible panel into repetitionsData, and builds a TIMER record.
 * SaveDataToDB then updates or inserts that record, so it must run after a successful OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalvoTec;
using vCommonTools;
using vXML;
using WhiteHorn.Calendar;

namespace WhiteHorn.Timer
{
    public partial class Timer : Form
    {
        /// <summary>
        /// Number of consecutive years whose dates the calendar mode stores.
        /// </summary>
        private const int MAX_CALENDAR = 5;
        /// <summary>
        /// 5 year blocks of (3 hex year digits + 12 months × 8 hex digits) = 5 × 99 = 495
        /// characters.
        /// </summary>
        private const int DATA_LENGHT_CALENDAR = 495;
        /// <summary>
        /// 8 hex digits hold 32 bits, enough for one bit per day 1 to 31; also used as the length
        /// of one month inside a calendar block.
        /// </summary>
        private const int DATA_LENGHT_MONTHLY = 8;
        /// <summary>
        /// 2 hex digits hold the 7 weekday bits.
        /// </summary>
        private const int DATA_LENGHT_WEEKLY = 2;

        private const int MIN_YEAR = 2010;
        /// <summary>
        /// 4090 still fits in the three hex digits of a calendar year field (highest is 0xfff =
        /// 4095).
        /// </summary>
        private const int MAX_YEAR = 4090;

        /// <summary>
        /// Size and gaps of each Month control in the calendar grid; the vertical offset value, 12,
        /// also serves as the month count in the loops below.
        /// </summary>
        private const int MONTH_CONTROL_HEIGHT = 151;
        private const int MONTH_CONTROL_WIDTH = 131;
        private const int MONTH_CONTROL_VERTICAL_OFFSET = 12;
        private const int MONTH_CONTROL_ORIZONTAL_OFFSET = 19;

        private const int MONTH_TOP = 8;
        private const int MONTH_LEFT = 11;
        private const int MONTH_PER_ROW = 4;

        /// <summary>
        /// Top at which the visible repetition panel is placed, and where OK and Cancel sit when no
        /// panel is shown.
        /// </summary>
        private const int REPETITION_TOP_OFFSET = 80;

        private const int CONTROL_OFFSET = 6;
        private const int BOTTOM_OFFSET = 3;

        /// <summary>
        /// Year currently shown in the calendar; yearMin and yearMax are fixed each time calendar
        /// mode is entered.
        /// </summary>
        private int year;
        private int yearMin;
        private int yearMax;

        /// <summary>
        /// Per-mode strings persist while the user switches modes, so earlier selections come back
        /// when a mode is reselected.
        /// </summary>
        private string calendarData = "";
        private string weeklyData = "";
        private string monthlyData = "";
        /// <summary>
        /// Filled only by OK; null for "no repetition".
        /// </summary>
        private string repetitionsData;

        private string errorMsg;

        /// <summary>
        /// Starts at -1 so the first selection, made in the constructor, saves nothing and only
        /// loads.
        /// </summary>
        private int oldRepIndex = -1;

        /// <summary>
        /// Null until OK succeeds; SaveDataToDB reads it.
        /// </summary>
        private TimerDataCollection.TIMER timer;

        private int id = -1;
        private int projID = -1;

        public Timer(TimerDataCollection.TIMER timerData)
        {
            // Cancel is the default so closing the form any other way than OK reports Cancel.
            InitializeComponent();

            id = timerData.ID;
            projID = timerData.ProjectID;

            DialogResult = DialogResult.Cancel;

            // Weekday checkboxes are named chkDay0 to chkDay6, and index i is both the name suffix
            // and the bit number used when encoding.
            for (byte i = 0; i < 7; i++)
                ((CheckBox)pnlWeekly.Controls["chkDay" + i]).Text = MONTHS_AND_DAYS.GetDayFullName(i);

            ACTION_REPETITION.DATA[] repetitions = ACTION_REPETITION.GetAllRepetitions();
            if (repetitions != null)
            {
                for (int i = 0; i < repetitions.Length; i++)
                {
                    // A description that throws is replaced by a placeholder so the combo keeps
                    // one item per repetition and indices stay aligned.
                    try { cbRepMode.Items.Add(repetitions[i].description); }
                    catch { cbRepMode.Items.Add("n.d."); }                                        
                }
            }
            
            // The data string must be stored before SelectedIndex is set, because that assignment
            // raises SelectedIndexChanged, which loads the string into the panel. Combo positions
            // 0 to 3 are taken as none, weekly, monthly and calendar.
            if (timerData.RepetitionID == -1 || timerData.RepetitionID == (int)TimerDataCollection.REPETITION.None)
                cbRepMode.SelectedIndex = 0;
            else if (timerData.RepetitionID == (int)TimerDataCollection.REPETITION.Weekly)
            {
                weeklyData = timerData.RepetitionData != null ? timerData.RepetitionData : "";
                cbRepMode.SelectedIndex = 1;
            }
            else if (timerData.RepetitionID == (int)TimerDataCollection.REPETITION.Monthly)
            {
                monthlyData = timerData.RepetitionData != null ? timerData.RepetitionData : "";
                cbRepMode.SelectedIndex = 2;
            }
            else
            {
                // Any repetition ID other than the three checked above is treated as calendar
                // data.
                calendarData = timerData.RepetitionData != null ? timerData.RepetitionData : "";
                cbRepMode.SelectedIndex = 3;
            }

            tbName.Text = timerData.Name;
            tbDescription.Text = timerData.Description;
            // d2 pads to two digits, e.g. 7 becomes "07" to fill the "00" mask.
            tbHH.Text = String.Format("{0:d2}", timerData.HH);
            tbMM.Text = String.Format("{0:d2}", timerData.MM);

            // Each label's Tag holds a translation key; the designer text stays when no
            // translation exists.
            if (LANGUAGES.GetTranslation((String)lblName.Tag) != null)
                lblName.Text = LANGUAGES.GetTranslation((String)lblName.Tag);
            if (LANGUAGES.GetTranslation((String)lblDescription.Tag) != null)
                lblDescription.Text = LANGUAGES.GetTranslation((String)lblDescription.Tag);
            if (LANGUAGES.GetTranslation((String)lblTime.Tag) != null)
                lblTime.Text = LANGUAGES.GetTranslation((String)lblTime.Tag);
            if (LANGUAGES.GetTranslation((String)lblRepetitionMode.Tag) != null)
                lblRepetitionMode.Text = LANGUAGES.GetTranslation((String)lblRepetitionMode.Tag);

            if (LANGUAGES.GetTranslation((String)btnCancel.Tag) != null)
                btnCancel.Text = LANGUAGES.GetTranslation((String)btnCancel.Tag);
            if (LANGUAGES.GetTranslation((String)btnOk.Tag) != null)
                btnOk.Text = LANGUAGES.GetTranslation((String)btnOk.Tag);

            CreateBorder();
        }

        /// <summary>
        /// Parses the 495-character calendarData into 99-character year blocks and returns the 96
        /// month characters for the requested year, or "" when no block has that year. Example: a
        /// block starting "7ea" belongs to 2026. If two blocks carry the same year, the first wins.
        /// calendarData must already be at least 495 characters long, or Substring throws.
        /// </summary>
        private string GetDaySelection(int year)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            for (int i = 0; i < MAX_CALENDAR; i++)
            {
                int y = Convert.ToInt32(calendarData.Substring((i * ((3) + 12 * DATA_LENGHT_MONTHLY)), 3), 16);
                string daySel = calendarData.Substring((i * ((3) + 12 * DATA_LENGHT_MONTHLY)) + 3, 12 * DATA_LENGHT_MONTHLY);

                if (!ht.ContainsKey(y))
                    ht.Add(y, daySel);
            }

            if (ht.ContainsKey(year))
                return (string)ht[year];
            else
                return "";
        }

        /// <summary>
        /// Drops the previous Month controls and lays out twelve new ones for the given year. Each
        /// arrow button is enabled unless the current year sits at its bound.
        /// </summary>
        private void BuildCalendar(int year, string daysData)
        {
            // The arrows compare the field year, not the parameter, against the bounds.
            btnPrevYear.Enabled = this.year != yearMin;
            btnNextYear.Enabled = this.year != yearMax;

            // delete months control to allow program adding new ones
            for (int i = 0; i < pnlCalendar.Controls.Count; i++)
                if (pnlCalendar.Controls[i].Name.IndexOf("month") != -1)
                    pnlCalendar.Controls.RemoveAt(i--);

            for (int i = 0; i < MONTH_CONTROL_VERTICAL_OFFSET; i++)
            {
                // Each Month receives the same 96-character string for the year.
                Month m = new Month((MONTHS_AND_DAYS.MONTH)(i + 1), year, false, daysData);
                m.Name = "month" + (i + 1);
                m.Size = new Size(MONTH_CONTROL_WIDTH, MONTH_CONTROL_HEIGHT);
                // Column is i % 4 and row is i / 4. Example: June (i = 5) is at column 1, row 1,
                // so x = 11 + 131 + 19 = 161 and y = 8 + 151 + 12 = 171; December ends at y = 334
                // + 151 = 485, above the year arrows at 495.
                m.Location = new Point(MONTH_LEFT + MONTH_CONTROL_WIDTH * (i % MONTH_PER_ROW) + MONTH_CONTROL_ORIZONTAL_OFFSET * (i % MONTH_PER_ROW), MONTH_TOP + MONTH_CONTROL_HEIGHT * (i / MONTH_PER_ROW) + MONTH_CONTROL_VERTICAL_OFFSET * (i / MONTH_PER_ROW));
                m.Visible = true;
                pnlCalendar.Controls.Add(m);

                lblYear.Text = year + "";
            }
        }

        /// <summary>
        /// Reads the selection from the twelve Month controls on the panel and returns calendarData
        /// with the current year's 99-character block replaced. The block is the 3-hex year
        /// followed by the months in order, e.g. 2026 gives "7ea" + January … December. It sits at
        /// offset (year - yearMin) × 99, so with yearMin 2024 and year 2026 it replaces characters
        /// 198 to 296. The block stays 99 characters only when each month returns 8 characters.
        /// </summary>
        private string CalculateNewCalendarData(int year)
        {
            string[] calData = new string[MONTH_CONTROL_VERTICAL_OFFSET];
            
            for (int i = 0; i < pnlCalendar.Controls.Count; i++)
            {
                if (pnlCalendar.Controls[i].Name.IndexOf("month") != -1)
                {
                    string dayData = ((Month)pnlCalendar.Controls[i]).GetSelectedDays();
                    int month = (int)((Month)pnlCalendar.Controls[i]).GetMonth();
                    calData[month - 1] = dayData;
                }
            }
                       
            string strYear = String.Format("{0:x3}", this.year);
            for (int i = 0; i < MONTH_CONTROL_VERTICAL_OFFSET; i++)
                strYear += calData[i];

            return calendarData.Substring(0, (this.year - yearMin) * ((3) + 12 * DATA_LENGHT_MONTHLY)) + strYear + calendarData.Substring((this.year - yearMin+1) * ((3) + 12 * DATA_LENGHT_MONTHLY));
        }

        private void btnPrevYear_Click(object sender, EventArgs e)
        {
            // The shown year is saved before the year changes, otherwise its edits would be lost
            // when the grid is rebuilt.
            calendarData = CalculateNewCalendarData(year);
            if (year > yearMin)
            {
                btnNextYear.Enabled = true;
                year--;
            }
            else
            {
                btnPrevYear.Enabled = false;
                return;
            }

            lblYear.Text = year + "";

            BuildCalendar(year, GetDaySelection(year));
        }

        /// <summary>
        /// Mirror of btnPrevYear_Click moving one year forward up to yearMax.
        /// </summary>
        private void btnNextYear_Click(object sender, EventArgs e)
        {
            calendarData = CalculateNewCalendarData(year);
            if (year < yearMax)
            {
                btnPrevYear.Enabled = true;
                year++;
            }
            else
            {
                btnNextYear.Enabled = false;
                return;
            }

            lblYear.Text = year + "";

            BuildCalendar(year, GetDaySelection(year));
        }

        private void cbRepMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a cleared selection and reselection of the current mode, so the save step
            // below never runs twice for the same panel.
            if (cbRepMode.SelectedIndex != -1 && cbRepMode.SelectedIndex != oldRepIndex)
            {
                pnlWeekly.Visible = false;
                pnlMonthly.Visible = false;
                pnlCalendar.Visible = false;

                switch (oldRepIndex)
                {                    
                    // Weekday i sets bit i. Example: Monday and Wednesday give 2 + 8 = 10, stored
                    // as "0a".
                    case 1:
                        long weekly = 0;
                        for (int i = 0; i < 7; i++)
                            weekly += (((CheckBox)pnlWeekly.Controls["chkDay" + i]).Checked?1:0) << i;
                        weeklyData = String.Format("{0:x2}", weekly);
                        break;
                    // Day i sets bit i-1. Example: days 1 and 31 give 0x40000001, stored as
                    // "40000001"; the highest shift is 30, so the int does not overflow.
                    case 2:
                        long monthly = 0;
                        for (int i = 1; i < 32; i++)
                            monthly += (((CheckBox)pnlMonthly.Controls["chk" + i]).Checked ? 1 : 0) << (i - 1);
                        monthlyData = String.Format("{0:x8}", monthly);
                        break;
                    // Only reached when the calendar was shown, so the Month controls exist to be
                    // read.
                    case 3:
                        calendarData = CalculateNewCalendarData(year);
                        break;
                    default:
                        break;
                }

                // Updated before loading so the next change saves the panel being shown now.
                oldRepIndex = cbRepMode.SelectedIndex;

                switch (cbRepMode.SelectedIndex)
                {
                    case 0:
                        btnCancel.Top = REPETITION_TOP_OFFSET;
                        btnOk.Top = btnCancel.Top;
                        // Changing ClientSize raises SizeChanged, which recenters the form and
                        // redraws the border. With the buttons at 80 and 24 high, the height
                        // becomes 104 + 6 + 3 = 113.
                        ClientSize = new Size(ClientSize.Width, btnOk.Bottom + CONTROL_OFFSET + BOTTOM_OFFSET);
                        break;
                    case 1:                        
                        // Left padding keeps the hex value; "" becomes "00" and every day is
                        // unchecked. Non-hex characters make Convert.ToInt64 throw.
                        if (weeklyData.Length < 2)
                        {
                            int l = weeklyData.Length;
                            for (int i = 0; i < DATA_LENGHT_WEEKLY - l; i++)
                                weeklyData = "0" + weeklyData;
                        }
                        long weekly = Convert.ToInt64(weeklyData, 16);
                        for (int i = 0; i < 7; i++)
                            ((CheckBox)pnlWeekly.Controls["chkDay" + i]).Checked = (weekly & (1 << i)) == (1 << i);

                        // Buttons go below the panel: 80 + 27 + 6 = 113.
                        btnCancel.Top = REPETITION_TOP_OFFSET + pnlWeekly.Height + CONTROL_OFFSET;
                        btnOk.Top = btnCancel.Top;
                        ClientSize = new Size(ClientSize.Width, btnOk.Bottom + CONTROL_OFFSET + BOTTOM_OFFSET);

                        pnlWeekly.Top = REPETITION_TOP_OFFSET;
                        pnlWeekly.Visible = true;
                        break;
                    case 2:
                        // Pads on the left to 8 digits, so "" decodes to no days.
                        if (monthlyData.Length < DATA_LENGHT_MONTHLY)
                        {
                            int l = monthlyData.Length;
                            for (int i = 0; i < DATA_LENGHT_MONTHLY - l; i++)
                                monthlyData = "0" + monthlyData;
                        }
                        long monthly = Convert.ToInt64(monthlyData, 16);
                        for (int i = 1; i < 32; i++)
                            ((CheckBox)pnlMonthly.Controls["chk" + i]).Checked = (monthly & (1 << (i - 1))) == (1 << (i - 1));

                        btnCancel.Top = REPETITION_TOP_OFFSET + pnlMonthly.Height + CONTROL_OFFSET;
                        btnOk.Top = btnCancel.Top;
                        ClientSize = new Size(ClientSize.Width, btnOk.Bottom + CONTROL_OFFSET + BOTTOM_OFFSET);

                        pnlMonthly.Top = REPETITION_TOP_OFFSET;
                        pnlMonthly.Visible = true;
                        break;
                    case 3:
                        // Calendar data is padded on the right to the full 495 characters so the
                        // fixed-offset Substring calls in GetDaySelection and
                        // CalculateNewCalendarData stay in range.
                        if (calendarData.Length < DATA_LENGHT_CALENDAR)
                        {
                            int l = calendarData.Length;
                            for (int i = 0; i < DATA_LENGHT_CALENDAR - l; i++)
                                calendarData = calendarData + "0";
                        }

                        string daysSelected = "";
                        // Every entry into calendar mode restarts at the current year (at least
                        // 2010). The editable range is that year plus four, capped at 4090; e.g.
                        // 2026 gives 2026 to 2030.
                        year = DateTime.Today.Year < MIN_YEAR ? MIN_YEAR : DateTime.Today.Year;
                        daysSelected = GetDaySelection(year);
                        yearMin = year;
                        yearMax = yearMin + MAX_CALENDAR - 1 > MAX_YEAR ? MAX_YEAR : year + MAX_CALENDAR - 1;

                        BuildCalendar(year, daysSelected);

                        // Buttons sit at 80 + 525 + 6 = 611, so the client height becomes 635 + 9
                        // = 644.
                        btnCancel.Top = REPETITION_TOP_OFFSET + pnlCalendar.Height + CONTROL_OFFSET;
                        btnOk.Top = btnCancel.Top;
                        ClientSize = new Size(ClientSize.Width, btnOk.Bottom + CONTROL_OFFSET + BOTTOM_OFFSET);

                        pnlCalendar.Top = REPETITION_TOP_OFFSET;
                        pnlCalendar.Visible = true;

                        break;
                    default:
                        break;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Timer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is made fully transparent as soon as closing starts.
            Opacity = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checks run in order name, hour, minute; the first failure shows a message, focuses
            // the field and leaves the dialog open.
            if (tbName.Text == null || "".Equals(tbName.Text.Trim()))
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1074") != null ? LANGUAGES.GetTranslation("1074") : "Invalid Timer name!", Dialog.Message.MessageButtons.OK);
                tbName.Focus();
                return;
            }

            byte hh = 0;
            try
            {
                // A value over 255 or a non-number makes Convert.ToByte throw and is reported as a
                // format error; 24 to 255 gets the invalid-hour message.
                hh = Convert.ToByte(tbHH.Text);

                if (hh > 23 || hh < 0)
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1075") != null ? LANGUAGES.GetTranslation("1075") : "Invalid hour!", Dialog.Message.MessageButtons.OK);
                    tbHH.Focus();
                    return;
                }
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1076") != null ? LANGUAGES.GetTranslation("1076") : "Invalid time format!", Dialog.Message.MessageButtons.OK);
                tbHH.Focus();
                return;
            }

            byte mm = 0;
            try
            {
                mm = Convert.ToByte(tbMM.Text);

                if (mm > 59 || mm < 0)
                {
                    Dialog.Message.Show(LANGUAGES.GetTranslation("1077") != null ? LANGUAGES.GetTranslation("1077") : "Invalid minutes!", Dialog.Message.MessageButtons.OK);
                    tbMM.Focus();
                    return;
                }
            }
            catch
            {
                Dialog.Message.Show(LANGUAGES.GetTranslation("1076") != null ? LANGUAGES.GetTranslation("1076") : "Invalid time format!", Dialog.Message.MessageButtons.OK);
                tbMM.Focus();
                return;
            }

            // The visible panel is encoded directly from its checkboxes, because the per-mode
            // strings are only refreshed on a mode change. Calendar mode first folds the shown
            // year into calendarData.
            switch (cbRepMode.SelectedIndex)
            {
                case 0:
                    repetitionsData = null;
                    break;
                case 1:
                    long weekly = 0;
                    for (int i = 0; i < 7; i++)
                        weekly += (((CheckBox)pnlWeekly.Controls["chkDay" + i]).Checked ? 1 : 0) << i;
                    repetitionsData = String.Format("{0:x2}", weekly);
                    break;
                case 2:
                    long monthly = 0;
                    for (int i = 1; i < 32; i++)
                        monthly += (((CheckBox)pnlMonthly.Controls["chk" + i]).Checked ? 1 : 0) << (i - 1);
                    repetitionsData = String.Format("{0:x8}", monthly);
                    break;
                case 3:
                    repetitionsData = CalculateNewCalendarData(year);
                    break;
            }

            // Seconds are always 0, and the combo index is stored as the repetition ID.
            timer = new TimerDataCollection.TIMER(projID, id, tbName.Text, tbDescription.Text, hh, mm, 0, cbRepMode.SelectedIndex, repetitionsData);

            DialogResult = DialogResult.OK;
            Close();
        }

        public string GetDataRepetitions()
        {
            return repetitionsData;
        }

        public TimerDataCollection.TIMER GetTimerData()
        {
            return timer;
        }

        /// <summary>
        /// Returns the next free timer ID for a project: max + 1 (e.g. 7 gives 8), 0 when the
        /// scalar is null, and -1 when db is null, cannot be opened or the result does not convert.
        /// </summary>
        public static int GetTimerID(FirebirdDT db, int projectID)
        {
            if (db == null)
                return -1;

            if (db.Open())
            {
                string q = "select max(TIMER_ID) from WH_TIMERS where PROJECT_ID=" + projectID;
                object rr = db.ExecuteScalar(q);

                if (rr == null)
                    return 0;
                else
                {
                    try { return Convert.ToInt32(rr) + 1; }
                    catch { return -1; }
                }
            }
            else
                return -1;
        }

        /// <summary>
        /// Opens a connection of its own and always closes and disposes it, whether the save
        /// succeeded or not.
        /// </summary>
        public bool SaveDataToLocalDB()
        {
            FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);
            bool result = SaveDataToDB(db);
            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }
            return result;
        }

        /// <summary>
        /// Requires GetTimerData to be non-null, i.e. OK must have succeeded. An existing row with
        /// both IDs (exactly one match) is updated, otherwise a row is inserted. The three text
        /// fields go through parameters while the numbers are written into the SQL. On failure
        /// errorMsg is set for GetErrorMessage and false is returned. The connection is left open
        /// for the caller to close.
        /// </summary>
        public bool SaveDataToDB(FirebirdDT db)
        {
            if (db == null)
            {
                errorMsg = LANGUAGES.GetTranslation("1078") != null ? LANGUAGES.GetTranslation("1078") : "DB parameter is null!";
                return false;
            }

            if (db.Open())
            {
                string q = "select TIMER_ID from WH_TIMERS where TIMER_ID="+
                    timer.ID+" AND PROJECT_ID="+timer.ProjectID;

                DataTable dt = db.ExecuteReader(q);
                if (dt != null && dt.Rows != null  && dt.Rows.Count == 1)
                    q = "update WH_TIMERS set DESCRIPTION=@name, MEMO=@descr, TIME_HH=" +
                        timer.HH + ",TIME_MM=" + timer.MM + ", TIME_SS=" + timer.SS +
                        ", REP_ID=" + timer.RepetitionID + ", REP_DATA=@repdata" +
                        " where TIMER_ID="+timer.ID+" AND PROJECT_ID="+timer.ProjectID;
                else
                    q = "insert into WH_TIMERS (PROJECT_ID, TIMER_ID, DESCRIPTION, MEMO, " +
                        "TIME_HH, TIME_MM, TIME_SS, REP_ID, REP_DATA) values " +
                        "(" + timer.ProjectID + "," +timer.ID + ",@name,@descr," +
                        timer.HH + "," +timer.MM + "," +timer.SS + "," +timer.RepetitionID +
                        ",@repdata)";

                if(dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }
                    

                string[] fields = new string[] { "@name", "@descr", "@repdata" };
                // A null repetition string, as in "no repetition", is saved as "".
                string[] types = new string[] { timer.Name, timer.Description, timer.RepetitionData ?? "" };

                if (!db.ExecuteNonQueryWithParameters(q, fields, types))
                {
                    fields = null;
                    types = null;
                    errorMsg = (LANGUAGES.GetTranslation("1079") != null ? LANGUAGES.GetTranslation("1079") : "Can't save timer!") + "\r\n" + db.ErrorDescription;
                    return false;
                }
                else
                {
                    fields = null;
                    types = null;
                }
            }
            else
            {
                errorMsg = (LANGUAGES.GetTranslation("1053") != null ? LANGUAGES.GetTranslation("1053") : "Can't open DB!") + "\r\n" + db.ErrorDescription;
                return false;
            }
            return true;
        }

        public string GetErrorMessage()
        {
            return errorMsg;
        }

#region Border

        private void Timer_SizeChanged(object sender, EventArgs e)
        {
            // Shifting right by one halves the gap, centring vertically on the primary screen: a
            // 1040-pixel working area and a 644-pixel form give Top = 198.
            this.Top = ((Screen.PrimaryScreen.WorkingArea.Height - this.Height) >> 1);
            CreateBorder();
        }

        /// <summary>
        /// Pins the four 4×4 corner pictures to the form's corners and stretches the edge pictures
        /// between them. Example: at width 614, the top-right corner sits at x = 610 and the top
        /// edge spans x = 4 with width 606. It runs at the end of construction and after every
        /// resize.
        /// </summary>
        private void CreateBorder()
        {
            pictTopLeft.Location = new Point(0, 0);
            pictTopRight.Location = new Point(this.Width - pictTopRight.Width, 0);
            pictBottomLeft.Location = new Point(0, this.Height - pictBottomLeft.Height);
            pictBottomRight.Location = new Point(this.Width - pictBottomRight.Width, this.Height - pictBottomRight.Height);

            pictMiddleLeft.Location = new Point(pictTopLeft.Left, pictTopLeft.Bottom);
            pictMiddleLeft.Height = pictBottomLeft.Top - pictTopLeft.Bottom;
            pictMiddleRight.Location = new Point(pictTopRight.Left, pictTopRight.Bottom);
            pictMiddleRight.Height = pictBottomRight.Top - pictTopRight.Bottom;

            pictTopCenter.Location = new Point(pictTopLeft.Right, pictTopLeft.Top);
            pictTopCenter.Width = (pictTopRight.Left - pictTopLeft.Right);
            pictBottomCenter.Location = new Point(pictBottomLeft.Right, pictBottomLeft.Top);
            pictBottomCenter.Width = (pictBottomRight.Left - pictBottomLeft.Right);
        }

#endregion
    }
}
