using System;
using System.Windows.Forms;
using System.Drawing;

namespace vCommonTools 
{
    /// <summary>
    /// A scrollable toolbox with collapsible categories of items.
    /// </summary>
    public class vToolbox : System.Windows.Forms.Control
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        
        private SolidBrush catForebrush;
        private SolidBrush catBackbrush;
        private SolidBrush catBorderbrush;
        private Pen catBorderPen;
        
        private Point mouseClickPosition;
        
        //this is used for the tooltip
        vToolboxItem oldItem;
        vToolboxCategory oldCategory;
    
        uint WHEEL_STEP_FACTOR = 30;
        /// <summary>
        /// SortedList keeps the categories ordered by id, so that key order is the top-to-bottom
        /// display order used by every layout and paint loop.
        /// </summary>
        System.Collections.SortedList categories = new System.Collections.SortedList();
        System.Collections.ArrayList items = new System.Collections.ArrayList();
        private vVScrollBar vsb = new vVScrollBar();
    
        bool useSelectedColor = true;
        bool fullrowExpandCollapse = true;
        private bool drag = false;
        private vToolbox.HIT_DATA selectedItemData;

        public vToolbox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            
            catForebrush = new SolidBrush(this.ForeColor);
            catBackbrush = new SolidBrush(Color.Gray);
            catBorderbrush = new SolidBrush(Color.Black);
            catBorderPen = new Pen(catBorderbrush);
            
            //double buffer to avoid the flicker
            this.DoubleBuffered = true;
 
