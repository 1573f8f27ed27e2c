/*
 * Runs a borderless dialog for building a virtual scenario. The user drags items from three
 * toolboxes (components, scenarios and a single extra "wait" item) onto an actions list or onto an
 * "attached to" slot. The constructor stores the trees, the action catalogue and the textures,
 * lays out the framed areas, translates the captions, and then calls CreateBorder and LoadData.
 * LoadData fills the toolboxes and three SID-keyed tables, which FindComponent later searches to
 * turn a stored or dropped SID back into component data. Every drop, delete, move or edit is
 * written straight into the shared VRSceneActions object, and the action list is rebuilt from that
 * object after each delete or move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using CyneDex.Dialog;
using CyneDex.Ghost;
using vCommonTools;

namespace CyneDex.Ghost.vrscene {
    public partial class VRSceneForm : Form {

        #region Private Members

        /// <summary>
        /// Gap in pixels between each drop panel and the colored frame drawn behind it.
        /// </summary>
        private const byte BORDER = 3;
        /// <summary>
        /// Root of the components tree: its children are categories, and their children hold
        /// Component values.
        /// </summary>
        private vCommonTools.Node componentsToolboxTree;
        private vCommonTools.Node scenariosToolboxTree;
        /// <summary>
        /// componentsHT, scenariosHT and extraHT map a TechData SID to COMPONENT_DATA for the items
        /// placed in each toolbox. The three Load*Toolbox methods clear and refill them.
        /// </summary>
        private Hashtable componentsHT = new Hashtable();
        private Hashtable scenariosHT = new Hashtable();
        private Hashtable extraHT = new Hashtable();
        /// <summary>
        /// Maps a texture id to TEXTURES_INFO, which GetImage uses to cut icons from sprite sheets.
        /// It may be null, and then every icon comes back null.
        /// </summary>
        private Hashtable textures;
        /// <summary>
        /// The form edits this object in place, so the caller sees every change, including changes
        /// made before Cancel is pressed.
        /// </summary>
        private VRSceneActions vrSceneActions;
        /// <summary>
        /// Maps a component type string to an ArrayList of ActionInfo. A type with no entry, or
        /// with an empty list, has no actions to offer.
        /// </summary>
        private Hashtable componentsActionsInfo;
        /// <summary>
        /// The tab buttons' Top value from the designer; the selected tab sits one pixel lower than
        /// this.
        /// </summary>
        private int COMPONENTS_DEFAULT_TOP_POSITION;
        private Color DRAG_OVER_COLOR = Color.LightSteelBlue;
        private Color DEFAULT_COLOR = Color.FromArgb(217, 218, 222);
        /// <summary>
        /// ODD_ROW_COLOR equals DEFAULT_COLOR, so only rows at even indexes (0, 2, ...) show the
        /// darker shade.
        /// </summary>
        private Color ODD_ROW_COLOR = Color.FromArgb(217, 218, 222);
        private Color EVEN_ROW_COLOR = Color.FromArgb(193, 194, 198);
        /// <summary>
        /// Set by the toolbox drag handlers: true flashes both drop frames, false flashes only the
        /// actions frame.
        /// </summary>
        private bool flickAll;
        /// <summary>
        /// Next ID to give a dropped action. LoadData sets it and each successful drop increments
        /// it.
        /// </summary>
        private int actionRowID;


        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// InitializeComponent must run first, because the layout code below reads positions and
        /// sizes set by the designer.
        /// </summary>
        public VRSceneForm(vCommonTools.Node compTree, vCommonTools.Node scenTree, ref VRSceneActions vrSceneActs, Hashtable compActsInfo, Hashtable whTextures) {
            InitializeComponent();

            componentsToolboxTree = compTree;
            scenariosToolboxTree = scenTree;
            vrSceneActions = vrSceneActs;
            componentsActionsInfo = compActsInfo;
            textures = whTextures;
           
            // Select the first button as default
            COMPONENTS_DEFAULT_TOP_POSITION = btnComponents.Top;
            // Components is the tab shown at start, since vTbComponents is the only toolbox left
            // visible by the designer. Its button is forced into the clicked state and lowered one
            // pixel so it looks pressed.
            btnComponents.ForceClickedStatus();
            btnComponents.Top = COMPONENTS_DEFAULT_TOP_POSITION + 1;
            btnScenarios.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            vTbScenaries.Visible = false;

            // Scenario items, unlike those of the other two toolboxes, are not drawn with the
            // selected color.
            vTbScenaries.UseSelectedColor = false;

            // Colored area around attached to row
            pictAttachedTo.BackColor = DEFAULT_COLOR;
            // The frame is BORDER pixels larger on each side. A panel at (291, 46) sized 500x32
            // gives a frame at (288, 43) sized 506x38, sent behind the panel so only the margin
            // shows.
            pictAttachedTo.Location = new Point(pnlAttachedTo.Left - BORDER, pnlAttachedTo.Top - BORDER);
            pictAttachedTo.Width = pnlAttachedTo.Width + (BORDER * 2);
            pictAttachedTo.Height = pnlAttachedTo.Height + (BORDER * 2);
            pictAttachedTo.SendToBack();

            // Selected attachedTo components row
            pictAttachedToRow.Location = new Point(pictAttachedTo.Left,pictAttachedTo.Top - pictAttachedToRow.Height);
            // The header strip sits directly above the frame, and the label directly above the
            // strip. With the numbers above, the 5-pixel strip lands at top 38 and the 13-pixel
            // label at top 25.
            pictAttachedToRow.Width = pictAttachedTo.Width;
            lblAttachedTo.Top = pictAttachedToRow.Top - lblAttachedTo.Height;

            // Colored area around selectet actions row
            pictActions.BackColor = DEFAULT_COLOR;
            // Same framing for the actions list: a panel at (291, 108) sized 500x396 gives a frame
            // at (288, 105) sized 506x402.
            pictActions.Location = new Point(pnlActions.Left - BORDER, pnlActions.Top - BORDER);
            pictActions.Width = pnlActions.Width + (BORDER * 2);
            pictActions.Height = pnlActions.Height + (BORDER * 2);
            pictActions.SendToBack();

            // Selecter actions row
            pictSelectedActionsRow.Location = new Point(pictActions.Left, pictActions.Top - pictSelectedActionsRow.Height);
            // The strip and label are stacked above the actions frame in the same way as for the
            // attached-to area.
            pictSelectedActionsRow.Width = pictActions.Width;
            lblActions.Top = pictSelectedActionsRow.Top - lblActions.Height;

            // Select proper language
            if (LANGUAGES.GetTranslation((string)btnCancel.Tag) != null) {
                // Each caption's Tag holds a translation key. The designer text stays when no
                // translation exists for that key.
                btnCancel.Text = (string)LANGUAGES.GetTranslation((string)btnCancel.Tag);
            }

            if (LANGUAGES.GetTranslation((string)btnOk.Tag) != null) {
                btnOk.Text = (string)LANGUAGES.GetTranslation((string)btnOk.Tag);
            }

            if (LANGUAGES.GetTranslation((string)btnComponents.Tag) != null) {
                btnComponents.Text = (string)LANGUAGES.GetTranslation((string)btnComponents.Tag);
            }

            if (LANGUAGES.GetTranslation((string)btnScenarios.Tag) != null) {
                btnScenarios.Text = (string)LANGUAGES.GetTranslation((string)btnScenarios.Tag);
            }

            if (LANGUAGES.GetTranslation((string)btnExtra.Tag) != null) {
                btnExtra.Text = (string)LANGUAGES.GetTranslation((string)btnExtra.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblActions.Tag) != null) {
                lblActions.Text = (string)LANGUAGES.GetTranslation((string)lblActions.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblAttachedTo.Tag) != null) {
                lblAttachedTo.Text = (string)LANGUAGES.GetTranslation((string)lblAttachedTo.Tag);
            }

            if (LANGUAGES.GetTranslation((string)lblScenarioComposition.Tag) != null) {
                lblScenarioComposition.Text = (string)LANGUAGES.GetTranslation((string)lblScenarioComposition.Tag);
            }

            // CreateBorder needs the final form size. LoadData needs the fields assigned above:
            // the trees, componentsActionsInfo, textures and vrSceneActions.
            CreateBorder();
            LoadData();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Places the eight edge images around the borderless form. The corners go to the four
        /// extremes, then the side and center pieces are stretched to fill the gaps between
        /// corners. With the 803x541 form and 4-pixel corners, the top-right corner lands at x 799,
        /// the top center piece is 795 wide, and the left side piece runs from y 4 to 537, 533
        /// pixels tall.
        /// </summary>
        private void CreateBorder() {
            pictTopLeft.Location = new Point(0, 0);
            pictTopRight.Location = new Point(this.Width - pictTopRight.Width, 0);
            pictBottomLeft.Location = new Point(0, this.Height - pictBottomLeft.Height);
            pictBottomRight.Location = new Point(this.Width - pictBottomRight.Width, this.Height - pictBottomRight.Height);

            pictMiddleLeft.Location = new Point(pictTopLeft.Left, pictTopLeft.Bottom);
            pictMiddleLeft.Height = pictBottomLeft.Top - pictTopLeft.Bottom;
            pictMiddleRight.Location = new Point(pictTopRight.Left, pictTopRight.Bottom);
            pictMiddleRight.Height = pictBottomRight.Top - pictTopRight.Bottom;

            pictTopCenter.Location = new Point(pictTopLeft.Right, pictTopLeft.Top);
            pictTopCenter.Width = pictTopRight.Left - pictTopLeft.Right;
            pictBottomCenter.Location = new Point(pictBottomLeft.Right, pictBottomLeft.Top);
            pictBottomCenter.Width = pictBottomRight.Left - pictBottomLeft.Right;
        }

        /// <summary>
        /// Handles the event Click for the Ok button 
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // Moving focus off the current control first lets that control raise its leave and
            // validation events before the dialog result is set and the form closes.
            this.SelectNextControl(this, true, false, true, true);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the event FormClosing for the form 
        /// </summary>
        private void VRSceneForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Makes the window invisible at once while it closes.
            this.Opacity = 0;
        }

        /// <summary>
        /// Handles the event Click for the Cancel button 
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // When the form is shown with ShowDialog, setting DialogResult closes it. Changes
            // already written to vrSceneActions are not undone here.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the event Click for the Components button 
        /// </summary>
        private void btnComponents_Click(object sender, EventArgs e) {
            // The three tab handlers follow one pattern: release the other two buttons, lower the
            // chosen one by one pixel, and show only its toolbox. All three toolboxes occupy the
            // same rectangle at (9, 30).
            btnScenarios.RestoreNormalStatus();
            btnExtra.RestoreNormalStatus();
            btnComponents.Top = COMPONENTS_DEFAULT_TOP_POSITION + 1;
            btnScenarios.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            btnExtra.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            vTbComponents.Visible = true;
            vTbScenaries.Visible = false;
            vTbExtra.Visible = false;
        }

        /// <summary>
        /// Handles the event Click for the Scenarios button 
        /// </summary>
        private void btnScenarios_Click(object sender, EventArgs e) {
            btnComponents.RestoreNormalStatus();
            btnExtra.RestoreNormalStatus();
            btnComponents.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            btnScenarios.Top = COMPONENTS_DEFAULT_TOP_POSITION + 1;
            btnExtra.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            vTbScenaries.Visible = true;
            vTbComponents.Visible = false;
            vTbExtra.Visible = false;
        }

        /// <summary>
        /// Handles the event Click for the Extra button 
        /// </summary>
        private void btnExtra_Click(object sender, EventArgs e) {
            btnScenarios.RestoreNormalStatus();
            btnComponents.RestoreNormalStatus();
            btnComponents.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            btnScenarios.Top = COMPONENTS_DEFAULT_TOP_POSITION;
            btnExtra.Top = COMPONENTS_DEFAULT_TOP_POSITION + 1;
            vTbScenaries.Visible = false;
            vTbComponents.Visible = false;
            vTbExtra.Visible = true;
        }

        /// <summary>
        /// Loads all needed data
        /// </summary>
        private void LoadData() {
            // Each DoEvents call lets the wait cursor and the toolbox changes paint before the
            // next slow step runs.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            pnlActions.Controls.Clear();
            pnlAttachedTo.Controls.Clear();

            // The toolboxes load before the saved scene is read, because FindComponent can only
            // resolve SIDs already placed in the three tables.
            LoadComponentsToolbox(componentsToolboxTree);
            System.Windows.Forms.Application.DoEvents();

            LoadScenariosToolbox(scenariosToolboxTree);
            System.Windows.Forms.Application.DoEvents();

            LoadExtraToolbox();

            // An attached SID of -1 means no link. Any other value is resolved through
            // FindComponent and shown in the single row named "Linked", which the later handlers
            // look up by that name.
            if (vrSceneActions != null && vrSceneActions.GetAttachedToSID != -1) {
                if (pnlAttachedTo.Controls["Linked"] == null) {
                    LinkedRow lr = new LinkedRow(FindComponent(vrSceneActions.GetAttachedToSID), vrSceneActions.AttachedSIDInLoop);
                    lr.Name = "Linked";
                    lr.DeleteLink += lr_DeleteLink;
                    lr.LoopChange += lr_LoopChange;
                    lr.BackColor = DEFAULT_COLOR;
                    pnlAttachedTo.Controls.Add(lr);
                }
                else {
                    ((LinkedRow)pnlAttachedTo.Controls["Linked"]).ComponentData = FindComponent(vrSceneActions.GetAttachedToSID);
                    ((LinkedRow)pnlAttachedTo.Controls["Linked"]).IsInLoop = vrSceneActions.AttachedSIDInLoop;
                    pnlAttachedTo.Controls["Linked"].Visible = true;
                }
            }

            // Without a scene object there are no saved actions to show, so the cursor is reset
            // and loading stops here.
            if (vrSceneActions == null) {
                this.Cursor = Cursors.Default;
                Application.DoEvents();
                return;
            }

            SortedList compActions = vrSceneActions.GetActions;

            if (compActions != null) {
                actionRowID = 0;
                // Rows are built in the SortedList's index order. The index, not the row ID, picks
                // the shade, so an action whose SID no longer resolves leaves a gap in the
                // alternation.
                for (int i = 0; i < compActions.Count; i++) {
                    VRSceneActions.COMPONENT_ACTION ca = (VRSceneActions.COMPONENT_ACTION)compActions.GetByIndex(i);
                    COMPONENT_DATA compDat = FindComponent(ca.ComponentSID);
                    // An action whose component SID is in none of the three toolbox tables gets no
                    // row, but it stays in vrSceneActions.
                    if (compDat.Component != null) {
                        ActionRow arow = new ActionRow(ca.ID, compDat.categoryName, compDat.Component, FindAction(ca.ActionID, compDat.Component.TechData.Type), ca.ActionValue, componentsActionsInfo);
                        arow.Name = ca.ID.ToString();
                        arow.DeleteAction += new ActionRow.DeleteActionEvent(ActionRow_DeleteAction);
                        arow.ModifyAction += new ActionRow.ModifyActionEvent(ActionRow_ModifyAction);
                        arow.MoveUpAction += new ActionRow.MoveUpActionEvent(ActionRow_MoveUpAction);
                        arow.MoveDownAction += new ActionRow.MoveDownActionEvent(ActionRow_MoveDownAction);
                        if (i % 2 == 0) {
                            arow.BackColor = EVEN_ROW_COLOR;
                        }
                        else {
                            arow.BackColor = ODD_ROW_COLOR;
                        }
                        pnlActions.Controls.Add(arow);
                    }
                    // Keeps actionRowID one past the highest loaded ID, rows or not, so a newly
                    // dropped action never reuses an existing ID. For example, loaded IDs 0, 4
                    // and 2 leave actionRowID at 5.
                    if (actionRowID <= ca.ID) {
                        actionRowID = ca.ID + 1;
                    }
                }
            }

            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Load components into toolbox
        /// </summary>
        private void LoadComponentsToolbox(vCommonTools.Node componentsToolboxTree) {
            // A null tree leaves both the toolbox and componentsHT untouched.
            if (componentsToolboxTree == null) {
                return;
            }

            // The toolbox is hidden while being rebuilt and shown again at the end, even if no
            // category qualified.
            vTbComponents.Visible = false;
            vTbComponents.RemoveAll();
            componentsHT.Clear();

            vCommonTools.Node[] cats = componentsToolboxTree.GetChildren;
            if (cats != null) {
                for (int i = 0; i < cats.Length; i++) {
                    vToolboxCategory vtbc = new vToolboxCategory(cats[i].ID, cats[i].Value.ToString());
                    vtbc.BackColor = Color.FromArgb(173, 178, 187);
                    vtbc.BorderColor = Color.FromArgb(217, 218, 222);
                    vtbc.Columns = 1;
                    vCommonTools.Node[] comps = componentsToolboxTree.GetNode(cats[i].ID).GetChildren;
                    if (comps != null) {
                        for (int j = 0; j < comps.Length; j++) {
                            Component c = (Component)(comps[j].Value);
                            // A component is listed only if it is usable and its type has at least
                            // one action in componentsActionsInfo. This means every listed
                            // component can yield an action row when dropped.
                            if (c.IsUsable && componentsActionsInfo[c.TechData.Type] != null && ((ArrayList)componentsActionsInfo[c.TechData.Type]).Count > 0) {
                                // The item key is the type and the SID joined by an underscore.
                                // The icon may be null when GetImage cannot build one.
                                vToolboxItem vtbi = new vToolboxItem(c.TechData.Type + "_" + c.TechData.SID, c.TechData.TechName, GetImage(c.Icon.id, c.Icon.index, c.Icon.scale / 100f));
                                vtbi.BackColor = Color.FromArgb(217, 218, 222);
                                vtbi.ForeColor = Color.Black;
                                vtbi.BorderColor = Color.FromArgb(174, 173, 178);
                                vtbi.RolloverBackColor = Color.SteelBlue;
                                vtbi.Data = c;
                                vtbc.AddItem(vtbi);
                                // Hashtable.Add throws on a repeated key, so a SID appearing twice
                                // in the tree stops loading with an exception.
                                componentsHT.Add(c.TechData.SID, new COMPONENT_DATA(vtbc.Name, c, false));
                            }
                        }
                    }

                    // Categories left empty by the filter are not added to the toolbox.
                    if (vtbc.Count > 0) {
                        vTbComponents.AddCategory(vtbc);
                    }
                }
            }

            vTbComponents.Visible = true;
        }

        /// <summary>
        /// Load scenaries into toolbox
        /// </summary>
        private void LoadScenariosToolbox(vCommonTools.Node scenariesToolboxTree) {
            // A null tree leaves the scenarios toolbox and its table as they were.
            if (scenariesToolboxTree != null) {
                vTbScenaries.RemoveAll();
                scenariosHT.Clear();

                vCommonTools.Node[] cats = scenariesToolboxTree.GetChildren;
                if (cats != null) {
                    for (int i = 0; i < cats.Length; i++) {
                        vToolboxCategory vtbc = new vToolboxCategory(cats[i].ID, cats[i].Value.ToString());
                        vtbc.BackColor = Color.FromArgb(173, 178, 187);
                        vtbc.BorderColor = Color.FromArgb(217, 218, 222);
                        vtbc.Columns = 1;
                        vCommonTools.Node[] scens = scenariesToolboxTree.GetNode(cats[i].ID).GetChildren;
                        if (scens != null) {
                            for (int j = 0; j < scens.Length; j++) {
                                Component scen = (Component)scens[j].Value;
                                // Duplicate SIDs are skipped here, so the first occurrence in tree
                                // order wins.
                                if (!scenariosHT.Contains(scen.TechData.SID)) {

                                    // Unusable items are left out, as are items whose TechData
                                    // runtime type name contains "vrscene" in any letter case.
                                    if (scen != null && scen.TechData != null && scen.IsUsable &&  scen.TechData.GetType().ToString().ToLower().IndexOf("vrscene") == -1) {

                                        vToolboxItem vtbi = new vToolboxItem(scen.TechData.Type+"_"+scen.TechData.SID, scen.TechData.TechName, GetImage(scen.Icon.id, scen.Icon.index, scen.Icon.scale / 100f));
                                        if (scen.IsUsable) {
                                            vtbi.BackColor = Color.FromArgb(217, 218, 222);
                                        }
                                        else {
                                            vtbi.BackColor = Color.Red;
                                        }
                                        vtbi.ForeColor = Color.Black;
                                        vtbi.BorderColor = Color.FromArgb(174, 173, 178);
                                        vtbi.RolloverBackColor = Color.SteelBlue;
                                        vtbi.Data = scen;
                                        vtbc.AddItem(vtbi);
                                        scenariosHT.Add(scen.TechData.SID, new COMPONENT_DATA(vtbc.Name, scen, false));
                                    }
                                }
                            }
                        }

                        // Unlike the components toolbox, a scenario category is added even when
                        // none of its items passed the filter.
                        vTbScenaries.AddCategory(vtbc);
                    }
                }
            }
        }

        /// <summary>
        /// Load extra items in toolbox
        /// </summary>
        private void LoadExtraToolbox() {

            // Rebuilt on every load, with exactly one category holding one synthetic wait
            // component built from resource constants.
            vTbExtra.RemoveAll();
            extraHT.Clear();

            vToolboxCategory vtbc = new vToolboxCategory("timing_01", "Timing");
            vtbc.BackColor = Color.FromArgb(173, 178, 187);
            vtbc.BorderColor = Color.FromArgb(217, 218, 222);
            vtbc.Columns = 1;

            // The type id and SID resource strings are parsed with Convert.ToInt32, so both must
            // hold integers.
            CyneDex.Ghost_TechData_wait ghostWait = new CyneDex.Ghost_TechData_wait(RES.WAITING_COMPONENT_NAME, RES.WAITING_COMPONENT_TYPE, Convert.ToInt32(RES.WAITING_COMPONENT_TYPE_ID), Convert.ToInt32(RES.WAITING_COMPONENT_SID));
            Component wait = new Component(RES.WAITING_COMPONENT_NAME, new Component.ICON(), ghostWait);
            wait.IsUsable = true;

            vToolboxItem vtbi = new vToolboxItem(wait.TechData.Type + "_" + wait.TechData.SID, wait.TechData.TechName, GetImage(wait.Icon.id, wait.Icon.index, wait.Icon.scale / 100f));
            vtbi.BackColor = Color.FromArgb(217, 218, 222);
            vtbi.ForeColor = Color.Black;
            vtbi.BorderColor = Color.FromArgb(174, 173, 178);
            vtbi.RolloverBackColor = Color.SteelBlue;
            vtbi.Data = wait;
            vtbc.AddItem(vtbi);
            // Registering the wait item in extraHT lets FindComponent resolve its SID when a saved
            // action or a drop refers to it.
            extraHT.Add(wait.TechData.SID, new COMPONENT_DATA(vtbc.Name, wait, false));

            vTbExtra.AddCategory(vtbc);
        }

        /// <summary>
        /// Cuts one icon out of a sprite sheet laid out as a grid of equal cells and scales it.
        /// Returns null when there is no texture table, the id is unknown, or the scale factor is
        /// zero.
        /// </summary>
        private Bitmap GetImage(int textureID, int imgIndex, float imgScaleFactor) {
            if (textures != null && textures.ContainsKey(textureID) && imgScaleFactor != 0) {
                TEXTURES_INFO ti = ((TEXTURES_INFO)this.textures[textureID]);
                int w = ti.gridWidth;
                int h = ti.gridHeight;
                // Number of cells per row. For example, a 256-pixel-wide sheet with 32x32 cells
                // has 8 columns, so index 10 is column 2, row 1, giving source rectangle (64, 32,
                // 32, 32).
                int nCol = ti.width / ti.gridWidth;

                int iw = (int)(w * imgScaleFactor);
                // The height keeps the cell's aspect ratio. At scale 0.5, a 32x32 cell becomes
                // 16x16 and a 32x16 cell becomes 16x8.
                int ih = (int)(iw / ((float)w / (float)h));

                Bitmap bmp = new Bitmap(iw, ih);
                Graphics graph = Graphics.FromImage(bmp);
                graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                Rectangle rd = new Rectangle(0, 0, iw, ih);
                Rectangle rs = new Rectangle(w * (imgIndex % nCol), h * (imgIndex / nCol), w, h);

                // The new bitmap goes to the caller; only the Graphics object is disposed here.
                graph.DrawImage(ti.bmp, rd, rs, GraphicsUnit.Pixel);
                graph.Dispose();
                graph = null;
                return bmp;
            }
            return null;
        }

        /// <summary>
        /// Asks for confirmation, using translation key 1072 with an English fallback. On yes, it
        /// removes the action from the scene and rebuilds every row from vrSceneActions, so the
        /// shading is recomputed for the new order.
        /// </summary>
        private void ActionRow_DeleteAction(object sender, int rowID, int actionID) {
            if (CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1072") != null ? LANGUAGES.GetTranslation("1072") : "Remove selected action?", CyneDex.Dialog.Message.MessageButtons.YesNo) == DialogResult.No) {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            // actionRowID is not lowered here, so the ID of a deleted action is not handed out
            // again while the form is open.
            vrSceneActions.RemoveAction(rowID);

            pnlActions.Controls.Clear();
            SortedList compActions = vrSceneActions.GetActions;
            if (compActions != null) {
                for (int i = 0; i < compActions.Count; i++) {
                    VRSceneActions.COMPONENT_ACTION ca = (VRSceneActions.COMPONENT_ACTION)compActions.GetByIndex(i);
                    COMPONENT_DATA compDat = FindComponent(ca.ComponentSID);
                    if (compDat.Component != null) {
                        ActionRow arow = new ActionRow(ca.ID, compDat.categoryName, compDat.Component, FindAction(ca.ActionID, compDat.Component.TechData.Type), ca.ActionValue, componentsActionsInfo);
                        arow.Name = ca.ID.ToString();
                        arow.DeleteAction += new ActionRow.DeleteActionEvent(ActionRow_DeleteAction);
                        arow.ModifyAction += new ActionRow.ModifyActionEvent(ActionRow_ModifyAction);
                        arow.MoveUpAction += new ActionRow.MoveUpActionEvent(ActionRow_MoveUpAction);
                        arow.MoveDownAction += new ActionRow.MoveDownActionEvent(ActionRow_MoveDownAction);
                        if (i % 2 == 0) {
                            arow.BackColor = EVEN_ROW_COLOR;
                        }
                        else {
                            arow.BackColor = ODD_ROW_COLOR;
                        }
                        pnlActions.Controls.Add(arow);
                    }
                }
            }

            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Finds the stored action by row ID and passes AddAction a new record. The record keeps
        /// the same ID and component SID but carries the action and value chosen in the row. If no
        /// action has that ID, nothing is written, and the rows are not rebuilt either way.
        /// </summary>
        private void ActionRow_ModifyAction(object sender, int rowID, int actionID, string actionValue) {
            SortedList compActions = vrSceneActions.GetActions;
            if (compActions != null) {
                for (int i = 0; i < compActions.Count; i++) {
                    VRSceneActions.COMPONENT_ACTION ca = (VRSceneActions.COMPONENT_ACTION)compActions.GetByIndex(i);
                    if (ca.ID == rowID) {
                        VRSceneActions.COMPONENT_ACTION tempCA = new VRSceneActions.COMPONENT_ACTION(ca.ID, ca.ComponentSID, actionID, actionValue);
                        vrSceneActions.AddAction(tempCA);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lets vrSceneActions.MoveDown reorder the action, then redraws the whole list from the
        /// model, exactly as the delete handler does.
        /// </summary>
        private void ActionRow_MoveDownAction(object sender, int rowID, int actionID) {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            vrSceneActions.MoveDown(rowID);

            pnlActions.Controls.Clear();
            SortedList compActions = vrSceneActions.GetActions;
            if (compActions != null) {
                for (int i = 0; i < compActions.Count; i++) {
                    VRSceneActions.COMPONENT_ACTION ca = (VRSceneActions.COMPONENT_ACTION)compActions.GetByIndex(i);
                    COMPONENT_DATA compDat = FindComponent(ca.ComponentSID);
                    if (compDat.Component != null) {
                        ActionRow arow = new ActionRow(ca.ID, compDat.categoryName, compDat.Component, FindAction(ca.ActionID, compDat.Component.TechData.Type), ca.ActionValue, componentsActionsInfo);
                        arow.Name = ca.ID.ToString();
                        arow.DeleteAction += new ActionRow.DeleteActionEvent(ActionRow_DeleteAction);
                        arow.ModifyAction += new ActionRow.ModifyActionEvent(ActionRow_ModifyAction);
                        arow.MoveUpAction += new ActionRow.MoveUpActionEvent(ActionRow_MoveUpAction);
                        arow.MoveDownAction += new ActionRow.MoveDownActionEvent(ActionRow_MoveDownAction);
                        if (i % 2 == 0) {
                            arow.BackColor = EVEN_ROW_COLOR;
                        }
                        else {
                            arow.BackColor = ODD_ROW_COLOR;
                        }
                        pnlActions.Controls.Add(arow);
                    }
                }
            }

            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Identical to the move-down handler except that it calls vrSceneActions.MoveUp.
        /// </summary>
        private void ActionRow_MoveUpAction(object sender, int rowID, int actionID) {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            vrSceneActions.MoveUp(rowID);

            pnlActions.Controls.Clear();
            SortedList compActions = vrSceneActions.GetActions;
            if (compActions != null) {
                for (int i = 0; i < compActions.Count; i++) {
                    VRSceneActions.COMPONENT_ACTION ca = (VRSceneActions.COMPONENT_ACTION)compActions.GetByIndex(i);
                    COMPONENT_DATA compDat = FindComponent(ca.ComponentSID);
                    if (compDat.Component != null) {
                        ActionRow arow = new ActionRow(ca.ID, compDat.categoryName, compDat.Component, FindAction(ca.ActionID, compDat.Component.TechData.Type), ca.ActionValue, componentsActionsInfo);
                        arow.Name = ca.ID.ToString();
                        arow.DeleteAction += new ActionRow.DeleteActionEvent(ActionRow_DeleteAction);
                        arow.ModifyAction += new ActionRow.ModifyActionEvent(ActionRow_ModifyAction);
                        arow.MoveUpAction += new ActionRow.MoveUpActionEvent(ActionRow_MoveUpAction);
                        arow.MoveDownAction += new ActionRow.MoveDownActionEvent(ActionRow_MoveDownAction);
                        if (i % 2 == 0) {
                            arow.BackColor = EVEN_ROW_COLOR;
                        }
                        else {
                            arow.BackColor = ODD_ROW_COLOR;
                        }
                        pnlActions.Controls.Add(arow);
                    }
                }
            }

            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Searches components, then scenarios, then extra, and the first table holding the SID
        /// wins. An unknown SID yields COMPONENT_DATA with a null Component, which every caller
        /// checks before use.
        /// </summary>
        private COMPONENT_DATA FindComponent(int sid) {
            if (componentsHT.ContainsKey(sid)) {
                return (COMPONENT_DATA)componentsHT[sid];
            }
            else if (scenariosHT.ContainsKey(sid)) {
                return (COMPONENT_DATA)scenariosHT[sid];
            }
            else if (extraHT.ContainsKey(sid)) {
                return (COMPONENT_DATA)extraHT[sid];
            }

            return new COMPONENT_DATA(null, null, false);
        }

        /// <summary>
        /// Linear search through the action list for the given type. Returns null when the type has
        /// no list or when no action in it has that ID.
        /// </summary>
        private CyneDex.Actions.ActionInfo FindAction(int actionID, string componentType) {
            if (componentsActionsInfo[componentType] != null) {
                for (int i = 0; i < ((ArrayList)componentsActionsInfo[componentType]).Count; i++) {
                    if (((CyneDex.Actions.ActionInfo)((ArrayList)componentsActionsInfo[componentType])[i]).ID == actionID) {
                        return (CyneDex.Actions.ActionInfo)((ArrayList)componentsActionsInfo[componentType])[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the type has no entry; otherwise returns the catalogue's own list
        /// object.
        /// </summary>
        private ArrayList GetActions(string componentType) {
            if (!componentsActionsInfo.ContainsKey(componentType)) {
                return null;
            }

            return (ArrayList)componentsActionsInfo[componentType];
        }

        /// <summary>
        /// Refuses non-Component data and unusable Components; anything else gets the Copy cursor.
        /// </summary>
        private void pnlActions_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Component))) {
                Component c = (Component)e.Data.GetData(typeof(Component));
                if (c.IsUsable) {
                    e.Effect = DragDropEffects.Copy;
                }
                else {
                    e.Effect = DragDropEffects.None;
                }
                c = null;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Turns a dropped Component into a new row, using the first action of its type and that
        /// action's default value. The same action is then added to vrSceneActions under
        /// actionRowID, which advances afterwards. Items whose SID is in no toolbox table, or whose
        /// type has no actions, are ignored.
        /// </summary>
        private void pnlActions_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Component))) {
                Component c = (Component)e.Data.GetData(typeof(Component));
                COMPONENT_DATA dat = FindComponent(c.TechData.SID);
                if (dat.Component != null) {
                    ArrayList actions = GetActions(dat.Component.TechData.Type);

                    if (actions != null && actions.Count > 0) {
                        ActionRow arow = new ActionRow(actionRowID, dat.categoryName, dat.Component, (CyneDex.Actions.ActionInfo)actions[0], ((CyneDex.Actions.ActionInfo)actions[0]).DefaultValue, componentsActionsInfo);
                        arow.Name = actionRowID.ToString();
                        arow.DeleteAction += new ActionRow.DeleteActionEvent(ActionRow_DeleteAction);
                        arow.ModifyAction += new ActionRow.ModifyActionEvent(ActionRow_ModifyAction);
                        arow.MoveUpAction += new ActionRow.MoveUpActionEvent(ActionRow_MoveUpAction);
                        arow.MoveDownAction += new ActionRow.MoveDownActionEvent(ActionRow_MoveDownAction);
                        // Shaded by the row count before adding: with 3 rows already shown, the
                        // new row sits at index 3 and gets ODD_ROW_COLOR, matching the index rule
                        // used when rebuilding.
                        if (pnlActions.Controls.Count % 2 == 0) {
                            arow.BackColor = EVEN_ROW_COLOR;
                        }
                        else {
                            arow.BackColor = ODD_ROW_COLOR;
                        }

                        pnlActions.Controls.Add(arow);
                        VRSceneActions.COMPONENT_ACTION newAction = new VRSceneActions.COMPONENT_ACTION(actionRowID, dat.Component.TechData.SID, ((CyneDex.Actions.ActionInfo)actions[0]).ID, ((CyneDex.Actions.ActionInfo)actions[0]).DefaultValue);
                        vrSceneActions.AddAction(newAction);
                        actionRowID++;
                    }
                }
                c = null;
            }
        }

        /// <summary>
        /// A components drag flashes both frames. Continue starts the 250 ms timer once; Drop stops
        /// it and resets both frames to the default color.
        /// </summary>
        private void vTbComponents_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
            flickAll = true;
            if (e.Action == DragAction.Drop) {
                pictActions.BackColor = DEFAULT_COLOR;
                pictAttachedTo.BackColor = DEFAULT_COLOR;
                tmrFlick.Enabled = false;
            }
            else {
                if (e.Action == DragAction.Continue) {
                    if (tmrFlick.Enabled == false) {
                        tmrFlick.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the components handler, except that flickAll is false, so only the actions frame
        /// flashes.
        /// </summary>
        private void vTbScenaries_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
            flickAll = false;
            if (e.Action == DragAction.Drop) {
                pictActions.BackColor = DEFAULT_COLOR;
                pictAttachedTo.BackColor = DEFAULT_COLOR;
                tmrFlick.Enabled = false;
            }
            else {
                if (e.Action == DragAction.Continue) {
                    if (tmrFlick.Enabled == false) {
                        tmrFlick.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the scenarios handler, for drags out of the extra toolbox.
        /// </summary>
        private void vTbExtra_QueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
            flickAll = false;
            if (e.Action == DragAction.Drop) {
                pictActions.BackColor = DEFAULT_COLOR;
                pictAttachedTo.BackColor = DEFAULT_COLOR;
                tmrFlick.Enabled = false;
            }
            else {
                if (e.Action == DragAction.Continue) {
                    if (tmrFlick.Enabled == false) {
                        tmrFlick.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Both frames start at DEFAULT_COLOR and toggle on the same tick, so in flickAll mode they
        /// flash in step. Otherwise only the actions frame toggles, and the attached-to frame keeps
        /// whatever color it had.
        /// </summary>
        private void tmrFlick_Tick(object sender, EventArgs e) {
            if (flickAll) {
                pictActions.BackColor = pictActions.BackColor == DEFAULT_COLOR ? DRAG_OVER_COLOR : DEFAULT_COLOR;
                pictAttachedTo.BackColor = pictAttachedTo.BackColor == DEFAULT_COLOR ? DRAG_OVER_COLOR : DEFAULT_COLOR;
            }
            else {
                pictActions.BackColor = pictActions.BackColor == DEFAULT_COLOR ? DRAG_OVER_COLOR : DEFAULT_COLOR;
            }
        }

        /// <summary>
        /// Only switch, power, pswswitch and pulse types may be attached. Any other type shows a
        /// message (key 1182) and keeps the current link. The single "Linked" row is reused if
        /// present, even when lr_DeleteLink has hidden it. The row takes the scene's current loop
        /// flag, and the new SID is then stored in the scene.
        /// </summary>
        private void pnlAttachedTo_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Component))) {
                Component c = (Component)e.Data.GetData(typeof(Component));
                COMPONENT_DATA dat = FindComponent(c.TechData.SID);
                if (dat.Component != null) {
                    if (dat.Component.TechData != null && dat.Component.TechData.Type != "switch" && dat.Component.TechData.Type != "power" && dat.Component.TechData.Type != "pswswitch" && dat.Component.TechData.Type != "pulse") {
                        CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1182") != null ? LANGUAGES.GetTranslation("1182") : "Only switch component type is accepted!", CyneDex.Dialog.Message.MessageButtons.OK);
                        return;
                    }
                    // Accept component
                    if (pnlAttachedTo.Controls["Linked"] != null) {
                        pnlAttachedTo.Controls["Linked"].Visible = true;
                        ((LinkedRow)pnlAttachedTo.Controls["Linked"]).ComponentData = dat;
                        ((LinkedRow)pnlAttachedTo.Controls["Linked"]).IsInLoop = vrSceneActions.AttachedSIDInLoop;
                    }
                    else {
                        LinkedRow lr = new LinkedRow(dat, vrSceneActions.AttachedSIDInLoop);
                        lr.Name = "Linked";
                        lr.DeleteLink += lr_DeleteLink;
                        lr.LoopChange += lr_LoopChange;
                        lr.BackColor = DEFAULT_COLOR;
                        pnlAttachedTo.Controls.Add(lr);
                    }

                    vrSceneActions.SetAttachedToSID = dat.Component.TechData.SID;
                }
            }
        }

        /// <summary>
        /// Accepts any Component, usable or not; the type check happens only on drop.
        /// </summary>
        private void pnlAttachedTo_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(Component))) {
                e.Effect = DragDropEffects.Copy;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Hides the row instead of removing it, so the next accepted drop reuses it. The scene's
        /// link resets to -1 with looping off, and the catch branch makes that reset happen even if
        /// the control lookup throws.
        /// </summary>
        private void lr_DeleteLink(object sender, int sid) {
            try {
                if (pnlAttachedTo.Controls["Linked"] != null) {
                    pnlAttachedTo.Controls["Linked"].Visible = false;
                }
                if (vrSceneActions != null) {
                    vrSceneActions.SetAttachedToSID = -1;
                    vrSceneActions.AttachedSIDInLoop = false;
                }
            }
            catch {
                if (vrSceneActions != null) {
                    vrSceneActions.SetAttachedToSID = -1;
                    vrSceneActions.AttachedSIDInLoop = false;
                }
            }
        }

        /// <summary>
        /// Stores both the SID and the loop flag reported by the row, so the link and its looping
        /// always change together.
        /// </summary>
        private void lr_LoopChange(object sender, int SID, bool loop) {
            vrSceneActions.SetAttachedToSID = SID;
            vrSceneActions.AttachedSIDInLoop = loop;
        }
        #endregion

        /// <summary>
        /// Lookup record for a toolbox item. categoryName is the Name of the toolbox category the
        /// item was placed in, and Component is the item itself. Every construction in this form
        /// passes false for loop.
        /// </summary>
        public struct COMPONENT_DATA {
            public COMPONENT_DATA(string catName, Component comp, bool forceLoop) {
                categoryName = catName;
                Component = comp;
                loop = forceLoop;
            }

            public string categoryName;
            public Component Component;
            public bool loop;
        }
    }
}
