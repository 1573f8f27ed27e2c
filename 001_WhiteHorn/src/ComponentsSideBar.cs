/*
 * Three tab buttons switch among three toolboxes that fill the same area below the tab row, and
 * only one toolbox is shown at a time. Each click handler resets the other two buttons, marks the
 * active tab by moving its button down one pixel, and toggles visibility. The components and
 * scenarios toolboxes are rebuilt from their Node trees each time they become visible. Top-level
 * children of a tree become categories, and their children become items wrapping CyneDex.Component
 * values. A tree left null leaves its toolbox untouched, so it must be assigned before a rebuild
 * shows anything.
 */
using System;
using System.Windows.Forms;

namespace WhiteHorn
{
    public partial class ComponentsSideBar : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
		public ComponentsSideBar()
		{
			// InitializeComponent has to run first because it creates every control the rest of
			// the constructor touches.
			this.InitializeComponent();
            this.DoubleBuffered = true;

            // Init
            this.btnIcons.ForceClickedStatus();
            // Icons is the starting tab: its button sits one pixel lower than the others, the same
            // offset the click handlers use for the active tab.
            this.btnIcons.Top = 1;
            this.btnScenarios.Top = 0;
            this.btnComponents.Top = 0;
            // Only the icons toolbox starts shown; the components toolbox is already hidden by the
            // designer settings.
            this.vTbIcons.Visible = true;
            this.vTbIcons.UseSelectedColor = false;
            this.vTbScenaries.Visible = false;
            this.vTbScenaries.UseSelectedColor = false;
            
            // Translations
            if (LANGUAGES.GetTranslation((string)this.btnIcons.Tag) != null) this.btnIcons.Text = LANGUAGES.GetTranslation((string)this.btnIcons.Tag);
            // Each button's Tag holds its translation key, and the text is replaced only when a
            // translation exists, so a missing key keeps the designer text.
            if (LANGUAGES.GetTranslation((string)this.btnComponents.Tag) != null) this.btnComponents.Text = LANGUAGES.GetTranslation((string)this.btnComponents.Tag);
            if (LANGUAGES.GetTranslation((string)this.btnScenarios.Tag) != null) this.btnScenarios.Text = LANGUAGES.GetTranslation((string)this.btnScenarios.Tag);
		}

        /// <summary>
        /// Components toolbox tree
        /// </summary>
        public  vCommonTools.Node ComponentsToolboxTree
        {
            // Assigning the tree only stores it; the toolbox is rebuilt when it next becomes
            // visible or when RedrawComponentsToolbox is called.
            get { return this.componentsToolboxTree; }
            set { this.componentsToolboxTree = value; }
        }

        /// <summary>
        /// Scenaries toolbox 
        /// </summary>
        public vCommonTools.Node ScenariesToolboxTree
        {
            // As with the components tree, setting this does not rebuild the scenarios toolbox by
            // itself.
            get { return this.scenariesToolboxTree; }
            set { this.scenariesToolboxTree = value; }
        }

        /// <summary>
        /// On resize
        /// </summary>
        private void ComponentsSideBar_Resize(object sender, EventArgs e)
        {
            // Resize all
            this.gfxGrip.Width      = this.Width;
            // Only the decorative strips are stretched here; the three toolboxes follow the width
            // through their four-side anchors.
            this.gfxLine2.Width     = this.Width;
            this.gfxTabRow.Width    = this.Width;

            // Refresh all
            this.Invalidate();
        }

        /// <summary>
        /// Get toolbox
        /// </summary>
        public vCommonTools.vToolbox GetToolbox(string toolboxID)
        {
            // Looks a child control up by its Name, such as "vTbIcons"; an unknown key yields
            // null, and a name belonging to a non-toolbox control such as "btnIcons" makes the
            // cast throw.
            return (vCommonTools.vToolbox)this.Controls[toolboxID];
        }

