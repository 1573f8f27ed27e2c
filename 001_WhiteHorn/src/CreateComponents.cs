/*
 * Lets the user build categorized component instances from a database-loaded library of component
 * types, edit them and hand them out as XML. The model is componentsToolboxTree, with root,
 * category nodes and component nodes whose Value is a Component. vTbComponents mirrors that model:
 * category IDs equal the tree's category node IDs, and each item's Data holds a Node wrapping its
 * Component. Dragging a library entry onto a category clones it with a fresh server ID. Clicking
 * an item shows a PropertiesForm whose change event writes edits back and re-raises
 * ComponentDataChanged. Removal asks DeleteComponents subscribers before pruning both tree and
 * toolbox.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using vCommonTools;
using jalvoTec;
using vXML;
using CyneDex;
using CyneDex.Konnex;
using WhiteHorn.Dialog;

namespace WhiteHorn
{
	public class CreateComponents : UserControl
	{			
		/// <summary>
		/// Raised after a properties edit has been copied back into a Component; the argument is
		/// that updated component.
		/// </summary>
		public delegate void ComponentDataChangedEvent(object sender, Component c);
		/// <summary>
		/// Subscribers receive the SIDs about to be removed; returning false stops btnRemove_Click
		/// from removing anything.
		/// </summary>
		public delegate bool DeleteComponentsEvent(object sender, int[] sid);

		private const float ICON_SCALE_FACTOR = 0.32f;

		/// <summary>
		/// Category and item IDs of the last clicked toolbox entry. Components_ComponentDataChanged
		/// resolves the edited component through it, so it is cleared whenever that entry may
		/// disappear.
		/// </summary>
		private vToolbox.HIT_DATA selectedComponent;
		/// <summary>
		/// Children are category nodes whose Value is the display name; their children are
		/// component nodes whose Value is a Component.
		/// </summary>
		private Node componentsToolboxTree;
		
		private ComponentDataChangedEvent ComponentDataChangedEventHandler;
		private DeleteComponentsEvent DeleteComponentsEventHandler;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private vToolbox vTbComponentsLibrary;
		private vToolbox vTbComponents;
		private PictureBox gfxGripLibrary;
		private PictureBox gfxGripMyComponents;
		private PictureBox gfxGripProperties;
		private Label lblLibrary;
		private Label lblMyComponents;
		private Label lblComponentsProperties;
		private vButton bntAdd;
		private vButton btnRemove;
		private Panel pnlAddCat;
		private TextBox tbAddCatGroupName;
		private Label lblAddCatName;
		private vButton btnAddCatApply;
		private vButton btnAddCatCancel;

		/// <summary>
		/// Appended to new category IDs so equal group names still get distinct IDs, e.g. "Lights"
		/// twice gives "Lights_1" then "Lights_2".
		/// </summary>
		private int catIDSuffix = 1;

		public CreateComponents()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The connection exists only for the library load and is disposed whether or not Open
			// succeeded; a failed open leaves the library toolbox empty.
			FirebirdDT db=new FirebirdDT(DB_DEFINE.ConnectionString);
			if (db.Open()) 
			{
				LoadComponentsLibraryFromDB(db);
			}
			db.Dispose();

			// Starting with no selection makes data-change callbacks a no-op until an item is
			// clicked.
			selectedComponent.catID=null;
            selectedComponent.itID=null;

			// Overrides the designer's true for the user toolbox only; the library toolbox keeps
			// it.
			vTbComponents.FullExpandCollapseArea=false;

			// Each label's and button's Tag holds a translation key; the text is replaced only
			// when a translation exists, otherwise the designer text stays.
			if (LANGUAGES.GetTranslation ((string)lblLibrary.Tag)!=null)
			{
				lblLibrary.Text=LANGUAGES.GetTranslation ((string)lblLibrary.Tag);
			}
			if (LANGUAGES.GetTranslation ((string)lblMyComponents.Tag)!=null)
			{
                lblMyComponents.Text = LANGUAGES.GetTranslation((string)lblMyComponents.Tag);
			}
			if (LANGUAGES.GetTranslation ((string)lblComponentsProperties.Tag)!=null)
			{
                lblComponentsProperties.Text = LANGUAGES.GetTranslation((string)lblComponentsProperties.Tag);
			}
			
			if (LANGUAGES.GetTranslation ((string)lblAddCatName.Tag)!=null)
			{
				lblAddCatName.Text=LANGUAGES.GetTranslation ((string)lblAddCatName.Tag);
			}
			if (LANGUAGES.GetTranslation ((string)this.btnAddCatApply.Tag)!=null)
			{
				this.btnAddCatApply.Text=LANGUAGES.GetTranslation ((string)btnAddCatApply.Tag);
			}
			if (LANGUAGES.GetTranslation ((string)this.btnAddCatCancel.Tag)!=null)
			{
				this.btnAddCatCancel.Text=LANGUAGES.GetTranslation ((string)btnAddCatCancel.Tag);
			}
		}
		
		/// <summary>
		/// Gets or sets the root of my components tree.
		/// </summary>
		public Node ComponentsToolboxTree
		{
			get
			{
				return componentsToolboxTree;
			}
			// Assigning rebuilds vTbComponents from scratch, so RefreshComponentsToolbox reassigns
			// the same value to redraw. Open properties forms are hidden first because their
			// selection may not survive the rebuild.
			set
			{
				HideAllPropertiesForm();

				componentsToolboxTree=value;
				vTbComponents.RemoveAll();

				if (componentsToolboxTree != null) 
				{
					Node[] categories=componentsToolboxTree.GetChildren;
					if (categories != null) 
					{
						for (int i=0; i<categories.Length; i++) 
						{
							vToolboxCategory newToolCat=new vToolboxCategory(categories[i].ID, categories[i].Value.ToString());
							
							newToolCat.BackColor=Color.FromArgb(173, 178, 187);
							newToolCat.BorderColor=Color.FromArgb(217, 218, 222);
							newToolCat.ForeColor=Color.Black;
							newToolCat.Icon=RES.folder;
							newToolCat.ShowSelection=true;
							newToolCat.SelectedColor=Color.FromArgb(140, 145, 154);

							// The category is looked up again by ID, so category IDs must be
							// unique among the root's children.
							Node[] comps=componentsToolboxTree.GetNode(categories[i].ID).GetChildren;
							if (comps != null) 
							{
								for (int j=0; j<comps.Length; j++) 
								{
									Component comp=(Component)comps[j].Value;
									// Components without TechData or with an SID above
									// UNIQUE_SERVER_ID.MAX_VALUE stay in the tree and are still
									// serialized and found by GetComponentBySID, but get no
									// toolbox item here.
									if ((comp.TechData != null)&&(comp.TechData.SID <= UNIQUE_SERVER_ID.MAX_VALUE)) 
									{
                                        // Key is type plus SID, e.g. type "dimmer" with SID 12
                                        // gives "dimmer_12"; it is both the toolbox item ID and
                                        // the wrapper Node's ID, matching the format DragDrop
                                        // uses.
                                        string key = comp.TechData.Type + "_" + comp.TechData.SID;
										Node newNode=new Node(key);
										newNode.Value=comp;

										// Icon scale is stored as a percentage, so 32 becomes a
										// 0.32 factor for Textures.GetImage.
										vToolboxItem newToolItem=new vToolboxItem(key, comp.TechData.TechName, Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale/100.0f));
										// Unusable components are painted red; DragDrop and the
										// data-change handler apply the same colouring.
										if (comp.IsUsable) 
											newToolItem.BackColor=Color.FromArgb(217, 218, 222);
										else 										
											newToolItem.BackColor=Color.Red;
										newToolItem.ForeColor=Color.Black;
										newToolItem.BorderColor=Color.FromArgb(174, 173, 178);
										newToolItem.SelectedColor=Color.FromArgb(173, 178, 187);
										newToolItem.RolloverBackColor=Color.FromArgb(173, 178, 187);
										newToolItem.Data=newNode;
										newToolCat.AddItem(newToolItem);
										
										// Keeps the shared counter at or beyond the next ID after
										// every loaded SID, so later drops do not reuse one; it
										// only ever moves upward. E.g. counter 5 and a next ID of
										// 10 for this SID leaves it at 10.
										if (UNIQUE_SERVER_ID.VALUE <= comp.GetNextServerID(comp.TechData.SID)) 
										{
											UNIQUE_SERVER_ID.VALUE=comp.GetNextServerID(comp.TechData.SID);
										}
									}
								}
							}

							vTbComponents.AddCategory(newToolCat);
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets serialized info from components tree
		/// </summary>
		/// <returns></returns>
		public VXMLObjectDescriptor GetSerializedInfo(ProgressDialog progress) 
		{
			// Always returns a "components" root, empty when there is no tree, otherwise one
			// "category" element with id and name per category holding each component's own XML.
			VXMLObjectDescriptor root=new VXMLObjectDescriptor("components");
			if (componentsToolboxTree == null) 
				return root;

			Node[] categories = componentsToolboxTree.GetChildren;
			Node[] comps = null;
			if (categories != null) 
			{
				VXMLObjectDescriptor category=null;
				for (int i=0; i<categories.Length; i++) 
				{
					category=new VXMLObjectDescriptor("category", new string[]{"id", "name"}, 
                                                             new string[]{categories[i].ID, categories[i].Value.ToString()});
					// Reads the tree directly, so components hidden from the toolbox are included
					// too.
					comps=categories[i].GetChildren;
					
					if (comps != null) 
					{
						for (int j=0; j<comps.Length; j++) 
						{
							category.AddNode(((Component)comps[j].Value).GetSerializedInfo().GetXmlData());
							if (progress != null) 
							{
								// Progress advances once per component and once per category, so a
								// full run adds components plus categories; DoEvents keeps the UI
								// painting meanwhile.
								progress.ProgressValue+=1;
								Application.DoEvents();
							}
						}
					}

					root.AddNode(category.GetXmlData());
					comps=null;

					if (progress != null) 
					{
						progress.ProgressValue+=1;
						Application.DoEvents();
					}
				}
				category=null;
			}
			categories=null;
			return root;
		}

		/// <summary>
		/// Builds an "All components" category holding every valid row plus one category per
		/// CATEG_DESCR holding clones. A row whose class cannot be resolved, or whose construction
		/// throws, is skipped after the exception message goes to the console.
		/// </summary>
		private void LoadComponentsLibraryFromDB(FirebirdDT db) 
		{
			// Open is called again although the constructor already opened the connection.
			if (db.Open()) 
			{
				Hashtable ht=new Hashtable();
				vToolboxCategory newCat=new vToolboxCategory("0", "All components");
				newCat.BackColor=Color.FromArgb(173, 178, 187);
				newCat.BorderColor=Color.FromArgb(217, 218, 222);
				newCat.Columns=1;

                string sql = "select BUS_TYPE.DESCRIPTION AS BUS, ITEMS.ITEM_ID, ITEMS.ITEM_NUM_ID, ITEMS.TEXTURE_ID, ITEMS.TEXTURE_INDEX, ITEMS.TEXTURE_SCALE_FACTOR, ITEMS.JALROVEX_DEFAULT_DATA_CLASS, ITEMS_DESCRIPTION.DESCRIPTION, ITEMS_DESCRIPTION.CATEG_DESCR ";
                sql += " from ITEMS left join ITEMS_DESCRIPTION on ITEMS.DESCRIPTION_ID=ITEMS_DESCRIPTION.DESCRIPTION_ID left join BUS_TYPE on BUS_TYPE.ID=ITEMS.BUS_ID ";
				// Only rows for the current language and TYPE_ID 1 are read, sorted by
				// description, so items inside each category follow that order.
				sql += " where LANG_ID=" + LANGUAGES.CURRENT.ID + " and TYPE_ID=1 order by ITEMS_DESCRIPTION.DESCRIPTION";
				DataTable dt=db.ExecuteReader(sql);
				if (dt != null) 
				{
					foreach (DataRow dr in dt.Rows) 
					{
						string bus=dr["BUS"].ToString();
						string itemID=dr["ITEM_ID"].ToString();
						int itemNumID=Convert.ToInt32(dr["ITEM_NUM_ID"]);
						int tex_index=Convert.ToInt32(dr["TEXTURE_INDEX"]);
						int tex_id=Convert.ToInt32(dr["TEXTURE_ID"]);
						// Scale is a fraction in the database and a percentage on Component.ICON;
						// the cast truncates, e.g. 0.325 becomes 32.
						int tex_scale=(int)(Convert.ToSingle(dr["TEXTURE_SCALE_FACTOR"])*100.0f);
						string itemDesc=dr["DESCRIPTION"].ToString();
						string categDesc=dr["CATEG_DESCR"].ToString();
						// A column holding the text "<null>" gives a null class name and the row
						// adds nothing.
						string className=(!"<null>".Equals(dr["JALROVEX_DEFAULT_DATA_CLASS"]))?dr["JALROVEX_DEFAULT_DATA_CLASS"].ToString():null;

						try 
						{
							if (className != null) 
							{
								// Resolved case-insensitively inside the assembly that defines
								// Component; GetType with false returns null on a miss instead of
								// throwing.
								className="CyneDex." + className;
								Type type=System.Reflection.Assembly.GetAssembly(typeof(Component)).GetType(className, false, true);
								if (type != null) 
								{
									// The tech-data type needs a constructor taking description,
									// item ID, numeric ID and an int; the int passed is -1, and
									// DragOver only accepts drags whose SID is -1.
									object[] constructorParams=new object[]{itemDesc, itemID, itemNumID, -1};
									IComponentTechData techData=(IComponentTechData)Activator.CreateInstance(type, constructorParams);
									Component comp=new Component(itemDesc, new Component.ICON(tex_id, tex_index, tex_scale, Color.White.ToArgb()), techData);
									// Library keys use TypeID rather than SID, and Data holds the
									// Component itself, unlike the user toolbox, whose Data is a
									// Node.
									vToolboxItem newItem=new vToolboxItem(comp.TechData.Type + "_" + comp.TechData.TypeID, comp.TechData.TechName, Textures.GetImage(comp.Icon.id, comp.Icon.index, comp.Icon.scale/100.0f));
									newItem.BackColor=Color.FromArgb(217, 218, 222);
									newItem.ForeColor=Color.Black;
									newItem.BorderColor=Color.FromArgb(174, 173, 178);
									newItem.SelectedColor=Color.FromArgb(173, 178, 187);
									newItem.RolloverBackColor=Color.FromArgb(173, 178, 187);
									newItem.Data=comp;
									newCat.AddItem(newItem);
											
									// The first row of a category description creates that
									// category; later rows add clones. Hashtable enumeration order
									// decides where those categories appear, not the query order.
									if (ht.ContainsKey(categDesc)) 
									{
										((vToolboxCategory)ht[categDesc]).AddItem(newItem.Clone());
									} 
									else 
									{
										vToolboxCategory schema=new vToolboxCategory(categDesc, categDesc);
										schema.BackColor=Color.FromArgb(173, 178, 187);
										schema.BorderColor=Color.FromArgb(217, 218, 222);
										schema.AddItem(newItem.Clone());
										schema.Columns=1;
										ht.Add(categDesc, schema);
									}
								}
							}
						}
						catch (Exception se) 
						{
							Console.WriteLine(se.Message);
						}
					}
					dt.Dispose();
					dt=null;
				}

				// "All components" is added first; the per-description categories follow.
				vTbComponentsLibrary.AddCategory(newCat);
				foreach (vToolboxCategory schema in ht.Values) 
				{
					vTbComponentsLibrary.AddCategory(schema);
				}
				ht.Clear();
				ht = null;
			}
		}

		/// <summary>
		/// Opens the name panel in create mode: a null Tag tells Apply to generate a new ID.
		/// Ignored while the panel is already open.
		/// </summary>
		private void bntAdd_Click(object sender, EventArgs e)
		{
			if (pnlAddCat.Visible) 
				return;

			selectedComponent.catID=null;
            selectedComponent.itID=null;
			HideAllPropertiesForm();

			tbAddCatGroupName.Text="";
			pnlAddCat.Tag=null;
			pnlAddCat.Visible=true;
			tbAddCatGroupName.Focus();
		}

		private void btnAddCatCancel_Click(object sender, EventArgs e)
		{
			pnlAddCat.Visible=false;
		}

		/// <summary>
		/// Handles both create and rename. An empty Tag means a new ID is built from the name and
		/// suffix; a Tag set by DoubleClick holds an existing category ID. Toolbox and tree are
		/// each updated independently, created if absent, renamed otherwise.
		/// </summary>
		private void btnAddCatApply_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only names show a message and leave the panel open for another
			// try.
			if ((tbAddCatGroupName.Text == null)||("".Equals(tbAddCatGroupName.Text.Trim()))) 
			{
				Dialog.Message.Show(LANGUAGES.GetTranslation("1083")!=null?LANGUAGES.GetTranslation("1083"):"Invalid group name!", Dialog.Message.MessageButtons.OK);
				tbAddCatGroupName.Focus();
				return;
			}

			pnlAddCat.Visible=false;
			if ((pnlAddCat.Tag == null)||("".Equals(pnlAddCat.Tag.ToString().Trim()))) 
			{
				pnlAddCat.Tag=tbAddCatGroupName.Text + "_" + catIDSuffix++;
			}

			if (vTbComponents.GetCategory(pnlAddCat.Tag.ToString()) == null) 
			{
				vToolboxCategory newCat=new vToolboxCategory(pnlAddCat.Tag.ToString(), tbAddCatGroupName.Text);
				newCat.BackColor=Color.FromArgb(173, 178, 187);
				newCat.BorderColor=Color.FromArgb(217, 218, 222);
				newCat.ForeColor=Color.Black;
				newCat.Icon=RES.folder;
				newCat.ShowSelection=true;
				newCat.SelectedColor=Color.FromArgb(140, 145, 154);
				vTbComponents.AddCategory(newCat);
			}
			else 
			{
				vTbComponents.GetCategory(pnlAddCat.Tag.ToString()).Name=tbAddCatGroupName.Text;
			}

			// The tree node's Value is what GetSerializedInfo writes as the category name, so it
			// must track the toolbox label.
			if (componentsToolboxTree.GetNode(pnlAddCat.Tag.ToString()) == null) 
			{
				Node newNode=new Node(pnlAddCat.Tag.ToString());
				newNode.Value=tbAddCatGroupName.Text;
				componentsToolboxTree.AddChild(newNode);
			} 
			else 
			{
				componentsToolboxTree.GetNode(pnlAddCat.Tag.ToString()).Value=tbAddCatGroupName.Text;
			}
		}

		/// <summary>
		/// Only drops onto a category hit add anything; "icon" and "hdscene" types are refused. Any
		/// exception is swallowed and the drop is silently abandoned.
		/// </summary>
		private void vTbComponents_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Component))) 
			{
				vToolbox.HIT_DATA hitData=vTbComponents.HitTest(vTbComponents.PointToClient(Cursor.Position));
				if ((hitData.catID != null)&&(!hitData.catID.Trim().Equals(""))) 
				{
					Component draggedComp=(Component)e.Data.GetData(typeof(Component));
					if (draggedComp.TechData.Type.Equals("icon") || draggedComp.TechData.Type.Equals("hdscene"))
						return;
					
					try 
					{
						// The instance is rebuilt from the dragged component's serialized form so
						// the library template is not modified.
						Component newComp=new Component(draggedComp.GetSerializedInfo());
                        // Takes the current counter as SID and advances it, so each drop gets a
                        // new SID.
                        newComp.TechData.SID = UNIQUE_SERVER_ID.VALUE;
						UNIQUE_SERVER_ID.VALUE=(int)newComp.GetNextServerID(UNIQUE_SERVER_ID.VALUE);
                        string key = draggedComp.TechData.Type + "_" + newComp.TechData.SID;
						Node newNode=new Node(key);
						newNode.Value=newComp;

						string catID=vTbComponents.GetCategory(hitData.catID).ID;
						// The same Node becomes both the tree child and the toolbox item's Data.
						componentsToolboxTree.GetNode(catID).AddChild(newNode);
						catID=null;

						vToolboxItem newItem=new vToolboxItem(key, draggedComp.TechData.TechName, Textures.GetImage(draggedComp.Icon.id, draggedComp.Icon.index, draggedComp.Icon.scale/100.0f));
						if (draggedComp.IsUsable) 
							newItem.BackColor=Color.FromArgb(217, 218, 222);
						else 
							newItem.BackColor=Color.Red;

						newItem.ForeColor=Color.Black;
						newItem.BorderColor=Color.FromArgb(174, 173, 178);
						newItem.SelectedColor=Color.FromArgb(173, 178, 187);
						newItem.RolloverBackColor=Color.FromArgb(173, 178, 187);
						newItem.Data=newNode;
						// Expanding the target makes the newly dropped item visible.
						if (!vTbComponents.GetCategory(hitData.catID).Expanded) 
						{
							vTbComponents.GetCategory(hitData.catID).Expanded=true;
						}
						vTbComponents.GetCategory(hitData.catID).AddItem(newItem);
					}
					catch {}
				}
			}
		}

		/// <summary>
		/// Offers Copy only for Component data whose TechData is null or whose SID is -1, and only
		/// while the cursor is over a category or item; anything else shows None.
		/// </summary>
		private void vTbComponents_DragOver(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(typeof(Component))) 
			{
				e.Effect=DragDropEffects.None;
				return;
			}

			Component comp=(Component)e.Data.GetData(typeof(Component));
			if ((comp.TechData != null)&&(comp.TechData.SID != -1)) 
			{
				e.Effect=DragDropEffects.None;
				return;
			}

			vToolbox.HIT_DATA hitData=vTbComponents.HitTest(vTbComponents.PointToClient(Cursor.Position));
			if (hitData.catID != null) 
			{
				e.Effect=DragDropEffects.Copy;
				return;
			}

			e.Effect=DragDropEffects.None;
		}

		private void tbAddCatGroupName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (character 13) applies the name just like the Apply button.
			if (e.KeyChar == 13)
				btnAddCatApply_Click(this.bntAdd, null);
		}

		/// <summary>
		/// A double-click on a category header (category ID set, no item ID) reopens the name panel
		/// in rename mode, with the Tag holding that category's ID.
		/// </summary>
		private void vTbComponents_DoubleClick(object sender, EventArgs e)
		{
			selectedComponent=vTbComponents.GetSelectedItemData;
			if ((selectedComponent.catID != null)&&(!selectedComponent.catID.Trim().Equals(""))&&(selectedComponent.itID == null)) 
			{
				HideAllPropertiesForm();

				pnlAddCat.Tag=vTbComponents.GetCategory(selectedComponent.catID).ID;
				tbAddCatGroupName.Text=vTbComponents.GetCategory(selectedComponent.catID).Name;
				pnlAddCat.Visible=true;
				tbAddCatGroupName.Focus();
			}
		}

		/// <summary>
		/// Shows one PropertiesForm per component type, created on first use and reused afterwards.
		/// Clicking anything other than an item hides all forms.
		/// </summary>
		private void vTbComponents_Click(object sender, EventArgs e)
		{
			selectedComponent=vTbComponents.GetSelectedItemData;
			if ((selectedComponent.catID != null)&&(!selectedComponent.catID.Trim().Equals(""))&&(selectedComponent.itID != null)) 
			{
				Component comp=(Component)((Node)vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID).Data).Value;

				string type=comp.TechData.Type;
				// Controls[type] looks children up by Name, so reuse depends on the created form
				// being named after the type; otherwise a new form is created each click.
				if (this.Controls[type] == null) 
				{
					object[] techDataAndBusTypeParam=new object[]{type, 
																	 COMPONENT.GetCompatibleBusesAsStringArray(type), 
																	 comp.TechData,
						                                             ARTICLES.GetArticles(),
                                                                     EVLANOR_FID.GetFIDS()};

					object[] args=new object[]{comp.TechData.TechName, techDataAndBusTypeParam};
					Control propertiesForm = ItemForm.GetControl("PropertiesForm", args);
					
					if (propertiesForm != null) 
					{
                        // The KNX delegate is wired and fed the imported items before the bus
                        // panel loads (ComponentProtocol), so its address lists hold them.
                        DelegateContainer.SetKNXItemsDelegate(new DelegateContainer.KNXItems(((PropertiesForm)propertiesForm).KNXItemsDelegate));
                        DelegateContainer.CallKNXItemsDelegate(WhiteHornForm.KNXImportedItems);
						((PropertiesForm)propertiesForm).Location=new Point(670, 43);
						((PropertiesForm)propertiesForm).ShowUsableBitmap=!comp.IsUsable;
						((PropertiesForm)propertiesForm).ComponentDataChanged+=new PropertiesForm.ComponentDataChangedEvent(Components_ComponentDataChanged);
						((PropertiesForm)propertiesForm).Tag=this.componentsToolboxTree;
						((PropertiesForm)propertiesForm).ComponentProtocol=comp.TechData.BusType;
                        
                        
                        // Adding the form as a child is what lets HideAllPropertiesForm and the
                        // Controls[type] lookup find it later.
                        Controls.Add(propertiesForm);
						propertiesForm.BringToFront();
					}
				} 
				else 
				{
					((PropertiesForm)this.Controls[type]).ShowUsableBitmap=!comp.IsUsable;
					((PropertiesForm)this.Controls[type]).ComponentName=comp.TechData.TechName;
					((PropertiesForm)this.Controls[type]).Tag=this.componentsToolboxTree;
					((PropertiesForm)this.Controls[type]).ComponentTechData=comp.TechData;
					((PropertiesForm)this.Controls[type]).ComponentProtocol=comp.TechData.BusType;
					
                    this.Controls[type].BringToFront();
					this.Controls[type].Visible=true;
				}

				type=null;
					
			}
			else 
			{
				HideAllPropertiesForm();
			}
		}
		
		// Remote event handlers *********************************************
		private void Components_ComponentDataChanged(Object sender)
		{
			// Runs when a properties form reports changes. The guard re-checks that the selection
			// still resolves to an existing item, since it may have been removed meanwhile.
			if ((selectedComponent.catID != null)&&(!"".Equals(selectedComponent.catID.Trim()))
				&&(selectedComponent.itID != null)
				&&(vTbComponents.GetCategory(selectedComponent.catID) != null)
				&&(vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID) != null)) 
			{
				Component comp=(Component)((Node)vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID).Data).Value;
							
				string type=comp.TechData.Type;
				// The name is written into the old TechData, which is then replaced by the form's;
				// the label and bus type are taken from or written to that replacement.
				comp.TechData.TechName=((PropertiesForm)this.Controls[type]).ComponentName;

				comp.UIName = comp.TechData.TechName;
				comp.TechData=((PropertiesForm)this.Controls[type]).ComponentTechData;

				comp.IsUsable=((PropertiesForm)this.Controls[type]).ComponentIsUsable;
				comp.TechData.BusType=((PropertiesForm)this.Controls[type]).ComponentProtocol;
									
				vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID).Name=comp.TechData.TechName;
				if (comp.IsUsable) 
					vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID).BackColor=Color.FromArgb(217, 218, 222);
				else 
					vTbComponents.GetCategory(selectedComponent.catID).GetItemByID(selectedComponent.itID).BackColor=Color.Red;
				
				this.vTbComponents.Invalidate();
						
				type=null;
							
				// Raised only after the toolbox label and colour reflect the new data.
				OnComponentDataChanged(comp);
			}
		}
		// *******************************************************************
		public event ComponentDataChangedEvent ComponentDataChanged 
		{
			add 
			{ 
				ComponentDataChangedEventHandler += value; 
			}
			remove 
			{ 
				ComponentDataChangedEventHandler -= value; 
			}
		}
			
		/// <summary>
		/// Does nothing when there are no subscribers.
		/// </summary>
		protected virtual void OnComponentDataChanged(Component c) 
		{
			if (ComponentDataChangedEventHandler != null) 
			{
				ComponentDataChangedEventHandler(this, c);
			}
		}
		
		private delegate void HideCallback();

		/// <summary>
		/// Hides every direct child whose exact type is PropertiesForm; subclasses do not match.
		/// When called off the UI thread it re-runs itself through Invoke on this control.
		/// </summary>
		private void HideAllPropertiesForm() 
		{
			for (int i=0; i<this.Controls.Count; i++) 
			{
				if (this.Controls[i].GetType() == typeof(PropertiesForm)) 
				{
					if (this.Controls[i].InvokeRequired) 
					{
						HideCallback d=new HideCallback(HideAllPropertiesForm);
						this.Invoke(d, null);
					} 
					else 
					{
						this.Controls[i].Visible=false;
					}
				}
			}
		}

		/// <summary>
		/// Pulls focus back to the text box whenever it leaves the panel, so the panel holds focus
		/// until Apply or Cancel hides it.
		/// </summary>
		private void pnlAddCat_Leave(object sender, EventArgs e)
		{
			tbAddCatGroupName.Focus();
		}

		/// <summary>
		/// Removes either the selected item or a whole category. It gathers the SIDs and KNX
		/// address lists affected, lets DeleteComponents subscribers veto, then updates KNX data,
		/// tree and toolbox in that order.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (pnlAddCat.Visible) 
				return;

			vToolbox.HIT_DATA hitData=vTbComponents.GetSelectedItemData;
			if ((hitData.catID == null)||("".Equals(hitData.catID.Trim()))) 
			{
				if ((hitData.itID == null)||("".Equals(hitData.itID.Trim()))) 
				{
					Dialog.Message.Show(LANGUAGES.GetTranslation("1084")!=null?LANGUAGES.GetTranslation("1084"):"Please select an item.", Dialog.Message.MessageButtons.OK);
					return;
				}
			}
			
			// To know if we should delete components pointed by it
			int[] computedSID=null;
			ArrayList knxAddresses=new ArrayList();
			if ((hitData.itID == null)||("".Equals(hitData.itID.Trim()))) // Delete a category
			{
				// Deleting a category covers every item in it, so all their SIDs go to the
				// subscribers.
				vToolboxItem[] items=vTbComponents.GetCategory(hitData.catID).GetItems();
				computedSID=new int[items.Length];
				for (int i=0; i<items.Length; i++) 
				{
					computedSID[i]=((Component)((Node)items[i].Data).Value).TechData.SID;

					// KNX components carry their address list on KNX_TechData; it is collected now
					// because the components are gone once removed.
					if (((Component)((Node)items[i].Data).Value).TechData.BusType == "KNX") 
					{
						knxAddresses.Add(((KNX_TechData)((Component)((Node)items[i].Data).Value).TechData).Addresses);
					}
				}
			} 
			else // Delete only an item
			{
				computedSID=new int[]{((Component)((Node)vTbComponents.GetCategory(hitData.catID).GetItemByID(hitData.itID).Data).Value).TechData.SID};
				if (((Component)((Node)vTbComponents.GetCategory(hitData.catID).GetItemByID(hitData.itID).Data).Value).TechData.BusType == "KNX") 
				{
					knxAddresses.Add(((KNX_TechData)((Component)((Node)vTbComponents.GetCategory(hitData.catID).GetItemByID(hitData.itID).Data).Value).TechData).Addresses);
				}
			}
			
			// Nothing is changed unless this returns true.
			bool deleted=OnDeleteComponents(computedSID);
			if (deleted) 
			{
                if (DelegateContainer.KNX_DATA != null)
                {
                    for (int i = 0; i < knxAddresses.Count; i++)
                    {
                        if (knxAddresses[i] != null)
                        {
                            foreach (KNX_TechData.ADDRESS_INFO info in (ArrayList)knxAddresses[i])
                            {
                                // Each freed address is rewritten with the same name, address and
                                // bits but with its last flag set to false.
                                ImportedData.COMPONENT c = DelegateContainer.KNX_DATA.GetByAddress(info.address);
                                DelegateContainer.KNX_DATA.ReplaceByAddress(info.address, new ImportedData.COMPONENT(c.name, c.address, c.bits, false));
                            }
                        }
                    }
                }

				if ((hitData.itID == null)||("".Equals(hitData.itID.Trim()))) 
				{
					// Removing the category node removes its component nodes along with it.
					componentsToolboxTree.RemoveChild(vTbComponents.GetCategory(hitData.catID).ID);
				} 
				else 
				{
					// The toolbox item ID is used as the tree child ID, which is the type-and-SID
					// key from DragDrop and the setter.
					componentsToolboxTree.GetNode(vTbComponents.GetCategory(hitData.catID).ID).RemoveChild(vTbComponents.GetCategory(hitData.catID).GetItemByID(hitData.itID).ID);
				}
				vTbComponents.Remove(hitData);

				selectedComponent.catID=null;
				selectedComponent.itID=null;
				
				HideAllPropertiesForm();
			}
		}

		/// <summary>
		/// Each time the control becomes visible, vTbComponents is put back at its designed
		/// position.
		/// </summary>
		private void CreateComponents_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible) 
			{
				vTbComponents.Location=new Point(340, 28);
			}
		}

		public void RefreshComponentsToolbox() 
		{
			// Reassigning the current tree triggers the setter's full rebuild.
			ComponentsToolboxTree=this.componentsToolboxTree;
			HideAllPropertiesForm();
		}

		/// <summary>
		/// Count the total number of components in the tool bar
		/// </summary>
		public int Count 
		{
			get 
			{
				// Returns 0 without a tree; otherwise the root Node's own Count.
				if (componentsToolboxTree == null) 
					return 0;
				return (componentsToolboxTree.Count);
			}
		}
		
		/// <summary>
		/// Gets an existent component by it's SID.
		/// </summary>
		/// <param name="sid">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// A <see cref="Component"/>
		/// </returns>
		public Component GetComponentBySID(int sid) 
		{
			// Linear search over every category and component; returns the first SID match, or
			// null if none matches or there is no tree.
			if (componentsToolboxTree == null) 
				return null;
			Node[] cats=componentsToolboxTree.GetChildren;
			if (cats != null) 
			{
				for (int i=0; i<cats.Length; i++) 
				{
					Node[] comps=componentsToolboxTree.GetNode(cats[i].ID).GetChildren;
					if (comps != null) 
					{
						for(int j=0;j<comps.Length;j++)
						{
							Component c=(Component)comps[j].Value;
							if ((c.TechData != null)&&(c.TechData.SID == sid))
								return c;
						}
					}
				}
			}
				
			return null;
		}
                        
        public event DeleteComponentsEvent DeleteComponents 
		{
			add 
			{ 
				DeleteComponentsEventHandler += value; 
			}
			remove 
			{ 
				DeleteComponentsEventHandler -= value; 
			}
		}

		protected virtual bool OnDeleteComponents(int[] sid) 
		{
			// With no subscribers, deletion proceeds. With several, only the last subscriber's
			// return value counts, as usual for multicast delegates.
			return (DeleteComponentsEventHandler != null)?DeleteComponentsEventHandler(this, sid):true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose handles the child
			// controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateComponents));
			this.gfxGripLibrary = new System.Windows.Forms.PictureBox();
			this.gfxGripMyComponents = new System.Windows.Forms.PictureBox();
			this.gfxGripProperties = new System.Windows.Forms.PictureBox();
			this.lblLibrary = new System.Windows.Forms.Label();
			this.lblMyComponents = new System.Windows.Forms.Label();
			this.lblComponentsProperties = new System.Windows.Forms.Label();
			this.pnlAddCat = new System.Windows.Forms.Panel();
			this.btnAddCatCancel = new vCommonTools.vButton();
			this.btnAddCatApply = new vCommonTools.vButton();
			this.tbAddCatGroupName = new System.Windows.Forms.TextBox();
			this.lblAddCatName = new System.Windows.Forms.Label();
			this.btnRemove = new vCommonTools.vButton();
			this.bntAdd = new vCommonTools.vButton();
			this.vTbComponents = new vCommonTools.vToolbox();
			this.vTbComponentsLibrary = new vCommonTools.vToolbox();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripLibrary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripMyComponents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripProperties)).BeginInit();
			this.pnlAddCat.SuspendLayout();
			this.SuspendLayout();
			// 
			// gfxGripLibrary
			// 
			this.gfxGripLibrary.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripLibrary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripLibrary.BackgroundImage")));
			this.gfxGripLibrary.Location = new System.Drawing.Point(135, 8);
			this.gfxGripLibrary.Name = "gfxGripLibrary";
			this.gfxGripLibrary.Size = new System.Drawing.Size(195, 14);
			this.gfxGripLibrary.TabIndex = 16;
			this.gfxGripLibrary.TabStop = false;
			// 
			// gfxGripMyComponents
			// 
			this.gfxGripMyComponents.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripMyComponents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripMyComponents.BackgroundImage")));
			this.gfxGripMyComponents.Location = new System.Drawing.Point(493, 8);
			this.gfxGripMyComponents.Name = "gfxGripMyComponents";
			this.gfxGripMyComponents.Size = new System.Drawing.Size(177, 14);
			this.gfxGripMyComponents.TabIndex = 17;
			this.gfxGripMyComponents.TabStop = false;
			// 
			// gfxGripProperties
			// 
			this.gfxGripProperties.BackColor = System.Drawing.Color.Transparent;
			this.gfxGripProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGripProperties.BackgroundImage")));
			this.gfxGripProperties.Location = new System.Drawing.Point(809, 8);
			this.gfxGripProperties.Name = "gfxGripProperties";
			this.gfxGripProperties.Size = new System.Drawing.Size(205, 14);
			this.gfxGripProperties.TabIndex = 18;
			this.gfxGripProperties.TabStop = false;
			// 
			// lblLibrary
			// 
			this.lblLibrary.AutoSize = true;
			this.lblLibrary.Location = new System.Drawing.Point(13, 9);
			this.lblLibrary.Name = "lblLibrary";
			this.lblLibrary.Size = new System.Drawing.Size(96, 13);
			this.lblLibrary.TabIndex = 19;
			this.lblLibrary.Tag = "60";
			this.lblLibrary.Text = "Components library";
			// 
			// lblMyComponents
			// 
			this.lblMyComponents.AutoSize = true;
			this.lblMyComponents.Location = new System.Drawing.Point(405, 8);
			this.lblMyComponents.Name = "lblMyComponents";
			this.lblMyComponents.Size = new System.Drawing.Size(82, 13);
			this.lblMyComponents.TabIndex = 20;
			this.lblMyComponents.Tag = "61";
			this.lblMyComponents.Text = "My components";
			// 
			// lblComponentsProperties
			// 
			this.lblComponentsProperties.AutoSize = true;
			this.lblComponentsProperties.Location = new System.Drawing.Point(686, 9);
			this.lblComponentsProperties.Name = "lblComponentsProperties";
			this.lblComponentsProperties.Size = new System.Drawing.Size(117, 13);
			this.lblComponentsProperties.TabIndex = 21;
			this.lblComponentsProperties.Tag = "62";
			this.lblComponentsProperties.Text = "Component\'s properties";
			// 
			// pnlAddCat
			// 
			this.pnlAddCat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAddCat.Controls.Add(this.btnAddCatCancel);
			this.pnlAddCat.Controls.Add(this.btnAddCatApply);
			this.pnlAddCat.Controls.Add(this.tbAddCatGroupName);
			this.pnlAddCat.Controls.Add(this.lblAddCatName);
			this.pnlAddCat.Location = new System.Drawing.Point(340, 28);
			this.pnlAddCat.Name = "pnlAddCat";
			this.pnlAddCat.Size = new System.Drawing.Size(329, 89);
			this.pnlAddCat.TabIndex = 24;
			this.pnlAddCat.Visible = false;
			this.pnlAddCat.Leave += new System.EventHandler(this.pnlAddCat_Leave);
			// 
			// btnAddCatCancel
			// 
			this.btnAddCatCancel.BackColor = System.Drawing.Color.White;
			this.btnAddCatCancel.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyCap")));
			this.btnAddCatCancel.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyLeftCap")));
			this.btnAddCatCancel.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatCancel.BodyRightCap")));
			this.btnAddCatCancel.ClickColor = System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddCatCancel.Icon = null;
			this.btnAddCatCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnAddCatCancel.IconPadding = new System.Drawing.Size(0, 0);
			this.btnAddCatCancel.Location = new System.Drawing.Point(165, 54);
			this.btnAddCatCancel.MouseDownColor = System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Name = "btnAddCatCancel";
			this.btnAddCatCancel.PreserveClickedStatus = false;
			this.btnAddCatCancel.RolloverColor = System.Drawing.Color.LightGray;
			this.btnAddCatCancel.Size = new System.Drawing.Size(75, 24);
			this.btnAddCatCancel.TabIndex = 29;
			this.btnAddCatCancel.Tag = "9";
			this.btnAddCatCancel.Text = "Cancel";
			this.btnAddCatCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnAddCatCancel.Tooltip = null;
			this.btnAddCatCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnAddCatCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAddCatCancel.Click += new System.EventHandler(this.btnAddCatCancel_Click);
			// 
			// btnAddCatApply
			// 
			this.btnAddCatApply.BackColor = System.Drawing.Color.White;
			this.btnAddCatApply.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyCap")));
			this.btnAddCatApply.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyLeftCap")));
			this.btnAddCatApply.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAddCatApply.BodyRightCap")));
			this.btnAddCatApply.ClickColor = System.Drawing.Color.LightGray;
			this.btnAddCatApply.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAddCatApply.Icon = null;
			this.btnAddCatApply.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnAddCatApply.IconPadding = new System.Drawing.Size(0, 0);
			this.btnAddCatApply.Location = new System.Drawing.Point(246, 54);
			this.btnAddCatApply.MouseDownColor = System.Drawing.Color.LightGray;
			this.btnAddCatApply.Name = "btnAddCatApply";
			this.btnAddCatApply.PreserveClickedStatus = false;
			this.btnAddCatApply.RolloverColor = System.Drawing.Color.LightGray;
			this.btnAddCatApply.Size = new System.Drawing.Size(75, 24);
			this.btnAddCatApply.TabIndex = 28;
			this.btnAddCatApply.Tag = "7";
			this.btnAddCatApply.Text = "Apply";
			this.btnAddCatApply.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnAddCatApply.Tooltip = null;
			this.btnAddCatApply.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnAddCatApply.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAddCatApply.Click += new System.EventHandler(this.btnAddCatApply_Click);
			// 
			// tbAddCatGroupName
			// 
			this.tbAddCatGroupName.BackColor = System.Drawing.Color.White;
			this.tbAddCatGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbAddCatGroupName.Location = new System.Drawing.Point(6, 26);
			this.tbAddCatGroupName.MaxLength = 100;
			this.tbAddCatGroupName.Name = "tbAddCatGroupName";
			this.tbAddCatGroupName.Size = new System.Drawing.Size(315, 20);
			this.tbAddCatGroupName.TabIndex = 26;
			this.tbAddCatGroupName.WordWrap = false;
			this.tbAddCatGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddCatGroupName_KeyPress);
			// 
			// lblAddCatName
			// 
			this.lblAddCatName.AutoSize = true;
			this.lblAddCatName.Location = new System.Drawing.Point(3, 7);
			this.lblAddCatName.Name = "lblAddCatName";
			this.lblAddCatName.Size = new System.Drawing.Size(67, 13);
			this.lblAddCatName.TabIndex = 25;
			this.lblAddCatName.Tag = "63";
			this.lblAddCatName.Text = "Group Name";
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnRemove.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyCap")));
			this.btnRemove.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyLeftCap")));
			this.btnRemove.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnRemove.BodyRightCap")));
			this.btnRemove.ClickColor = System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRemove.Icon = null;
			this.btnRemove.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnRemove.IconPadding = new System.Drawing.Size(0, 0);
			this.btnRemove.Location = new System.Drawing.Point(340, 0);
			this.btnRemove.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.PreserveClickedStatus = false;
			this.btnRemove.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.btnRemove.Size = new System.Drawing.Size(24, 24);
			this.btnRemove.TabIndex = 23;
			this.btnRemove.Text = " ";
			this.btnRemove.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnRemove.Tooltip = null;
			this.btnRemove.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnRemove.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// bntAdd
			// 
			this.bntAdd.BackColor = System.Drawing.Color.White;
			this.bntAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bntAdd.BackgroundImage")));
			this.bntAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.bntAdd.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyCap")));
			this.bntAdd.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyLeftCap")));
			this.bntAdd.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("bntAdd.BodyRightCap")));
			this.bntAdd.ClickColor = System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bntAdd.Icon = null;
			this.bntAdd.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.bntAdd.IconPadding = new System.Drawing.Size(0, 0);
			this.bntAdd.Location = new System.Drawing.Point(364, 0);
			this.bntAdd.MouseDownColor = System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Name = "bntAdd";
			this.bntAdd.PreserveClickedStatus = false;
			this.bntAdd.RolloverColor = System.Drawing.Color.LightSteelBlue;
			this.bntAdd.Size = new System.Drawing.Size(24, 24);
			this.bntAdd.TabIndex = 22;
			this.bntAdd.Text = " ";
			this.bntAdd.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.bntAdd.Tooltip = null;
			this.bntAdd.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.bntAdd.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.bntAdd.Click += new System.EventHandler(this.bntAdd_Click);
			// 
			// vTbComponents
			// 
			this.vTbComponents.AllowDrop = true;
			this.vTbComponents.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
			this.vTbComponents.FullExpandCollapseArea = true;
			this.vTbComponents.Location = new System.Drawing.Point(340, 28);
			this.vTbComponents.Name = "vTbComponents";
			this.vTbComponents.Size = new System.Drawing.Size(330, 550);
			this.vTbComponents.TabIndex = 1;
			this.vTbComponents.Text = "Components";
			this.vTbComponents.UseSelectedColor = true;
			this.vTbComponents.WheelStepFactor = ((uint)(30));
			this.vTbComponents.DoubleClick += new System.EventHandler(this.vTbComponents_DoubleClick);
			this.vTbComponents.DragOver += new System.Windows.Forms.DragEventHandler(this.vTbComponents_DragOver);
			this.vTbComponents.Click += new System.EventHandler(this.vTbComponents_Click);
			this.vTbComponents.DragDrop += new System.Windows.Forms.DragEventHandler(this.vTbComponents_DragDrop);
			// 
			// vTbComponentsLibrary
			// 
			this.vTbComponentsLibrary.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.vTbComponentsLibrary.FullExpandCollapseArea = true;
			this.vTbComponentsLibrary.Location = new System.Drawing.Point(0, 28);
			this.vTbComponentsLibrary.Name = "vTbComponentsLibrary";
			this.vTbComponentsLibrary.Size = new System.Drawing.Size(330, 550);
			this.vTbComponentsLibrary.TabIndex = 0;
			this.vTbComponentsLibrary.Text = "Components Library";
			this.vTbComponentsLibrary.UseSelectedColor = true;
			this.vTbComponentsLibrary.WheelStepFactor = ((uint)(30));
			// 
			// CreateComponents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(193, 194, 198);
			this.Controls.Add(this.lblComponentsProperties);
			this.Controls.Add(this.lblMyComponents);
			this.Controls.Add(this.lblLibrary);
			this.Controls.Add(this.pnlAddCat);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.bntAdd);
			this.Controls.Add(this.gfxGripProperties);
			this.Controls.Add(this.gfxGripMyComponents);
			this.Controls.Add(this.gfxGripLibrary);
			this.Controls.Add(this.vTbComponents);
			this.Controls.Add(this.vTbComponentsLibrary);
			this.Name = "CreateComponents";
			this.Size = new System.Drawing.Size(1019, 578);
			this.VisibleChanged += new System.EventHandler(this.CreateComponents_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.gfxGripLibrary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripMyComponents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gfxGripProperties)).EndInit();
			this.pnlAddCat.ResumeLayout(false);
			this.pnlAddCat.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
