/*
 * Shows one year as twelve Month controls and keeps a single selected date for the whole control.
 * Most date-addressed calls switch on the month number to reach the matching Month field and
 * ignore dates outside the current year. Bulk operations on selections and events instead loop
 * over this.Controls and forward to every Month child. Clicking a month rebuilds selectedDate from
 * that month and then raises this control's own Click. The year field starts at 0 while the months
 * show 2008, so Year must be set before SetDate, SetDateStatus, IsTurnedOff or HasEvents can act
 * on any date.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WhiteHorn.Calendar
{
    public class Calendar:UserControl
    {
        #region vars

        /// <summary>
        /// Sentinel for no selected date, equal to DateTime.MinValue; ClearDaySelection and a
        /// failed Month_Click store it.
        /// </summary>
        public static DateTime NULL_DATE = new DateTime(1, 1, 1);
        /// <summary>
        /// Either a date in the current year or NULL_DATE; exposed read-only through SelectedDate.
        /// </summary>
        private DateTime selectedDate;
        /// <summary>
        /// Stays 0 until the Year setter runs, which also pushes the value to every Month.
        /// </summary>
        private int year;
        /// <summary>
        /// Month number, from 1 to 12, whose day SetSelectedDay clears before choosing a new one;
        /// while it is 0, no switch case matches it.
        /// </summary>
        private int currentMonth;

        private System.ComponentModel.IContainer components = null;
        private Month mNov;
        private Month mOct;
        private Month mAug;
        private Month mJul;
        private Month mJun;
        private Month mMay;
        private Month mApr;
        private Month mMar;
        private Month mFeb;
        private Month mJan;
        private Month mDec;
        private Month mSep;

        #endregion

        public Calendar():base ()
        {
          
            InitializeComponent();
        }

        /// <summary>
        /// Keeps all twelve months on the same year; it is called only from the Year setter, which
        /// rejects values outside 1 to 2200 without changing anything.
        /// </summary>
        private void SetCalendarYear(int year)
        {
            mJan.CalendarYear = year;
            mFeb.CalendarYear = year;
            mMar.CalendarYear = year;
            mApr.CalendarYear = year;
            mMay.CalendarYear = year;
            mJun.CalendarYear = year;
            mJul.CalendarYear = year;
            mAug.CalendarYear = year;
            mSep.CalendarYear = year;
            mOct.CalendarYear = year;
            mNov.CalendarYear = year;
            mDec.CalendarYear = year;
        }

        /// <summary>
        /// Clears the previous month's day first, so only one month shows a selected day. Example:
        /// with Year 2008 and March 15 selected, SetDate(2008-06-02) clears mMar, sets
        /// mJun.CalendarDay to 2 and brings mJun to the front. It then stores selectedDate as
        /// 2008-06-02 and currentMonth as 6.
        /// </summary>
        private void SetSelectedDay(int month, byte day)
        {
            ClearDaySelection(currentMonth);

            switch ((Month.MONTH)month)
            {
                case Month.MONTH.January: mJan.CalendarDay = day; mJan.BringToFront(); break;
                case Month.MONTH.February: mFeb.CalendarDay = day; mFeb.BringToFront(); break;
                case Month.MONTH.March: mMar.CalendarDay = day; mMar.BringToFront(); break;
                case Month.MONTH.April: mApr.CalendarDay = day; mApr.BringToFront(); break;
                case Month.MONTH.May: mMay.CalendarDay = day; mMay.BringToFront(); break;
                case Month.MONTH.June: mJun.CalendarDay = day; mJun.BringToFront(); break;
                case Month.MONTH.July: mJul.CalendarDay = day; mJul.BringToFront(); break;
                case Month.MONTH.August: mAug.CalendarDay = day; mAug.BringToFront(); break;
                case Month.MONTH.September: mSep.CalendarDay = day; mSep.BringToFront(); break;
                case Month.MONTH.October: mOct.CalendarDay = day; mOct.BringToFront(); break;
                case Month.MONTH.November: mNov.CalendarDay = day; mNov.BringToFront(); break;
                case Month.MONTH.December: mDec.CalendarDay = day; mDec.BringToFront(); break;
            }

            // Must come after ClearDaySelection, because that call resets selectedDate to
            // NULL_DATE.
            selectedDate = new DateTime(year, month, day);
            currentMonth = month;

        }

        /// <summary>
        /// Resets the month's day number and its visual selection, and always sets selectedDate to
        /// NULL_DATE, even when month matches no case.
        /// </summary>
        private void ClearDaySelection(int month)
        {
            switch ((Month.MONTH)month)
            {
                case Month.MONTH.January: mJan.CalendarDay = 0; mJan.Deselect(); break;
                case Month.MONTH.February: mFeb.CalendarDay = 0; mFeb.Deselect(); break;
                case Month.MONTH.March: mMar.CalendarDay = 0; mMar.Deselect(); break;
                case Month.MONTH.April: mApr.CalendarDay = 0; mApr.Deselect(); break;
                case Month.MONTH.May: mMay.CalendarDay = 0; mMay.Deselect(); break;
                case Month.MONTH.June: mJun.CalendarDay = 0; mJun.Deselect(); break;
                case Month.MONTH.July: mJul.CalendarDay = 0; mJul.Deselect(); break;
                case Month.MONTH.August: mAug.CalendarDay = 0; mAug.Deselect(); break;
                case Month.MONTH.September: mSep.CalendarDay = 0; mSep.Deselect(); break;
                case Month.MONTH.October: mOct.CalendarDay = 0; mOct.Deselect(); break;
                case Month.MONTH.November: mNov.CalendarDay = 0; mNov.Deselect(); break;
                case Month.MONTH.December: mDec.CalendarDay = 0; mDec.Deselect(); break;
            }

            selectedDate = NULL_DATE;
        }


        #region properties

        /// <summary>Gets and sets the calendar year</summary>
        [Category("Calendar")]
        public int Year { get { return year; } set { if (value < 1 || value > 2200) return; year = value; SetCalendarYear(year); } }


        /// <summary>Gets the selection date</summary>
        public DateTime SelectedDate { get { return selectedDate; } }

        #endregion

        //set selection date
        public bool SetDate(DateTime dt)
        {
            // Returns false with no change when dt is in another year, which covers every date
            // while year is still 0.
            if (dt.Year != year) return false;
            SetSelectedDay(dt.Month, (byte)dt.Day);
            return true;
        }

        /// <summary>
        /// Writes both flags for the day, so each call replaces that day's earlier turn-off and
        /// events state.
        /// </summary>
        public void SetDateStatus(DateTime date, bool turnOff, bool hasEvents)
        {
            if (date.Year != year) return;

            switch ((Month.MONTH)date.Month)
            {
                case Month.MONTH.January: mJan.SetTurnOff((byte)date.Day, turnOff); mJan.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.February: mFeb.SetTurnOff((byte)date.Day, turnOff); mFeb.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.March: mMar.SetTurnOff((byte)date.Day, turnOff); mMar.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.April: mApr.SetTurnOff((byte)date.Day, turnOff); mApr.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.May: mMay.SetTurnOff((byte)date.Day, turnOff); mMay.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.June: mJun.SetTurnOff((byte)date.Day, turnOff); mJun.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.July: mJul.SetTurnOff((byte)date.Day, turnOff); mJul.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.August: mAug.SetTurnOff((byte)date.Day, turnOff); mAug.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.September: mSep.SetTurnOff((byte)date.Day, turnOff); mSep.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.October: mOct.SetTurnOff((byte)date.Day, turnOff); mOct.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.November: mNov.SetTurnOff((byte)date.Day, turnOff); mNov.SetEvents((byte)date.Day, hasEvents); break;
                case Month.MONTH.December: mDec.SetTurnOff((byte)date.Day, turnOff); mDec.SetEvents((byte)date.Day, hasEvents); break;
            }

        }

        /// <summary>
        /// Returns false for dates outside the current year without consulting any Month.
        /// </summary>
        public bool IsTurnedOff(DateTime date)
        {
            if (date.Year != year) return false;

            bool isTurnOff = false;

            switch ((Month.MONTH)date.Month)
            {
                case Month.MONTH.January: isTurnOff= mJan.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.February: isTurnOff = mFeb.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.March: isTurnOff = mMar.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.April: isTurnOff = mApr.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.May: isTurnOff = mMay.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.June: isTurnOff = mJun.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.July: isTurnOff = mJul.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.August: isTurnOff = mAug.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.September: isTurnOff = mSep.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.October: isTurnOff = mOct.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.November: isTurnOff = mNov.IsTurnOff((byte)date.Day); break;
                case Month.MONTH.December: isTurnOff = mDec.IsTurnOff((byte)date.Day); break;
            }

            return isTurnOff;
        }

        /// <summary>
        /// Same lookup as IsTurnedOff, but it reads the events flag of the day instead.
        /// </summary>
        public bool HasEvents(DateTime date)
        {
            if (date.Year != year) return false;

            bool hasEvents = false;

            switch ((Month.MONTH)date.Month)
            {
                case Month.MONTH.January: hasEvents = mJan.HasEvents((byte)date.Day); break;
                case Month.MONTH.February: hasEvents = mFeb.HasEvents((byte)date.Day); break;
                case Month.MONTH.March: hasEvents = mMar.HasEvents((byte)date.Day); break;
                case Month.MONTH.April: hasEvents = mApr.HasEvents((byte)date.Day); break;
                case Month.MONTH.May: hasEvents = mMay.HasEvents((byte)date.Day); break;
                case Month.MONTH.June: hasEvents = mJun.HasEvents((byte)date.Day); break;
                case Month.MONTH.July: hasEvents = mJul.HasEvents((byte)date.Day); break;
                case Month.MONTH.August: hasEvents = mAug.HasEvents((byte)date.Day); break;
                case Month.MONTH.September: hasEvents = mSep.HasEvents((byte)date.Day); break;
                case Month.MONTH.October: hasEvents = mOct.HasEvents((byte)date.Day); break;
                case Month.MONTH.November: hasEvents = mNov.HasEvents((byte)date.Day); break;
                case Month.MONTH.December: hasEvents = mDec.HasEvents((byte)date.Day); break;
            }

            return hasEvents;
        }

        /// <summary>
        /// Concatenates each Month's DAY_DATA array in this.Controls order, which is z-order,
        /// changed by BringToFront, rather than calendar order. Returns null when no month returns
        /// data. Example: arrays of 2 and then 3 entries first allocate a length-2 array copied at
        /// index 0, then resize to 5 and copy the second array from index 2.
        /// </summary>
        public Month.DAY_DATA[] GetEventsData()
        {
            Month.DAY_DATA[] events = null;
            Month.DAY_DATA[] de = null;
            int iIndex = 0;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Exact type comparison, so controls derived from Month are not included.
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    de = ((Month)this.Controls[i]).GetEventsData();
                    if (de != null)
                    {
                        if (events == null)
                        {
                            iIndex = 0;
                            events = new Month.DAY_DATA[de.Length];
                        }
                        else
                        {
                            iIndex = events.Length;
                            Array.Resize<Month.DAY_DATA>(ref events, events.Length + de.Length);
                        }

                        Array.Copy(de, 0, events, iIndex, de.Length);
                    }
                }
            }

            return events;
        }

        //clear all date selection
        public void ClearAllDateSelection()
        {
            // Only zeroes each month's day number; Deselect is not called, and selectedDate and
            // currentMonth keep their values.
            mJan.CalendarDay = 0;
            mFeb.CalendarDay = 0;
            mMar.CalendarDay = 0;
            mApr.CalendarDay = 0;
            mMay.CalendarDay = 0;
            mJun.CalendarDay = 0;
            mJul.CalendarDay = 0;
            mAug.CalendarDay = 0;
            mSep.CalendarDay = 0;
            mOct.CalendarDay = 0;
            mNov.CalendarDay = 0;
            mDec.CalendarDay = 0;
        }

        /// <summary>
        /// Clears only the month's visual selection, leaving CalendarDay and selectedDate as they
        /// are.
        /// </summary>
        private void DeselectMonth(int month)
        {
            switch ((Month.MONTH)month)
            {
                case Month.MONTH.January: mJan.Deselect(); break;
                case Month.MONTH.February: mFeb.Deselect(); break;
                case Month.MONTH.March: mMar.Deselect(); break;
                case Month.MONTH.April: mApr.Deselect(); break;
                case Month.MONTH.May: mMay.Deselect(); break;
                case Month.MONTH.June: mJun.Deselect(); break;
                case Month.MONTH.July: mJul.Deselect(); break;
                case Month.MONTH.August: mAug.Deselect(); break;
                case Month.MONTH.September: mSep.Deselect(); break;
                case Month.MONTH.October: mOct.Deselect(); break;
                case Month.MONTH.November: mNov.Deselect(); break;
                case Month.MONTH.December: mDec.Deselect(); break;
            }
        }

        /// <summary>
        /// Click handler attached to all twelve months in InitializeComponent.
        /// </summary>
        private void Month_Click(object sender, EventArgs e)
        {
            try
            {
                // currentMonth is updated even when building the date below fails.
                currentMonth = (int)((Month)sender).CalendarMonth;
                // When the month's CalendarDay is 0, as after ClearDaySelection, the DateTime
                // constructor throws and the catch stores NULL_DATE.
                selectedDate = new DateTime(((Month)sender).CalendarYear, (int)((Month)sender).CalendarMonth, (int)((Month)sender).CalendarDay);
            }
            catch
            {
                selectedDate = NULL_DATE;
            }
            // Raised after selectedDate is updated, so Click handlers of this control can read
            // SelectedDate.
            this.OnClick(e);
        }

        /// <summary>
        /// Applies the event to whatever days are currently selected in each Month.
        /// </summary>
        public void AddEvent(int eventID, Color color)
        {
           
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).AddEventToSelectedDays(eventID, color);
                }
            }
        }

        public void AddEvent(DateTime date, int eventID, Color color)
        {

            // Unlike SetDateStatus, there is no year check here: the day is marked in that month
            // of the displayed year, whatever date.Year is.
            switch ((Month.MONTH)date.Month)
            {
                case Month.MONTH.January: mJan.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.February: mFeb.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.March: mMar.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.April: mApr.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.May: mMay.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.June: mJun.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.July: mJul.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.August: mAug.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.September: mSep.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.October: mOct.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.November: mNov.SetEvents((byte)date.Day, eventID, color); break;
                case Month.MONTH.December: mDec.SetEvents((byte)date.Day, eventID, color); break;
            }
        }

        /// <summary>
        /// Recolours eventID wherever it appears, in every Month.
        /// </summary>
        public void ChangeEventColor(int eventID, Color color)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).ChangeEventColor(eventID, color);
                }
            }
        }
        public bool HaveSelectedDays()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // A SelectedDayIndex of -1, the value given in InitializeComponent, means the
                // month has no selected day; any other value counts as a selection.
                if (this.Controls[i].GetType() == typeof(Month) &&
                    ((Month)this.Controls[i]).SelectedDayIndex != -1) return true;
            }
            return false ;
        }

        /// <summary>
        /// This method and the bulk selection and removal methods after it forward to every Month
        /// child through the same exact-type loop.
        /// </summary>
        public void SelectAllMondayToFridayDays()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).SelectAllMondayToFridayDays();
                }
            }
        }

        public void SelectAllSaturdayAndSunday()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).SelectAllSaturdayAndSunday();
                }
            }
        }

        public void DeselectAllDays()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).DeselectAllDays();
                }
            }
        }

        public void SelectAllDays()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).SelectAllDays();
                }
            }
        }

        public void RemoveEvents()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).RemoveAllEvents();
                }
            }
        }

        public void RemoveEventsFromSelectedDays()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).RemoveEventsFromSelectedDays();
                }
            }
        }

        public void RemoveEvent(int eventID)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(Month))
                {
                    ((Month)this.Controls[i]).RemoveEvent(eventID);
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when disposing; the Month children are disposed by
        /// base.Dispose because they are in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the months as 149 by 114 cells placed at x from about 3 to 447 and y 3, 116 and
        /// 229. This forms four columns and three rows in calendar order, from January at the top
        /// left to December at the bottom right. Each month starts with CalendarYear 2008,
        /// CalendarDay 0, SelectedDayIndex -1 and Month_Click as its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.mNov = new Month();
            this.mOct = new Month();
            this.mAug = new Month();
            this.mJul = new Month();
            this.mJun = new Month();
            this.mMay = new Month();
            this.mApr = new Month();
            this.mMar = new Month();
            this.mFeb = new Month();
            this.mJan = new Month();
            this.mDec = new Month();
            this.mSep = new Month();

            this.SuspendLayout();

            //month 10
            this.mNov.BackColor = Color.FromArgb(231,231,231);
            this.mNov.CalendarDay = 0;
            this.mNov.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.November;
            this.mNov.CalendarYear = 2008;
            this.mNov.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mNov.ForeColor = System.Drawing.Color.White;
            this.mNov.Location = new System.Drawing.Point(299, 229);
            this.mNov.Name = "mNov";
            this.mNov.SelectedDayIndex = -1;
            this.mNov.Size = new System.Drawing.Size(149, 114);
            this.mNov.TabIndex = 31;
            this.mNov.Text = "month10";
            this.mNov.Click += new EventHandler(Month_Click);
            
            //month 11
            this.mOct.BackColor = Color.FromArgb(231, 231, 231);
            this.mOct.CalendarDay = 0;
            this.mOct.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.October;
            this.mOct.CalendarYear = 2008;
            this.mOct.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mOct.ForeColor = System.Drawing.Color.White;
            this.mOct.Location = new System.Drawing.Point(151, 229);
            this.mOct.Name = "mOct";
            this.mOct.SelectedDayIndex = -1;
            this.mOct.Size = new System.Drawing.Size(149, 114);
            this.mOct.TabIndex = 30;
            this.mOct.Text = "month11";
            this.mOct.Click += new EventHandler(Month_Click);
            
            //month 5
            this.mAug.BackColor = Color.FromArgb(231, 231, 231);
            this.mAug.CalendarDay = 0;
            this.mAug.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.August;
            this.mAug.CalendarYear = 2008;
            this.mAug.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAug.ForeColor = System.Drawing.Color.White;
            this.mAug.Location = new System.Drawing.Point(447, 116);
            this.mAug.Name = "mAug";
            this.mAug.SelectedDayIndex = -1;
            this.mAug.Size = new System.Drawing.Size(149, 114);
            this.mAug.TabIndex = 28;
            this.mAug.Text = "month5";
            this.mAug.Click += new EventHandler(Month_Click);
            
            //month 6
            this.mJul.BackColor = Color.FromArgb(231, 231, 231);
            this.mJul.CalendarDay = 0;
            this.mJul.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.July;
            this.mJul.CalendarYear = 2008;
            this.mJul.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mJul.ForeColor = System.Drawing.Color.White;
            this.mJul.Location = new System.Drawing.Point(299, 116);
            this.mJul.Name = "mJul";
            this.mJul.SelectedDayIndex = -1;
            this.mJul.Size = new System.Drawing.Size(149, 114);
            this.mJul.TabIndex = 27;
            this.mJul.Text = "month6";
            this.mJul.Click += new EventHandler(Month_Click);
            
            //month 7
            this.mJun.BackColor = Color.FromArgb(231, 231, 231);
            this.mJun.CalendarDay = 0;
            this.mJun.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.June;
            this.mJun.CalendarYear = 2008;
            this.mJun.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mJun.ForeColor = System.Drawing.Color.White;
            this.mJun.Location = new System.Drawing.Point(151, 116);
            this.mJun.Name = "mJun";
            this.mJun.SelectedDayIndex = -1;
            this.mJun.Size = new System.Drawing.Size(149, 114);
            this.mJun.TabIndex = 26;
            this.mJun.Text = "month7";
            this.mJun.Click += new EventHandler(Month_Click);
            
            //month 8
            this.mMay.BackColor = Color.FromArgb(231, 231, 231);
            this.mMay.CalendarDay = 0;
            this.mMay.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.May;
            this.mMay.CalendarYear = 2008;
            this.mMay.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMay.ForeColor = System.Drawing.Color.White;
            this.mMay.Location = new System.Drawing.Point(3, 116);
            this.mMay.Name = "mMay";
            this.mMay.SelectedDayIndex = -1;
            this.mMay.Size = new System.Drawing.Size(149, 114);
            this.mMay.TabIndex = 25;
            this.mMay.Text = "month8";
            this.mMay.Click += new EventHandler(Month_Click);
            
            //month 3
            this.mApr.BackColor = Color.FromArgb(231, 231, 231);
            this.mApr.CalendarDay = 0;
            this.mApr.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.April;
            this.mApr.CalendarYear = 2008;
            this.mApr.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mApr.ForeColor = System.Drawing.Color.White;
            this.mApr.Location = new System.Drawing.Point(447, 3);
            this.mApr.Name = "mApr";
            this.mApr.SelectedDayIndex = -1;
            this.mApr.Size = new System.Drawing.Size(149, 114);
            this.mApr.TabIndex = 24;
            this.mApr.Text = "month3";
            this.mApr.Click += new EventHandler(Month_Click);
            
            //month 4
            this.mMar.BackColor = Color.FromArgb(231, 231, 231);
            this.mMar.CalendarDay = 0;
            this.mMar.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.March;
            this.mMar.CalendarYear = 2008;
            this.mMar.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mMar.ForeColor = System.Drawing.Color.White;
            this.mMar.Location = new System.Drawing.Point(299, 3);
            this.mMar.Name = "mMar";
            this.mMar.SelectedDayIndex = -1;
            this.mMar.Size = new System.Drawing.Size(149, 114);
            this.mMar.TabIndex = 23;
            this.mMar.Text = "month4";
            this.mMar.Click += new EventHandler(Month_Click);
            
            //month 2
            this.mFeb.BackColor = Color.FromArgb(231, 231, 231);
            this.mFeb.CalendarDay = 0;
            this.mFeb.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.February;
            this.mFeb.CalendarYear = 2008;
            this.mFeb.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mFeb.ForeColor = System.Drawing.Color.White;
            this.mFeb.Location = new System.Drawing.Point(151, 3);
            this.mFeb.Name = "mFeb";
            this.mFeb.SelectedDayIndex = -1;
            this.mFeb.Size = new System.Drawing.Size(149, 114);
            this.mFeb.TabIndex = 22;
            this.mFeb.Text = "month2";
            this.mFeb.Click += new EventHandler(Month_Click);
            
            //month 1
            this.mJan.BackColor = Color.FromArgb(231, 231, 231);
            this.mJan.CalendarDay = 0;
            this.mJan.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.January;
            this.mJan.CalendarYear = 2008;
            this.mJan.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mJan.ForeColor = System.Drawing.Color.White;
            this.mJan.Location = new System.Drawing.Point(4, 3);
            this.mJan.Name = "mJan";
            this.mJan.SelectedDayIndex = -1;
            this.mJan.Size = new System.Drawing.Size(149, 114);
            this.mJan.TabIndex = 21;
            this.mJan.Text = "month1";
            this.mJan.Click += new EventHandler(Month_Click);
           
            //month 9
            this.mDec.BackColor = Color.FromArgb(231, 231, 231);
            this.mDec.CalendarDay = 0;
            this.mDec.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.December;
            this.mDec.CalendarYear = 2008;
            this.mDec.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDec.ForeColor = System.Drawing.Color.White;
            this.mDec.Location = new System.Drawing.Point(447, 229);
            this.mDec.Name = "mDec";
            this.mDec.SelectedDayIndex = -1;
            this.mDec.Size = new System.Drawing.Size(149, 114);
            this.mDec.TabIndex = 32;
            this.mDec.Text = "month9";
            this.mDec.Click += new EventHandler(Month_Click);
            
            //month 12
            this.mSep.BackColor = Color.FromArgb(231, 231, 231);
            this.mSep.CalendarDay = 0;
            this.mSep.CalendarMonth = WhiteHorn.Calendar.Month.MONTH.September;
            this.mSep.CalendarYear = 2008;
            this.mSep.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSep.ForeColor = System.Drawing.Color.White;
            this.mSep.Location = new System.Drawing.Point(3, 229);
            this.mSep.Name = "mSep";
            this.mSep.SelectedDayIndex = -1;
            this.mSep.Size = new System.Drawing.Size(149, 114);
            this.mSep.TabIndex = 29;
            this.mSep.Text = "month12";
            this.mSep.Click += new EventHandler(Month_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(231, 231, 231);

            this.Controls.Add(this.mNov);
            this.Controls.Add(this.mOct);
            this.Controls.Add(this.mAug);
            this.Controls.Add(this.mJul);
            this.Controls.Add(this.mJun);
            this.Controls.Add(this.mMay);
            this.Controls.Add(this.mApr);
            this.Controls.Add(this.mMar);
            this.Controls.Add(this.mFeb);
            this.Controls.Add(this.mJan);
            this.Controls.Add(this.mDec);
            this.Controls.Add(this.mSep);
            this.Font = new Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Calendar";
            this.Size = new System.Drawing.Size(603, 349);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