        /// <summary>
        /// On btn Icons click
        /// </summary>
        private void btnIcons_Click(object sender, EventArgs e)
        {
            // Restore all buttons to unpressed
            this.btnComponents.RestoreNormalStatus();
            // Only the other two buttons are reset; the clicked button is left as it is.
            this.btnScenarios.RestoreNormalStatus();

            // The active tab is marked by a one-pixel drop, and the other two return to Top 0.
            this.btnIcons.Top       = 1;
            this.btnComponents.Top  = 0;
            this.btnScenarios.Top   = 0;

            // Make icons visible
            this.vTbIcons.Visible       = true;
            // Unlike the other two toolboxes, the icons toolbox is not rebuilt when shown; it only
            // has its categories collapsed.
            this.vTbIcons.CollapseAllCategories();

            // Hide other toolboxes
            this.vTbComponents.Visible  = false;
            // Hiding raises VisibleChanged on these toolboxes too, but their handlers return at
            // once for a hidden toolbox.
            this.vTbScenaries.Visible   = false;
        }

        /// <summary>
        /// On btn Components click
        /// </summary>
        private void btnComponents_Click(object sender, EventArgs e)
        {
            // Restore all buttons to unpressed
            this.btnIcons.RestoreNormalStatus();
            this.btnScenarios.RestoreNormalStatus();

            this.btnIcons.Top       = 0;
            this.btnComponents.Top  = 1;
            this.btnScenarios.Top   = 0;

            // Make components visible
            this.vTbComponents.Visible  = true;

            // Hide other toolboxes
            this.vTbIcons.Visible       = false;
            // Showing vTbComponents above raises its VisibleChanged event, so the toolbox is
            // cleared and refilled from componentsToolboxTree on every switch to this tab.
            this.vTbScenaries.Visible   = false;
        }

        /// <summary>
        /// On btn Scenaries click
        /// </summary>
        private void btnScenaries_Click(object sender, EventArgs e)
        {
            // Restore all buttons to unpressed
            this.btnComponents.RestoreNormalStatus();
            // Mirrors the other handlers: the two inactive buttons are reset and lifted back to
            // Top 0.
            this.btnIcons.RestoreNormalStatus();

            this.btnIcons.Top       = 0;
            this.btnComponents.Top  = 0;
            this.btnScenarios.Top   = 1;

            // Make scenaries visible
            this.vTbScenaries.Visible   = true;

            // Hide other toolboxes
            this.vTbIcons.Visible       = false;
            // Showing vTbScenaries raises VisibleChanged, which rebuilds it from
            // scenariesToolboxTree.
            this.vTbComponents.Visible  = false;
        }

