/*
 * Lays out vControl tiles in one horizontal row, paints them, and lets the user hover, select,
 * drag to reorder and remove them. Tiles live in the controls list. ReorderControls gives each
 * visible tile a place in the row and moves the insert marker past the last one, and the Resize
 * handler compares that marker edge with the width to decide whether the custom scrollbar shows.
 * Mouse handlers work in content coordinates, which are client X plus hsb.Value, and they share
 * hit, oldHit, selectedIndex and drag with OnPaint. A drag starts in MouseMove, autoscrolls
 * through a timer, and is committed in MouseUp, which raises ChangeOrder.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WhiteHorn
{
    public class vHLayoutPanel : Control
    {
        /// <summary>
        /// Alpha passed to GetBitmap for tiles that are neither selected nor hovered; also the red
        /// component of the BackColor set in InitializeComponent.
        /// </summary>
        const int APLHA = 0x40;
        const float SCALE_FACTOR = 1f;
        /// <summary>
        /// Gap before the first tile and between tiles: ReorderControls puts column n at n *
        /// (vControl.WIDTH + CELL_HPADDING) + CELL_HPADDING, and half of it centres the drag hole
        /// in a gap.
        /// </summary>
        const int CELL_HPADDING = 24;
        /// <summary>
        /// Top offset shared by every tile in the row.
        /// </summary>
        const int CELL_VPADDING = 8;
        /// <summary>
        /// Gap between the Remove and Properties buttons, and the left offset of the caption box in
        /// the insert marker.
        /// </summary>
        const byte BUTTON_HSPACING = 5;
        /// <summary>
        /// Space kept between the floating buttons and the scrollbar; also the top offset of the
        /// marker caption box.
        /// </summary>
        const byte BUTTON_BOTTOM_H_OFFSET = 4;
        /// <summary>
        /// The drag icon is a half-scale snapshot of the tile, drawn at this opacity.
        /// </summary>
        const float DRAGICON_SCALE_FACTOR = 0.5f;
        const byte DRAGICON_OPACITY = 0xb4;
        const string FONT_FAMILY = "Helvetica";
        const float FONT_SIZE = 8.5f;
        const byte TEXT_H_POSITION = 4;
        /// <summary>
        /// Pixels scrolled per autoscroll tick; MouseMove gives it a sign from the edge the cursor
        /// is near.
        /// </summary>
        const byte AUTOSCROLL_H_WIDTH = 20;

        #region PRIVATE VARS

        /// <summary>
        /// Offset added to tile bounds before the rollover and selection bitmaps are drawn, and
        /// where the marker image is placed inside its bitmap.
        /// </summary>
        Size ROLLOVER_PADDING = new Size(8, 1);
        Color FORE_COLOR = Color.White;

        /// <summary>
        /// Ordered tile list; its index is the index used by hit, selectedIndex and every event.
        /// Hidden tiles keep their slot in the list but take no column.
        /// </summary>
        System.Collections.ArrayList controls = new System.Collections.ArrayList();

        /// <summary>
        /// Custom scrollbar whose Value is the horizontal scroll offset in pixels; OnPaint
        /// subtracts it and the mouse handlers add it back.
        /// </summary>
        vCommonTools.vHScrollBar hsb = new vCommonTools.vHScrollBar();

        /// <summary>
        /// True from the moment MouseMove passes the drag threshold until MouseUp.
        /// </summary>
        bool drag = false;
        /// <summary>
        /// Top-left corner of the drag-hole bitmap, in content coordinates.
        /// </summary>
        Point dragPoint;
        Bitmap dragBmp = null;

        int autoscrollStep;

        /// <summary>
        /// Set by DragDrop; it makes the next MouseMove skip its hover hit test, and that MouseMove
        /// then clears it.
        /// </summary>
        bool dragEnter = false;

        /// <summary>
        /// Horizontal distance in pixels from mouseDownPoint that the cursor must exceed before a
        /// drag starts.
        /// </summary>
        int dragDeltaValue = 10;

        int selectedIndex = -1; 
        /// <summary>
        /// Set around the synthetic OnClick in AddControl so that the Click handler keeps the
        /// selection made there.
        /// </summary>
        bool virtualClick = false;

        /// <summary>
        /// When false, Redraw does nothing, AddControl skips Invalidate and Resize keeps the
        /// scrollbar hidden.
        /// </summary>
        bool redraw = true;

        /// <summary>
        /// Content-coordinate point of the last left press, measured against for the drag
        /// threshold.
        /// </summary>
        Point mouseDownPoint;

        Bitmap rolloverBmp;
        Bitmap selectedBmp;
        Bitmap dragHoleBmp;
        Bitmap addMarkerBmp = null;

        SolidBrush fontBrush;

        /// <summary>
        /// Result of a hit test: an index into controls, or -1 for none.
        /// </summary>
        struct HIT_DATA
        {
            public int index;
        }

        /// <summary>
        /// Tile under the cursor while hovering, or the pressed tile after MouseDown; at MouseUp it
        /// is the drag source.
        /// </summary>
        HIT_DATA hit;
        /// <summary>
        /// Last hovered index, so MouseMove invalidates only when the hover changes.
        /// </summary>
        HIT_DATA oldHit;

        /// <summary>
        /// Last tile the cursor was over during a drag; it stays unchanged while the cursor crosses
        /// a gap.
        /// </summary>
        HIT_DATA dragOldHit;

        /// <summary>
        /// Slot the hole follows: the target tile's index for its right half, or index - 1 for its
        /// left half.
        /// </summary>
        int dragIndex;

        Point addMarkerBmpPosition;

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// As raised from MouseUp, dragIndex is the source tile and dragToIndex the index it ends
        /// up at.
        /// </summary>
        public delegate void ChangeOrderEvent(object sender, int dragIndex, int dragToIndex);
        public delegate void DeleteEvent(object sender, int objectIndex, string objectID);
        public delegate void ChangeEvent(object sender, int objectIndex, string objectID);

        #endregion

        #region CONSTRUCTOR / DESTRUCTOR

        public vHLayoutPanel()
        {
            // Must run first, since it creates the timer and the two buttons used below.
            InitializeComponent();
            

            this.DoubleBuffered = true;

            hsb.Left = 0;
            // Height here is still the designer size of 300x165 set in InitializeComponent.
            hsb.Top = this.Height - hsb.Height;
            hsb.Width = this.Width;
            hsb.Visible = false;
            this.hsb.Scroll += new vCommonTools.vHScrollBar.ScrollEvent(hsb_Scroll);
            this.Controls.Add(hsb);

            // A struct field defaults to 0, which would mean the first tile, so "no hover" is set
            // explicitly.
            hit.index = -1;

            // dragHoleBmp is not loaded yet, so this yields half the height; Resize and MouseMove
            // recompute it once the bitmap exists.
            dragPoint.Y = dragHoleBmp != null ? (this.Height >> 1) - dragHoleBmp.Height : (this.Height >> 1);

            rolloverBmp = new Bitmap(RES.workarea_rollover, new Size(68, 70));
            selectedBmp = new Bitmap(RES.workarea_selected, new Size(68, 70));

            dragHoleBmp = new Bitmap(RES.workarea_tra);

            this.Controls.Add(btnProperties);
            this.Controls.Add(btnRemove);

            // Replaces the Verdana font set by the designer code.
            this.Font = new Font(FONT_FAMILY, FONT_SIZE);
            fontBrush = new SolidBrush(FORE_COLOR);

            addMarkerBmpPosition = new Point(CELL_HPADDING, CELL_VPADDING);
        }

        #endregion



        #region OVERRIDE ( FORM EVENT HANDLERS )

        /// <summary>
        /// Translating by -hsb.Value lets every tile be drawn at its content Bounds. The selected
        /// and hovered tiles paint themselves at full strength; the others are drawn from a
        /// temporary faded bitmap that is disposed each pass. Overlays follow in order: rollover
        /// (not while dragging), selection, drag hole, drag icon, and rollover on the drag target.
        /// The insert marker is drawn last.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (hsb.Value != 0)
                pe.Graphics.TranslateTransform(-hsb.Value, 0);

            if (controls != null && controls.Count > 0)
            {
                for (int i = 0; i < controls.Count; i++)
                {
                    if (((vControl)controls[i]).Visible)
                    {
                        if (i == selectedIndex || i == hit.index)
                            ((vControl)controls[i]).Paint(pe.Graphics);
                        else
                        {
                            Bitmap tmpBmp = ((vControl)controls[i]).GetBitmap(SCALE_FACTOR, APLHA);
                            if (tmpBmp != null)
                            {
                                pe.Graphics.DrawImageUnscaled(tmpBmp, ((vControl)controls[i]).Bounds);
                                tmpBmp.Dispose(); tmpBmp = null;
                            }
                        }
                    }
                }

                Rectangle tmp_rect = new Rectangle(0, 0, 1, 1);

                if (hit.index != -1 && rolloverBmp != null && !drag)
                {
                    tmp_rect = ((vControl)controls[hit.index]).Bounds;
                    tmp_rect.Offset(ROLLOVER_PADDING.Width, ROLLOVER_PADDING.Height);
                    pe.Graphics.DrawImageUnscaled(rolloverBmp, tmp_rect);
                }

                if (selectedIndex != -1 && selectedBmp != null)
                {
                    tmp_rect = ((vControl)controls[selectedIndex]).Bounds;
                    tmp_rect.Offset(ROLLOVER_PADDING.Width, ROLLOVER_PADDING.Height);
                    pe.Graphics.DrawImageUnscaled(selectedBmp, tmp_rect);
                }

                if (drag)
                {
                    if (dragHoleBmp != null)
                        pe.Graphics.DrawImageUnscaled(dragHoleBmp, dragPoint.X, dragPoint.Y);

                    if (dragBmp != null)
                    {
                        // The cursor is shifted into content coordinates because the transform
                        // subtracts hsb.Value again, so the icon's corner sits on the cursor.
                        Point p = PointToClient(Cursor.Position);
                        p.Offset(hsb.Value, 0);

                        pe.Graphics.DrawImageUnscaled(dragBmp, p.X, p.Y);
                    }

                    // While dragging, the rollover highlight follows dragOldHit instead of hit.
                    if (rolloverBmp != null)
                    {
                        tmp_rect = ((vControl)controls[dragOldHit.index]).Bounds;
                        tmp_rect.Offset(ROLLOVER_PADDING.Width, ROLLOVER_PADDING.Height);
                        pe.Graphics.DrawImageUnscaled(rolloverBmp, tmp_rect);
                    }
                }
            }

            // Drawn after the tiles and still under the transform, so it scrolls with them.
            if (addMarkerBmp != null)
                pe.Graphics.DrawImageUnscaled(addMarkerBmp, addMarkerBmpPosition.X, addMarkerBmpPosition.Y);

            base.OnPaint(pe);
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Appends a tile, lays the strip out again, and selects the new tile by hit testing at its
        /// new Location. Returns false without adding when a tile with the same ID is already there.
        /// </summary>
        public bool AddControl(vControl ctrl)
        {
            if (GetElementIndex(ctrl.ID) != -1)
                return false;

            controls.Add(ctrl);

            ReorderControls();
            // Resize recomputes the scroll range from the new marker position; when the row is
            // wider than the panel it jumps to Maximum, bringing the new tile into view.
            vHLayoutPanel_Resize(this, null);

            // ReorderControls cleared selectedIndex, so the selection is restored by hit testing
            // at the new tile's Location.
            hit = HitTest(ctrl.Location);
            selectedIndex = hit.index;

            if (redraw)
                Invalidate();

            virtualClick = true;
            OnClick(new EventArgs());
            virtualClick = false;

            return true;
        }

        /// <summary>
        /// Includes hidden tiles.
        /// </summary>
        public int Count
        {
            get { return controls.Count; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
        }

        /// <summary>
        /// Clears hover, the last hover and the selection together, so no highlight remains at the
        /// next paint.
        /// </summary>
        public void Deselect()
        {
            hit.index = -1;
            oldHit.index = -1;
            selectedIndex = -1;

            Invalidate();
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Places visible tiles left to right and skips hidden ones. With tile 1 hidden, tile 0 is
        /// at X = 24 and tile 2 at X = WIDTH + 48. The marker ends CELL_HPADDING right of the last
        /// visible tile, or at (24, 8) when none is visible. Selection is always cleared.
        /// </summary>
        private void ReorderControls()
        {
            int col = 0;
            addMarkerBmpPosition = new Point(CELL_HPADDING, CELL_VPADDING);

            for (int i = 0; i < controls.Count; i++)
            {
                if (((vControl)controls[i]).Visible)
                {
                    ((vControl)controls[i]).Location = new Point(col++ * (vControl.WIDTH + CELL_HPADDING) + CELL_HPADDING, CELL_VPADDING);
                    addMarkerBmpPosition = new Point(((vControl)controls[i]).Bounds.Right + CELL_HPADDING, ((vControl)controls[i]).Bounds.Top);
                }
            }

            selectedIndex = -1;
        }

        /// <summary>
        /// Replaces any previous marker with a tile-sized bitmap: the image at ROLLOVER_PADDING and
        /// the text centred in a tile-sized box offset by (5, 4). It always returns true. It only
        /// invalidates, so the scroll range takes in the marker's width at the next Resize or
        /// Redraw.
        /// </summary>
        public bool AddInsertMarker(string text, Bitmap image)
        {
            if (addMarkerBmp != null)
            {
                addMarkerBmp.Dispose();
                addMarkerBmp = null;
            }

            addMarkerBmp = new Bitmap(vControl.WIDTH, vControl.HEIGHT);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Graphics g = Graphics.FromImage(addMarkerBmp);
            g.DrawImageUnscaled(image, ROLLOVER_PADDING.Width, ROLLOVER_PADDING.Height);

            Rectangle theBox = new Rectangle(BUTTON_HSPACING, BUTTON_BOTTOM_H_OFFSET, vControl.WIDTH, vControl.HEIGHT);

            Font regularFont = new Font(FONT_FAMILY, FONT_SIZE);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            g.DrawString(text, regularFont, fontBrush, theBox, sf);

            g.Dispose(); g = null;
            sf.Dispose(); sf = null;
            regularFont.Dispose(); regularFont = null;

            Invalidate();

            return true; 
        }

        #endregion


        #region EVENT HANDLERS

        /// <summary>
        /// The barrier is the right edge of the content, the marker's X plus the marker width when
        /// there is one. For example, Width 300 and barrier 400 give Maximum 424 and Value 424. A
        /// bar that gets hidden keeps its Value; Redraw resets it.
        /// </summary>
        void vHLayoutPanel_Resize(object sender, EventArgs e)
        {
            hsb.Width = this.Width;
            hsb.Top = this.Height - hsb.Height;

            int barrier = addMarkerBmpPosition.X;
            if (addMarkerBmp != null)
                barrier += addMarkerBmp.Width;

            if (this.Width < barrier)
            {
                hsb.Maximum = barrier + CELL_HPADDING;
                hsb.Value = hsb.Maximum;
                if (redraw)
                    hsb.Visible = true;
                else
                    hsb.Visible = false;
            }
            else
                hsb.Visible = false;

            // Centres the hole vertically: it sits one hole height above the middle line.
            dragPoint.Y = dragHoleBmp != null ? (this.Height >> 1) - dragHoleBmp.Height : (this.Height >> 1);
        }

        /// <summary>
        /// Hides the buttons, whose positions were computed for the old offset, and pumps messages
        /// so the strip repaints while the bar is dragged.
        /// </summary>
        void hsb_Scroll(object sender, int value)
        {
            btnRemove.Visible = false;
            btnProperties.Visible = false;
            Invalidate();
            Application.DoEvents();
        }

        #endregion

        /// <summary>
        /// Returns the first visible tile whose own HitTest accepts p, which must be in content
        /// coordinates, or -1.
        /// </summary>
        private HIT_DATA HitTest(Point p)
        {
            HIT_DATA tmp;
            for (int i = 0; i < controls.Count; i++)
            {
                if (((vControl)controls[i]).Visible)
                {
                    if (((vControl)controls[i]).HitTest(p))
                    {
                        tmp.index = i;
                        return tmp;
                    }
                }
            }

            tmp.index = -1;

            return tmp;
        }

        void vHLayoutPanel_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Works in content coordinates. A drag starts only when a tile was hit, the left button is
        /// held, and the press has moved more than dragDeltaValue pixels horizontally; the tile's
        /// snapshot then becomes the drag icon.
        /// </summary>
        void vHLayoutPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            p.Offset(hsb.Value, 0);

            if (!drag)
            {
                if (hit.index != -1 && Math.Abs(p.X - mouseDownPoint.X) > dragDeltaValue && e.Button == MouseButtons.Left)
                {
                    drag = true;
                    dragOldHit = hit;
                    if (dragBmp != null)
                    {
                        dragBmp.Dispose();
                        dragBmp = null;
                    }
                    
                    dragBmp = ((vControl)controls[hit.index]).GetBitmap(DRAGICON_SCALE_FACTOR, DRAGICON_OPACITY);
                }
            }

            if (drag)
            {
                // Only a hit on a tile changes the target, so over a gap the hole stays at the
                // last tile.
                HIT_DATA tmp = HitTest(p);
                if (tmp.index != -1)
                    dragOldHit = tmp;

                Rectangle temp_rect = ((vControl)controls[dragOldHit.index]).Bounds;
                // The tile's midpoint decides the side. For bounds X=100 and Width=60 the midpoint
                // is 130: p.X=140 puts the hole in the right gap with dragIndex = index, and
                // p.X=110 puts it in the left gap with dragIndex = index - 1.
                if (p.X > temp_rect.X + (temp_rect.Width >> 1))
                {
                    dragPoint.X = temp_rect.Right + (CELL_HPADDING >> 1) - (dragHoleBmp != null ? dragHoleBmp.Width >> 1 : 0);
                    dragIndex = dragOldHit.index;
                }
                else
                {
                    dragPoint.X = temp_rect.Left - (CELL_HPADDING >> 1) - (dragHoleBmp != null ? dragHoleBmp.Width >> 1 : 0);
                    dragIndex = dragOldHit.index - 1;
                }

                dragPoint.Y = dragHoleBmp != null ? (this.Height >> 1) - dragHoleBmp.Height : (this.Height >> 1);

                // The autoscroll zone is 20 client pixels at either edge (client X is p.X -
                // hsb.Value). The step's direction is fixed when the timer starts, and leaving the
                // zone stops it.
                if (hsb.Visible)
                {
                    if ((p.X - hsb.Value >= this.Width - 20) || (p.X - hsb.Value <= 20))
                    {
                        if (!tmrAutoscroll.Enabled)
                        {
                            autoscrollStep = (p.X - hsb.Value >= this.Width - 20) ? AUTOSCROLL_H_WIDTH : -AUTOSCROLL_H_WIDTH;
                            tmrAutoscroll.Enabled = true;
                        }
                    }
                    else
                        tmrAutoscroll.Enabled = false;
                }

                // Returning here skips clearing dragEnter.
                Invalidate();
                return;
            }
            else
            {
                // Hover is retested only with no button held, so during a press hit keeps the
                // value set by MouseDown.
                if (e.Button == MouseButtons.None && !dragEnter)
                {
                    hit = HitTest(p);

                    if (hit.index != oldHit.index)
                    {
                        oldHit = hit;

                        Invalidate();
                    }
                }

                // The buttons are child controls and are not translated, so hsb.Value is
                // subtracted. Remove ends at the tile's centre and Properties starts 5 px past it.
                // For tile X=100, Width=60 and offset 0: Remove at X=106, Properties at 135.
                if (hit.index != -1)
                {
                    btnProperties.Visible = true;
                    btnRemove.Visible = true;

                    Point tmp;
                    tmp = new Point();

                    tmp.Y = this.Height - btnRemove.Height - hsb.Height - BUTTON_BOTTOM_H_OFFSET;
                    Rectangle tmp_rect = ((vControl)controls[hit.index]).Bounds;
                    tmp.X = tmp_rect.X + ((vControl)controls[hit.index]).Bounds.Width / 2;
                    tmp.X -= btnRemove.Width;
                    tmp.X -= hsb.Value;

                    btnRemove.Location = tmp;
                    tmp.X += btnRemove.Width + BUTTON_HSPACING;
                    btnProperties.Location = tmp;
                }
            }

            dragEnter = false;
        }

        void vHLayoutPanel_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the press in content coordinates; the hit found here becomes the drag source.
        /// </summary>
        void vHLayoutPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = e.Location;
                p.Offset(hsb.Value, 0);
                mouseDownPoint = p;

                hit = HitTest(p);
            }
        }

        /// <summary>
        /// Moves the source tile (hit.index) to the hole by swapping neighbours. Moving right,
        /// source 1 with dragIndex 3 swaps (1,2) then (2,3). Moving left, dragIndex is raised to
        /// the slot after the hole: source 4 with hole before tile 1 gives 0 → 1, swapping (4,3),
        /// (3,2), (2,1). A hole next to the source moves nothing.
        /// </summary>
        void vHLayoutPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                tmrAutoscroll.Enabled = false;
                drag = false;

                if (controls == null || controls.Count <= 0)
                    return;

                if (hit.index < dragIndex)
                {
                    if (hit.index < 0)
                        return;

                    for (int i = hit.index; i < dragIndex; i++)
                    {
                        vControl tmp1 = (vControl)controls[i];
                        vControl tmp2 = (vControl)controls[i + 1];

                        Point point1 = tmp1.Location;
                        Point point2 = tmp2.Location;

                        tmp2.Location = point1;
                        tmp1.Location = point2;

                        controls[i] = tmp2;
                        controls[i + 1] = tmp1;
                    }
                }
                else
                {
                    dragIndex++;

                    if (dragIndex < 0)
                        return;

                    for (int i = hit.index; i > dragIndex; i--)
                    {
                        vControl tmp1 = (vControl)controls[i];
                        vControl tmp2 = (vControl)controls[i - 1];

                        Point point1 = tmp1.Location;
                        Point point2 = tmp2.Location;

                        tmp2.Location = point1;
                        tmp1.Location = point2;

                        controls[i] = tmp2;
                        controls[i - 1] = tmp1;
                    }
                }
                
                // Lays out the new order again, whatever Locations the swaps left, and clears
                // selection.
                ReorderControls();

                OnChangeOrder(hit.index, dragIndex);
            }
        }

        public event ChangeOrderEvent ChangeOrder;

        protected virtual void OnChangeOrder(int dragIndex, int dragToIndex)
        {
            if (ChangeOrder != null)
                ChangeOrder(this, dragIndex, dragToIndex);
        }

        /// <summary>
        /// The synthetic click from AddControl is ignored. A real click outside a drag selects the
        /// tile under the cursor, or none on empty space, and hides the buttons. A click arriving
        /// while drag is still set clears the selection.
        /// </summary>
        void vHLayoutPanel_Click(object sender, EventArgs e)
        {
            if (!virtualClick)
            {
                if (!drag)
                {
                    Point p = PointToClient(Cursor.Position);
                    p.Offset(hsb.Value, 0);

                    int i = HitTest(p).index;
                    if (selectedIndex != i)
                    {
                        selectedIndex = i;
                        btnProperties.Visible = false;
                        btnRemove.Visible = false;
                        Invalidate();
                    }
                }
                else
                    if (selectedIndex != -1) 
                    {
                        selectedIndex = -1;
                        Invalidate();
                    }
            }

            virtualClick = false;
        }

        /// <summary>
        /// First tile whose ID equals id, or -1.
        /// </summary>
        private int GetElementIndex(string id)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                if (((vControl)controls[i]).ID.Equals(id))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns the panel's own list field.
        /// </summary>
        public System.Collections.ArrayList GetAllElements()
        {
            return controls;
        }

        public object GetElement(string id)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                if (((vControl)controls[i]).ID.Equals(id))
                    return controls[i];
            }

            return null;
        }

        /// <summary>
        /// Out-of-range indexes give null instead of throwing.
        /// </summary>
        public object GetElementAt(int index)
        {
            if (index < 0 || index >= controls.Count)
                return null;

            return controls[index];
        }

        /// <summary>
        /// Changing visibility needs Redraw, because hidden tiles give up their column.
        /// </summary>
        public void ShowElement(string id)
        {
            int index = GetElementIndex(id);

            if (index > -1 && index < controls.Count)
            {
                ((vControl)controls[index]).Visible = true;
                Redraw();
            }
        }

        public void HideElement(string id)
        {
            int index = GetElementIndex(id);

            if (index > -1 && index < controls.Count)
            {
                ((vControl)controls[index]).Visible = false;
                Redraw();
            }
        }

        public void HideAll()
        {
            if (controls.Count == 0)
                return;

            for (int i = 0; i < controls.Count; i++)
            {
                ((vControl)controls[i]).Visible = false;
            }

            Redraw();
        }

        public void ShowAll()
        {
            if (controls.Count == 0)
                return;

            for (int i = 0; i < controls.Count; i++)
            {
                ((vControl)controls[i]).Visible = true;
            }

            Redraw();
        }

        /// <summary>
        /// Unknown IDs are skipped, and the row is laid out once after the whole batch.
        /// </summary>
        public void HideElementRange(string[] ids)
        {
            if (ids != null && ids.Length > 0)
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    int index = GetElementIndex(ids[i]);

                    if (index > -1 && index < controls.Count)
                    {
                        ((vControl)controls[index]).Visible = false;
                    }
                }

                Redraw();
            }
        }

        public void ShowElementRange(string[] ids)
        {
            if (ids != null && ids.Length > 0)
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    int index = GetElementIndex(ids[i]);

                    if (index > -1 && index < controls.Count)
                    {
                        ((vControl)controls[index]).Visible = true;
                    }
                }

                Redraw();
            }
        }

        /// <summary>
        /// Lays out again and refreshes the scroll range. Resize may jump Value to Maximum, so the
        /// old offset is put back while the bar is still needed and reset to 0 once it is hidden.
        /// The buttons are hidden only when called on their own thread.
        /// </summary>
        private void Redraw()
        {
            if (!redraw)
                return;

            ReorderControls();
            int oldHsbValue = hsb.Value;
            vHLayoutPanel_Resize(this, null);
            if (!hsb.Visible)
                hsb.Value = 0;
            else
                hsb.Value = oldHsbValue;
            Invalidate();

            if (!btnProperties.InvokeRequired)
                btnProperties.Visible = false;

            if (!btnRemove.InvokeRequired)
                btnRemove.Visible = false;
        }

        /// <summary>
        /// Runs every 25 ms. A step that would pass Maximum or go below 0 clamps and stops the
        /// timer; for example Value 410, step 20 and Maximum 424 give 424. Otherwise it scrolls and
        /// replays MouseMove at the cursor with the left button, so the hole follows the moving
        /// content.
        /// </summary>
        private void tmrAutoscroll_Tick(object sender, EventArgs e)
        {
            if (hsb.Value + autoscrollStep > hsb.Maximum)
            {
                hsb.Value = hsb.Maximum;
                tmrAutoscroll.Enabled = false;
                return;
            }

            if (hsb.Value + autoscrollStep < 0)
            {
                hsb.Value = 0;
                tmrAutoscroll.Enabled = false;
                return;
            }

            hsb.Value += autoscrollStep;
       
            Point pos = PointToClient(Cursor.Position);
            vHLayoutPanel_MouseMove(this, new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0));
        }

        private void vHLayoutPanel_DragDrop(object sender, DragEventArgs e)
        {
            dragEnter = true;
        }

        /// <summary>
        /// The buttons are hidden when the cursor is outside the client area, or within hsb.Height
        /// pixels of its bottom (the second test moves the point down by that much). Once
        /// Properties is hidden, hover is cleared as well.
        /// </summary>
        public void HideButton()
        {
            Point tempP = PointToClient(Cursor.Position);

            Rectangle tmp_rect = ClientRectangle;
            if (!tmp_rect.Contains(tempP))
            {
                btnProperties.Visible = false;
                btnRemove.Visible = false;
            }

            tempP.Y += hsb.Height;
            if (!ClientRectangle.Contains(tempP))
            {
                btnProperties.Visible = false;
                btnRemove.Visible = false;
            }

            if (!btnProperties.Visible)
            {
                hit.index = -1;
                Invalidate();
            }
        }

        public event DeleteEvent Delete;
        
        protected virtual void OnDelete(int index, string id)
        {
            if (Delete != null)
                Delete(this, index, id);
        }

        /// <summary>
        /// Delete on a selected tile asks for confirmation, using the tile's Text in the message.
        /// Delete is raised before removal, so handlers still find the tile at that index.
        /// </summary>
        private void vHLayoutPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (!drag && selectedIndex != -1)
            {
                if (controls.Count > 0)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        string messageText = LANGUAGES.GetTranslation("1097") != null ? LANGUAGES.GetTranslation("1097") : "Remove '%s'?";

                        WhiteHorn.Dialog.Message.MessageButtons messageButtons = WhiteHorn.Dialog.Message.MessageButtons.YesNo;

                        if (WhiteHorn.Dialog.Message.Show(messageText, messageButtons, ((vControl)controls[selectedIndex]).Text) == DialogResult.Yes)
                        {
                            OnDelete(selectedIndex, ((vControl)controls[selectedIndex]).ID);
                            RemoveControl(selectedIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the hovered tile. The index is copied first because RemoveControl resets hit.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (!drag && hit.index != -1)
            {
                if (controls.Count > 0)
                {
                    string messageText = LANGUAGES.GetTranslation("1097") != null ? LANGUAGES.GetTranslation("1097") : "Remove '%s'?";

                    WhiteHorn.Dialog.Message.MessageButtons messageButtons = WhiteHorn.Dialog.Message.MessageButtons.YesNo;

                    if (WhiteHorn.Dialog.Message.Show(messageText, messageButtons, ((vControl)controls[hit.index]).Text) == DialogResult.Yes)
                    {
                        int tmpIndex = hit.index;
                        OnDelete(tmpIndex, ((vControl)controls[tmpIndex]).ID);
                        RemoveControl(tmpIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Callers check the index range. All indices are reset because the later tiles shift down
        /// by one.
        /// </summary>
        private void RemoveControl(int index)
        {
            if (index != -1)
            {
                controls.RemoveAt(index);
                this.selectedIndex = -1;
                hit.index = -1;
                oldHit.index = -1;
                Redraw();
            }
        }

        public void RemoveAll()
        {
            if (controls == null)
                return;

            controls.Clear();
            this.selectedIndex = -1;
            hit.index = -1;
            oldHit.index = -1;
            Redraw();
        }

        public void RemoveAt(int index)
        {
            if (index > -1 && index < controls.Count)
            {
                RemoveControl(index);
            }
        }

        public void Remove(string id)
        {
            int index = GetElementIndex(id);

            if (index != -1)
            {
                RemoveControl(index);
            }
        }

        /// <summary>
        /// Each ID is looked up after the earlier removals, so its index matches the current list;
        /// the indices are reset and the row redrawn once.
        /// </summary>
        public void RemoveRange(string[] ids)
        {
            if (ids != null)
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    int index = GetElementIndex(ids[i]);

                    if (index != -1)
                    {
                        if (index >= 0 && index < controls.Count)
                            controls.RemoveAt(index);
                    }
                }

                this.selectedIndex = -1;
                hit.index = -1;
                oldHit.index = -1;
                Redraw();
            }
        }

        public event ChangeEvent Change;
        
        protected virtual void OnChange(int index, string id)
        {
            if (Change != null)
                Change(this, index, id);
        }

        /// <summary>
        /// Raises Change for the tile the buttons are floating under.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            if (!drag && hit.index != -1)
            {
                if (controls.Count > 0)
                {
                    OnChange(hit.index, ((vControl)controls[hit.index]).ID);
                }
            }
        }

        /// <summary>
        /// Needs both a selection and a hover; the index passed is selectedIndex while the ID comes
        /// from the hovered tile.
        /// </summary>
        private void vHLayoutPanel_DoubleClick(object sender, EventArgs e)
        {
            if (!drag && selectedIndex != -1)
            {
                if (controls.Count > 0)
                {
                    if (hit.index != -1)
                        OnChange(selectedIndex, ((vControl)controls[hit.index]).ID);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer, then the scrollbar, the bitmaps
        /// and every tile, setting each list slot to null. This part runs whatever the disposing
        /// value.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (hsb != null)
            {
                hsb.Dispose();
                hsb = null;
            }

            if (dragBmp != null)
            {
                dragBmp.Dispose(); dragBmp = null;
            }

            if (rolloverBmp != null)
            {
                rolloverBmp.Dispose(); rolloverBmp = null;
            }

            if (selectedBmp != null)
            {
                selectedBmp.Dispose(); selectedBmp = null;
            }

            if (controls != null)
            {
                for (int i = 0; i < controls.Count; i++)
                {
                    if (controls[i] != null)
                    {
                        ((vControl)controls[i]).Dispose();
                        controls[i] = null;
                    }
                }
            }

            base.Dispose(disposing);
        }


        #region COMPONENT DESIGNER GENERATED CODE

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vHLayoutPanel));
            this.tmrAutoscroll = new System.Windows.Forms.Timer(this.components);
            this.btnRemove = new vCommonTools.vButton();
            this.btnProperties = new vCommonTools.vButton();
            this.SuspendLayout();

            this.tmrAutoscroll.Interval = 25;
            this.tmrAutoscroll.Tick += new System.EventHandler(this.tmrAutoscroll_Tick);
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemove.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyCap")));
            this.btnRemove.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyLeftCap")));
            this.btnRemove.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyRightCap")));
            this.btnRemove.ClickColor = System.Drawing.Color.Azure;
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemove.Icon = null;
            this.btnRemove.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnRemove.IconPadding = new System.Drawing.Size(0, 0);
            this.btnRemove.Location = new System.Drawing.Point(0, 0);
            this.btnRemove.MouseDownColor = System.Drawing.Color.Azure;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.PreserveClickedStatus = false;
            this.btnRemove.RolloverColor = System.Drawing.Color.Azure;
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Text = " ";
            this.btnRemove.TextAlign = vCommonTools.vButton.TEXT_ALIGN.LEFT;
            this.btnRemove.Tooltip = null;
            this.btnRemove.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnRemove.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnRemove.Visible = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnProperties.BackColor = System.Drawing.Color.White;
            this.btnProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProperties.BackgroundImage")));
            this.btnProperties.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProperties.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnProperties.BodyCap")));
            this.btnProperties.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnProperties.BodyLeftCap")));
            this.btnProperties.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnProperties.BodyRightCap")));
            this.btnProperties.ClickColor = System.Drawing.Color.Azure;
            this.btnProperties.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProperties.Icon = null;
            this.btnProperties.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
            this.btnProperties.IconPadding = new System.Drawing.Size(0, 0);
            this.btnProperties.Location = new System.Drawing.Point(0, 0);
            this.btnProperties.MouseDownColor = System.Drawing.Color.Azure;
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.PreserveClickedStatus = false;
            this.btnProperties.RolloverColor = System.Drawing.Color.Azure;
            this.btnProperties.Size = new System.Drawing.Size(24, 24);
            this.btnProperties.TabIndex = 0;
            this.btnProperties.Text = " ";
            this.btnProperties.TextAlign = vCommonTools.vButton.TEXT_ALIGN.LEFT;
            this.btnProperties.Tooltip = null;
            this.btnProperties.TooltipBackColor = System.Drawing.SystemColors.Info;
            this.btnProperties.TooltipForeColor = System.Drawing.SystemColors.InfoText;
            this.btnProperties.Visible = false;
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            this.BackColor = System.Drawing.Color.FromArgb(APLHA, 65, 69);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.ForeColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(300, 165);
            this.DoubleClick += new System.EventHandler(this.vHLayoutPanel_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.vHLayoutPanel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.vHLayoutPanel_MouseMove);
            this.Click += new System.EventHandler(this.vHLayoutPanel_Click);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.vHLayoutPanel_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vHLayoutPanel_MouseDown);
            this.Resize += new System.EventHandler(this.vHLayoutPanel_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vHLayoutPanel_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vHLayoutPanel_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer tmrAutoscroll;
        private vCommonTools.vButton btnRemove;
        private vCommonTools.vButton btnProperties;

        #endregion
    }
}
