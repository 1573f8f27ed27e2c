/*
 * Draws one month as a grid of 7 columns by 6 rows of Day cells over a fixed bitmap background,
 * and lets the user pick days with the mouse. CreateCalendar rebuilds the 42 cells whenever the
 * month or year changes. It gives the leading and trailing cells numbers of 40 and up, so they are
 * blank and unclickable, and it computes four block rectangles that narrow hit tests. MouseMove
 * records the cell under the pointer in dayIndex, MouseDown marks the control selected and brings
 * it to the front, and Click then toggles the recorded cell. The other methods look cells up by
 * day number to set flags, attach event data, select groups of days, or encode the selection as a
 * hex bit mask.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WhiteHorn.Calendar
{
    public class Month : Control
    {
        #region WINDOWS MESSAGES
        const int WM_NULL = 0;
        const int WM_PAINT = 0x000F;
        const int WM_ERASEBKGND = 0x0014;
        const int WM_NCPAINT = 0x0085;
        #endregion

        /// <summary>
        /// Grid origin and spacing in pixels. The cell at (column, row) starts at x = 5 + (Width +
        /// 3) * column and y = 29 + (Height + 3) * row, so with 17x11 cells, column 2 row 1 sits at
        /// (45, 43).
        /// </summary>
        const int LEFT_OFFSET = 5;
        const int TOP_OFFSET = 29;
        const int X_CELL_OFFSET = 3;
        const int Y_CELL_OFFSET = 3;
        const int MONTH_NAME_LEFT_OFFSET = 0;
        /// <summary>
        /// Vertical position of the month name; OnPaint centres the name horizontally.
        /// </summary>
        const int MONTH_NAME_TOP_OFFSET = 4;

        #region PUBLIC DATA
        /// <summary>
        /// One entry returned by GetEventsData: the calendar date of a cell that has an event, and
        /// the data stored on that cell.
        /// </summary>
        public struct DAY_DATA
        {
            public System.DateTime date;
            public object data;
            public DAY_DATA(DateTime dt, object value)
            {
                date = dt;
                data = value;
            }
        }
        #endregion /* PUBLIC DATA */

        #region PROPERTIES
        [Category("MONTH")]
        public MONTH CalendarMonth
        {
            get { return (MONTH)monthNumber; }
            // Rebuilds the cells for the new month, then re-applies the remembered day. That day
            // is re-selected if it exists; otherwise it is clamped, so day 31 carried into a
            // 30-day month becomes 1.
            set { monthNumber = (byte)value; CreateCalendar(); CalendarDay = day; }
        }

        [Category("MONTH")]
        public int CalendarYear
        {
            get { return year; }
            set
            {
                // Years outside 1 to 2200 are ignored and leave the calendar unchanged.
                if ((value > 0) && (value <= 2200))
                {
                    year = value; CreateCalendar();
                    Invalidate();
                }
            }
        }

        [Category("MONTH")]
        public byte CalendarDay
        {
            get
            {
                // Returns the number of the cell at selectedDayIndex, or 0 when no cell is
                // selected, and caches the result in day.
                if (selectedDayIndex != -1)
                    day = days[selectedDayIndex].Number;
                else
                    day = 0;
                return day;
            }
            set
            {
                // A value of 0 clears the single selection. Any other value outside 1 to the
                // month's last day becomes 1, so 30 in February gives 1.
                if (value == 0) { if (selectedDayIndex != -1) days[selectedDayIndex].Selected = false; selectedDayIndex = -1; day = value; }
                else
                {
                    byte LastDay = (byte)(MonthDays(monthNumber, year));
                    if ((value < 1) || (value > LastDay)) value = 1;
                    day = value;
                }
                // The first cell whose number matches is selected. Numbers are unique within the
                // grid because padding cells start at 40. A nonzero day also marks the control
                // selected, brings it to the front and takes focus.
                selected = !(day == 0);
                for (int i = 0; i < days.Length; i++)
                    if (days[i].Number == day)
                    {
                        selectedDayIndex = i;
                        days[i].Selected = true;
                        break;
                    }
                RefreshBackground();
                if (selected)
                    Focus();
                Invalidate();
            }
        }

        /// <summary>
        /// Setting this index directly changes no cell's Selected flag.
        /// </summary>
        public int SelectedDayIndex
        {
            get { return selectedDayIndex; }
            set { selectedDayIndex = value; }
        }
        #endregion

        #region COSTRUTTORE
        public Month()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // Both background fields hold the same RES bitmap, and the control takes its size from
            // it; Month_Resize holds the control at that size.
            bmpBkNormal = RES.mese_attiv_big;
            bmpBkSelected = RES.mese_attiv_big;
            Size = bmpBkNormal.Size;


            this.monthNumber = (byte)System.DateTime.Now.Month;
            this.year = System.DateTime.Now.Year;

            // The cells must exist before RefreshBackground runs, because it reads days through
            // selectedDayIndex.
            CreateCalendar();

            if (BackgroundImage != null) { BackgroundImage.Dispose(); BackgroundImage = null; }
            // selected starts false, so this call clears any selection and sends the control to
            // the back.
            RefreshBackground();
        }

        /// <summary>
        /// Builds the given month with the days of a day mask selected. hexDays holds a year: 12
        /// months of 8 hex digits, January first, and bit d-1 of a month's value is day d (the
        /// layout GetCronData reads). A string too short for this month selects no day.
        /// </summary>
        public Month(MONTHS_AND_DAYS.MONTH month, int year, bool selected, string hexDays) : this()
        {
            // this() has already built the current month, so the calendar is rebuilt here for the
            // requested month and year.
            this.monthNumber = (byte)month;
            this.year = year;
            CreateCalendar();

            this.selected = selected;
            RefreshBackground();

            // The month's 8 digits start at (month - 1) * 8. For March (3) the string needs at
            // least 24 characters and digits 16 to 23 are read; a value of 00000005 there selects
            // days 1 and 3.
            if (hexDays.Length >= (int)month * 8)
            {
                long mask = Convert.ToInt64(hexDays.Substring(((int)month - 1) * 8, 8), 16);
                // Only cells numbered 1 to 31 are touched, so padding cells stay unselected, while
                // each real day is set or cleared from its bit.
                for (int i = 0; i < days.Length; i++)
                    if ((days[i].Number > 0) && (days[i].Number < 32))
                        days[i].Selected = (mask & (1L << (days[i].Number - 1))) != 0;
            }
        }

        #endregion

        #region METODI
        /// <summary>
        /// The selected days as a day mask of 8 hex digits: bit d-1 is day d.
        /// </summary>
        public string GetSelectedDays()
        {
            // Days 1 to 31 fit in 31 bits, so x8 gives exactly eight lowercase hex digits. For
            // example, days 1 and 3 selected give 00000005.
            long mask = 0;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Selected && (days[i].Number > 0) && (days[i].Number < 32))
                    mask |= 1L << (days[i].Number - 1);
            return String.Format("{0:x8}", mask);
        }

        public MONTHS_AND_DAYS.MONTH GetMonth()
        {
            return (MONTHS_AND_DAYS.MONTH)monthNumber;
        }

        /// <summary>
        /// Keeps the z-order and the single selection in step with the selected flag. A selected
        /// month is brought in front of its siblings. An unselected one is sent to the back and
        /// unselects only the cell at selectedDayIndex, so other cells picked by multi-selection
        /// stay selected.
        /// </summary>
        private void RefreshBackground()
        {
            if (selected)
            {
                if (selectedDayIndex != -1) day = days[selectedDayIndex].Number;
                BringToFront();
            }
            else
            {
                if (selectedDayIndex != -1) days[selectedDayIndex].Selected = false;		// Turn off the Selected Day
                selectedDayIndex = -1;
                day = 0;
                SendToBack();
            }
        }

        /// <summary>
        /// After the repaint the normal background shows, unless the control still holds focus.
        /// </summary>
        public void Deselect()
        {
            this.selected = false;
            RefreshBackground();
            Invalidate();
        }

        private void CreateCalendar()
        {
            DateTime dt = new DateTime(year, monthNumber, 1);
            monthName = dt.ToString("MMMM");  //Which Month?
            // Shifts DayOfWeek so that Monday is column 0 and Sunday column 6. A month starting on
            // Sunday (0) therefore gets (0 + 6) % 7 = 6 leading padding cells.
            byte firstDay = (byte)(((int)dt.DayOfWeek + 6) % 7);  // Which day of week is the first day? (Monday = 0)
            byte firstmonthDay = firstDay;
            byte ycell = 0, xcell = 0;
            Point pt = new Point(0, 0);

            pt.X = LEFT_OFFSET; pt.Y = TOP_OFFSET;
            // Leading padding cells are numbered 40, 41 and so on, so they count as numberless and
            // never match a real day.
            for (int i = 0; i < firstmonthDay; i++)
            {
                days[i] = new Day((byte)(40 + i), pt);
                xcell++;
                if (xcell > 6) { xcell = 0; ycell++; }
                // xcell wraps into the next row after column 6. The position is computed after
                // advancing, so pt always holds the place of the next cell.
                pt.X = LEFT_OFFSET + ((days[i].Width + X_CELL_OFFSET) * xcell);
                pt.Y = TOP_OFFSET + ((days[i].Height + Y_CELL_OFFSET) * ycell);
            }
            int month_end = MonthDays(monthNumber, year);
            for (int i = 0; i < month_end; i++)
            {
                days[i + firstmonthDay] = new Day((byte)(i + 1), pt);
                // A cell whose number equals the remembered day is re-selected, so a selection
                // survives a month or year change when that day exists.
                if ((i + 1) == day) { selectedDayIndex = i + firstmonthDay; days[selectedDayIndex].Selected = true; }
                xcell++;
                if (xcell > 6) { xcell = 0; ycell++; }
                pt.X = LEFT_OFFSET + ((days[i].Width + X_CELL_OFFSET) * xcell);
                pt.Y = TOP_OFFSET + ((days[i].Height + Y_CELL_OFFSET) * ycell);
            }
            // Trailing padding fills the grid to 42 cells, numbered on from 40 plus the leading
            // count, so no number repeats. A 31-day month starting on Sunday gives 6 + 31 + 5
            // cells.
            for (int i = 0; i < (42 - month_end - firstmonthDay); i++)
            {
                days[i + month_end + firstmonthDay] = new Day((byte)(40 + firstmonthDay + i), pt);
                xcell++;
                if (xcell > 6) { xcell = 0; ycell++; }
                pt.X = LEFT_OFFSET + ((days[i].Width + X_CELL_OFFSET) * xcell);
                pt.Y = TOP_OFFSET + ((days[i].Height + Y_CELL_OFFSET) * ycell);
            }

            // The four maps split the grid into blocks: rows 0 to 2 by columns 0 to 3 and by
            // columns 4 to 6, then rows 3 to 5 the same way. Together they cover each of the 42
            // indexes once.
            map[0] = map1;
            map[1] = map2;
            map[2] = map3;
            map[3] = map4;

            for (int i = 0; i < map.Length; i++)
            {
                // The rectangle starts far to the bottom right with zero size. Each map lists its
                // top-left cell first, so that cell fixes the origin, and later cells only stretch
                // the right and bottom edges out to their BoundingBox.
                Rectangle r = new Rectangle(99999, 99999, 0, 0);
                for (int j = 0; j < map[i].Length; j++)
                {
                    if (r.X > days[map[i][j]].Location.X)
                        r.X = days[map[i][j]].Location.X;
                    if (r.Y > days[map[i][j]].Location.Y)
                        r.Y = days[map[i][j]].Location.Y;
                    if (r.Right < days[map[i][j]].BoundingBox.Right)
                        r.Width = days[map[i][j]].BoundingBox.Right - r.X;
                    if (r.Bottom < days[map[i][j]].BoundingBox.Bottom)
                        r.Height = days[map[i][j]].BoundingBox.Bottom - r.Y;
                }
                // grid[i] bounds block i, and Month_MouseMove tests these four rectangles before
                // testing the cells inside them.
                grid[i] = r;
            }
        }

        private int MonthDays(int month, int year)
        {
            const int FEBRUARY = 2;

            // Uses Gregorian month lengths, and February follows IsLeapYear.
            switch (month)
            {
                case FEBRUARY:
                    if (IsLeapYear(year))
                        return 29;
                    else
                        return 28;
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30;
                default:
                    return 31;
            }
        }

        private Boolean IsLeapYear(int year)
        {
            // A year is leap if it is divisible by 4 but not by 100, or divisible by 400, so 2000
            // is leap and 1900 is not.
            return((year % 4 == 0) && (year % 100 != 0) ) || (year % 400 == 0);
        }


        public void SetTurnOff(byte day, bool val)
        {
            // Looks the cell up by number and stops at the first match; day 0 does nothing.
            // Nothing here invalidates, so the change shows on the next repaint.
            if (day == 0) return;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day) { days[i].TurnOff = val; RefreshBackground(); break; }
        }

        public bool IsTurnOff(byte day)
        {
            // Returns false for 0 or for a number that no cell carries.
            if (day == 0) return false;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day) return days[i].TurnOff;
            return false;
        }

        /// <summary>
        /// Setting or clearing the flag also drops the cell's data, so GetEventData then returns
        /// null.
        /// </summary>
        public void SetEvents(byte day, bool val)
        {
            if (day == 0) return;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day) { days[i].Event = val; days[i].Data = null; RefreshBackground(); break; }
        }

        /// <summary>
        /// Marks the day as an event with the given data and color. When several calls target one
        /// day, the last one wins.
        /// </summary>
        public void SetEvents(byte day, object data, Color color)
        { 
            if (day == 0) return; 
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day)
                {
                    days[i].Event = true;
                    days[i].Data = data;
                    days[i].EventBackColor = color;
                    RefreshBackground();
                    break;
                }
        }

        public void SetEvents(byte day, object data)
        { SetEvents(day, data, Day.DEFAULT_EVENT_BACKGROUND_COLOR); }

        public bool HasEvents(byte day)
        {
            if (day == 0) return false;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day) return days[i].Event;
            return false;
        }

        public object GetEventData(byte day)
        {
            if (day == 0) return null;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Number == day)
                {
                    // Data is returned only while the event flag is set, so data left behind after
                    // the flag is cleared stays hidden.
                    if (days[i].Event == false) { return null; }
                    else return days[i].Data;
                }
            return null;
        }

        public Month.DAY_DATA[] GetEventsData()
        {
            // Returns null rather than an empty array when no cell has an event. Otherwise the
            // array grows by one per event, in grid order, with each date built from the cell
            // number plus this month and year.
            Month.DAY_DATA[] events = null;
            for (int i = 0; i < days.Length; i++)
                if (days[i].Event == true)
                    if (events == null) { events = new Month.DAY_DATA[1]; events[0] = new Month.DAY_DATA(new DateTime(year, monthNumber, days[i].Number), days[i].Data); }
                    else { Array.Resize(ref events, events.Length + 1); events[events.Length - 1] = new Month.DAY_DATA(new DateTime(year, monthNumber, days[i].Number), days[i].Data); }
            return events;
        }

        /// <summary>
        /// Gives every selected cell the same data and color, and leaves the selection in place.
        /// </summary>
        public void AddEventToSelectedDays(object data, Color fillColor)
        {
            for (int j = 0; j < days.Length; j++)
                if (days[j].Selected)
                {
                    days[j].EventBackColor = fillColor;
                    days[j].Event = true;
                    days[j].Data = data;
                }
            Invalidate();
        }

        public void ChangeEventColor(int eventID, Color fillColor)
        {
            // Recolors every cell whose data, read as an int, equals eventID.
            for (int j = 0; j < days.Length; j++)
                if ((days[j].Data != null) && ((int)days[j].Data == eventID))
                    days[j].EventBackColor = fillColor;
            Invalidate();
        }

        public void SelectAllMondayToFridayDays()
        {
            // Clears every cell first, then selects each real day from Monday to Friday.
            // selectedDayIndex ends on the last cell chosen.
            for (int j = 0; j < days.Length; j++)
            {
                days[j].Selected = false;
                try
                {
                    if ((days[j].Number > 0) && (days[j].Number < 32))
                    {
                        DateTime dt = new DateTime(year, monthNumber, days[j].Number);
                        if ((dt.DayOfWeek != DayOfWeek.Saturday) && (dt.DayOfWeek != DayOfWeek.Sunday))
                        {
                            days[j].Selected = true;
                            selectedDayIndex = j;
                        }
                    }
                }
                catch { }
            }
            Invalidate();
        }

        public void SelectAllSaturdayAndSunday()
        {
            // Same pass as the weekday selection, but it keeps Saturdays and Sundays instead.
            for (int j = 0; j < days.Length; j++)
            {
                days[j].Selected = false;
                try
                {
                    if ((days[j].Number > 0) && (days[j].Number < 32))
                    {
                        DateTime dt = new DateTime(year, monthNumber, days[j].Number);
                        if ((dt.DayOfWeek == DayOfWeek.Saturday) || (dt.DayOfWeek == DayOfWeek.Sunday))
                        {
                            days[j].Selected = true;
                            selectedDayIndex = j;
                        }
                    }
                }
                catch { }
            }
            Invalidate();
        }

        public void DeselectAllDays()
        {
            // Clears every cell's selection, without touching events or the control's selected
            // flag.
            for (int j = 0; j < days.Length; j++) days[j].Selected = false;
            selectedDayIndex = -1;
            Invalidate();
        }

        public void SelectAllDays()
        {
            // Selects each cell numbered 1 to 31 and leaves the padding cells clear.
            for (int j = 0; j < days.Length; j++)
            {
                days[j].Selected = false;
                try
                {
                    if ((days[j].Number > 0) && (days[j].Number < 32))
                    {
                        DateTime dt = new DateTime(year, monthNumber, days[j].Number);
                        days[j].Selected = true;
                        selectedDayIndex = j;
                    }
                }
                catch { }
            }
            Invalidate();
        }

        /// <summary>
        /// Clears the event flag and the selection on every cell. The stored data stays on the
        /// cells, but GetEventData no longer returns it.
        /// </summary>
        public void RemoveAllEvents()
        {
            for (int j = 0; j < days.Length; j++)
            {
                days[j].Event = false;
                days[j].Selected = false;
            }
            selectedDayIndex = -1;
            Invalidate();
        }

        public void RemoveEvent(int eventID)
        {
            // Clears the event and the selection of each cell whose data, read as an int, equals
            // eventID.
            for (int j = 0; j < days.Length; j++)
                if ((days[j].Data != null) && ((int)days[j].Data == eventID))
                {
                    days[j].Event = false;
                    days[j].Selected = false;
                }
            Invalidate();
        }

        /// <summary>
        /// Drops the events of all selected cells, unselects them and resets selectedDayIndex.
        /// </summary>
        public void RemoveEventsFromSelectedDays()
        {
            for (int j = 0; j < days.Length; j++)
                if (days[j].Selected == true)
                {
                    days[j].Event = false;
                    days[j].Selected = false;
                }
            selectedDayIndex = -1;
            Invalidate();
        }
        #endregion

        #region PAINT

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Uses the selected bitmap while the control has focus or is marked selected.
            if (ContainsFocus || selected) pe.Graphics.DrawImageUnscaled(bmpBkSelected, 0, 0);
            else pe.Graphics.DrawImageUnscaled(bmpBkNormal, 0, 0);

            SizeF sz = pe.Graphics.MeasureString(monthName, Font);			// Centered the Month string
            // Centres the month name by halving the space left beside its measured width, so a
            // 150-wide control with 50-wide text starts the name at x = 50.
            Point pt = new Point((this.Width - (int)sz.Width) >> 1, MONTH_NAME_TOP_OFFSET);
            pe.Graphics.DrawString(monthName, Font, new SolidBrush(ForeColor), (float)pt.X, (float)pt.Y);
            // Cells paint after the background and the name, in index order, so a cell's outline
            // lies over any neighbours drawn before it.
            for (int i = 0; i < days.Length; i++)
                days[i].Paint(pe.Graphics);

            base.OnPaint(pe);

        }

        #endregion /* PAINT */

        #region EVENTI
        private void Month_Resize(object sender, EventArgs e)
        {
            // Undoes any resize, so the control always matches the background bitmap.
            Size = bmpBkNormal.Size;
        }

        /// <summary>
        /// Index of the cell under the pointer at the last MouseMove, or -1; Month_Click acts on
        /// it.
        /// </summary>
        int dayIndex = -1;

        private void Month_MouseMove(object sender, MouseEventArgs e)
        {
            int g = -1;
            // Finds the block that contains the pointer first, then hit-tests only that block's
            // cells. Disabled and padding cells never hit, which leaves dayIndex at -1 and the
            // default cursor.
            for (int i = 0; i < grid.Length; i++)
                if (grid[i].Contains(e.X, e.Y))
                {
                    g = i;
                    break;
                }
            this.Cursor = Cursors.Default;
            dayIndex = -1;
            if (g != -1)
            {
                for (int j = 0; j < map[g].Length; j++)
                    if (days[map[g][j]].HitTest(e.X, e.Y))
                    {
                        dayIndex = map[g][j];
                        this.Cursor = Cursors.Hand;
                        break;
                    }
            }
        }

        private void Month_Click(object sender, EventArgs e)
        {
            if (dayIndex != -1)
            {
                // With multiselection on, earlier selections stay; otherwise the previously
                // selected cell is cleared first.
                if (!multiselection)
                    if (selectedDayIndex != -1)
                        days[selectedDayIndex].Selected = false;
                selectedDayIndex = dayIndex;
                // With flipping on, a click toggles the cell, and unselecting it leaves
                // selectedDayIndex at -1.
                if (flipSelectionEnabled)
                {
                    days[selectedDayIndex].Selected = !(days[selectedDayIndex].Selected);		// Flip Selection
                    selectedDayIndex = days[selectedDayIndex].Selected ? selectedDayIndex : -1;		// If Not Selected set it to -1
                }
                else days[selectedDayIndex].Selected = true;
            }

            // The control comes to the front even when the click missed every cell.
            BringToFront();
            Invalidate();
        }

        private void Month_MouseDown(object sender, MouseEventArgs e)
        {

            // Runs before Click, so focus and the selected flag are already set when Click picks
            // the cell.
            Focus();

            selected = true;
            RefreshBackground();
            Invalidate();
        }
        #endregion

        #region plus

        string monthName;						// Current Month as a string 
        int year;                              // Current Year
        byte monthNumber;						// Current Month number
        Bitmap bmpBkNormal;
        Bitmap bmpBkSelected;
        bool selected = false;
        /// <summary>
        /// Remembered day used to restore the selection across rebuilds; 0 means none.
        /// </summary>
        byte day = 0;	// Current Day
        /// <summary>
        /// Both flags are true and nothing in this class changes them, so each click toggles its
        /// own cell and leaves the others selected.
        /// </summary>
        bool multiselection = true;
        bool flipSelectionEnabled = true;

        //day square object
        Day[] days = new Day[42];

        //map to hit calendar gap 
        byte[] map1 = { 0, 1, 2, 3, 7, 8, 9, 10, 14, 15, 16, 17 };
        byte[] map2 = { 4, 5, 6, 11, 12, 13, 18, 19, 20 };
        byte[] map3 = { 21, 22, 23, 24, 28, 29, 30, 31, 35, 36, 37, 38 };
        byte[] map4 = { 25, 26, 27, 32, 33, 34, 39, 40, 41 };

        /// <summary>
        /// Filled from map1 to map4 by CreateCalendar, and grid holds the rectangle of each block.
        /// </summary>
        byte[][] map = new byte[4][];
        Rectangle[] grid = new Rectangle[4];

        /// <summary>
        /// Index into days of the most recently selected cell, or -1. Under multi-selection, other
        /// cells may also be selected.
        /// </summary>
        int selectedDayIndex = -1;

        #region INTERNAL TYPES
        /// <summary>
        /// Values match DateTime month numbers, so casts between this enum and monthNumber need no
        /// mapping.
        /// </summary>
        public enum MONTH
        {
            January = 1, February, March, April, May, June, July, August, September, October, November, December
        }
        #endregion

        #endregion

        #region INITIALIZE COMPONENT
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Month));
            this.SuspendLayout();
            // 
            // Month
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.Font = new System.Drawing.Font("Verdana", 7.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Click += new System.EventHandler(this.Month_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Month_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Month_MouseMove);
            this.Resize += new System.EventHandler(this.Month_Resize);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion /* INITIALIZE COMPONENT */
    }

}
