/*
 * Models one cell of a month grid: its day number, its position and size inside the owning
 * control, a set of status flags, and the colors and font used to draw it. The constructor sets
 * the default colors and font, then centres the number text once for the given location. Setting
 * Location re-centres that text point, but changing Font, Size or Number does not. Paint fills the
 * cell with the color that BackColor picks from the status flags, writes the number unless the
 * cell has none, and outlines the cell when it is selected. HitTest reports whether a point falls
 * on a usable cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace WhiteHorn.Calendar
{
    public class Day
    {
        /// <summary>
        /// Shared by every cell, and Month passes it as the event color when a caller gives none.
        /// </summary>
        public static Color DEFAULT_EVENT_BACKGROUND_COLOR =
            Color.FromArgb(48, 126, 206);

        /// <summary>
        /// The flags are independent and more than one can be set at once; BackColor decides which
        /// of them shows.
        /// </summary>
        public struct STATUS
        {
            public bool disabled;
            public bool turnOff;
            public bool noNumber;
            public bool selected;
            public bool hasEvent;
        }

        /// <summary>
        /// Cell size in pixels. Month lays out its grid from this size, so every cell is 17 by 11
        /// unless the size is changed.
        /// </summary>
        Size size = new Size(17, 11);                               //dimensioni casella
        Point location = new Point(0, 0);                           //locazione  nel control

        /// <summary>
        /// Top-left point for the number text, derived from location so that the text sits centred
        /// in the cell.
        /// </summary>
        Point textLocation;                                     //dove stampare
        Color bkColor;
        Color foreColor;
        Color selectedBkColor;
        Color disabledBkColor;
        Color noNumberBkColor;
        Color turnOffBkColor;
        Color eventBkColor;

        Color bboxColor;

        SolidBrush bkBrush;
        Pen selectedPen;
        SolidBrush fontBrush;
        Font font;

        /// <summary>
        /// Opaque payload. Month stores event data here and reads it back, comparing it as an int
        /// event ID in some methods.
        /// </summary>
        object data;        // Extra data to store day attributes

        /// <summary>
        /// Values 1 to 31 are drawn. A value of 0 or anything above 31 marks the cell as having no
        /// number.
        /// </summary>
        byte day = 1; ////Day number
        STATUS status;

        /// <summary>
        /// A number of 0 or above 31 sets noNumber, so such a cell is painted blank and HitTest
        /// never reports it.
        /// </summary>
        public Day(byte d, Point loc)
        {
            day = d;
            if ((day > 31) || (day == 0))
                status.noNumber = true;
            location = loc;

            //set default properties
            foreColor = Color.White;
            bkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            selectedBkColor = System.Drawing.Color.FromArgb(186, 186, 186);
            disabledBkColor = System.Drawing.Color.FromArgb(206, 206, 206);
            noNumberBkColor = System.Drawing.Color.FromArgb(206, 206, 206);
            turnOffBkColor = System.Drawing.Color.FromArgb(130, 130, 130);
            eventBkColor = DEFAULT_EVENT_BACKGROUND_COLOR;
            bboxColor = System.Drawing.Color.Red;
            // The font and size must be in place before SetTextLocation runs, because it measures
            // the number with this.font and centres it within Width and Height.
            font = new Font("Verdana", 7.0f);
            textLocation = SetTextLocation(location);                   //la posizione fissa del testo nel box
            bkBrush = new SolidBrush(bkColor);
            fontBrush = new SolidBrush(foreColor);
            selectedPen = new Pen(bboxColor, 1.0f);
        }

        public Day(byte d, int x, int y) : this(d, new Point(x, y)) { }

        public Day(byte d) : this(d, new Point(0, 0)) { }

        /// <summary>
        /// Draws in three layers: first the background fill, then the number, then the selection
        /// outline on top.
        /// </summary>
        public virtual void Paint(Graphics g)
        {
            // A null Graphics draws nothing.
            if (g == null)
                return;

            bkBrush.Color = this.BackColor;
            g.FillRectangle(bkBrush, BoundingBox);

            if (status.noNumber == false)
            {

                fontBrush.Color = this.foreColor;
                g.DrawString(day.ToString(), Font, fontBrush, textLocation.X, textLocation.Y);
            }

            if (status.selected == true)
            {

                selectedPen.Color = this.bboxColor;
                // The outline starts one pixel up and left of the cell and is one pixel larger, so
                // it frames the fill rather than covering its edge.
                g.DrawRectangle(selectedPen, location.X - 1, location.Y - 1, this.Width + 1, this.Height + 1);
            }
        }

        public byte Number
        {
            get { return day; }
            // A value of 0 or above 31 sets noNumber, but any other value leaves the flag as it
            // was. The text point also stays where it was last measured.
            set
            {
                day = value;
                if ((day > 31) || (day == 0))
                    status.noNumber = true;
            }
        }

        /// <summary>
        /// STATUS is a struct, so the getter returns a copy. Changing a field of that copy leaves
        /// the cell unchanged; assign the whole struct back or use the flag properties below.
        /// </summary>
        public STATUS Status
        {
            get { return status; }
            set { status = value; }
        }

        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        public bool Disabled
        {
            get { return status.disabled; }
            set { status.disabled = value; }
        }

        public bool TurnOff
        {
            get { return status.turnOff; }
            set { status.turnOff = value; }
        }

        public bool NoNumber
        {
            get { return status.noNumber; }
            set { status.noNumber = value; }
        }

        public bool Selected
        {
            get { return status.selected; }
            set { status.selected = value; }
        }

        public bool Event
        {
            get { return status.hasEvent; }
            set { status.hasEvent = value; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public Point TextLocation
        {
            get { return textLocation; }
        }

        /// <summary>
        /// Disabled and numberless cells never report a hit. Rectangle.Contains excludes the right
        /// and bottom edges, so with location (5,29) and size 17x11 the point (22,29) misses while
        /// (21,39) hits.
        /// </summary>
        public bool HitTest(Point p)
        {
            if (status.disabled || status.noNumber)
                return false;
            return Rectangle.FromLTRB(location.X, location.Y, (size.Width + location.X),
                                        (size.Height + location.Y)).Contains(p);
        }

        public bool HitTest(int x, int y) { return HitTest(new Point(x, y)); }

        public Point Location
        {
            get { return location; }
            set { location = value; textLocation = SetTextLocation(location); }
        }

        public Rectangle BoundingBox
        {
            get { return Rectangle.FromLTRB(location.X, location.Y, (location.X + size.Width), (location.Y + size.Height)); }
        }

        /// <summary>
        /// Later checks win, so the priority is turnOff, then noNumber, then hasEvent, then
        /// disabled, then selected, then the plain color. For example, a selected cell that also
        /// has an event shows the event color. The getter also stores the chosen color in bkBrush,
        /// while the setter changes only the plain color.
        /// </summary>
        public Color BackColor
        {
            get
            {
                Color c = bkColor;       // Default to first color

                if (status.selected)
                    c = selectedBkColor;

                if (status.disabled)
                    c = disabledBkColor;

                if (status.hasEvent)
                    c = eventBkColor;

                if (status.noNumber)
                    c = noNumberBkColor;

                if (status.turnOff)
                    c = turnOffBkColor;

                bkBrush.Color = c;
                return c;
            }
            set { bkColor = value; }
        }
        public Color DisabledBackColor
        {
            get { return disabledBkColor; }
            set { disabledBkColor = value; }
        }
        public Color SelectedBackColor
        {
            get { return selectedBkColor; }
            set { selectedBkColor = value; }
        }
        public Color NoNumberBackColor
        {
            get { return noNumberBkColor; }
            set { noNumberBkColor = value; }
        }
        public Color EventBackColor
        {
            get { return eventBkColor; }
            set { eventBkColor = value; }
        }
        public Color TurnOffBackColor
        {
            get { return turnOffBkColor; }
            set { turnOffBkColor = value; }
        }
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }
        public Color BoundingBoxColor
        {
            get { return bboxColor; }
            set { bboxColor = value; }
        }

        /// <summary>
        /// Changing Width, Height or Size does not move the number text; set Location again to
        /// re-centre it.
        /// </summary>
        public int Width
        {
            get { return size.Width; }
            set { size.Width = value; }
        }
        public int Height
        {
            get { return size.Height; }
            set { size.Height = value; }
        }
        public Size Size
        {
            get { return size; }
            set { size = value; }
        }

        ////Center vertically and horizontally the number id day in the day rectangle - cheap task
        private Point SetTextLocation(Point upLeftCorner)
        {
            Point result;
            // A temporary PictureBox supplies a Graphics to measure the text with, and both are
            // disposed before the method returns.
            PictureBox pb = new PictureBox();                               // TEMP PictureBox for Graphics
            Graphics g = pb.CreateGraphics();                               // Create Graphics context
            SizeF sizef = g.MeasureString(day.ToString(), this.font);       // Find Size of text string
            // Centres the text by halving the spare space with >>1. A 17-wide cell with 9-wide
            // text gives (17-9)>>1 = 4, then one pixel to the left, so the text starts 3 pixels
            // in.
            result = new Point(upLeftCorner.X + ((this.Width - (int)sizef.Width) >> 1) - 1,
                                    upLeftCorner.Y + ((this.Height - (int)sizef.Height) >> 1));
            g.Dispose();                                                     // Release Graphics context
            g = null; pb.Dispose();													// Release TEMP PictureBox
            pb = null;

            return result;
        }
    }

}
