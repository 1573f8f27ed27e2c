/*
 * Lets the user build scenario groups from a library of scenario icons. The constructor fills the
 * icon toolbox from the database. Assigning ScenariesToolboxTree rebuilds the scenario toolbox
 * from a tree: the root's children are categories and their children hold Component values.
 * Dragging an icon onto a category adds a copy to both the tree and the toolbox. Clicking an item
 * opens a shared PropertiesForm, whose edits are written back and then raised as
 * ScenariesDataChanged. Removal first asks DeleteComponents subscribers and changes nothing unless
 * they agree. The toolbox and the tree must be kept in step by hand, because every handler looks
 * items up through the toolbox.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WhiteHorn.Data;
using WhiteHorn.Dialog;
using vCommonTools;
using vXML;
using jalvoTec;
using CyneDex;
using static CyneDex.Konnex.ImportedData;

namespace WhiteHorn
{
	public class CreateScenarios : UserControl
	{
		/// <summary>
		/// Handlers return false to cancel removal of the components with the given SIDs.
		/// </summary>
		public delegate bool DeleteComponentsEvent(object sender, int[] sid);
		public delegate void ScenariesDataChangedEvent(object sender, Component c);
		
		/// <summary>
		/// Last selection from a click or double-click; a null catID or itID means no category or
		/// no item is selected.
		/// </summary>
		private vToolbox.HIT_DATA selectedScene;
		/// <summary>
		/// Root node: each child is a category whose Value is its display name, and each
		/// grandchild's Value is a Component.
		/// </summary>
		private Node scenariesToolboxTree = null;
		private Eve eve = null;
		
		/// <summary>
		/// Added to new category IDs so that two groups with the same name still get distinct IDs.
		/// </summary>
		private int catIDSuffix = 1;
		
		/// <summary>
		/// Used by HideAllPropertiesForm to run itself again on the control's own thread.
		/// </summary>
		private delegate void HideCallback();
		
		public CreateScenarios()
		{
			this.InitializeComponent();
			
			// The connection is only used to fill the icon library and is disposed right
			// afterwards, whether or not it opened.
			FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);
			if(db.Open())
			{
				this.LoadScenariesIconsFromDB(db);
			}
			db.Dispose();
			
			this.selectedScene.catID = null;
			this.selectedScene.itID = null;
			// Overrides the designer value, which is true.
			this.vTbScenaries.FullExpandCollapseArea = false;
			
			// Each label's Tag holds a translation key; the designer text stays when no
			// translation exists for that key.
			if (LANGUAGES.GetTranslation((string)this.lblIcons.Tag) != null) {
				this.lblIcons.Text = LANGUAGES.GetTranslation((string)this.lblIcons.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblMyScenaries.Tag) != null) {
				this.lblMyScenaries.Text = LANGUAGES.GetTranslation((string)this.lblMyScenaries.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblScenarieProperties.Tag) != null) {
				this.lblScenarieProperties.Text = LANGUAGES.GetTranslation((string)this.lblScenarieProperties.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblAddCatName.Tag) != null) {
				this.lblAddCatName.Text = LANGUAGES.GetTranslation((string)this.lblAddCatName.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnAddCatApply.Tag) != null) {
				this.btnAddCatApply.Text = LANGUAGES.GetTranslation((string)this.btnAddCatApply.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnAddCatCancel.Tag) != null) {
				this.btnAddCatCancel.Text = LANGUAGES.GetTranslation((string)this.btnAddCatCancel.Tag);
			}
		}

		/// <summary>
		/// Setting this clears the toolbox and rebuilds it from the tree. The filters use the
		/// current Eve, so call RefreshScenariesToolbox after EveData changes.
		/// </summary>
		public Node ScenariesToolboxTree
		{
			get
			{
				return this.scenariesToolboxTree;
			}
			set
			{
				this.HideAllPropertiesForm();
				this.scenariesToolboxTree = value;
				this.vTbScenaries.RemoveAll();
				if (this.scenariesToolboxTree != null) {
					Node[] categories = this.scenariesToolboxTree.GetChildren;
					if (categories != null) {
						for (int i = 0; i < categories.Length; i++) {
							vToolboxCategory category = new vToolboxCategory(categories[i].ID, categories[i].Value.ToString());
							category.BackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
							category.BorderColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
							category.ForeColor = Color.Black;
							category.Icon = RES.folder;
							category.ShowSelection = true;
							category.SelectedColor = Color.FromArgb(0x8C, 0x91, 0x9A);
							
							Node[] components = this.scenariesToolboxTree.GetNode(categories[i].ID).GetChildren;
							if(components != null) {
								for (int c = 0; c < components.Length; c++) {
									Component comp = (components[c].Value as Component);
									
									// Master users see only components whose EveType is "vrscene";
									// the others stay in the tree but get no toolbox item.
									if(this.eve != null && this.eve.LoggedUser != null && this.eve.LoggedUser.Level == USER_LEVEL.MASTER && comp.TechData.EveType != "vrscene") {
										continue;
									}
									
									if (comp.TechData != null && comp.TechData.SID <= UNIQUE_SERVER_ID.MAX_VALUE) {
										// The item ID is Type + "_" + SID, for example
										// "hdscene_12"; drag-and-drop builds IDs the same way so
										// both paths produce matching keys.
										string id = comp.TechData.Type + "_" + comp.TechData.SID;
										Node n = new Node(id);
										n.Value = comp;
										vToolboxItem item = new vToolboxItem(id, comp.TechData.TechName, Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale / 100F));
										if (comp.IsUsable) {
											item.BackColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
										} else {
											item.BackColor = Color.Red;
										}
										item.ForeColor = Color.Black;
										item.BorderColor = Color.FromArgb(0xAE, 0xAD, 0xB2);
										item.SelectedColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
										item.RolloverBackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
										// The item holds its tree Node, not the Component, so
										// handlers reach the data through Node.Value.
										item.Data = n;
										category.AddItem(item);
										
										// Raises the shared counter so that it is never below the
										// next ID after any loaded SID, which keeps SIDs for later
										// drops from clashing with loaded ones.
										if (UNIQUE_SERVER_ID.VALUE <= comp.GetNextServerID(comp.TechData.SID)) {
											UNIQUE_SERVER_ID.VALUE = comp.GetNextServerID(comp.TechData.SID);
										}
									}
								}
							}
							
							// A category is shown only to admins, or to masters when it has at
							// least one visible item; with no Eve or no logged user, no category
							// is added at all.
							if(this.eve != null && this.eve.LoggedUser != null && (this.eve.LoggedUser.Level == USER_LEVEL.ADMIN || (this.eve.LoggedUser.Level == USER_LEVEL.MASTER && category.Count > 0))) {
								this.vTbScenaries.AddCategory(category);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Serializes the whole tree, including items that the setter's filters hide. The progress
		/// bar advances once per component and once per category, so two categories holding 3 and 1
		/// items give 6 steps.
		/// </summary>
		public VXMLObjectDescriptor GetSerializedInfo(ProgressDialog progress)
		{
			VXMLObjectDescriptor data = new VXMLObjectDescriptor("scenaries");
			
			if (this.scenariesToolboxTree == null) {
				// With no tree, an empty "scenaries" descriptor is returned instead of null.
				return data;
			}
			
			Node[] categories = this.scenariesToolboxTree.GetChildren;
			Node[] items = null;
			if (categories != null) {
				VXMLObjectDescriptor cData = null;
				for (int i = 0; i < categories.Length; i++) {
					cData = new VXMLObjectDescriptor("category", new string[] {"id", "name"}, new string[] {categories[i].ID, categories[i].Value.ToString()});
					items = categories[i].GetChildren;
					if (items != null) {
						for (int j = 0; j < items.Length; j++) {
							cData.AddNode(((Component)items[j].Value).GetSerializedInfo().GetXmlData());
							if (progress != null) {
								progress.ProgressValue++;
								// Lets the UI repaint the progress dialog during a long export.
								Application.DoEvents();
							}
						}
					}
					data.AddNode(cData.GetXmlData());
					items = null;
					if (progress != null) {
						progress.ProgressValue++;
						Application.DoEvents();
					}
				}
				cData = null;
			}
			categories = null;
			return data;
		}
		
		/// <summary>
		/// Builds an "All icons" category plus one category per description, and puts a clone of
		/// each item into that description's category.
		/// </summary>
		private void LoadScenariesIconsFromDB(FirebirdDT db)
		{
			if(db.Open()) {
				Hashtable categories = new Hashtable();
				vToolboxCategory all = new vToolboxCategory("0", (LANGUAGES.GetTranslation("142") != null)?LANGUAGES.GetTranslation("142"):"All icons");
				all.BackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
				all.BorderColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
				all.FillColor = Color.FromArgb(0x28, 0x29, 0x2A);
				all.Columns = 5;
				all.Icon = RES.folder;
				
				string query = "select BUS_TYPE.DESCRIPTION AS BUS, ITEMS.ITEM_ID, ITEMS.ITEM_NUM_ID, ITEMS.TEXTURE_ID, ITEMS.TEXTURE_INDEX, ITEMS.TEXTURE_SCALE_FACTOR, ITEMS.JALROVEX_DEFAULT_DATA_CLASS, ITEMS_DESCRIPTION.DESCRIPTION ";
				query += " from ITEMS left join ITEMS_DESCRIPTION on ITEMS.DESCRIPTION_ID=ITEMS_DESCRIPTION.DESCRIPTION_ID left join BUS_TYPE on BUS_TYPE.ID=ITEMS.BUS_ID";
				// The language ID is concatenated into the SQL, so the rows come back in the
				// current UI language, sorted by description.
				query += " where LANG_ID=" + LANGUAGES.CURRENT.ID + " and TYPE_ID=2 order by ITEMS_DESCRIPTION.DESCRIPTION";
				
				DataTable res = db.ExecuteReader(query);
				if(res != null) {
					foreach(DataRow row in res.Rows) {
						string	busName = row["BUS"].ToString();
						string protocol = row["ITEM_ID"].ToString();
						int protocolID = Convert.ToInt32(row["ITEM_NUM_ID"]);
						int textureIndex = Convert.ToInt32(row["TEXTURE_INDEX"]);
						int textureID = Convert.ToInt32(row["TEXTURE_ID"]);
						// The scale factor is stored as a whole-number percentage; a factor of 1.5
						// becomes 150, and display code divides by 100F again.
						int textureScale = (int)(Convert.ToSingle(row["TEXTURE_SCALE_FACTOR"]) * 100F);
						
						string description = row["DESCRIPTION"].ToString();
						// The data class column names the tech-data type; a row that yields null
						// is skipped without an icon.
						string resClass = (!"<null>".Equals(row["JALROVEX_DEFAULT_DATA_CLASS"]))?row["JALROVEX_DEFAULT_DATA_CLASS"].ToString():null;
						
						try {
							if(resClass != null) {
								resClass = "CyneDex." + resClass;
								// Resolved in the assembly that defines Component, with ignoreCase
								// true and throwOnError false, so an unknown name gives null and
								// the row is skipped.
								Type t = System.Reflection.Assembly.GetAssembly(typeof(Component)).GetType(resClass, false, true);
								if (t!=null)
								{
									// Arguments passed to the tech-data constructor; the last is
									// -1, and DragOver accepts only components whose SID is -1.
									object[] args = new object[] {description, protocol, protocolID, -1};
									IComponentTechData tData = (IComponentTechData)Activator.CreateInstance(t, args);
							
									Component component = new Component(description, new Component.ICON(textureID, textureIndex, textureScale, Color.White.ToArgb()), tData);
									vToolboxItem item = new vToolboxItem(component.TechData.Type + "_" + component.TechData.TypeID, "", Textures.GetImage(component.Icon.id, component.Icon.index, component.Icon.scale / 100F));
									item.BackColor = Color.FromArgb(0x28, 0x29, 0x2A);
									item.ForeColor = Color.White;
									item.BorderColor = Color.FromArgb(0x28, 0x29, 0x2A);
									item.RolloverBackColor = Color.SteelBlue;
									item.Data = component;
									all.AddItem(item);
									// Each category gets its own clone, so the same item instance
									// is never added to two categories.
									if (categories.ContainsKey(description))
									{
										((vToolboxCategory)categories[description]).AddItem(item.Clone());
									}
									else
									{
										vToolboxCategory bus = new vToolboxCategory(description, description);
										bus.BackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
										bus.BorderColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
										bus.FillColor = Color.FromArgb(0x28, 0x29, 0x2A);
										
										bus.AddItem(item.Clone());
										bus.Columns = 5;
										categories.Add(description, bus);
									}
							
								}
								
							}
						} catch(Exception ex) {
							// A failure on one row is written to the console and only that row is
							// lost; loading continues with the next row.
							Console.WriteLine(ex.Message);
						}
					}
					res.Dispose();
					res = null;
				}

				// "All icons" is added first; the order of the other categories follows Hashtable
				// enumeration and is not guaranteed.
				this.vTbIcons.AddCategory(all);
				foreach(vToolboxCategory c in categories.Values) {
					this.vTbIcons.AddCategory(c);
				}
				categories.Clear();
				categories = null;
			}
		}
		
		/// <summary>
		/// Opens the group panel in create mode: a null Tag tells BtnAddCatApplyClick to create a
		/// new ID.
		/// </summary>
		void BntAddClick(object sender, EventArgs e)
		{
			if (this.pnlAddCat.Visible) {
				return;
			}
			this.selectedScene.catID = null;
			this.selectedScene.itID = null;
			this.HideAllPropertiesForm();
			
			this.tbAddCatGroupName.Text = "";
			this.pnlAddCat.Tag = null;
			this.pnlAddCat.Visible = true;
			this.tbAddCatGroupName.Focus();
		}
		
		void BtnAddCatCancelClick(object sender, EventArgs e)
		{
			this.pnlAddCat.Visible = false;
		}
		
		/// <summary>
		/// Creates a group when pnlAddCat.Tag is null, or renames the group whose ID is in Tag,
		/// which VTbScenariesDoubleClick sets.
		/// </summary>
		void BtnAddCatApplyClick(object sender, EventArgs e)
		{
			if (this.tbAddCatGroupName.Text == null || "".Equals(this.tbAddCatGroupName.Text.Trim())) {
				WhiteHorn.Dialog.Message.Show((LANGUAGES.GetTranslation("1083") != null)?LANGUAGES.GetTranslation("1083"):"Invalid group name!", WhiteHorn.Dialog.Message.MessageButtons.OK);
				this.tbAddCatGroupName.Focus();
				return;
			}
			this.pnlAddCat.Visible = false;
			if (this.pnlAddCat.Tag == null || "".Equals(this.pnlAddCat.Tag.ToString().Trim())) {
				// For example, name "Lights" with suffix 1 gives the ID "Lights_1", and the suffix
				// then becomes 2.
				this.pnlAddCat.Tag = this.tbAddCatGroupName.Text + "_" + this.catIDSuffix++;
			}
			// exists in toolbox?
			if (this.vTbScenaries.GetCategory(this.pnlAddCat.Tag.ToString()) == null) {
				vToolboxCategory category = new vToolboxCategory(this.pnlAddCat.Tag.ToString(), this.tbAddCatGroupName.Text);
				category.BackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
				category.BorderColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
				category.ForeColor = Color.Black;
				category.Icon = RES.folder;
				category.ShowSelection = true;
				category.SelectedColor = Color.FromArgb(0x8C, 0x91, 0x9A);
				this.vTbScenaries.AddCategory(category);
			} else {
				this.vTbScenaries.GetCategory(this.pnlAddCat.Tag.ToString()).Name = this.tbAddCatGroupName.Text;
			}
			
			// exists in toolbox data?
			if (this.scenariesToolboxTree.GetNode(this.pnlAddCat.Tag.ToString()) == null) {
				Node node = new Node(this.pnlAddCat.Tag.ToString());
				node.Value = this.tbAddCatGroupName.Text;
				this.scenariesToolboxTree.AddChild(node);
			} else {
				this.scenariesToolboxTree.GetNode(this.pnlAddCat.Tag.ToString()).Value = this.tbAddCatGroupName.Text;
			}
		}
		
		/// <summary>
		/// Only "hdscene" components dropped on a category are accepted. The copy is made by
		/// round-tripping the serialized info, so the library component itself is never modified.
		/// </summary>
		void VTbScenariesDragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Component))) {
				vToolbox.HIT_DATA hit = this.vTbScenaries.HitTest(this.vTbScenaries.PointToClient(Cursor.Position));
	
				if(hit.catID != null && !hit.catID.Trim().Equals("")) {
					Component c = (Component)e.Data.GetData(typeof(Component));
					if(!"hdscene".Equals(c.TechData.Type)) {
						return;
					}
					try {
						Component component = new Component(c.GetSerializedInfo());
						// The copy takes the current shared ID, and the counter then advances, so
						// each drop gets a fresh SID.
						component.TechData.SID = UNIQUE_SERVER_ID.VALUE;
						UNIQUE_SERVER_ID.VALUE = component.GetNextServerID(UNIQUE_SERVER_ID.VALUE);
	
						// toolbox data
						string id = c.TechData.Type + "_" + component.TechData.SID;
	
						Node n = new Node(id);
						n.Value = component;
	
						string pId = this.vTbScenaries.GetCategory(hit.catID).ID;
						// The new node is added through the toolbox category's ID, which matches
						// the node ID used by the setter and by BtnAddCatApplyClick.
						this.scenariesToolboxTree.GetNode(pId).AddChild(n);
	
						// toolbox ui
						vToolboxItem item = new vToolboxItem(id, c.TechData.TechName, Textures.GetImage(c.Icon.id, c.Icon.index, c.Icon.scale / 100F));
						if(c.IsUsable) {
							item.BackColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
						} else {
							item.BackColor = Color.Red;
						}
						item.ForeColor = Color.Black;
						item.BorderColor = Color.FromArgb(0xAE, 0xAD, 0xB2);
						item.SelectedColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
						item.RolloverBackColor = Color.FromArgb(0xAD, 0xB2, 0xBB);
						item.Data = n;
						
						if (!this.vTbScenaries.GetCategory(hit.catID).Expanded) {
							this.vTbScenaries.GetCategory(hit.catID).Expanded = true;
						}
						// Any exception during the copy is swallowed, and then no item is added to
						// the toolbox.
						this.vTbScenaries.GetCategory(hit.catID).AddItem(item);
					} catch (Exception) {
						
					}
				}
			}
		}
		
		/// <summary>
		/// Allows a copy only for library components (SID -1) over a point that hits a category;
		/// components already in a scenario cannot be dropped again.
		/// </summary>
		void VTbScenariesDragOver(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(typeof(Component)))
			{
				e.Effect = DragDropEffects.None;
			}
			else {
				Component c = (Component)e.Data.GetData(typeof(Component));
				if (c.TechData != null && c.TechData.SID != -1) {
					e.Effect = DragDropEffects.None;
					return;
				}
				
				if(this.vTbScenaries.HitTest(this.vTbScenaries.PointToClient(Cursor.Position)).catID != null)
				{
					e.Effect = DragDropEffects.Copy;
				} else {
					e.Effect = DragDropEffects.None;
				}
			}
		}
		
		void TbAddCatGroupNameKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') {
				// Pressing Enter in the name box does the same as Apply.
				this.BtnAddCatApplyClick(this.bntAdd, null);
			}
		}
		
		/// <summary>
		/// A double-click on a category header (no item) reopens the panel in rename mode, with Tag
		/// set to that category's ID.
		/// </summary>
		void VTbScenariesDoubleClick(object sender, EventArgs e)
		{
			this.selectedScene = this.vTbScenaries.GetSelectedItemData;
			if(this.selectedScene.catID != null && !this.selectedScene.catID.Trim().Equals("") && this.selectedScene.itID == null) {
				this.HideAllPropertiesForm();
				this.pnlAddCat.Tag = this.vTbScenaries.GetCategory(this.selectedScene.catID).ID;
				this.tbAddCatGroupName.Text = this.vTbScenaries.GetCategory(this.selectedScene.catID).Name;
				this.pnlAddCat.Visible = true;
				this.tbAddCatGroupName.Focus();
			}
		}

		/// <summary>
		/// Shows the properties form for the clicked item. One PropertiesForm is kept per component
		/// Type and found by control name, so later clicks on the same type reuse and refill it.
		/// </summary>
		void VTbScenariesClick(object sender, EventArgs e)
		{
			this.selectedScene = vTbScenaries.GetSelectedItemData;
			
			if(eve != null && eve.LoggedUser != null) {
				if(eve.LoggedUser.Level == USER_LEVEL.MASTER) {
					// For masters, Remove is enabled only while an item (not a bare category) is
					// selected.
					this.btnRemove.Enabled = (this.selectedScene.itID != null);
				}
			}
			
			if(this.selectedScene.catID != null && !this.selectedScene.catID.Trim().Equals("") && this.selectedScene.itID != null) {
				if(this.vTbScenaries.GetCategory(this.selectedScene.catID) != null && this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID) != null) {
					Component data = (Component)((Node)this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID).Data).Value;
					
					string className = data.TechData.Type;
					if(eve != null && eve.LoggedUser != null) {
						if(eve.LoggedUser.Level == USER_LEVEL.MASTER) {
							// Masters edit only vrscene components and unusable ones; any other
							// tech data they open is converted to Ghost tech data in place, unless
							// its BusType is already "Ghost".
							if(data.TechData.EveType != "vrscene" && data.IsUsable) {
								this.HideAllPropertiesForm();
								return;
							} else {
								if (data.TechData.BusType != "Ghost") {
									data.TechData = new Ghost_TechData_vrscene(data.TechData.GetSerializedInfo());
								}
							}
						}
					}
					
					// Looked up by Name, so the lookup succeeds only if the created form's Name
					// equals the component Type.
					if (this.Controls[className] == null) {
						object[] args = new object[] {className, COMPONENT.GetCompatibleBusesAsStringArray(className), data.TechData, ARTICLES.GetArticles(), EVLANOR_FID.GetFIDS()};
						object[] args2 = new object[] {data.TechData.TechName, args};
					
						Control c = ItemForm.GetControl("PropertiesForm", args2);
						if(c != null) {
							c.Location = new Point(670, 43);
							((PropertiesForm)c).OnlyGhostProtocol = (eve != null && eve.LoggedUser != null && eve.LoggedUser.Level == USER_LEVEL.MASTER);
							((PropertiesForm)c).ShowUsableBitmap = !data.IsUsable;
							((PropertiesForm)c).ComponentDataChanged += this.Components_ComponentDataChanged;
							
							// The form receives this list in a fixed order: the components
							// toolbox, the scenario tree, the actions and the textures table.
							ArrayList paramsRef = new ArrayList();
							// Assumes the parent is a MainPanel whenever one is set.
							paramsRef.Add((this.Parent != null)?((MainPanel)this.Parent).GetComponentsToolbox():null);
							paramsRef.Add(this.scenariesToolboxTree);
							paramsRef.Add(Actions.ACTIONS.GetActions());
							paramsRef.Add(Textures.GetTexturesHashtable());
							c.Tag = paramsRef;
						
							// The KNX delegate is bound and fed imported items only when a form is
							// created, before the bus panel loads. Reused forms keep their first binding.
							DelegateContainer.SetKNXItemsDelegate(new DelegateContainer.KNXItems(((PropertiesForm)c).KNXItemsDelegate));
							DelegateContainer.CallKNXItemsDelegate(WhiteHornForm.KNXImportedItems);
							((PropertiesForm)c).ComponentProtocol = data.TechData.BusType;
							
							this.Controls.Add(c);
							c.BringToFront();
						}
					} else {
						((PropertiesForm)this.Controls[className]).OnlyGhostProtocol = (eve != null && eve.LoggedUser != null && eve.LoggedUser.Level == USER_LEVEL.MASTER);
						((PropertiesForm)this.Controls[className]).ShowUsableBitmap = !data.IsUsable;
						((PropertiesForm)this.Controls[className]).ComponentName = data.TechData.TechName;
						
						ArrayList paramsRef = new ArrayList();
						paramsRef.Add((this.Parent != null)?((MainPanel)this.Parent).GetComponentsToolbox():null);
						paramsRef.Add(this.scenariesToolboxTree);
						paramsRef.Add(Actions.ACTIONS.GetActions());
						paramsRef.Add(Textures.GetTexturesHashtable());
						((PropertiesForm)this.Controls[className]).Tag = paramsRef;
						((PropertiesForm)this.Controls[className]).ComponentTechData = data.TechData;
						((PropertiesForm)this.Controls[className]).ComponentProtocol = data.TechData.BusType;
						
						this.Controls[className].BringToFront();
						this.Controls[className].Visible = true;
					}
				} else {
					this.HideAllPropertiesForm();
				}
			} else {
				this.HideAllPropertiesForm();
			}
		}
		
		/// <summary>
		/// Called by the properties form after an edit. It copies the form's values into the
		/// selected Component, then updates the toolbox label and colour and raises
		/// ScenariesDataChanged.
		/// </summary>
		void Components_ComponentDataChanged(object sender)
		{
			if(this.selectedScene.catID != null && !"".Equals(this.selectedScene.catID.Trim()) && this.selectedScene.itID != null) {
				if(this.vTbScenaries.GetCategory(this.selectedScene.catID) != null && this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID) != null) {
					Component data = (Component)((Node)this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID).Data).Value;
					string className = data.TechData.Type;
					
					// The name is read before TechData is replaced; BusType is then set on the new
					// TechData object, so this order matters.
					data.TechData.TechName = ((PropertiesForm)this.Controls[className]).ComponentName;
					data.UIName = data.TechData.TechName;
					data.TechData = ((PropertiesForm)this.Controls[className]).ComponentTechData;
					data.IsUsable = ((PropertiesForm)this.Controls[className]).ComponentIsUsable;
					data.TechData.BusType = ((PropertiesForm)this.Controls[className]).ComponentProtocol;
					
					// toolbox
					this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID).Name = data.TechData.TechName;
					if(data.IsUsable) {
						this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID).BackColor = Color.FromArgb(0xD9, 0xDA, 0xDE);
					} else {
						// Red marks components that are not usable, the same as in the setter and
						// on drop.
						this.vTbScenaries.GetCategory(this.selectedScene.catID).GetItemByID(this.selectedScene.itID).BackColor = Color.Red;
					}
					this.vTbScenaries.Invalidate();
					
					this.OnScenariesDataChanged(data);
				}
			}
		}
		
		public event ScenariesDataChangedEvent ScenariesDataChanged;
		
		protected virtual void OnScenariesDataChanged(Component c)
		{
			if (this.ScenariesDataChanged != null) {
				this.ScenariesDataChanged(this, c);
			}
		}
		
		/// <summary>
		/// If a form needs marshalling, the whole method is invoked again on the control's thread.
		/// </summary>
		private void HideAllPropertiesForm()
		{
			for (int i = 0; i < this.Controls.Count; i++) {
				if (this.Controls[i].GetType().Equals(typeof(PropertiesForm))) {
					if (this.Controls[i].InvokeRequired) {
						HideCallback cb = new HideCallback(this.HideAllPropertiesForm);
						this.Invoke(cb, null);
					} else {
						this.Controls[i].Visible = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns focus to the name box whenever focus leaves the panel.
		/// </summary>
		void PnlAddCatLeave(object sender, EventArgs e)
		{
			this.tbAddCatGroupName.Focus();
		}
		
		/// <summary>
		/// Removes the selected item, or the whole category when no item is selected. The SIDs go
		/// to DeleteComponents first, and KNX addresses are released only if removal goes ahead.
		/// </summary>
		void BtnRemoveClick(object sender, EventArgs e)
		{
			if (this.pnlAddCat.Visible) {
				return;
			}
			vToolbox.HIT_DATA hit = this.vTbScenaries.GetSelectedItemData;
			
			// The prompt appears only when neither a category nor an item is selected.
			if (hit.catID == null || hit.catID.Trim().Equals("")) {
				if (hit.itID == null || hit.itID.Trim().Equals("")) {
					WhiteHorn.Dialog.Message.Show((LANGUAGES.GetTranslation("1084") != null)?LANGUAGES.GetTranslation("1084"):"Please select an item.", WhiteHorn.Dialog.Message.MessageButtons.OK);
					return;
				}
			}
			
			int[] sids = null;
			ArrayList knx = new ArrayList();
			
			if (hit.itID == null || hit.itID.Trim().Equals("")) {
				vToolboxItem[] items = this.vTbScenaries.GetCategory(hit.catID).GetItems();
				sids = new int[items.Length];
				for (int j = 0; j < items.Length; j++) {
					sids[j] = ((Component)((Node)items[j].Data).Value).TechData.SID;
					if(((Component)((Node)items[j].Data).Value).TechData.BusType == "KNX") {
						// Address lists from KNX components are collected now, because the
						// components are gone from the tree by the time they are needed.
						knx.Add(((KNX_TechData)((Component)((Node)items[j].Data).Value).TechData).Addresses);
					}
				}
			} else {
				sids = new int[]{((Component)((Node)this.vTbScenaries.GetCategory(hit.catID).GetItemByID(hit.itID).Data).Value).TechData.SID};
				if(((Component)((Node)this.vTbScenaries.GetCategory(hit.catID).GetItemByID(hit.itID).Data).Value).TechData.BusType == "KNX") {
					knx.Add(((KNX_TechData)((Component)((Node)this.vTbScenaries.GetCategory(hit.catID).GetItemByID(hit.itID).Data).Value).TechData).Addresses);
				}
			}
			
			// Returns true when nobody subscribes, so with no handlers the removal always
			// proceeds.
			if(this.OnDeleteComponents(sids)) {
				// knx db
				if (CyneDex.DelegateContainer.KNX_DATA != null) {
					for (int k = 0; k < knx.Count; k++) {
						if(knx[k] != null) {
							foreach (KNX_TechData.ADDRESS_INFO a in (ArrayList)knx[k]) {
								CyneDex.Konnex.ImportedData.COMPONENT c = CyneDex.DelegateContainer.KNX_DATA.GetByAddress(a.address);
								// Each imported entry is replaced by a copy with the same name,
								// address and bits, and with the last flag set to false.
								CyneDex.DelegateContainer.KNX_DATA.ReplaceByAddress(a.address, new CyneDex.Konnex.ImportedData.COMPONENT(c.name, c.address, c.bits, false));
							}
						}
					}
				}
				
				// toolbox
				if (hit.itID == null || hit.itID.Trim().Equals("")) {
					this.scenariesToolboxTree.RemoveChild(this.vTbScenaries.GetCategory(hit.catID).ID);
				} else {
					this.scenariesToolboxTree.GetNode(this.vTbScenaries.GetCategory(hit.catID).ID).RemoveChild(this.vTbScenaries.GetCategory(hit.catID).GetItemByID(hit.itID).ID);
				}
				// The toolbox entry is removed after the tree node, because the node's ID is read
				// through the toolbox category and item.
				this.vTbScenaries.Remove(hit);
				this.selectedScene.catID = null;
				this.selectedScene.itID = null;
				this.HideAllPropertiesForm();
			}
		}
		
		void CreateScenariesVisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible) {
				// Puts the toolbox back at the designer position, which pnlAddCat also uses.
				this.vTbScenaries.Location = new Point(340, 28);
			}
		}
		
		/// <summary>
		/// Reassigning the same tree runs the setter again, so the filters pick up the current Eve.
		/// </summary>
		public void RefreshScenariesToolbox()
		{
			this.ScenariesToolboxTree = this.scenariesToolboxTree;
			this.HideAllPropertiesForm();
		}
		
		public int Count
		{
			get
			{
				if (this.scenariesToolboxTree == null) {
					return 0;
				}
				return this.scenariesToolboxTree.Count;
			}
		}
		
		/// <summary>
		/// Linear search over every category; returns the first match, including components hidden
		/// by the setter's filters, or null.
		/// </summary>
		public Component GetComponentBySID(int sid)
		{
			if (this.scenariesToolboxTree == null) {
				return null;
			}
			Node[] categories = this.scenariesToolboxTree.GetChildren;
			if (categories != null) {
				for (int i = 0; i < categories.Length; i++) {
					Node[] components = this.scenariesToolboxTree.GetNode(categories[i].ID).GetChildren;
					if (components != null) {
						for (int c = 0; c < components.Length; c++) {
							Component comp = (Component)(components[c].Value);
							if (comp.TechData != null && comp.TechData.SID == sid) {
								return comp;
							}
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Write-only, and setting it does not rebuild the toolbox on its own.
		/// </summary>
		public Eve EveData {
			set {
				this.eve = value;
			}
		}
		
		public event DeleteComponentsEvent DeleteComponents;
		
		protected virtual bool OnDeleteComponents(int[] sid)
		{
			// A null handler counts as consent; otherwise the subscriber's answer decides.
			return this.DeleteComponents == null || this.DeleteComponents(this, sid);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		//This method is required by the Designer. Do not modify its contents with the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::WhiteHorn.CreateScenarios));
			this.gfxGripLibrary = new global::System.Windows.Forms.PictureBox();
			this.gfxGripMyComponents = new global::System.Windows.Forms.PictureBox();
			this.gfxGripProperties = new global::System.Windows.Forms.PictureBox();
			this.lblIcons = new global::System.Windows.Forms.Label();
			this.lblMyScenaries = new global::System.Windows.Forms.Label();
			this.lblScenarieProperties = new global::System.Windows.Forms.Label();
			this.pnlAddCat = new global::System.Windows.Forms.Panel();
			this.btnAddCatCancel = new global::vCommonTools.vButton();
			this.btnAddCatApply = new global::vCommonTools.vButton();
			this.tbAddCatGroupName = new global::System.Windows.Forms.TextBox();
			this.lblAddCatName = new global::System.Windows.Forms.Label();
			this.btnRemove = new global::vCommonTools.vButton();
			this.bntAdd = new global::vCommonTools.vButton();
			this.vTbScenaries = new global::vCommonTools.vToolbox();
			this.vTbIcons = new global::vCommonTools.vToolbox();
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripLibrary)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripMyComponents)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripProperties)).BeginInit();
			this.pnlAddCat.SuspendLayout();
			this.SuspendLayout();
			// 
			// gfxGripLibrary
			// 
			this.gfxGripLibrary.BackColor = global::System.Drawing.Color.Transparent;
			this.gfxGripLibrary.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("gfxGripLibrary.BackgroundImage")));
			this.gfxGripLibrary.Location = new global::System.Drawing.Point(135, 8);
			this.gfxGripLibrary.Name = "gfxGripLibrary";
			this.gfxGripLibrary.Size = new global::System.Drawing.Size(195, 14);
			this.gfxGripLibrary.TabIndex = 16;
			this.gfxGripLibrary.TabStop = false;
			// 
			// gfxGripMyComponents
			// 
			this.gfxGripMyComponents.BackColor = global::System.Drawing.Color.Transparent;
			this.gfxGripMyComponents.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("gfxGripMyComponents.BackgroundImage")));
			this.gfxGripMyComponents.Location = new global::System.Drawing.Point(493, 8);
			this.gfxGripMyComponents.Name = "gfxGripMyComponents";
			this.gfxGripMyComponents.Size = new global::System.Drawing.Size(177, 14);
			this.gfxGripMyComponents.TabIndex = 17;
			this.gfxGripMyComponents.TabStop = false;
			// 
			// gfxGripProperties
			// 
			this.gfxGripProperties.BackColor = global::System.Drawing.Color.Transparent;
			this.gfxGripProperties.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("gfxGripProperties.BackgroundImage")));
			this.gfxGripProperties.Location = new global::System.Drawing.Point(809, 8);
			this.gfxGripProperties.Name = "gfxGripProperties";
			this.gfxGripProperties.Size = new global::System.Drawing.Size(205, 14);
			this.gfxGripProperties.TabIndex = 18;
			this.gfxGripProperties.TabStop = false;
			// 
			// lblIcons
			// 
			this.lblIcons.AutoSize = true;
			this.lblIcons.Location = new global::System.Drawing.Point(13, 9);
			this.lblIcons.Name = "lblIcons";
			this.lblIcons.Size = new global::System.Drawing.Size(77, 13);
			this.lblIcons.TabIndex = 19;
			this.lblIcons.Tag = "64";
			this.lblIcons.Text = "Scenario icons";
			// 
			// lblMyScenaries
			// 
			this.lblMyScenaries.AutoSize = true;
			this.lblMyScenaries.Location = new global::System.Drawing.Point(405, 8);
			this.lblMyScenaries.Name = "lblMyScenaries";
			this.lblMyScenaries.Size = new global::System.Drawing.Size(69, 13);
			this.lblMyScenaries.TabIndex = 20;
			this.lblMyScenaries.Tag = "65";
			this.lblMyScenaries.Text = "My scenarios";
			// 
			// lblScenarieProperties
			// 
			this.lblScenarieProperties.AutoSize = true;
			this.lblScenarieProperties.Location = new global::System.Drawing.Point(686, 9);
			this.lblScenarieProperties.Name = "lblScenarieProperties";
			this.lblScenarieProperties.Size = new global::System.Drawing.Size(98, 13);
			this.lblScenarieProperties.TabIndex = 21;
			this.lblScenarieProperties.Tag = "66";
			this.lblScenarieProperties.Text = "Scenario properties";
			// 
			// pnlAddCat
			// 
			this.pnlAddCat.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAddCat.Controls.Add(this.btnAddCatCancel);
			this.pnlAddCat.Controls.Add(this.btnAddCatApply);
			this.pnlAddCat.Controls.Add(this.tbAddCatGroupName);
			this.pnlAddCat.Controls.Add(this.lblAddCatName);
			this.pnlAddCat.Location = new global::System.Drawing.Point(340, 28);
			this.pnlAddCat.Name = "pnlAddCat";
			this.pnlAddCat.Size = new global::System.Drawing.Size(329, 89);
			this.pnlAddCat.TabIndex = 24;
			this.pnlAddCat.Visible = false;
			this.pnlAddCat.Leave += new global::System.EventHandler(this.PnlAddCatLeave);
			// 
			// btnAddCatCancel
			// 
			this.btnAddCatCancel.BackColor = global::System.Drawing.Color.White;
			this.btnAddCatCancel.BodyCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyCap")));
			this.btnAddCatCancel.BodyLeftCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyLeftCap")));
			this.btnAddCatCancel.BodyRightCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyRightCap")));
			this.btnAddCatCancel.ClickColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnAddCatCancel.Icon = null;
			this.btnAddCatCancel.IconAlign = global::vCommonTools.vButton.ICON_ALIGN.FAR;
			this.btnAddCatCancel.IconPadding = new global::System.Drawing.Size(0, 0);
			this.btnAddCatCancel.Location = new global::System.Drawing.Point(165, 54);
			this.btnAddCatCancel.MouseDownColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Name = "btnAddCatCancel";
			this.btnAddCatCancel.PreserveClickedStatus = false;
			this.btnAddCatCancel.RolloverColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Size = new global::System.Drawing.Size(75, 24);
			this.btnAddCatCancel.TabIndex = 29;
			this.btnAddCatCancel.Tag = "9";
			this.btnAddCatCancel.Text = "Cancel";
			this.btnAddCatCancel.TextAlign = global::vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnAddCatCancel.Tooltip = null;
			this.btnAddCatCancel.TooltipBackColor = global::System.Drawing.SystemColors.Info;
			this.btnAddCatCancel.TooltipForeColor = global::System.Drawing.SystemColors.InfoText;
			this.btnAddCatCancel.Click += new global::System.EventHandler(this.BtnAddCatCancelClick);
			// 
			// btnAddCatApply
			// 
			this.btnAddCatApply.BackColor = global::System.Drawing.Color.White;
			this.btnAddCatApply.BodyCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyCap")));
			this.btnAddCatApply.BodyLeftCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyLeftCap")));
			this.btnAddCatApply.BodyRightCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyRightCap")));
			this.btnAddCatApply.ClickColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatApply.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnAddCatApply.Icon = null;
			this.btnAddCatApply.IconAlign = global::vCommonTools.vButton.ICON_ALIGN.FAR;
			this.btnAddCatApply.IconPadding = new global::System.Drawing.Size(0, 0);
			this.btnAddCatApply.Location = new global::System.Drawing.Point(246, 54);
			this.btnAddCatApply.MouseDownColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatApply.Name = "btnAddCatApply";
			this.btnAddCatApply.PreserveClickedStatus = false;
			this.btnAddCatApply.RolloverColor = global::System.Drawing.Color.LightGray;
			this.btnAddCatApply.Size = new global::System.Drawing.Size(75, 24);
			this.btnAddCatApply.TabIndex = 28;
			this.btnAddCatApply.Tag = "7";
			this.btnAddCatApply.Text = "Apply";
			this.btnAddCatApply.TextAlign = global::vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnAddCatApply.Tooltip = null;
			this.btnAddCatApply.TooltipBackColor = global::System.Drawing.SystemColors.Info;
			this.btnAddCatApply.TooltipForeColor = global::System.Drawing.SystemColors.InfoText;
			this.btnAddCatApply.Click += new global::System.EventHandler(this.BtnAddCatApplyClick);
			// 
			// tbAddCatGroupName
			// 
			this.tbAddCatGroupName.BackColor = global::System.Drawing.Color.White;
			this.tbAddCatGroupName.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAddCatGroupName.Location = new global::System.Drawing.Point(6, 26);
			this.tbAddCatGroupName.MaxLength = 100;
			this.tbAddCatGroupName.Name = "tbAddCatGroupName";
			this.tbAddCatGroupName.Size = new global::System.Drawing.Size(315, 20);
			this.tbAddCatGroupName.TabIndex = 26;
			this.tbAddCatGroupName.WordWrap = false;
			this.tbAddCatGroupName.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.TbAddCatGroupNameKeyPress);
			// 
			// lblAddCatName
			// 
			this.lblAddCatName.AutoSize = true;
			this.lblAddCatName.Location = new global::System.Drawing.Point(3, 7);
			this.lblAddCatName.Name = "lblAddCatName";
			this.lblAddCatName.Size = new global::System.Drawing.Size(67, 13);
			this.lblAddCatName.TabIndex = 25;
			this.lblAddCatName.Tag = "63";
			this.lblAddCatName.Text = "Group Name";
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = global::System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.btnRemove.BodyCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyCap")));
			this.btnRemove.BodyLeftCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyLeftCap")));
			this.btnRemove.BodyRightCap = ((global::System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyRightCap")));
			this.btnRemove.ClickColor = global::System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Icon = null;
			this.btnRemove.IconAlign = global::vCommonTools.vButton.ICON_ALIGN.FAR;
			this.btnRemove.IconPadding = new global::System.Drawing.Size(0, 0);
			this.btnRemove.Location = new global::System.Drawing.Point(340, 0);
			this.btnRemove.MouseDownColor = global::System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.PreserveClickedStatus = false;
			this.btnRemove.RolloverColor = global::System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Size = new global::System.Drawing.Size(24, 24);
			this.btnRemove.TabIndex = 23;
			this.btnRemove.Text = " ";
			this.btnRemove.TextAlign = global::vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnRemove.Tooltip = null;
			this.btnRemove.TooltipBackColor = global::System.Drawing.SystemColors.Info;
			this.btnRemove.TooltipForeColor = global::System.Drawing.SystemColors.InfoText;
			this.btnRemove.Click += new global::System.EventHandler(this.BtnRemoveClick);
			// 
			// bntAdd
			// 
			this.bntAdd.BackColor = global::System.Drawing.Color.White;
			this.bntAdd.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("bntAdd.BackgroundImage")));
			this.bntAdd.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.bntAdd.BodyCap = ((global::System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyCap")));
			this.bntAdd.BodyLeftCap = ((global::System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyLeftCap")));
			this.bntAdd.BodyRightCap = ((global::System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyRightCap")));
			this.bntAdd.ClickColor = global::System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.bntAdd.Icon = null;
			this.bntAdd.IconAlign = global::vCommonTools.vButton.ICON_ALIGN.FAR;
			this.bntAdd.IconPadding = new global::System.Drawing.Size(0, 0);
			this.bntAdd.Location = new global::System.Drawing.Point(364, 0);
			this.bntAdd.MouseDownColor = global::System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Name = "bntAdd";
			this.bntAdd.PreserveClickedStatus = false;
			this.bntAdd.RolloverColor = global::System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Size = new global::System.Drawing.Size(24, 24);
			this.bntAdd.TabIndex = 22;
			this.bntAdd.Text = " ";
			this.bntAdd.TextAlign = global::vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.bntAdd.Tooltip = null;
			this.bntAdd.TooltipBackColor = global::System.Drawing.SystemColors.Info;
			this.bntAdd.TooltipForeColor = global::System.Drawing.SystemColors.InfoText;
			this.bntAdd.Click += new global::System.EventHandler(this.BntAddClick);
			// 
			// vTbScenaries
			// 
			this.vTbScenaries.AllowDrop = true;
			this.vTbScenaries.BackColor = global::System.Drawing.Color.FromArgb(234, 234, 236);
			this.vTbScenaries.FullExpandCollapseArea = true;
			this.vTbScenaries.Location = new global::System.Drawing.Point(340, 28);
			this.vTbScenaries.Name = "vTbScenaries";
			this.vTbScenaries.Size = new global::System.Drawing.Size(330, 550);
			this.vTbScenaries.TabIndex = 1;
			this.vTbScenaries.Text = "Components";
			this.vTbScenaries.UseSelectedColor = true;
			this.vTbScenaries.WheelStepFactor = ((uint)(30u));
			this.vTbScenaries.DoubleClick += new global::System.EventHandler(this.VTbScenariesDoubleClick);
			this.vTbScenaries.DragOver += new global::System.Windows.Forms.DragEventHandler(this.VTbScenariesDragOver);
			this.vTbScenaries.Click += new global::System.EventHandler(this.VTbScenariesClick);
			this.vTbScenaries.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.VTbScenariesDragDrop);
			// 
			// vTbIcons
			// 
			this.vTbIcons.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
			this.vTbIcons.FullExpandCollapseArea = true;
			this.vTbIcons.Location = new global::System.Drawing.Point(0, 28);
			this.vTbIcons.Name = "vTbIcons";
			this.vTbIcons.Size = new global::System.Drawing.Size(330, 550);
			this.vTbIcons.TabIndex = 0;
			this.vTbIcons.Text = "Scenaries Icons";
			this.vTbIcons.UseSelectedColor = true;
			this.vTbIcons.WheelStepFactor = ((uint)(30u));
			// 
			// CreateScenarios
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(193, 194, 198);
			this.Controls.Add(this.lblScenarieProperties);
			this.Controls.Add(this.lblMyScenaries);
			this.Controls.Add(this.lblIcons);
			this.Controls.Add(this.pnlAddCat);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.bntAdd);
			this.Controls.Add(this.gfxGripProperties);
			this.Controls.Add(this.gfxGripMyComponents);
			this.Controls.Add(this.gfxGripLibrary);
			this.Controls.Add(this.vTbScenaries);
			this.Controls.Add(this.vTbIcons);
			this.Name = "CreateScenarios";
			this.Size = new global::System.Drawing.Size(1019, 578);
			this.VisibleChanged += new global::System.EventHandler(this.CreateScenariesVisibleChanged);
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripLibrary)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripMyComponents)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.gfxGripProperties)).EndInit();
			this.pnlAddCat.ResumeLayout(false);
			this.pnlAddCat.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private global::System.ComponentModel.IContainer components;
		/// <summary>
		/// Library of icons loaded from the database; items are dragged from here into
		/// vTbScenaries.
		/// </summary>
		private vToolbox vTbIcons;
		/// <summary>
		/// The user's scenario categories; each item's Data is the tree Node of its Component.
		/// </summary>
		private vToolbox vTbScenaries;
		private global::System.Windows.Forms.PictureBox gfxGripLibrary;
		private global::System.Windows.Forms.PictureBox gfxGripMyComponents;
		private global::System.Windows.Forms.PictureBox gfxGripProperties;
		private global::System.Windows.Forms.Label lblIcons;
		private global::System.Windows.Forms.Label lblMyScenaries;
		private global::System.Windows.Forms.Label lblScenarieProperties;
		private vButton bntAdd;
		private vButton btnRemove;
		/// <summary>
		/// Tag holds the ID of the category being renamed, or null while a new group is being
		/// created.
		/// </summary>
		private global::System.Windows.Forms.Panel pnlAddCat;
		private global::System.Windows.Forms.TextBox tbAddCatGroupName;
		private global::System.Windows.Forms.Label lblAddCatName;
		private vButton btnAddCatApply;
		private vButton btnAddCatCancel;
	}
}