        /// <summary>
        /// Redraw the components toolbox
        /// </summary>
        private void vTbComponents_VisibleChanged(object sender, EventArgs e)
        {
            // Only redraw if the toolbox is visible and the toolbox tree is initialized
            if (this.vTbComponents.Visible && this.componentsToolboxTree != null)
            {
                // Remove all categories
                this.vTbComponents.RemoveAll();

                // Build the toolbox tree
                vCommonTools.Node[] cats = this.componentsToolboxTree.GetChildren;
                // A tree with no children leaves the toolbox empty, because RemoveAll has already
                // run.
                if (cats != null)
                {
                    // CATEGORIES
                    for (int i = 0; i < cats.Length; i++)
                    {
                        // Create the category
                        vCommonTools.vToolboxCategory cat = new vCommonTools.vToolboxCategory(cats[i].ID, cats[i].Value.ToString());
                        // Category colours, single column and folder icon are fixed for every
                        // category.
                        cat.BackColor =  System.Drawing.Color.FromArgb(173, 178, 187);
                        cat.BorderColor = System.Drawing.Color.FromArgb(217, 218, 222);
                        cat.Columns = 1;
                        cat.Icon = RES.folder;

                        // ITEMS
                        vCommonTools.Node[] items = this.componentsToolboxTree.GetNode(cats[i].ID).GetChildren;
                        // A category with no item children is still added, just empty.
                        if (items != null)
                        {
                            for (int j = 0; j < items.Length; j++)
                            {
                                // Fetch the item
                                CyneDex.Component comp = (CyneDex.Component)items[j].Value;

                                // Create a vToolbox item
                                vCommonTools.vToolboxItem item = new vCommonTools.vToolboxItem(comp.TechData.Type + "_" + comp.TechData.SID, comp.TechData.TechName, WhiteHorn.Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale / 100f));
                                // The item key joins type and SID, so Type "A" with SID 7 gives
                                // "A_7"; the icon scale is read as a percentage, 150 becoming
                                // 1.5f. Components that are not usable get a red background.
                                if (comp.IsUsable) item.BackColor = System.Drawing.Color.FromArgb(217, 218, 222); else item.BackColor = System.Drawing.Color.Red;
                                item.ForeColor = System.Drawing.Color.Black;
                                item.BorderColor = System.Drawing.Color.FromArgb(174, 173, 178);
                                item.RolloverBackColor = System.Drawing.Color.SteelBlue;
                                // Data keeps the Component itself, so code handling the item can
                                // reach it without looking the key up again.
                                item.Data = comp;

                                // Add the item to the category
                                cat.AddItem(item);
                            }
                        }

                        // Add the category
                        this.vTbComponents.AddCategory(cat);
                    }
                }
            }
        }

        /// <summary>
        /// Redraw components toolbox
        /// </summary>
        public void RedrawComponentsToolbox()
        {
            // Calls the handler directly with a null EventArgs; it still does nothing unless the
            // toolbox is visible and the tree is set, so a tree assigned while another tab is
            // active is drawn when that tab is shown.
            vTbComponents_VisibleChanged(this, null);
        }


        /// <summary>
        /// Redraw the scenaries toolbox
        /// </summary>
        private void vTbScenaries_VisibleChanged(object sender, EventArgs e)
        {
            // Only redraw if the toolbox is visible and the toolbox tree is initialized
            if (this.vTbScenaries.Visible && this.scenariesToolboxTree != null)
            {
                // Remove all categories
                this.vTbScenaries.RemoveAll();

                // Build the toolbox tree
                vCommonTools.Node[] cats = this.scenariesToolboxTree.GetChildren;
                // Same build as the components toolbox: top-level nodes become categories.
                if (cats != null)
                {
                    // CATEGORIES
                    for (int i = 0; i < cats.Length; i++)
                    {
                        // Create the category
                        vCommonTools.vToolboxCategory cat = new vCommonTools.vToolboxCategory(cats[i].ID, cats[i].Value.ToString());
                        cat.BackColor = System.Drawing.Color.FromArgb(173, 178, 187);
                        cat.BorderColor = System.Drawing.Color.FromArgb(217, 218, 222);
                        cat.Columns = 1;
                        cat.Icon = RES.folder;

                        // ITEMS
                        vCommonTools.Node[] items = this.scenariesToolboxTree.GetNode(cats[i].ID).GetChildren;
                        if (items != null)
                        {
                            // Every item node in this tree must hold a CyneDex.Component, as in
                            // the components tree, or the cast throws.
                            for (int j = 0; j < items.Length; j++)
                            {
                                // Fetch the item
                                CyneDex.Component component = (CyneDex.Component)items[j].Value;

                                // Create a vToolbox item
                                vCommonTools.vToolboxItem item = new vCommonTools.vToolboxItem(component.TechData.Type + "_" + component.TechData.SID, component.TechData.TechName, WhiteHorn.Textures.GetImage(component.Icon.id, component.Icon.index, component.Icon.scale / 100f));
                                if (component.IsUsable) item.BackColor = System.Drawing.Color.FromArgb(217, 218, 222); else item.BackColor = System.Drawing.Color.Red;
                                item.ForeColor = System.Drawing.Color.Black;
                                item.BorderColor = System.Drawing.Color.FromArgb(174, 173, 178);
                                item.RolloverBackColor = System.Drawing.Color.SteelBlue;
                                item.Data = component;

                                // Add the item to the category
                                cat.AddItem(item);
                            }
                        }

                        // Add the category
                        this.vTbScenaries.AddCategory(cat);
                    }
                }
            }
        }

        /// <summary>
        /// Redraw scenaries toolbox
        /// </summary>
        public void RedrawScenariesToolbox()
        {
            // Same visibility and tree checks apply as for RedrawComponentsToolbox.
            vTbScenaries_VisibleChanged(this, null);
        }

        /// <summary>
        /// Restore default view
        /// </summary>
        public void RestoreDefaultView()
        {
            // The click handler only resets the other two buttons and never sets the icons
            // button's pressed state, so that state is forced here before the handler switches
            // back to the icons toolbox.
            btnIcons.ForceClickedStatus();
            btnIcons_Click(this.btnIcons, null);
        }


    }
}
