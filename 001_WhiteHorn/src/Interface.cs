/*
 * Edits a four-level menu tree in a WinForms user control. The four levels are a top menu row, a
 * submenu row, a main components row and a sub components row, each a vHLayoutPanel of tiles,
 * mirrored by a Node tree rooted at ID "0" whose node IDs equal the tile IDs. Items are dragged
 * from a side-bar toolbox, whose icon part is filled at construction from a Firebird query;
 * drag-enter handlers decide which component types may sit under which parent, and drop handlers
 * add a tile plus a tree node. Clicking a tile shows only its children in the rows below, and four
 * selected-index fields must stay in step with the rows. Reorder, rename and delete events bring
 * the tree in line with the rows and set a dirty flag, and the tree is written to and read back
 * from XML elements named menu, node1, node2 and so on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;

using vCommonTools;
using jalvoTec;
using vXML;

using CyneDex;

using WhiteHorn.Data;
using WhiteHorn.Dialog;

namespace WhiteHorn {
    /// <summary>
    /// The shared component-row handlers tell vpComponentsMain from vpComponentsSub by the sender's
    /// Name, so the names set in InitializeComponent are part of the logic.
    /// </summary>
    public class Interface: UserControl  {
        /// <summary>
        /// Padding given to every tile this control creates, whether dropped or rebuilt from XML.
        /// </summary>
        private Size CONTROL_PADDING = new Size( 8, 3 );
        /// <summary>
        /// Scale passed to Textures.GetImage for tile backgrounds; toolbox items use their own
        /// stored scale instead.
        /// </summary>
        private const float ICON_SCALE_FACTOR = 0.67f;
        private const int PARENT_IID = 1;
        /// <summary>
        /// ID of the tree root. iid starts at this value and is incremented before each use, so no
        /// node ever gets the root's ID.
        /// </summary>
        private const int ROOT_IID = 0;
        /// <summary>
        /// Counter for new IDs. The same string becomes the tile ID, the tile's Data and the node
        /// ID, which is how every handler maps a tile to its node. The XML overload of
        /// SetUserInterfaceTree resets it to 0.
        /// </summary>
        private int iid;
        /// <summary>
        /// Selected tile index in vpMenu, or -1 for none. Handlers that change a row's selection
        /// also reset the indexes of the rows below it.
        /// </summary>
        private int selectedMenuIndex = -1;
        private int selectedSubMenuIndex = -1;
        private int selectedComponentMainIndex = -1;
        private int selectedComponentSubIndex = -1;
        /// <summary>
        /// Set by the drop, change, reorder and delete handlers; cleared when SetUserInterfaceTree
        /// draws a loaded tree, or through IsDirty.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Live tree behind the four rows. Level 0 nodes hang under the root, level 1 under a level
        /// 0 node, level 2 under a level 0 or level 1 node, and level 3 under a level 2 node. Each
        /// non-root node holds a Component as Value, its level "0" to "3" as Tag and its shown name
        /// as Extra.
        /// </summary>
        private Node menu = new Node( ROOT_IID.ToString( ) );
        /// <summary>
        /// Kept only to be handed to each FormComponent that vpComponents_Change opens.
        /// </summary>
        private Eve eve;

        /// <summary>
        /// Signature of DataChanged; the string names the kind of sender.
        /// </summary>
        public delegate void DataChangedEvent( string senderType );

        public Interface( ) {
            InitializeComponent( );

            // Each row gets an insert marker captioned with a translation, or an English fallback
            // when GetTranslation returns null; both component rows share one caption.
            vpMenu.AddInsertMarker( ( LANGUAGES.GetTranslation( "1085" ) != null ? LANGUAGES.GetTranslation( "1085" ) : "icon or scenaries" ) + "\r\n\r\n...", new Bitmap( RES.workarea_add, new Size( 76, 78 ) ) );
            vpSubmenu.AddInsertMarker( ( LANGUAGES.GetTranslation( "1085" ) != null ? LANGUAGES.GetTranslation( "1085" ) : "icon or scenaries" ) + "\r\n\r\n...", new Bitmap( RES.workarea_add, new Size( 76, 78 ) ) );
            vpComponentsMain.AddInsertMarker( ( LANGUAGES.GetTranslation( "1086" ) != null ? LANGUAGES.GetTranslation( "1086" ) : "components" ) + "\r\n\r\n\r\n...", new Bitmap( RES.workarea_add, new Size( 76, 78 ) ) );
            vpComponentsSub.AddInsertMarker( ( LANGUAGES.GetTranslation( "1086" ) != null ? LANGUAGES.GetTranslation( "1086" ) : "components" ) + "\r\n\r\n\r\n...", new Bitmap( RES.workarea_add, new Size( 76, 78 ) ) );

            // The connection lives only for this constructor: it is opened, used to fill the icon
            // toolbox, then closed and disposed.
            FirebirdDT lid = new FirebirdDT( DB_DEFINE.ConnectionString );
            if( lid.Open( ) ) {
                LoadIconsFromDB( lid );
            }
            if( lid != null ) {
                lid.Close( );

                lid.Dispose( );
                lid = null;
            }
        }

        /// <summary>
        /// Component tree of the side bar. BuildUITree resolves linked components in it by the key
        /// type_sid, and the category search reads it. When it is null those lookups throw, and
        /// BuildUITree skips the node.
        /// </summary>
        public Node ComponentsToolboxTree {
            get {
                return componentsSideBar1.ComponentsToolboxTree;
            }
            set {
                componentsSideBar1.ComponentsToolboxTree = value;
            }
        }

        /// <summary>
        /// Scenario tree of the side bar, searched for hdscene links by BuildUITree and searched
        /// second by GetCategoryNameByComponentSID.
        /// </summary>
        public Node ScenariesToolboxTree {
            get {
                return componentsSideBar1.ScenariesToolboxTree;
            }
            set {
                componentsSideBar1.ScenariesToolboxTree = value;
            }
        }

        /// <summary>
        /// Stored only to be passed on to FormComponent.
        /// </summary>
        public Eve SetEveData {
            get {
                return eve;
            }
            set {
                eve = value;
            }
        }

        #region Icons toolbox

        /// <summary>
        /// Fills the side bar's vTbIcons toolbox with one category holding every icon item, plus
        /// one category per distinct description. Only rows whose data class resolves to a type
        /// become items. A row whose construction throws inside the try is written to the console
        /// and skipped, while the remaining rows continue.
        /// </summary>
        private void LoadIconsFromDB( FirebirdDT db ) {
            if( db.Open( ) ) {
                Hashtable categories = new Hashtable( );
                vToolboxCategory allCategory = new vToolboxCategory( 0.ToString( ), LANGUAGES.GetTranslation( "142" ) != null ? LANGUAGES.GetTranslation( "142" ) : "All icons" );
                allCategory.BackColor = Color.FromArgb( 173, 178, 187 );
                allCategory.BorderColor = Color.FromArgb( 217, 218, 222 );
                allCategory.FillColor = Color.FromArgb( 40, 41, 42 );
                allCategory.Columns = 4;
                allCategory.Icon = RES.folder;

                // Reads icon items (TYPE_ID=0) whose description is in the current language,
                // sorted by description, so each category fills in that order.
                string q = "select BUS_TYPE.DESCRIPTION AS BUS, ITEMS.ITEM_ID, ITEMS.ITEM_NUM_ID, ITEMS.TEXTURE_ID, ITEMS.TEXTURE_INDEX, ITEMS.TEXTURE_SCALE_FACTOR, ITEMS.JALROVEX_DEFAULT_DATA_CLASS, ITEMS_DESCRIPTION.DESCRIPTION ";
                q += " from ITEMS left join ITEMS_DESCRIPTION on ITEMS.DESCRIPTION_ID=ITEMS_DESCRIPTION.DESCRIPTION_ID left join BUS_TYPE on BUS_TYPE.ID=ITEMS.BUS_ID";
                q += " where LANG_ID=" + LANGUAGES.CURRENT.ID + " and TYPE_ID=0 order by ITEMS_DESCRIPTION.DESCRIPTION";
                System.Data.DataTable cat = db.ExecuteReader( q );
                if( cat != null ) {
                    foreach( System.Data.DataRow r in cat.Rows ) {
                        r[ "BUS" ].ToString( );

                        string unid = r[ "ITEM_ID" ].ToString( );
                        int sid = Convert.ToInt32( r[ "ITEM_NUM_ID" ] );
                        int iconIndex = Convert.ToInt32( r[ "TEXTURE_INDEX" ] );
                        int iconID = Convert.ToInt32( r[ "TEXTURE_ID" ] );
                        // Stored as an integer percentage: a factor of 0.5 becomes 50, and the
                        // cast truncates, so 0.555 becomes 55. Textures.GetImage is later given
                        // scale / 100f.
                        int iconScale = ( int )( Convert.ToSingle( r[ "TEXTURE_SCALE_FACTOR" ] ) * 100f );
                        string z = r[ "DESCRIPTION" ].ToString( );

                        // A cell holding the text <null> means no data class, and such a row
                        // yields no item.
                        string dataClassName = ! "<null>".Equals( r[ "JALROVEX_DEFAULT_DATA_CLASS" ] ) ? r[ "JALROVEX_DEFAULT_DATA_CLASS" ].ToString( ) : null;
                        try {
                            if( dataClassName != null ) {
                                // Class names are looked up case-insensitively, with the
                                // CyneDex namespace prefixed, in the assembly that holds
                                // Component. An unknown name yields null, and the row is skipped.
                                dataClassName = "CyneDex." + dataClassName;
                                Type t1 = Assembly.GetAssembly( typeof( Component ) ).GetType( dataClassName, false, true );
                                if( t1 != null ) {
                                    // Constructor arguments for the tech data: description,
                                    // ITEM_ID, ITEM_NUM_ID and -1, in that order. The type needs a
                                    // matching constructor, or CreateInstance throws and the row
                                    // is skipped.
                                    object[] t = new object[ ] { z, unid, sid, -1 };

                                    // The created object must implement IComponentTechData, or the
                                    // cast throws and the row is skipped.
                                    IComponentTechData iTechData = ( IComponentTechData )System.Activator.CreateInstance( t1, t );
                                    Component icon = new Component( z, new Component.ICON( iconID, iconIndex, iconScale, Color.White.ToArgb( ) ), iTechData );
                                    // Marked usable, because the drag-enter handlers refuse
                                    // components that are not.
                                    icon.IsUsable = true;

                                    // Item key is the tech data type and type ID joined by an
                                    // underscore; the image is drawn at the item's own scale, so a
                                    // stored 50 gives 0.5.
                                    vToolboxItem tbItem = new vToolboxItem( icon.TechData.Type + "_" + icon.TechData.TypeID, "", WhiteHorn.Textures.GetImage( icon.Icon.id, icon.Icon.index, icon.Icon.scale / 100f ) ); ;
                                    tbItem.BackColor = Color.FromArgb( 40, 41, 42 );
                                    tbItem.ForeColor = Color.White;
                                    tbItem.BorderColor = Color.FromArgb( 40, 41, 42 );
                                    tbItem.RolloverBackColor = Color.SteelBlue;

                                    tbItem.Data = icon;
                                    // The item goes into the all-icons category and a clone into
                                    // its description's category, so each item appears twice in
                                    // the toolbox.
                                    allCategory.AddItem( tbItem );
                                    // Categories are keyed by the description text, so only rows
                                    // with equal descriptions share a category.
                                    if( categories.ContainsKey( z ) ) {
                                        ( ( vToolboxCategory )categories[ z ] ).AddItem( tbItem.Clone( ) );
                                    } else {
                                        vToolboxCategory category = new vToolboxCategory( z, z );
                                        category.BackColor = Color.FromArgb( 173, 178, 187 );
                                        category.BorderColor = Color.FromArgb( 217, 218, 222 );
                                        category.FillColor = Color.FromArgb( 40, 41, 42 );
                                        category.AddItem( tbItem.Clone( ) );
                                        category.Columns = 4;
                                        categories.Add( z, category );
                                    }
                                }
                            }
                        } catch( Exception ex ) {
                            Console.WriteLine( ex.Message );
                        }
                    }
                    cat.Dispose( );
                    cat = null;
                }
                // The all-icons category is added first; the per-description ones follow in
                // Hashtable enumeration order, which need not match the query's sort order.
                componentsSideBar1.GetToolbox( "vTbIcons" ).AddCategory( allCategory );
                foreach( vToolboxCategory tc in categories.Values ) {
                    componentsSideBar1.GetToolbox( "vTbIcons" ).AddCategory( ( vToolboxCategory )tc );
                }
                categories.Clear( );
                categories = null;
            }
        }

        #endregion

        #region Drag'n'drop handlers

        /// <summary>
        /// Shows the copy cursor only for a usable component of type icon or hdscene; anything
        /// else, including data that is not a Component, is refused.
        /// </summary>
        private void vpMenu_DragEnter( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) ) {
                Component component = ( Component )e.Data.GetData( typeof( Component ) );
                if( !component.IsUsable || ( ! component.TechData.Type.Equals( "icon" ) && ! component.TechData.Type.Equals( "hdscene" ) ) ) {
                    e.Effect = DragDropEffects.None;
                } else {
                    e.Effect = DragDropEffects.Copy;
                }
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds the dropped icon or hdscene as a new top-level entry: a tile at the end of vpMenu
        /// and a node under the root, both named by the next iid. Exceptions are swallowed, so
        /// isDirty is set only when every step succeeds.
        /// </summary>
        private void vpMenu_DragDrop( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) ) {
                Component data = ( Component )e.Data.GetData( typeof( Component ) );
                if( !data.TechData.Type.Equals( "icon" ) && !data.TechData.Type.Equals( "hdscene" ) ) {
                    return;
                }
                try {
                    Component ni = new Component( data );
                    // iid is bumped before use, so the first drop into an empty tree gets ID "1".
                    this.iid += 1;
                    vControl vc = new vControl( iid.ToString( ), ni.TechData.TechName );
                    // Data carries the same ID; the change and reorder handlers read it to find
                    // the node.
                    vc.Data = iid.ToString( );
                    // A tile whose icon has no known texture keeps no background image.
                    if( Textures.ImageExists( ni.Icon.id ) ) {
                        vc.BackgroundImage = Textures.GetImage( ni.Icon.id, ni.Icon.index, ICON_SCALE_FACTOR );
                    }
                    vc.BackgroundImageLayout = vControl.BACK_MODE.None;
                    vc.Padding = CONTROL_PADDING;
                    vpMenu.AddControl( vc );

                    // Tag "0" marks level 0. RecursiveSerialization saves it as the level tag, and
                    // BuildUITree uses it to choose the row.
                    Node node = new Node( iid.ToString( ) );
                    node.AddValue( ni );
                    node.Tag = 0.ToString( );
                    node.Extra = ni.TechData.TechName;
                    menu.AddChild( node );
                    vc = null;
                    node = null;
                    isDirty = true;
                } catch { }
            }
        }

        /// <summary>
        /// Accepts an icon or hdscene only while a menu entry is selected, and only if that entry
        /// is not itself an hdscene. No vpComponentsMain tile may be visible either: clicking a
        /// menu entry shows its children in both rows, so a visible component means the entry
        /// already holds components. An entry holds either submenu entries or components.
        /// </summary>
        private void vpSubmenu_DragEnter( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) && selectedMenuIndex != -1 ) {
                Component component = ( Component )e.Data.GetData( typeof( Component ) );
                if( !component.IsUsable || ( !component.TechData.Type.Equals( "icon" ) && !component.TechData.Type.Equals( "hdscene" ) ) ) {
                    e.Effect = DragDropEffects.None;
                } else {
                    // Tile ID equals node ID, so the selected tile leads straight to its node.
                    string parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                    if( "hdscene".Equals( ( ( Component )menu.GetNode( parentID ).Value ).TechData.Type ) ) {
                        e.Effect = DragDropEffects.None;
                    } else {
                        ArrayList controls = vpComponentsMain.GetAllElements( );
                        if( controls != null ) {
                            for( int i = 0; i < controls.Count; i++ ) {
                                if( ( ( vControl )controls[ i ] ).Visible ) {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                            }
                        }
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds the dropped icon or hdscene as a level 1 entry under the menu entry selected in
        /// vpMenu. It relies on selectedMenuIndex being valid, which the drag-enter check requires.
        /// </summary>
        private void vpSubmenu_DragDrop( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) ) {
                Component data = ( Component )e.Data.GetData( typeof( Component ) );
                if( !data.TechData.Type.Equals( "icon" ) && !data.TechData.Type.Equals( "hdscene" ) ) {
                    return;
                }
                try {
                    Component ni = new Component( data );
                    this.iid += 1;
                    string parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                    vControl vc = new vControl( iid.ToString( ), ni.TechData.TechName );
                    vc.Data = iid.ToString( );
                    if( Textures.ImageExists( ni.Icon.id ) ) {
                        vc.BackgroundImage = Textures.GetImage( ni.Icon.id, ni.Icon.index, ICON_SCALE_FACTOR );
                    }
                    vc.BackgroundImageLayout = vControl.BACK_MODE.None;
                    vc.Padding = CONTROL_PADDING;
                    vpSubmenu.AddControl( vc );
                    Node node = new Node( iid.ToString( ) );
                    node.AddValue( ni );
                    node.Tag = 1.ToString( );
                    node.Extra = ni.TechData.TechName;
                    // The new node hangs under the selected menu entry's node, and tile and node
                    // share the new iid.
                    menu.GetNode( parentID ).AddChild( node );
                    vc = null;
                    node = null;
                    isDirty = true;
                } catch { }
            }
        }

        /// <summary>
        /// Decides whether a component may drop into vpComponentsMain or vpComponentsSub. For the
        /// main row the parent is the selected submenu entry, or the selected menu entry when none
        /// is selected; for the sub row it is the selected main component. Icons, unusable
        /// components and sub-row drops with no main component selected are refused. A page needs
        /// an empty parent, no type joins a parent already holding a page, a parent keeps at most
        /// one camera, and a camera or page main component takes no children.
        /// </summary>
        private void vpComponents_DragEnter( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) ) {
                if( selectedSubMenuIndex != -1 || selectedMenuIndex != -1 ) {
                    // The two component rows share this handler; the sender's Name tells them
                    // apart.
                    bool isSubComponent = ( ( vHLayoutPanel )sender ).Name.Equals( "vpComponentsSub" );
                    if( isSubComponent && selectedComponentMainIndex == -1 ) {
                        e.Effect = DragDropEffects.None;
                    } else {
                        Component component = ( Component )e.Data.GetData( typeof( Component ) );
                        if( !component.IsUsable || component.TechData.Type.Equals( "icon" ) ) {
                            e.Effect = DragDropEffects.None;
                        } else {
                            // Page drop: the target parent must not have any children yet.
                            if( component.TechData != null && component.TechData.Type == "page" ) {
                                string parentID = "";
                                // With no main component selected, only the main row gets here,
                                // since a sub-row drop was refused above; its parent is the
                                // selected submenu or menu entry.
                                if( selectedComponentMainIndex == -1 ) {
                                    if( !isSubComponent ) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                    }
                                } else {
                                    // Even with a main component selected, a main-row drop still
                                    // targets the submenu or menu entry; only the sub row targets
                                    // the main component.
                                    if(!isSubComponent) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                    } else {
                                        // Sub-row page drop: the selected main component must be
                                        // neither a camera nor a page and must have no children.
                                        parentID = ( ( vControl )vpComponentsMain.GetElementAt( selectedComponentMainIndex ) ).ID;
                                        Node n = menu.GetNode( parentID );
                                        if(n != null && n.Value != null && ((Component)n.Value).TechData != null && ((Component)n.Value).TechData.Type == "camera" || ((Component)n.Value).TechData.Type == "page") {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                        Node[] children = n.GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                    }
                                }
                            } else {
                                // Any other type: the target parent must not already hold a page.
                                string parentID = "";
                                if( selectedComponentMainIndex == -1 ) {
                                    if( ! isSubComponent ) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node n in children ) {
                                                if( n.Value != null && ( ( Component )n.Value ).TechData.Type == "page" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    if( ! isSubComponent ) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node n in children ) {
                                                if( n.Value != null && ( ( Component )n.Value ).TechData.Type == "page" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    } else {
                                        // In the sub row the selected main component must also be
                                        // neither a camera nor a page, and none of its children
                                        // may be a page.
                                        parentID = ( ( vControl )vpComponentsMain.GetElementAt( selectedComponentMainIndex ) ).ID;
                                        Node n = menu.GetNode( parentID );
                                        if(n != null && n.Value != null && ((Component)n.Value).TechData != null && ((Component)n.Value).TechData.Type == "camera" || ((Component)n.Value).TechData.Type == "page") {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                        Node[] children = n.GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node nn in children ) {
                                                if( nn.Value != null && ( ( Component )nn.Value ).TechData.Type == "page" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Camera rule, checked after the page rule: a parent may hold only one
                            // camera. For example, a menu entry holding a camera and another
                            // component refuses a second camera dropped into the main row.
                            if( component.TechData != null && component.TechData.Type == "camera" ) {
                                string parentID = "";
                                if( selectedComponentMainIndex == -1 ) {
                                    if(! isSubComponent ) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node n in children ) {
                                                if( n.Value != null && ( ( Component )n.Value ).TechData.Type == "camera" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    } else {
                                        if( selectedComponentMainIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedComponentMainIndex ) ).ID;
                                            Node[] children = menu.GetNode( parentID ).GetChildren;
                                            if( children != null && children.Length > 0 ) {
                                                foreach( Node n in children ) {
                                                    if( n.Value != null && ( ( Component )n.Value ).TechData.Type == "camera" ) {
                                                        e.Effect = DragDropEffects.None;
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    if(! isSubComponent ) {
                                        if( selectedSubMenuIndex != -1 ) {
                                            parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                        } else {
                                            parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                        }
                                        Node[] children = menu.GetNode( parentID ).GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node n in children ) {
                                                if( n.Value != null && ( ( Component )n.Value ).TechData.Type == "camera" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    } else {
                                        // Sub-row camera drop: the selected main component must
                                        // not itself be a camera, and none of its children may be
                                        // a camera.
                                        parentID = ( ( vControl )vpComponentsMain.GetElementAt( selectedComponentMainIndex ) ).ID;
                                        Node n = menu.GetNode( parentID );
                                        if(n != null && n.Value != null && ((Component)n.Value).TechData != null && ((Component)n.Value).TechData.Type == "camera" ) {
                                            e.Effect = DragDropEffects.None;
                                            return;
                                        }
                                        Node[] children = n.GetChildren;
                                        if( children != null && children.Length > 0 ) {
                                            foreach( Node nn in children ) {
                                                if( nn.Value != null && ( ( Component )nn.Value ).TechData.Type == "camera" ) {
                                                    e.Effect = DragDropEffects.None;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            } else {
                                // Non-camera drop into the sub row: a camera main component still
                                // refuses it.
                                string parentID = "";
                                if( isSubComponent && selectedComponentMainIndex != -1 ) {
                                    parentID = ( ( vControl )vpComponentsMain.GetElementAt( selectedComponentMainIndex ) ).ID;
                                    Node n = menu.GetNode( parentID );
                                    if(n != null && n.Value != null && ((Component)n.Value).TechData != null && ((Component)n.Value).TechData.Type == "camera" ) {
                                        e.Effect = DragDropEffects.None;
                                        return;
                                    }
                                }
                            }
                            // Main-row drops also need a parent that is not an hdscene. With only
                            // a menu entry selected, its first child's type tells whether it holds
                            // submenu entries (icon or hdscene). If so and a submenu tile is
                            // visible, components must go under a submenu entry instead.
                            if( ! isSubComponent ) {
                                string parentID = "";
                                if( selectedSubMenuIndex != -1 ) {
                                    parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                                } else {
                                    parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                                    Node[] chh = menu.GetNode( parentID ).GetChildren;
                                    if( chh != null ) {
                                        if( ( ( Component )chh[ 0 ].Value ).TechData.Type.Equals( "icon" ) || ( ( Component )chh[ 0 ].Value ).TechData.Type.Equals( "hdscene" ) ) {
                                            ArrayList controlsBlink = vpSubmenu.GetAllElements( );
                                            if( controlsBlink != null ) {
                                                for( int i = 0; i < controlsBlink.Count; i++ ) {
                                                    if( ( ( vControl )controlsBlink[ i ] ).Visible ) {
                                                        e.Effect = DragDropEffects.None;
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if( "hdscene".Equals( ( ( Component )menu.GetNode( parentID ).Value ).TechData.Type ) ) {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                            }
                            // Reached only after every rule above has passed.
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                } else {
                    e.Effect = DragDropEffects.None;
                }
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds the dropped component under the parent that drag-enter checked. In the sub row that
        /// is the selected main component, with Tag "3". Otherwise it is the selected submenu
        /// entry, or the selected menu entry when none is selected, with Tag "2". The tile goes to
        /// the row that raised the event, and failures are swallowed.
        /// </summary>
        private void vpComponents_DragDrop( object sender, DragEventArgs e ) {
            if( e.Data.GetDataPresent( typeof( Component ) ) ) {
                Component data = ( Component )e.Data.GetData( typeof( Component ) );
                if( data.TechData.Type.Equals( "icon" ) ) {
                    return;
                }
                try {
                    Component ni = new Component( data );
                    // An hdscene dropped here is flagged as a scenario used as a component;
                    // BuildUITree sets the same flag when it reads an hdscene at level 2 or 3.
                    if( data.TechData.Type.Equals( "hdscene" ) ) {
                        ni.IsScenarioAddedAsComponent = true;
                    }
                    string parentID = "";

                    if( ( ( vHLayoutPanel )sender ).Name.Equals( "vpComponentsSub" ) ) {
                        parentID = ( ( vControl )vpComponentsMain.GetElementAt( selectedComponentMainIndex ) ).ID;
                    } else if( selectedSubMenuIndex != -1 ) {
                        parentID = ( ( vControl )vpSubmenu.GetElementAt( selectedSubMenuIndex ) ).ID;
                    } else {
                        parentID = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                    }
                    iid += 1;
                    vControl vc = new vControl( iid.ToString( ), ni.TechData.TechName );
                    vc.Data = iid.ToString( );
                    if( Textures.ImageExists( ni.Icon.id ) ) {
                        vc.BackgroundImage = Textures.GetImage( ni.Icon.id, ni.Icon.index, ICON_SCALE_FACTOR );
                    }
                    vc.BackgroundImageLayout = vControl.BACK_MODE.None;
                    vc.Padding = CONTROL_PADDING;
                    ( ( vHLayoutPanel )sender ).AddControl( vc );
                    Node node = new Node( iid.ToString( ) );
                    node.AddValue( ni );
                    // The row decides the level: the sub row gives "3", the main row "2".
                    node.Tag = ( ( vHLayoutPanel )sender ).Name.Equals( "vpComponentsSub" ) ? 3.ToString( ) : 2.ToString( );
                    node.Extra = ni.TechData.TechName;
                    menu.GetNode( parentID ).AddChild( node );
                    vc = null;
                    node = null;
                    isDirty = true;
                } catch { }
            }
        }

        #endregion

        #region Interface actions handlers

        #region Clicks

        /// <summary>
        /// Shows the clicked menu entry's children and resets every selection below it. The child
        /// IDs go to both the submenu row and the main components row, because a menu entry's
        /// children are either submenu entries or components, each a tile of one row or the other.
        /// A click on empty space (index -1) hides and deselects every lower row.
        /// </summary>
        private void vpMenu_Click( object sender, EventArgs e ) {
            selectedMenuIndex = vpMenu.SelectedIndex;
            if( selectedMenuIndex != -1 ) {
                vpComponentsMain.HideAll( );
                vpSubmenu.HideAll( );
                string id = ( ( vControl )vpMenu.GetElementAt( selectedMenuIndex ) ).ID;
                Node n = menu.GetNode( id );
                if( n != null ) {
                    Node[] children = n.GetChildren;
                    if( children != null && children.Length > 0 ) {
                        string[] ids = new string[ children.Length ];
                        for( int i = 0; i < children.Length; i++ ) {
                            ids[ i ] = children[ i ].ID;
                        }
                        vpSubmenu.ShowElementRange( ids );
                        vpComponentsMain.ShowElementRange( ids );
                        ids = null;
                    }
                }
                // The sub components row is hidden even when the entry has children, since no main
                // component is selected after the click.
                vpComponentsSub.HideAll( );
                vpComponentsMain.Deselect( );
                vpComponentsSub.Deselect( );
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;
                this.selectedSubMenuIndex = -1;
            } else {
                vpSubmenu.HideAll( );
                vpSubmenu.Deselect( );
                vpComponentsMain.HideAll( );
                vpComponentsSub.HideAll( );
                vpComponentsMain.Deselect( );
                vpComponentsSub.Deselect( );
                this.selectedMenuIndex = -1;
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;
                this.selectedSubMenuIndex = -1;
            }
        }

        /// <summary>
        /// Shows the clicked submenu entry's components in vpComponentsMain and clears both
        /// component selections; a click on empty space hides both component rows.
        /// </summary>
        private void vpSubmenu_Click( object sender, EventArgs e ) {
            this.selectedSubMenuIndex = vpSubmenu.SelectedIndex;
            if( this.selectedSubMenuIndex != -1 ) {
                vpComponentsMain.HideAll( );
                string id = ( ( vControl )vpSubmenu.GetElementAt( this.selectedSubMenuIndex ) ).ID;
                Node n = menu.GetNode( id );
                if( n != null ) {
                    Node[] children = n.GetChildren;
                    if( children != null && children.Length > 0 ) {
                        string[] ids = new string[ children.Length ];
                        for( int i = 0; i < children.Length; i++ ) {
                            ids[ i ] = children[ i ].ID;
                        }
                        vpComponentsMain.ShowElementRange( ids );
                        ids = null;
                    }
                }
                vpComponentsSub.HideAll( );
                vpComponentsMain.Deselect( );
                vpComponentsSub.Deselect( );
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;
            } else {
                vpComponentsMain.HideAll( );
                vpComponentsSub.HideAll( );
                vpComponentsMain.Deselect( );
                vpComponentsSub.Deselect( );
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;
                this.selectedSubMenuIndex = -1;
            }
        }

        /// <summary>
        /// Shows the clicked main component's children in vpComponentsSub and always clears the sub
        /// row's selection.
        /// </summary>
        private void vpComponentsMain_Click( object sender, EventArgs e ) {
            this.selectedComponentMainIndex = vpComponentsMain.SelectedIndex;
            if( this.selectedComponentMainIndex != -1 ) {
                vpComponentsSub.HideAll( );
                string id = ( ( vControl )vpComponentsMain.GetElementAt( this.selectedComponentMainIndex ) ).ID;
                Node n = menu.GetNode( id );
                if( n != null ) {
                    Node[] children = n.GetChildren;
                    if( children != null && children.Length > 0 ) {
                        string[] ids = new string[ children.Length ];
                        for( int i = 0; i < children.Length; i++ ) {
                            ids[ i ] = children[ i ].ID;
                        }
                        vpComponentsSub.ShowElementRange( ids );
                        ids = null;
                    }
                }
                vpComponentsSub.Deselect( );
                this.selectedComponentSubIndex = -1;
            } else {
                vpComponentsSub.HideAll( );
                vpComponentsSub.Deselect( );
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;
            }
        }

        /// <summary>
        /// Only records the index, since no row lies below the sub row.
        /// </summary>
        private void vpComponentsSub_Click( object sender, EventArgs e ) {
            this.selectedComponentSubIndex = vpComponentsSub.SelectedIndex;
        }

        #endregion

        #region Changes

        /// <summary>
        /// Listeners attach here; OnDataChanged raises it.
        /// </summary>
        public event DataChangedEvent DataChanged;

        /// <summary>
        /// Raises DataChanged with the given sender type, but only when a handler is attached.
        /// </summary>
        protected virtual void OnDataChanged( string senderType ) {
            if( DataChanged != null ) {
                DataChanged.Invoke( senderType );
            }
        }

        /// <summary>
        /// Opens FormIcon for a menu tile's component. On OK the new icon, name and tint go onto
        /// the component, the tile and the node; on cancel nothing changes. The dialog is disposed
        /// either way.
        /// </summary>
        private void vpMenu_Change( object sender, int objectIndex, string objectID ) {
            // The tile's Data is the node ID.
            string id = ( ( vControl )vpMenu.GetElementAt( objectIndex ) ).Data.ToString( );
            Component c = ( Component )menu.GetNode( id ).Value;

            // Category prefix: a component found in toolbox category X is shown with "X.", and one
            // found in no category gets an empty prefix.
            String categoryName = GetCategoryNameByComponentSID( c.TechData.SID );
            categoryName = ( categoryName != null ) ? categoryName + "." : "";
            FormIcon f = new FormIcon( c, categoryName );
            if( f.ShowDialog( ) == DialogResult.OK ) {
                c.Icon = f.UIComponentIcon;
                c.UIName = f.UIComponentName;
                ( ( vControl )vpMenu.GetElementAt( objectIndex ) ).Text = c.UIName;
                ( ( vControl )vpMenu.GetElementAt( objectIndex ) ).MixingColor = f.IconColor;
                ( ( vControl )vpMenu.GetElementAt( objectIndex ) ).BackgroundImage = Textures.GetImage( c.Icon.id, c.Icon.index, ICON_SCALE_FACTOR );

                menu.GetNode( id ).Value = c;
                // RecursiveSerialization writes Extra as a linked component's name tag, so the
                // rename survives a save.
                menu.GetNode( id ).Extra = f.UIComponentName;

                vpMenu.Invalidate( );

                isDirty = true;
            }
            f.Dispose( );
            f = null;
        }

        /// <summary>
        /// Same flow as vpMenu_Change, for a submenu tile.
        /// </summary>
        private void vpSubmenu_Change( object sender, int objectIndex, string objectID ) {
            string id = ( ( vControl )vpSubmenu.GetElementAt( objectIndex ) ).Data.ToString( );
            Component c = ( Component )menu.GetNode( id ).Value;

            String categoryName = GetCategoryNameByComponentSID( c.TechData.SID );
            categoryName = ( categoryName != null ) ? categoryName + "." : "";
            FormIcon f = new FormIcon( c, categoryName );
            if( f.ShowDialog( ) == DialogResult.OK ) {
                c.Icon = f.UIComponentIcon;
                c.UIName = f.UIComponentName;
                ( ( vControl )vpSubmenu.GetElementAt( objectIndex ) ).Text = c.UIName;
                ( ( vControl )vpSubmenu.GetElementAt( objectIndex ) ).MixingColor = f.IconColor;
                ( ( vControl )vpSubmenu.GetElementAt( objectIndex ) ).BackgroundImage = Textures.GetImage( c.Icon.id, c.Icon.index, ICON_SCALE_FACTOR );

                menu.GetNode( id ).Value = c;
                menu.GetNode( id ).Extra = f.UIComponentName;

                vpSubmenu.Invalidate( );

                isDirty = true;
            }
            f.Dispose( );
            f = null;
        }

        /// <summary>
        /// Opens FormComponent for a tile of either component row, chosen by the sender's Name. On
        /// OK the name always changes, the password only when the dialog returns one, and the icon
        /// never.
        /// </summary>
        private void vpComponents_Change( object sender, int objectIndex, string objectID ) {
            bool isMain = ( ( vHLayoutPanel )sender ).Name.Equals( "vpComponentsMain" );
            string id = null;
            if( isMain ) {
                id = ( ( vControl )vpComponentsMain.GetElementAt( objectIndex ) ).Data.ToString( );
            } else {
                id = ( ( vControl )vpComponentsSub.GetElementAt( objectIndex ) ).Data.ToString( );
            }
            Component c = ( Component )menu.GetNode( id ).Value;

            String categoryName = GetCategoryNameByComponentSID( c.TechData.SID );
            categoryName = ( categoryName != null ) ? categoryName + "." : "";
            FormComponent f = new FormComponent( c, categoryName );
            // The dialog receives whatever Eve was set through SetEveData, which may be null.
            f.Eve = eve;
            if( f.ShowDialog( ) == DialogResult.OK ) {
                c.UIName = f.UIComponentName;
                if( f.UIPassword != null ) {
                    c.UIPassword = f.UIPassword;
                }

                if( isMain ) {
                    ( ( vControl )vpComponentsMain.GetElementAt( objectIndex ) ).Text = c.UIName;
                    vpComponentsMain.Invalidate( );
                } else {
                    ( ( vControl )vpComponentsSub.GetElementAt( objectIndex ) ).Text = c.UIName;
                    vpComponentsSub.Invalidate( );
                }

                menu.GetNode( id ).Value = c;
                menu.GetNode( id ).Extra = f.UIComponentName;

                isDirty = true;
            }
            f.Dispose( );
            f = null;
        }

        #endregion

        #region Data events

        /// <summary>
        /// Rebuilds the tree after a tile was dragged to a new position, so that each node's child
        /// order follows the row order. Rows are copied top to bottom: level 0 under a new root,
        /// then each lower row's tiles under the copy of their old parent, found through the old
        /// tree's Parent.ID. The order matters because a parent must already exist in newMenu
        /// before children are attached to it.
        /// </summary>
        private void vpanel_ChangeOrder( object sender, int dragIndex, int dragToIndex ) {
            // A drop on the same index changes nothing and leaves isDirty as it is.
            if( dragIndex != dragToIndex ) {
                Node newMenu = new Node( ROOT_IID.ToString() );
                for( int i = 0; i < vpMenu.Count; i++ ) {
                    string menuID = ( ( vControl )vpMenu.GetElementAt( i ) ).Data.ToString( );
                    Node n = new Node( menuID );
                    n.Value = menu.GetNode( menuID ).Value;
                    n.Tag = menu.GetNode( menuID ).Tag;
                    n.Extra = menu.GetNode( menuID ).Extra;

                    newMenu.AddChild( n );
                }
                // A submenu tile's parent is a menu node, already copied by the first loop.
                for( int i = 0; i < vpSubmenu.Count; i++ ) {
                    string subMenuID = ( ( vControl )vpSubmenu.GetElementAt( i ) ).Data.ToString( );
                    Node n = new Node( subMenuID );
                    n.Value = menu.GetNode( subMenuID ).Value;
                    n.Tag = menu.GetNode( subMenuID ).Tag;
                    n.Extra = menu.GetNode( subMenuID ).Extra;

                    newMenu.GetNode( menu.GetNode( subMenuID ).Parent.ID ).AddChild( n );
                }
                // A main component's parent may be a menu or a submenu node; both rows were copied
                // above.
                for( int i = 0; i < vpComponentsMain.Count; i++ ) {
                    string componentMainID = ( ( vControl )vpComponentsMain.GetElementAt( i ) ).Data.ToString( );
                    Node n = new Node( componentMainID );
                    n.Value = menu.GetNode( componentMainID ).Value;
                    n.Tag = menu.GetNode( componentMainID ).Tag;
                    n.Extra = menu.GetNode( componentMainID ).Extra;

                    newMenu.GetNode( menu.GetNode( componentMainID ).Parent.ID ).AddChild( n );
                }
                // Sub components hang under main components, which the previous loop copied.
                for( int i = 0; i < vpComponentsSub.Count; i++ ) {
                    string componentSubID = ( ( vControl )vpComponentsSub.GetElementAt( i ) ).Data.ToString( );
                    Node n = new Node( componentSubID );
                    n.Value = menu.GetNode( componentSubID ).Value;
                    n.Tag = menu.GetNode( componentSubID ).Tag;
                    n.Extra = menu.GetNode( componentSubID ).Extra;

                    newMenu.GetNode( menu.GetNode( componentSubID ).Parent.ID ).AddChild( n );
                }
                // The old tree is replaced only after all four rows were read, since every loop
                // looks parents up in it.
                this.menu = null;
                this.menu = newMenu;
                // Rows below the reordered one are hidden. Their selections and the reordered
                // row's own, whose index has moved, reset to -1, so the user picks a parent again.
                switch( ( ( Control )sender ).Name ) {
                    case "vpMenu":
                        vpSubmenu.HideAll( );
                        vpComponentsMain.HideAll( );
                        vpComponentsSub.HideAll( );
                        this.selectedMenuIndex = -1;
                        this.selectedSubMenuIndex = -1;
                        this.selectedComponentMainIndex = -1;
                        this.selectedComponentSubIndex = -1;
                        break;
                    case "vpSubmenu":
                        vpComponentsMain.HideAll( );
                        vpComponentsSub.HideAll( );
                        this.selectedSubMenuIndex = -1;
                        this.selectedComponentMainIndex = -1;
                        this.selectedComponentSubIndex = -1;
                        break;
                    case "vpComponentsMain":
                        vpComponentsSub.HideAll( );
                        this.selectedComponentMainIndex = -1;
                        this.selectedComponentSubIndex = -1;
                        break;
                    case "vpComponentsSub":
                        this.selectedComponentSubIndex = -1;
                        break;
                }
                isDirty = true;
            }
        }

        /// <summary>
        /// Subtree IDs are read while the node is still in the tree that GetNode searches. A
        /// top-level entry's parent is the root, so it is removed from menu directly. The row
        /// drops its selection on removal, so the selections kept here are reset as well.
        /// </summary>
        private void vpMenu_Delete( object sender, int objectIndex, string objectID ) {
            vpSubmenu.HideAll( );
            this.selectedMenuIndex = -1;
            this.selectedSubMenuIndex = -1;
            this.selectedComponentMainIndex = -1;
            this.selectedComponentSubIndex = -1;

            string[] subtreeids = menu.GetSubtreeIDs( menu.GetNode( objectID ) );

            menu.RemoveChild( menu.GetNode( objectID ) );

            if( subtreeids != null ) {
                vpSubmenu.RemoveRange( subtreeids );
                vpComponentsMain.RemoveRange( subtreeids );
                vpComponentsSub.RemoveRange( subtreeids );
            }
            isDirty = true;
        }

        /// <summary>
        /// Removes a submenu entry and its components. Subtree IDs are read before the node leaves
        /// the tree, and the node's own parent removes it, since it is not a child of the root.
        /// </summary>
        private void vpSubmenu_Delete( object sender, int objectIndex, string objectID ) {
            vpComponentsMain.HideAll( );
            vpComponentsSub.HideAll( );
            this.selectedSubMenuIndex = -1;
            this.selectedComponentMainIndex = -1;
            this.selectedComponentSubIndex = -1;

            string[] subtreeids = menu.GetSubtreeIDs( menu.GetNode( objectID ) );

            menu.GetNode( objectID ).Parent.RemoveChild( menu.GetNode( objectID ) );

            if( subtreeids != null ) {
                vpComponentsMain.RemoveRange( subtreeids );
                vpComponentsSub.RemoveRange( subtreeids );
            }
            isDirty = true;
        }

        /// <summary>
        /// Deletes a tile of either component row. Deleting a main component hides the sub row and
        /// removes its children's tiles there; deleting a sub component only clears the sub
        /// selection.
        /// </summary>
        private void vpComponents_Delete( object sender, int objectIndex, string objectID ) {
            bool isMain = ( ( vHLayoutPanel )sender ).Name.Equals( "vpComponentsMain" );
            if( isMain ) {
                vpComponentsSub.HideAll( );
                this.selectedComponentMainIndex = -1;
            }
            this.selectedComponentSubIndex = -1;

            string[] subtreeids = menu.GetSubtreeIDs( menu.GetNode( objectID ) );
            // The node is detached through its parent only while it is still in the tree.
            if( menu.GetNode( objectID ) != null ) {
                menu.GetNode( objectID ).Parent.RemoveChild( menu.GetNode( objectID ) );
            }
            if( isMain ) {
                if( subtreeids != null ) {
                    vpComponentsSub.RemoveRange( subtreeids );
                }
            }
            isDirty = true;
        }

        /// <summary>
        /// Removes each ID from all four rows and from the tree, along with the controls of every
        /// descendant. An ID missing from the tree is skipped for the tree step. A row that loses a
        /// tile drops its selection, and the selection kept here for that row follows.
        /// </summary>
        public void RemoveRange( string[ ] ids ) {
            if( ids == null || ids.Length == 0 ) {
                return;
            }
            string[] subtreeids = null;
            // Example: ids ["4"], where node 4 is a menu entry holding submenu entry 6 and
            // component 7, removes tile 4 and also clears tiles 6 and 7 from the lower rows.
            for( int i = 0; i < ids.Length; i++ ) {
                vpMenu.Remove( ids[ i ] );
                vpSubmenu.Remove( ids[ i ] );
                vpComponentsMain.Remove( ids[ i ] );
                vpComponentsSub.Remove( ids[ i ] );

                subtreeids = menu.GetSubtreeIDs( menu.GetNode( ids[ i ] ) );
                if( menu.GetNode( ids[ i ] ) != null ) {
                    menu.GetNode( ids[ i ] ).Parent.RemoveChild( menu.GetNode( ids[ i ] ) );
                }

                if( subtreeids != null ) {
                    vpSubmenu.RemoveRange( subtreeids );
                    vpComponentsMain.RemoveRange( subtreeids );
                    vpComponentsSub.RemoveRange( subtreeids );
                    subtreeids = null;
                }
            }
            if( vpMenu.SelectedIndex == -1 ) {
                this.selectedMenuIndex = -1;
            }
            if( vpSubmenu.SelectedIndex == -1 ) {
                this.selectedSubMenuIndex = -1;
            }
            if( vpComponentsMain.SelectedIndex == -1 ) {
                this.selectedComponentMainIndex = -1;
            }
            if( vpComponentsSub.SelectedIndex == -1 ) {
                this.selectedComponentSubIndex = -1;
            }
            isDirty = true;
        }

        /// <summary>
        /// Detaches each ID found in the given tree from its parent. The rows and selection fields
        /// are left as they are, and isDirty is set even when no ID was found.
        /// </summary>
        public void RemoveRange( string[ ] ids, Node node ) {
            if( ids == null || ids.Length == 0 ) {
                return;
            }
            for( int i = 0; i < ids.Length; i++ ) {
                string[] subtreeids = menu.GetSubtreeIDs( menu.GetNode( ids[ i ] ) );
                if( node.GetNode( ids[ i ] ) != null ) {
                    node.GetNode( ids[ i ] ).Parent.RemoveChild( node.GetNode( ids[ i ] ) );
                }
            }
            isDirty = true;
        }

        #endregion

        /// <summary>
        /// Calls HideButton on the row the pointer has just left.
        /// </summary>
        private void vpanel_MouseLeave( object sender, EventArgs e ) {
            ( ( vHLayoutPanel )sender ).HideButton( );
        }

        /// <summary>
        /// Selects the control the pointer moves over.
        /// </summary>
        private void vpanel_MouseMove( object sender, MouseEventArgs e ) {
            ( ( Control )sender ).Select( );
        }

        #endregion

        /// <summary>
        /// True when any node of this control's tree holds a component whose SID is in the list;
        /// null or empty input gives false.
        /// </summary>
        public bool FindNode( int[ ] sid ) {
            if( menu == null || sid == null || sid.Length == 0 ) {
                return false;
            }
            bool res = RecursiveFindFirst( sid, menu, false );
            return res;
        }

        /// <summary>
        /// Same search over a tree supplied by the caller.
        /// </summary>
        public bool FindNode( int[ ] sid, Node uiNode ) {
            if( uiNode == null || sid == null || sid.Length == 0 ) {
                return false;
            }
            bool res = RecursiveFindFirst( sid, uiNode, false );
            return res;
        }

        /// <summary>
        /// Depth-first search that stops at the first match. A node's own SID is tested against
        /// every entry of sid, then its children in order, and the loop breaks as soon as one
        /// subtree reports a match. The root has a null Value and only contributes its children.
        /// Example: sid {5, 9}, with SID 9 under the first menu entry, returns true without
        /// visiting later entries.
        /// </summary>
        private bool RecursiveFindFirst( int[ ] sid, Node node, bool res ) {
            // A true passed in from an earlier branch ends the call at once.
            if( res ) {
                return true;
            }
            if( node == null || sid == null || sid.Length == 0 ) {
                return res;
            }
            if( node.Value != null ) {
                for( int i = 0; i < sid.Length; i++ ) {
                    if( ( ( Component )node.Value ).TechData.SID == sid[ i ] ) {
                        res = true;
                        return res;
                    }
                }
            }
            if( node.GetChildren != null && node.GetChildren.Length > 0 ) {
                for( int i = 0; i < node.GetChildren.Length; i++ ) {
                    res = res | RecursiveFindFirst( sid, node.GetChildren[ i ], res );
                    if( res ) {
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// IDs of every node whose component SID is in the list, in pre-order, or null when none
        /// matches.
        /// </summary>
        public string[] FindNodes( int[ ] sid ) {
            if( menu == null || sid == null || sid.Length == 0 ) {
                return null;
            }
            string[] ids = null; ;
            RecursiveFind( sid, menu, ref ids );

            return ids;
        }

        public string[] FindNodes( int[ ] sid, Node node ) {
            if( node == null || sid == null || sid.Length == 0 ) {
                return null;
            }
            string[] ids = null; ;
            RecursiveFind( sid, node, ref ids );

            return ids;
        }

        /// <summary>
        /// Pre-order walk that appends a matching node's ID, growing the array by one element per
        /// hit. Example: sid {3} over root, then A with SID 3, then A's child B with SID 3, yields
        /// [A, B].
        /// </summary>
        private void RecursiveFind( int[ ] sid, Node node, ref string[ ] ids ) {
            if( node == null || sid == null || sid.Length == 0 ) {
                return;
            }
            if( node.Value != null ) {
                for( int i = 0; i < sid.Length; i++ ) {
                    if( ( ( Component )node.Value ).TechData.SID == sid[ i ] ) {
                        if( ids == null ) {
                            ids = new string[ 1 ];
                        } else {
                            Array.Resize<string>( ref ids, ids.Length + 1 );
                        }
                        ids[ ids.Length - 1 ] = node.ID;
                    }
                }
            }
            if( node.GetChildren != null && node.GetChildren.Length > 0 ) {
                for( int i = 0; i < node.GetChildren.Length; i++ ) {
                    RecursiveFind( sid, node.GetChildren[ i ], ref ids );
                }
            }
        }

        /// <summary>
        /// Returns the field itself, so changes made to the returned tree change this control's
        /// tree.
        /// </summary>
        public Node GetUserInterfaceTree( ) {
            return this.menu;
        }

        /// <summary>
        /// Adopts the given tree. With showGfx it writes that tree to XML and rebuilds everything
        /// from it, which redraws the rows and renumbers the IDs from 1, so the control ends up
        /// holding a new tree rather than node. Without showGfx the rows, selections, iid and
        /// isDirty stay as they were.
        /// </summary>
        public bool SetUserInterfaceTree( Node node, ProgressDialog progress, bool showGfx ) {
            this.menu = node;
            if( showGfx ) {
                return SetUserInterfaceTree( GetSerializedInfo( null ), progress, showGfx );
            }
            return true;
        }

        /// <summary>
        /// Adopts the tree without redrawing the rows.
        /// </summary>
        public bool SetUserInterfaceTree( Node node ) {
            return SetUserInterfaceTree( node, null, false );
        }

        /// <summary>
        /// Loads from XML and draws the rows.
        /// </summary>
        public bool SetUserInterfaceTree( VXMLObjectDescriptor ui, ProgressDialog progress ) {
            return SetUserInterfaceTree( ui, progress, true );
        }

        /// <summary>
        /// Starts a fresh root with iid at 0 and builds the tree from the descriptor's node1
        /// elements; when drawing it first clears all four rows. Afterwards, when drawing, it
        /// resets every selection, hides the lower rows and clears isDirty. A null descriptor
        /// leaves an empty tree.
        /// </summary>
        public bool SetUserInterfaceTree( VXMLObjectDescriptor ui, ProgressDialog progress, bool showGfx ) {
            // The rows' controls measure and draw their text, so a call from the worker runs on the UI thread.
            if( InvokeRequired ) {
                return ( bool )Invoke( new Func<VXMLObjectDescriptor, ProgressDialog, bool, bool>( SetUserInterfaceTree ), ui, progress, showGfx );
            }
            int currentDepth = 1;
            // The XML carries no IDs, so the rebuilt nodes are numbered afresh from 1.
            this.iid = 0;
            if( showGfx ) {
                vpMenu.RemoveAll( );
                vpSubmenu.RemoveAll( );
                vpComponentsMain.RemoveAll( );
                vpComponentsSub.RemoveAll( );
            }
            // The tree is rebuilt whether or not the rows are drawn.
            this.menu = new Node( ROOT_IID.ToString() );
            bool ok = true;
            if( ui != null ) {
                if( progress != null ) {
                    progress.Message = LANGUAGES.GetTranslation( "1087" ) != null ? LANGUAGES.GetTranslation( "1087" ) : "Importing data.\r\n\r\nBuilding user interface...";
                }
                // Top-level entries are the node1 elements; deeper levels nest node2, node3 and so
                // on, as RecursiveSerialization writes them.
                XmlNodeList menuChildren = ui.GetXmlNodes( "node" + currentDepth.ToString( ) );
                ok = BuildUITree( menuChildren, iid.ToString( ), currentDepth, progress, showGfx );
            }
            if( showGfx ) {
                this.selectedMenuIndex = -1;
                this.selectedSubMenuIndex = -1;
                this.selectedComponentMainIndex = -1;
                this.selectedComponentSubIndex = -1;

                vpMenu.Deselect( );

                vpSubmenu.HideAll( );
                vpSubmenu.Deselect( );

                vpComponentsMain.HideAll( );
                vpComponentsMain.Deselect( );

                vpComponentsSub.HideAll( );
                vpComponentsSub.Deselect( );

                // A freshly loaded tree counts as unchanged.
                isDirty = false;
            }

            return ok;
        }

        /// <summary>
        /// Builds one level of nodes from XML, recursing into each node's node(depth+1) elements
        /// with that node's ID as parent. IDs come from iid in pre-order: for entries A, which
        /// holds submenu entry B, and C, A gets 1, B gets 2 and C gets 3. The level tag, not the
        /// depth, decides which row a tile joins.
        /// </summary>
        private bool BuildUITree( XmlNodeList children, string parentID, int depth, ProgressDialog progress, bool showGfx ) {
            if( children != null ) {
                VXMLObjectDescriptor component = null;
                for( int i = 0; i < children.Count; i++ ) {
                    this.iid += 1;
                    Node node = new Node( iid.ToString( ) );
                    Component c = null;
                    VXMLObjectDescriptor menuNode = new VXMLObjectDescriptor( );
                    // Each node element is read for a component element, and the first one found
                    // is used.
                    if( menuNode.LoadDataFromXML( children[ i ] ) && menuNode.GetXmlNodes( "component" ).Count > 0 ) {
                        component = new VXMLObjectDescriptor( );
                        if( component.LoadDataFromXML( menuNode.GetXmlNodes( "component" )[ 0 ] ) ) {
                            // A bus of NONE means the component is stored whole in the XML; any
                            // other bus means a link to a toolbox component by type and SID.
                            if( "NONE".Equals( component.GetTagValue( "bus" ) ) ) {
                                c = new Component( component );
                                // The display name comes from the ui element's name when that
                                // element loads, otherwise from the component's own name tag.
                                XmlNodeList n = component.GetXmlNodes( "ui" );
                                if( n != null && n.Count > 0 ) {
                                    VXMLObjectDescriptor ui = new VXMLObjectDescriptor( );
                                    if( ui.LoadDataFromXML( n[ 0 ] ) ) {
                                        c.UIName = ui.GetTagValue( "name" );
                                    } else {
                                        c.UIName = component.GetTagValue( "name" );
                                    }
                                } else {
                                    c.UIName = component.GetTagValue( "name" );
                                }
                            } else {
                                string sid = component.GetTagValue( "linkedsid" );

                                try {
                                    // A link whose SID exceeds UNIQUE_SERVER_ID.MAX_VALUE is
                                    // skipped with its whole subtree, though iid has already
                                    // advanced. A SID that is not a number passes this check.
                                    if( Convert.ToInt32( sid ) > UNIQUE_SERVER_ID.MAX_VALUE ) {
                                        continue;
                                    }
                                } catch { }

                                string type = component.GetTagValue( "type" );
                                try {
                                    switch( type ) {
                                        case "hdscene":
                                            // Scenarios are looked up in the scenario tree and
                                            // other types in the component tree, both by the key
                                            // type_sid, for example hdscene_12.
                                            c = new Component( ( Component )ScenariesToolboxTree.GetNode( type + "_" + sid ).Value );
                                            // The saved icon id, index and color override the
                                            // scenario's own, and the scale is kept. A missing id
                                            // or index tag keeps the scenario's value, and a
                                            // missing color gives white.
                                            c.Icon = new Component.ICON( component.GetTagValue( "iconid" ) != null ? Convert.ToInt32( component.GetTagValue( "iconid" ) ) : c.Icon.id, component.GetTagValue( "iconindex" ) != null ? Convert.ToInt32( component.GetTagValue( "iconindex" ) ) : c.Icon.index, c.Icon.scale, component.GetTagValue( "color" ) != null ? Convert.ToInt32( component.GetTagValue( "color" ) ) : Color.White.ToArgb( ) );
                                            c.UIName = component.GetTagValue( "name" );
                                            // An hdscene saved at level 2 or 3 was dropped into a
                                            // component row, so it gets the same flag
                                            // vpComponents_DragDrop sets.
                                            if( menuNode.GetTagValue( "level" ) != null && ( menuNode.GetTagValue( "level" ) == 2.ToString( ) || menuNode.GetTagValue( "level" ) == 3.ToString( ) ) ) {
                                                c.IsScenarioAddedAsComponent = true;
                                            }
                                            break;
                                        default:
                                            c = new Component( ( Component )ComponentsToolboxTree.GetNode( type + "_" + sid ).Value );
                                            c.UIName = component.GetTagValue( "name" );
                                            break;
                                    }
                                } catch {
                                    if( progress != null ) {
                                        progress.ProgressValue += 1;
                                        Application.DoEvents( );
                                    }
                                    continue;
                                }
                            }
                            // The password tag applies to stored and linked components alike and
                            // may be null.
                            c.UIPassword = component.GetTagValue( "uipsw" );
                            node.Tag = menuNode.GetTagValue( "level" );
                            // Extra takes the saved name, or the technical name when there is
                            // none; RecursiveSerialization writes Extra back as the name.
                            node.Extra = component.GetTagValue( "name" ) != null ? component.GetTagValue( "name" ) : c.TechData.TechName;
                            node.AddValue( c );
                            if( progress != null ) {
                                progress.ProgressValue += 1;
                                Application.DoEvents( );
                            }
                        }
                    }
                    // The node is added under its parent, then drawn into the row its level tag
                    // names.
                    menu.GetNode( parentID ).AddChild( node );
                    if( showGfx ) {
                        vControl vc = new vControl( iid.ToString( ), c.UIName );
                        vc.Data = iid.ToString( );
                        if( Textures.ImageExists( c.Icon.id ) ) {
                            vc.BackgroundImage = Textures.GetImage( c.Icon.id, c.Icon.index, ICON_SCALE_FACTOR );
                        }
                        vc.BackgroundImageLayout = vControl.BACK_MODE.None;
                        vc.Padding = CONTROL_PADDING;

                        // Menu and submenu tiles take the icon color as tint, while component
                        // tiles stay untinted. A level outside 0 to 3 gives a node with no tile.
                        switch( menuNode.GetTagValue( "level" ) ) {
                            case "0":
                                vc.MixingColor = Color.FromArgb( ( int )c.Icon.color );
                                vpMenu.AddControl( vc );
                                break;
                            case "1":
                                vc.MixingColor = Color.FromArgb( ( int )c.Icon.color );
                                vpSubmenu.AddControl( vc );
                                break;
                            case "2":
                                vpComponentsMain.AddControl( vc );
                                break;
                            case "3":
                                vpComponentsSub.AddControl( vc );
                                break;
                        }
                    }
                    XmlNodeList childNodes = menuNode.GetXmlNodes( "node" + ( depth + 1 ).ToString( ) );
                    // iid still holds this node's ID here, since nothing has advanced it since the
                    // top of the loop.
                    BuildUITree( childNodes, iid.ToString( ), depth + 1, progress, showGfx );
                    childNodes = null;
                }
            }
            // Always true, so SetUserInterfaceTree reports success even when nodes were skipped.
            return true;
        }

        /// <summary>
        /// Serializes the tree into a menu descriptor; with no tree it returns an empty one.
        /// </summary>
        public VXMLObjectDescriptor GetSerializedInfo( ProgressDialog progress ) {
            if( menu == null ) {
                return new VXMLObjectDescriptor( "menu" );
            }
            return RecursiveSerialization( this.menu, null, 0, progress );
        }

        /// <summary>
        /// Writes a node as menu (the root) or node&lt;depth&gt;, with a level tag and a component
        /// element, then appends each child's element in order, so depth 1 gives node1 as
        /// BuildUITree expects. The root has no Value and adds only its children. Progress advances
        /// once per node that has a component.
        /// </summary>
        private VXMLObjectDescriptor RecursiveSerialization( Node node, VXMLObjectDescriptor parent, int depth, ProgressDialog progress ) {
            VXMLObjectDescriptor data = null;
            if( parent != null ) {
                data = new VXMLObjectDescriptor( "node" + depth.ToString( ) );
            } else {
                data = new VXMLObjectDescriptor( "menu" );
            }
            VXMLObjectDescriptor nodeInfo = null;
            string sid = null;
            string type = null;
            string uipsw = null;
            if( node.Value != null ) {
                nodeInfo = ( ( Component )node.Value ).GetSerializedInfo( );
                // Unless the bus tag is exactly NONE, the component is reduced to a link: its
                // type, its SID as linkedsid, the node's Extra as name and any password. hdscene
                // links also keep color, icon id and icon index. A NONE component keeps the full
                // description from its own GetSerializedInfo.
                if( !"NONE".Equals( nodeInfo.GetTagValue( "bus" ) ) || !"none".Equals( nodeInfo.GetTagValue( "bus" ).ToLower( ) ) ) {
                    sid = nodeInfo.GetTagValue( "sid" );
                    type = nodeInfo.GetTagValue( "type" );
                    uipsw = nodeInfo.GetTagValue( "uipsw" );
                    nodeInfo = new VXMLObjectDescriptor( "component" );
                    nodeInfo.SetTagValue( "type", type );
                    nodeInfo.SetTagValue( "linkedsid", sid );
                    nodeInfo.SetTagValue( "name", node.Extra );
                    if( uipsw != null ) {
                        nodeInfo.SetTagValue( "uipsw", uipsw );
                    }
                    if( "hdscene".Equals( type ) ) {
                        nodeInfo.SetTagValue( "color", ( ( Component )node.Value ).Icon.color.ToString( ) );
                        nodeInfo.SetTagValue( "iconid", ( ( Component )node.Value ).Icon.id.ToString( ) );
                        nodeInfo.SetTagValue( "iconindex", ( ( Component )node.Value ).Icon.index.ToString( ) );
                    }
                    sid = null;
                    type = null;
                }
                // The level comes from the node's Tag, so BuildUITree puts the tile back into the
                // row it came from.
                data.SetTagValue( "level", node.Tag );
                data.AddNode( ( XmlNode )nodeInfo.GetXmlData( ) );
                if( progress != null ) {
                    progress.ProgressValue += 1;
                    Application.DoEvents( );
                }
            }
            if( node.GetChildren != null ) {
                for( int i = 0; i < node.GetChildren.Length; i++ ) {
                    VXMLObjectDescriptor childNodes = RecursiveSerialization( node.GetChildren[ i ], data, depth + 1, progress );
                    data.AddNode( ( XmlNode )childNodes.GetXmlData( ) );
                }
            }
            return data;
        }

        /// <summary>
        /// 0 when there is no tree; otherwise whatever Node.Count reports for the root.
        /// </summary>
        public int Count {
            get {
                if( menu == null ) {
                    return 0;
                } else {
                    return menu.Count;
                }
            }
        }

        /// <summary>
        /// Hides only the four rows; the side bar and background stay visible.
        /// </summary>
        public void HideMenuInterface( ) {
            this.vpMenu.Visible = false;
            this.vpSubmenu.Visible = false;
            this.vpComponentsMain.Visible = false;
            this.vpComponentsSub.Visible = false;
        }

        public void ShowMenuInterface( ) {
            this.vpMenu.Visible = true;
            this.vpSubmenu.Visible = true;
            this.vpComponentsMain.Visible = true;
            this.vpComponentsSub.Visible = true;
        }

        /// <summary>
        /// Lets callers read whether edits are pending and override the flag.
        /// </summary>
        public bool IsDirty {
            get {
                return this.isDirty;
            }
            set {
                this.isDirty = value;
            }
        }

        /// <summary>
        /// Delegates to the side bar.
        /// </summary>
        public void RestoreDefaultView( ) {
            this.componentsSideBar1.RestoreDefaultView( );
        }

        /// <summary>
        /// Category name for a component SID, searched in the component tree first and the scenario
        /// tree second; null when neither holds it.
        /// </summary>
        private String GetCategoryNameByComponentSID( int sid ) {
            String categoryName = SearchCategoryNameByComponentSID( componentsSideBar1.ComponentsToolboxTree, sid );
            if( categoryName != null) {
                return categoryName;
            }
            return SearchCategoryNameByComponentSID( componentsSideBar1.ScenariesToolboxTree, sid );
        }

        /// <summary>
        /// Treats the tree's children as categories named by their Value, and their children as
        /// items holding a Component. It returns the first category containing an item with the
        /// SID. Example: categories Lights with SID 3 and Blinds with SID 8, searched for key 8,
        /// return "Blinds".
        /// </summary>
        private String SearchCategoryNameByComponentSID( Node tree, int key ) {
            string res = null;
            if( tree != null ) {
                Node[] categories = tree.GetChildren;
                Node[] items = null;
                if( categories != null ) {
                    for( int i = 0; i < categories.Length; i++ ) {
                        res = categories[ i ].Value.ToString( );
                        items = categories[ i ].GetChildren;
                        if( items != null ) {
                            for( int j = 0; j < items.Length; j++ ) {
                                if( ( ( Component )items[ j ].Value ).TechData.SID == key ) {
                                    return res;
                                }
                            }
                        }
                        items = null;
                    }
                }
                categories = null;
            }
            return null;
        }

        /// <summary>
        /// Disposes the container when disposing and it exists, then the base control.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out the four rows, each 144 pixels high, stacked at y 0, 143, 288 and 432 inside
        /// pInterface, with the side bar to the right at x 783. All rows accept drops, and every
        /// row shares the reorder and mouse-leave handlers. The two component rows also share the
        /// change, delete and drag handlers.
        /// </summary>
        private void InitializeComponent( ) {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Interface ) );
            this.gfxBRCorner = new System.Windows.Forms.PictureBox( );
            this.gfxBLCorner = new System.Windows.Forms.PictureBox( );
            this.gfxTRCorner = new System.Windows.Forms.PictureBox( );
            this.InterfaceBG = new System.Windows.Forms.PictureBox( );
            this.gfxTLCorner = new System.Windows.Forms.PictureBox( );
            this.pInterface = new System.Windows.Forms.Panel( );
            this.componentsSideBar1 = new ComponentsSideBar( );
            this.vpComponentsSub = new vHLayoutPanel( );
            this.vpMenu = new vHLayoutPanel( );
            this.vpComponentsMain = new vHLayoutPanel( );
            this.vpSubmenu = new vHLayoutPanel( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxBRCorner ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxBLCorner ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxTRCorner ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.InterfaceBG ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxTLCorner ) ).BeginInit( );
            this.pInterface.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // gfxBRCorner
            // 
            this.gfxBRCorner.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.gfxBRCorner.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "gfxBRCorner.BackgroundImage" ) ) );
            this.gfxBRCorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gfxBRCorner.Location = new System.Drawing.Point( 777, 572 );
            this.gfxBRCorner.Name = "gfxBRCorner";
            this.gfxBRCorner.Size = new System.Drawing.Size( 10, 10 );
            this.gfxBRCorner.TabIndex = 11;
            this.gfxBRCorner.TabStop = false;
            // 
            // gfxBLCorner
            // 
            this.gfxBLCorner.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.gfxBLCorner.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "gfxBLCorner.BackgroundImage" ) ) );
            this.gfxBLCorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gfxBLCorner.Location = new System.Drawing.Point( -4, 572 );
            this.gfxBLCorner.Name = "gfxBLCorner";
            this.gfxBLCorner.Size = new System.Drawing.Size( 10, 10 );
            this.gfxBLCorner.TabIndex = 10;
            this.gfxBLCorner.TabStop = false;
            // 
            // gfxTRCorner
            // 
            this.gfxTRCorner.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.gfxTRCorner.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "gfxTRCorner.BackgroundImage" ) ) );
            this.gfxTRCorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gfxTRCorner.Location = new System.Drawing.Point( 777, -4 );
            this.gfxTRCorner.Name = "gfxTRCorner";
            this.gfxTRCorner.Size = new System.Drawing.Size( 10, 10 );
            this.gfxTRCorner.TabIndex = 12;
            this.gfxTRCorner.TabStop = false;
            // 
            // InterfaceBG
            // 
            this.InterfaceBG.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "InterfaceBG.BackgroundImage" ) ) );
            this.InterfaceBG.Location = new System.Drawing.Point( 0, -1 );
            this.InterfaceBG.Name = "InterfaceBG";
            this.InterfaceBG.Size = new System.Drawing.Size( 785, 580 );
            this.InterfaceBG.TabIndex = 11;
            this.InterfaceBG.TabStop = false;
            // 
            // gfxTLCorner
            // 
            this.gfxTLCorner.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.gfxTLCorner.BackgroundImage = ( ( System.Drawing.Image )( resources.GetObject( "gfxTLCorner.BackgroundImage" ) ) );
            this.gfxTLCorner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gfxTLCorner.Location = new System.Drawing.Point( -4, -4 );
            this.gfxTLCorner.Name = "gfxTLCorner";
            this.gfxTLCorner.Size = new System.Drawing.Size( 10, 10 );
            this.gfxTLCorner.TabIndex = 9;
            this.gfxTLCorner.TabStop = false;
            // 
            // pInterface
            // 
            this.pInterface.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.pInterface.Controls.Add( this.vpComponentsSub );
            this.pInterface.Controls.Add( this.gfxTLCorner );
            this.pInterface.Controls.Add( this.vpMenu );
            this.pInterface.Controls.Add( this.vpComponentsMain );
            this.pInterface.Controls.Add( this.vpSubmenu );
            this.pInterface.Controls.Add( this.InterfaceBG );
            this.pInterface.Location = new System.Drawing.Point( 0, 0 );
            this.pInterface.Name = "pInterface";
            this.pInterface.Size = new System.Drawing.Size( 784, 576 );
            this.pInterface.TabIndex = 11;
            // 
            // componentsSideBar1
            // 
            this.componentsSideBar1.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 193 ) ) ), ( ( int )( ( byte )( 194 ) ) ), ( ( int )( ( byte )( 198 ) ) ) );
            this.componentsSideBar1.ComponentsToolboxTree = null;
            this.componentsSideBar1.Location = new System.Drawing.Point( 783, 0 );
            this.componentsSideBar1.Name = "componentsSideBar1";
            this.componentsSideBar1.ScenariesToolboxTree = null;
            this.componentsSideBar1.Size = new System.Drawing.Size( 230, 578 );
            this.componentsSideBar1.TabIndex = 12;
            // 
            // vpComponentsSub
            // 
            this.vpComponentsSub.AllowDrop = true;
            this.vpComponentsSub.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.vpComponentsSub.Font = new System.Drawing.Font( "Arial", 10F );
            this.vpComponentsSub.ForeColor = System.Drawing.Color.White;
            this.vpComponentsSub.Location = new System.Drawing.Point( 0, 432 );
            this.vpComponentsSub.Name = "vpComponentsSub";
            this.vpComponentsSub.Size = new System.Drawing.Size( 784, 144 );
            this.vpComponentsSub.TabIndex = 10;
            this.vpComponentsSub.Text = "Components";
            this.vpComponentsSub.Change += new WhiteHorn.vHLayoutPanel.ChangeEvent( this.vpComponents_Change );
            this.vpComponentsSub.MouseLeave += new System.EventHandler( this.vpanel_MouseLeave );
            this.vpComponentsSub.Click += new System.EventHandler( this.vpComponentsSub_Click );
            this.vpComponentsSub.ChangeOrder += new WhiteHorn.vHLayoutPanel.ChangeOrderEvent( this.vpanel_ChangeOrder );
            this.vpComponentsSub.DragDrop += new System.Windows.Forms.DragEventHandler( this.vpComponents_DragDrop );
            this.vpComponentsSub.Delete += new WhiteHorn.vHLayoutPanel.DeleteEvent( this.vpComponents_Delete );
            this.vpComponentsSub.DragEnter += new System.Windows.Forms.DragEventHandler( this.vpComponents_DragEnter );
            // 
            // vpMenu
            // 
            this.vpMenu.AllowDrop = true;
            this.vpMenu.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.vpMenu.Font = new System.Drawing.Font( "Arial", 10F );
            this.vpMenu.ForeColor = System.Drawing.Color.White;
            this.vpMenu.Location = new System.Drawing.Point( 0, 0 );
            this.vpMenu.Name = "vpMenu";
            this.vpMenu.Size = new System.Drawing.Size( 784, 144 );
            this.vpMenu.TabIndex = 6;
            this.vpMenu.Text = "Menu";
            this.vpMenu.Change += new WhiteHorn.vHLayoutPanel.ChangeEvent( this.vpMenu_Change );
            this.vpMenu.MouseLeave += new System.EventHandler( this.vpanel_MouseLeave );
            this.vpMenu.Click += new System.EventHandler( this.vpMenu_Click );
            this.vpMenu.ChangeOrder += new WhiteHorn.vHLayoutPanel.ChangeOrderEvent( this.vpanel_ChangeOrder );
            this.vpMenu.DragDrop += new System.Windows.Forms.DragEventHandler( this.vpMenu_DragDrop );
            this.vpMenu.Delete += new WhiteHorn.vHLayoutPanel.DeleteEvent( this.vpMenu_Delete );
            this.vpMenu.DragEnter += new System.Windows.Forms.DragEventHandler( this.vpMenu_DragEnter );
            // 
            // vpComponentsMain
            // 
            this.vpComponentsMain.AllowDrop = true;
            this.vpComponentsMain.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.vpComponentsMain.Font = new System.Drawing.Font( "Arial", 10F );
            this.vpComponentsMain.ForeColor = System.Drawing.Color.White;
            this.vpComponentsMain.Location = new System.Drawing.Point( 0, 288 );
            this.vpComponentsMain.Name = "vpComponentsMain";
            this.vpComponentsMain.Size = new System.Drawing.Size( 784, 144 );
            this.vpComponentsMain.TabIndex = 8;
            this.vpComponentsMain.Text = "Components";
            this.vpComponentsMain.Change += new WhiteHorn.vHLayoutPanel.ChangeEvent( this.vpComponents_Change );
            this.vpComponentsMain.MouseLeave += new System.EventHandler( this.vpanel_MouseLeave );
            this.vpComponentsMain.Click += new System.EventHandler( this.vpComponentsMain_Click );
            this.vpComponentsMain.ChangeOrder += new WhiteHorn.vHLayoutPanel.ChangeOrderEvent( this.vpanel_ChangeOrder );
            this.vpComponentsMain.DragDrop += new System.Windows.Forms.DragEventHandler( this.vpComponents_DragDrop );
            this.vpComponentsMain.Delete += new WhiteHorn.vHLayoutPanel.DeleteEvent( this.vpComponents_Delete );
            this.vpComponentsMain.DragEnter += new System.Windows.Forms.DragEventHandler( this.vpComponents_DragEnter );
            // 
            // vpSubmenu
            // 
            this.vpSubmenu.AllowDrop = true;
            this.vpSubmenu.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.vpSubmenu.Font = new System.Drawing.Font( "Arial", 10F );
            this.vpSubmenu.ForeColor = System.Drawing.Color.White;
            this.vpSubmenu.Location = new System.Drawing.Point( 0, 143 );
            this.vpSubmenu.Name = "vpSubmenu";
            this.vpSubmenu.Size = new System.Drawing.Size( 784, 144 );
            this.vpSubmenu.TabIndex = 7;
            this.vpSubmenu.Text = "Submenu";
            this.vpSubmenu.Change += new WhiteHorn.vHLayoutPanel.ChangeEvent( this.vpSubmenu_Change );
            this.vpSubmenu.MouseLeave += new System.EventHandler( this.vpanel_MouseLeave );
            this.vpSubmenu.Click += new System.EventHandler( this.vpSubmenu_Click );
            this.vpSubmenu.ChangeOrder += new WhiteHorn.vHLayoutPanel.ChangeOrderEvent( this.vpanel_ChangeOrder );
            this.vpSubmenu.DragDrop += new System.Windows.Forms.DragEventHandler( this.vpSubmenu_DragDrop );
            this.vpSubmenu.Delete += new WhiteHorn.vHLayoutPanel.DeleteEvent( this.vpSubmenu_Delete );
            this.vpSubmenu.DragEnter += new System.Windows.Forms.DragEventHandler( this.vpSubmenu_DragEnter );
            // 
            // Interface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( byte )( 64 ) ) ), ( ( int )( ( byte )( 65 ) ) ), ( ( int )( ( byte )( 69 ) ) ) );
            this.Controls.Add( this.gfxBLCorner );
            this.Controls.Add( this.gfxBRCorner );
            this.Controls.Add( this.gfxTRCorner );
            this.Controls.Add( this.componentsSideBar1 );
            this.Controls.Add( this.pInterface );
            this.Name = "Interface";
            this.Size = new System.Drawing.Size( 1015, 578 );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxBRCorner ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxBLCorner ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxTRCorner ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.InterfaceBG ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize )( this.gfxTLCorner ) ).EndInit( );
            this.pInterface.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #region Private controls

        private System.ComponentModel.IContainer components;
        private ComponentsSideBar componentsSideBar1;
        private System.Windows.Forms.PictureBox gfxBRCorner;
        private System.Windows.Forms.PictureBox gfxBLCorner;
        private System.Windows.Forms.PictureBox gfxTRCorner;
        private System.Windows.Forms.PictureBox InterfaceBG;
        private vHLayoutPanel vpSubmenu;
        private vHLayoutPanel vpComponentsMain;
        private vHLayoutPanel vpMenu;
        private System.Windows.Forms.PictureBox gfxTLCorner;
        private vHLayoutPanel vpComponentsSub;
        private System.Windows.Forms.Panel pInterface;

        #endregion
    }
}