            vsb.Left = this.Width - vsb.Width;
            vsb.Height = this.Height;
            vsb.Visible = false;
            vsb.Scroll += new vVScrollBar.ScrollEvent(vsb_Scroll);            
            Controls.Add(vsb);
            MouseWheel += new MouseEventHandler(vToolbox_MouseWheel);
            selectedItemData.catID = null;
            selectedItemData.itID = null;
        }

        #region IDisposable Members
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        
       #region PUBLIC PROPERTIES      
        public vToolbox.HIT_DATA GetSelectedItemData
        {
            get { return selectedItemData; }
        }

        public bool UseSelectedColor
        {
            get { return useSelectedColor; }
            set { useSelectedColor = value;  Invalidate(); }
        }

        public bool FullExpandCollapseArea
        {
            get { return fullrowExpandCollapse;}
            set { fullrowExpandCollapse = value;}
        }

        #endregion

        #region PUBLIC FUNCTIONS
        public struct HIT_DATA
        {
            public string catID;
            public string itID;
        }
        /// <summary>
        /// Gets the information of the category or item in the (x,y) mouse position
        /// </summary>
        /// <param name="p">the mouse position point</param>
        /// <returns>the data of the item or category</returns>
        public vToolbox.HIT_DATA HitTest(Point p)
        {
            HIT_DATA hd;
            //offset the point based on the vertical scrollbar
            p.Offset(0, vsb.Value);
            
            // The point was already shifted into content coordinates, matching the bounds set by
            // the height calculations, so no further scroll adjustment is applied per category.
            foreach( vToolboxCategory cat in categories.Values)
            {
                if (cat.Visible)
                {
                    //ignore the item's height
                    Rectangle catrect = new Rectangle(0, cat.Bounds.Y, cat.Bounds.Width, cat.Bounds.Height);
                    //see if the selected point is inside the category but over the item area
                    if(catrect.Contains(p))
                    {//in case it is in the category don't waste time looking inside it
                        // A hit on a category header returns only the category id with a null item
                        // id; callers tell a header hit from an item hit by checking whether the
                        // item id is null.
                        hd.catID = cat.ID;
                        hd.itID = null;
                        return hd;
                    }
                    //test for all the items in that category
                    vToolboxCategory.HIT_DATA itemData = cat.ItemHitTest(p);
                    if(itemData.itID != null)
                    {
                        hd.catID = itemData.catID;
                        hd.itID = itemData.itID;
                        return hd;
                    }
                }
            }
            // Both ids null means the point is over empty space, including the area below the last
            // category.
            hd.catID = null;
            hd.itID = null;
            return hd;
        }
        
        /// <summary>
        /// Used to obtain a reference to the category in the toolbox
        /// </summary>
        /// <param name="id">the id of the category</param>
        /// <returns>the reference to the category</returns>
        public vToolboxCategory GetCategory(string id)
        {
            if (categories.Contains(id))
            {
                return (vToolboxCategory)categories[id];
            }
            return null;
        }
        
        /// <summary>
        /// Obtains all the references to the categories in the tookbox in an array form
        /// </summary>
        /// <returns>all the references to the categories in an array form</returns>
        public vToolboxCategory[] GetCategories()
        {
            vToolboxCategory[] res;
            if (categories != null && categories.Count > 0)
            {
                res = new vToolboxCategory[categories.Count];
                for (int i = 0; i < categories.Count; i++)
                {
                    res[i] = (vToolboxCategory)categories.GetByIndex(i);
                }
                return res;
            }
            return null;
        }
        #endregion
        
        #region PRIVATE FUNCTIONS
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = System.Drawing.Color.SteelBlue;
            this.toolTip1.ForeColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 250;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.UseAnimation = false;
           
            this.Size = new System.Drawing.Size(150, 100);
            
            this.MouseLeave += new System.EventHandler(this.vToolbox_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.vToolbox_MouseMove);
            this.Click += new System.EventHandler(this.vToolbox_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.vToolbox_MouseDown);
            this.Resize += new System.EventHandler(this.vToolbox_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vToolbox_MouseUp);
            this.ResumeLayout(false);
        }        
        #endregion
        
        #region EVENTS
        // EVENTS 
        protected override void OnPaint(PaintEventArgs pe)
        {       
            // The category bounds are stored in content coordinates starting at zero, so the whole
            // drawing is shifted up by the scroll value instead of moving each category.
            if (vsb.Value != 0)
            {
                pe.Graphics.TranslateTransform(0, -vsb.Value);
            }
            
             //PAINT THE CATEGORIES
            foreach(vToolboxCategory item in categories.Values)
            {
                item.Paint(pe.Graphics);
                // Categories are painted in key order, so once one ends below the visible area the
                // remaining ones are also off screen and painting stops early.
                if(item.Bounds.Bottom - vsb.Value > this.Height)
                {
                    break;
                }
            }
            
            base.OnPaint (pe);
        }

        public bool AddCategory ( vToolboxCategory cat )
        {
            // Ids must be unique; a duplicate is rejected with false and the existing category is
            // left untouched.
            if (categories.ContainsKey(cat.ID))
            {
                return false;
            }
            else
            {// if the category is new, add it
                // The clipping area is the full control size and is refreshed on every resize.
                cat.ClippingArea = new Rectangle(0, 0, this.Width, this.Height);
                cat.Redraw += new vToolboxCategory.RedrawEvent(cat_Redraw);
                categories.Add(cat.ID, cat);
                //clean and recalculate the boundries of the categories and their items
                CalculateCollapsedToolboxHeight();

                this.Invalidate();
                return true;
            }
        }

        public void Remove(vToolbox.HIT_DATA hd)
        {
            // Nothing happens when both ids are null or blank; a blank category id paired with an
            // item id still reaches the lookup below.
            if ((hd.catID == null || "".Equals(hd.catID.Trim())) && (hd.itID == null || "".Equals(hd.itID.Trim())))
            {
                return;
            }
            
            // A null item id means the whole category is removed and disposed; otherwise only the
            // item is removed from its category.
            if(hd.itID == null)
            {
                if(categories.ContainsKey(hd.catID))
                {
                    ((vToolboxCategory)categories[hd.catID]).Dispose();
                    categories.Remove(hd.catID);
                }
            }
            else
            {
                ((vToolboxCategory)categories[hd.catID]).RemoveItem(hd.itID);
            }
        
            // The selection is cleared on any removal, even when the removed entry was not the
            // selected one.
            selectedItemData.catID = null;
            selectedItemData.itID = null;
            CalculateToolboxHeight();
            this.Invalidate();
        }

        public void  RemoveAll()
        {
            // Removing always the first key keeps the loop valid while the list shrinks under it.
            while(categories.Keys.Count > 0)
            {
                string key = categories.GetKey(0).ToString();
                ((vToolboxCategory)categories[key]).Dispose();
                categories.Remove(key);
            }
       
            selectedItemData.catID = null;
            selectedItemData.itID = null;
            CalculateToolboxHeight();
            this.Invalidate();
        }
        
        private void cat_Redraw(object sender)
        {//this is a callback from the category
            CalculateToolboxHeight();
            this.Invalidate();
        }
            
        /// <summary>
        /// Lays the visible categories out as a stack of headers from y = 0, collapsing each one,
        /// so the total height is just the sum of header heights; for example three 20 pixel
        /// headers give y = 60.
        /// </summary>
        private void CalculateCollapsedToolboxHeight()
        {
            int x = 0, y = 0;
            foreach( vToolboxCategory cat in categories.Values)
            {               
                if (((vToolboxCategory)categories[cat.ID]).Visible)
                {
                    Rectangle r = ((vToolboxCategory)categories[cat.ID]).Bounds;
                    ((vToolboxCategory)categories[cat.ID]).Expanded = false;
                    ((vToolboxCategory)categories[cat.ID]).VerticalScrollBarWidth = 0;
                    ((vToolboxCategory)categories[cat.ID]).Bounds = new Rectangle(x, y, this.Width - 1, r.Height);
                    ((vToolboxCategory)categories[cat.ID]).SetItemsPosition();
                    // The height read before the new bounds were assigned is used, so the header
                    // height is kept as it was.
                    y += r.Height;   
                }
            }
            // The scrollbar is shown only when the stacked height exceeds the control; its
            // position is always reset to the top here.
            if (y > this.Height)
            {
                vsb.Maximum = y;
                vsb.Value = 0;
                vsb.Visible = true;
            }
            else
            {
                vsb.Value = 0;
                vsb.Visible = false;
            }
        }
        
        
        
        /// <summary>
        /// Same stacking as the collapsed layout, but keeps each category's expanded state and adds
        /// its items' height when expanded; for example headers of 20 and 20 with the first
        /// expanded over 100 pixels of items give y = 140.
        /// </summary>
        private void CalculateToolboxHeight()
        {
            int x = 0, y = 0;
            foreach( vToolboxCategory cat in categories.Values)
            {
                if (((vToolboxCategory)categories[cat.ID]).Visible)
                {
                    Rectangle catRect = ((vToolboxCategory)categories[cat.ID]).Bounds;
                    ((vToolboxCategory)categories[cat.ID]).VerticalScrollBarWidth = 0;
                    ((vToolboxCategory)categories[cat.ID]).Bounds = new Rectangle(x, y, this.Width - 1, catRect.Height);
                    ((vToolboxCategory)categories[cat.ID]).SetItemsPosition();
                    if (((vToolboxCategory)categories[cat.ID]).Expanded)
                    {
                        y += catRect.Height + ((vToolboxCategory)categories[cat.ID]).ItemsHeight;   
                    }
                    else
                    {
                        y += catRect.Height;   
                    }
                }
            }
            if (y > this.Height)
            {
                // The current scroll position is kept across the change of maximum so the view
                // does not jump.
                int val = vsb.Value;
                vsb.Maximum = y;
                vsb.Value = val;
                vsb.Visible = true;
            }
            else
            {
                vsb.Value = 0;
                vsb.Visible = false;
            }
        }

        private void vToolbox_Click(object sender, System.EventArgs e)
        {
            this.Select();
            
            bool redraw = false;
            
            // The position is taken from the cursor because Click carries no coordinates, and the
            // handler is also called from MouseDown with null arguments.
            mouseClickPosition = this.PointToClient(Cursor.Position);

            // The previous selection is cleared before the new hit test, so a click on empty space
            // ends with nothing selected.
            if( useSelectedColor )
            {
               
                if (selectedItemData.catID != null && selectedItemData.itID != null)
                {
                    ((vToolboxCategory)categories[selectedItemData.catID]).GetItemByID(selectedItemData.itID).Selected = false;
                    redraw = true;
                }
                else if (selectedItemData.catID != null)
                {
                    ((vToolboxCategory)categories[selectedItemData.catID]).Selected = false;
                    redraw = true;
                }
            }
            
            selectedItemData = HitTest(mouseClickPosition);
            if (selectedItemData.catID == null && selectedItemData.itID == null)
            {
                if (redraw)
                {
                    Invalidate();
                }
                return;
            }

            // A click on an item only selects it; expanding and collapsing is reserved for
            // category headers.
            if (selectedItemData.itID != null)
            {
                if(useSelectedColor)
                {
                    ((vToolboxCategory)categories[selectedItemData.catID]).GetItemByID(selectedItemData.itID).Selected = true;
                }
                
                return;
            }
        
            //if comes this far the click was over a category
            ((vToolboxCategory)categories[selectedItemData.catID]).Selected = true;

            //if the category was clicked but outside the category expanded->area colapse-expand area continue
            if(!fullrowExpandCollapse)
            {
                //translate the point based on the scrollbar's position
                mouseClickPosition.Offset(0, vsb.Value);
                if (!((vToolboxCategory)categories[selectedItemData.catID]).ExpandCollapseHitTest(mouseClickPosition))
                {
                    return;
                }
            }
            
            int height = 0;
            
            if(((vToolboxCategory)categories[selectedItemData.catID]).Expanded)
            {
                ((vToolboxCategory)categories[selectedItemData.catID]).Expanded = false;
                // The expanded flag is changed before the layout helper runs, because the helper
                // reads it when it reaches the last visible category.
                height = CollapseCategory(selectedItemData.catID);
            }
            else
            {
                 ((vToolboxCategory)categories[selectedItemData.catID]).Expanded = true;
                 height = ExpandCategory(selectedItemData.catID);
            }

            //recalculate the scrollbar's info
            if (height > this.Height)
            {
                int val = vsb.Value;
                vsb.Maximum = height;
                vsb.Value = val;
                if(!vsb.Visible)
                {
                    vsb.Visible = true;
                }
            }
            else
            {
                vsb.Value = 0;
                vsb.Visible = false;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Shifts every category after the collapsed one up by that category's items height and
        /// returns the resulting content height.
        /// </summary>
        private int CollapseCategory(string id)
        {
            int index = categories.IndexOfKey(id);
            int height = ((vToolboxCategory)categories.GetByIndex(index)).ItemsHeight;
            for (int i = index + 1; i < categories.Count; i++)
            {//move back all the other categories
                Rectangle r = ((vToolboxCategory)categories.GetByIndex(i)).Bounds;
                r.Offset(0, -height);
                ((vToolboxCategory)categories.GetByIndex(i)).Bounds = r;
            }
            //look for the last visible category to calculate the toolbox height
            int n = categories.Count - 1;
            // These scans assume at least one visible category exists; they walk the index
            // backwards and forwards to the last and first visible ones.
            while(!((vToolboxCategory)categories.GetByIndex(n)).Visible)
            {
                n--;
            }
            int HEIGHT = ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Bottom;
            if(((vToolboxCategory)categories.GetByIndex(n)).Expanded)
            {//this is the last visible category and is expanded move back the height of its items
                HEIGHT += ((vToolboxCategory)categories.GetByIndex(n)).ItemsHeight;
            }

            //look for the first visible category to get the toolbox's top y position
            n = 0;
            while(!((vToolboxCategory)categories.GetByIndex(n)).Visible)
            {
                n++;
            }
            // Subtracting the first visible category's top makes the result a height rather than
            // an absolute bottom position.
            HEIGHT -= ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Y;
            
            return HEIGHT;
        }

        public void CollapseAllCategories()
        {
            if (categories != null)
            {
                for (int i = 0; i < categories.Count; i++)
                {
                    ((vToolboxCategory)categories.GetByIndex(i)).Expanded  = false;
                }
                CalculateToolboxHeight();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Mirror of CollapseCategory: shifts later categories down by the expanded category's
        /// items height.
        /// </summary>
        private int ExpandCategory(string id)
        {
            int index = categories.IndexOfKey(id);
            int height = ((vToolboxCategory)categories.GetByIndex(index)).ItemsHeight;
            for (int i = index + 1; i < categories.Count; i++)
            {//move all the other categories
                Rectangle r = ((vToolboxCategory)categories.GetByIndex(i)).Bounds;
                r.Offset(0, height);
                ((vToolboxCategory)categories.GetByIndex(i)).Bounds = r;
            }
            //look for the last visible category to calculate the toolbox height
            int n = categories.Count - 1;
            while(!((vToolboxCategory)categories.GetByIndex(n)).Visible)
            {
                n--;
            }
            int HEIGHT = ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Bottom;
            if(((vToolboxCategory)categories.GetByIndex(n)).Expanded)
            {//this is the last visible category and is expanded move back the height of its items
                HEIGHT += ((vToolboxCategory)categories.GetByIndex(n)).ItemsHeight;
            }

            //look for the first visible category to get the toolbox's top y position
            n = 0;
            while(!((vToolboxCategory)categories.GetByIndex(n)).Visible)
            {
                n++;
            }
            HEIGHT -= ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Y;
            
            
            
            return HEIGHT;
        }

        public void ExpandAllCategories()
        {
            if (categories != null)
            {
                for (int i = 0; i < categories.Count; i++)
                {
                    ((vToolboxCategory)categories.GetByIndex(i)).Expanded = true;
                }
                CalculateToolboxHeight();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Repositions the scrollbar along the right edge and recomputes the content height without
        /// re-laying out the categories.
        /// </summary>
        private void vToolbox_Resize(object sender, System.EventArgs e)
        {
            vsb.Left = this.Width - vsb.Width;
            vsb.Height = this.Height;
            
            for (int i = 0; i < categories.Count; i++)
            {
                ((vToolboxCategory)categories.GetByIndex(i)).ClippingArea = new Rectangle(0, 0, this.Width, this.Height);
            }
            if(categories.Count > 0)
            {
                int n = categories.Count - 1;
                while(n >= 0 && !((vToolboxCategory)categories.GetByIndex(n)).Visible)
                {
                    n--;
                }
                if (n < 0)
                {
                    vsb.Value = 0;
                    vsb.Visible = false;
                    this.Invalidate();
                    return;
                }
                int HEIGHT = ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Bottom;
                if(((vToolboxCategory)categories.GetByIndex(n)).Expanded)
                {//this is the last visible category and is expanded move back the height of its items
                    HEIGHT += ((vToolboxCategory)categories.GetByIndex(n)).ItemsHeight;
                }

                //look for the first visible category to get the toolbox's top y position
                n = 0;
                while(!((vToolboxCategory)categories.GetByIndex(n)).Visible)
                {
                    n++;
                }
                HEIGHT -= ((vToolboxCategory)categories.GetByIndex(n)).Bounds.Y;

                // The scroll value is reset to the top when the scrollbar is hidden.
                if (HEIGHT > Height)
                {
                    vsb.Maximum = HEIGHT;
                    if(!vsb.Visible)
                    {
                        vsb.Visible = true;
                    }
                }
                else
                {
                    vsb.Value = 0;
                    vsb.Visible = false;
                }
                this.Invalidate();
            }
        }
        
        private void vsb_Scroll(object sender, int value)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Used to scroll the toolbox with the mousewheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vToolbox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each wheel notch moves by a fixed step regardless of the delta's magnitude; a
            // positive delta scrolls toward the top.
            if (vsb.Visible && vsb.Value >= 0)
            {
                //the delta sign gives the information if the wheel was rotated forward or backward
                int delta = Math.Sign(e.Delta) * (int)WHEEL_STEP_FACTOR;
                //set a lower limit
                if (vsb.Value - delta < 0)
                {
                    delta = Math.Sign(e.Delta) * vsb.Value;
                }
                //set an upper limit
                if (vsb.Value - delta > (vsb.Maximum - this.Height))
                {
                    delta = Math.Sign(e.Delta) * (vsb.Maximum - vsb.Value - this.Height);
                }
                vsb.Value -= delta;
                this.Invalidate();
            }
        }

        private void vToolbox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The previous item's rollover is cleared first so only the item under the cursor
            // stays highlighted.
            if(oldItem != null)
            {
                oldItem.Rollover = false;
            }
            //the current position of the mouse relative to the toolbox
            Point p = this.PointToClient(Cursor.Position);
            //get the category or item in de mouse position
            vToolbox.HIT_DATA hd = HitTest(p);
            
            if(hd.catID == null && hd.itID == null)
            {//don't do anything when over no category nor item
                return;
            }
            
            // The drag flag is set by MouseDown over an item and cleared by MouseUp or once a drag
            // starts, so a drag begins only on the first move over an item holding data.
            if(drag)
            {//if a drag and drop operation was prepared
	            // start the drag and drop
                if(hd.itID != null)
                {//drag only the item if it has any data
                    if(((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).Data != null)
                    {
                        DoDragDrop(((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).Data, DragDropEffects.Copy);
                        drag = false;
                    }
                }
            }
            
            //for the tooltip
            if(hd.itID != null)
            {//if the mouse is over an item calculate if a tooltip is needed
                                
                ((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).Rollover = true;
                // The available width excludes the scrollbar width, whether or not the scrollbar
                // is shown.
                if(((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).NeedToolTip(this.Width - vsb.Width))
                {
                    // The tooltip text is only reset when the item's name changes, so moving
                    // within one item does not restart the tooltip timers.
                    if(oldItem == null || !((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).Name.Equals(oldItem.Name))
                    {
                        toolTip1.SetToolTip(this, ((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID).Name);
                    }
                }
                else
                {
                    toolTip1.SetToolTip(this, null);
                }
                oldItem = ((vToolboxCategory)categories[hd.catID]).GetItemByID(hd.itID);
            }
            else if (hd.catID != null)
            {//if the mouse is over a category calculate if a tool tip is needed
                if(((vToolboxCategory)categories[hd.catID]).NeedToolTip(this.Width - vsb.Width))
                {
                    if( oldCategory == null || !((vToolboxCategory)categories[hd.catID]).Name.Equals(oldCategory.Name))
                    {
                        toolTip1.SetToolTip(this, ((vToolboxCategory)categories[hd.catID]).Name);
                    }
                }
                else
                {
                    toolTip1.SetToolTip(this, null);
                }
                oldCategory = (vToolboxCategory)categories[hd.catID];
            }
            Invalidate();
        }

        /// <summary>
        /// If the text doesn't fit in the toolbox some tooltip will be needed
        /// </summary>
        /// <param name="text"></param>
        /// <param name="font"></param>
        private void SetToolTip(string text, Font font)
        {
            Graphics g = this.CreateGraphics();
            // Text wider than the control minus a 50 pixel margin gets a tooltip with the full
            // text.
            if (g.MeasureString(text, font).Width > (this.Width - 50))
            {
                toolTip1.SetToolTip(this, text);
            }
            else
            {
                toolTip1.SetToolTip(this, null);
            }
            g.Dispose();
            g = null;
        }
        
        /// <summary>
        /// This will clean the rollover states when the mouse moves away
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vToolbox_MouseLeave(object sender, System.EventArgs e)
        {
            if(oldItem != null)
            {
                oldItem.Rollover = false;
                this.Invalidate();
            }
        }

        private void vToolbox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //get the current position of the mouse relative to the toolbox
            Point p = this.PointToClient(Cursor.Position);
            //save the category or item for later use
            vToolbox.HIT_DATA hd = HitTest(p);
            
            //drag only if the mouse is over an item
            if(e.Button == MouseButtons.Left && hd.itID != null)
            {
                // The click handler is run directly so the item is selected on press, before any
                // drag starts.
                drag = true;
                //fake a click event if just the mousemove and mousedown happened
                OnClick(null);
            }    
        }
        
        private void vToolbox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            drag = false;
        }
        
        /// <summary>
        /// A value above int.MaxValue wraps to a negative step when cast in the wheel handler.
        /// </summary>
        public uint WheelStepFactor
        {
            get { return WHEEL_STEP_FACTOR; }
            set { WHEEL_STEP_FACTOR = value; }
        }
        
        public bool ShowScrollbarBackground
        {
            set { vsb.ShowBackground = value; this.Invalidate(); }
        }
        
       /// <summary>
        /// Show a category in the toolbox
        /// </summary>
        /// <param name="id">the id of the category to show</param>
        public void ShowCategory(string id)
        {
            if (categories.Contains(id) && ! ((vToolboxCategory)categories[id]).Visible)
            {
                ((vToolboxCategory)categories[id]).Visible = true;
                // Showing or hiding a category rebuilds the layout fully collapsed and scrolls
                // back to the top.
                CalculateCollapsedToolboxHeight();
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Hide a category in the toolbox
        /// </summary>
        /// <param name="id">the id of the category to hide</param>
        public void HideCategory(string id)
        {
            if (categories.Contains(id) && ((vToolboxCategory)categories[id]).Visible)
            {
                ((vToolboxCategory)categories[id]).Visible = false;
                CalculateCollapsedToolboxHeight();
                this.Invalidate();
            }
        }


        #endregion
        
    }
}
