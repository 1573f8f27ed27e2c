/*
 * Shows a borderless picker filled with item icons read from the database, and remembers the
 * user's pick as an ICON_DATA pair. The constructor builds the controls, opens a connection and
 * lets LoadIconsFromDB fill the toolbox with an all-icons category plus one category per item
 * description. It then closes the connection and swaps in translated captions. A single click
 * records the hit item's data in the icon field, a double click records it and then accepts, and
 * Cancel overwrites it with (-1, -1). Callers read the result through GetIconData after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using jalvoTec;
using System.Drawing;
using vCommonTools;
using System.Collections;
using System.Data;

namespace WhiteHorn.Dialog
{
    public partial class IconSelector : Form
    {
        /// <summary>
        /// Holds the current choice. It stays at the default (0, 0) until an item is clicked or
        /// Cancel is pressed, and a later click that hits no item keeps the previous choice.
        /// </summary>
        private ICON_DATA icon;

        /// <summary>
        /// Value stored in each toolbox item's Data and copied back out on click: the texture and
        /// the position within it that Textures.GetImage used to draw that icon.
        /// </summary>
        public struct ICON_DATA
        {
            public int textureID;
          
            /// <summary>
            /// Filled from the row's TEXTURE_INDEX, not from ITEM_ID.
            /// </summary>
            public int iconID;
            
            public ICON_DATA(int tID,int iID)
            {
                this.textureID=tID;
                this.iconID = iID;
            }
        }

        public IconSelector()
        {
            InitializeComponent();

            // The connection lives only for the constructor. It is closed and disposed right after
            // loading whether or not Open succeeded, so a failed open just leaves the toolbox
            // empty.
            FirebirdDT db = new FirebirdDT(DB_DEFINE.ConnectionString);

            if (db.Open())
            {
                LoadIconsFromDB(db);
            }

            if (db != null)
            {
                db.Close();
                db.Dispose();
                db = null;
            }

           
            // Each Tag holds a translation key; when GetTranslation returns null, the designer
            // text stays.
            if (LANGUAGES.GetTranslation((string)this.lblSelect.Tag) != null)
            {
                this.lblSelect.Text = LANGUAGES.GetTranslation((string)this.lblSelect.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.btnCancel.Tag) != null)
            {
                this.btnCancel.Text = LANGUAGES.GetTranslation((string)this.btnCancel.Tag);
            }
            if (LANGUAGES.GetTranslation((string)this.btnOk.Tag) != null)
            {
                this.btnOk.Text = LANGUAGES.GetTranslation((string)this.btnOk.Tag);
            }
        }

        /// <summary>
        /// Runs one query for every item of type 0 in the current language, sorted by description,
        /// and turns each row into a toolbox item drawn from its texture. Every item goes into the
        /// all-icons category, and a clone goes into a category keyed by the row's description, so
        /// rows sharing a description share one category.
        /// </summary>
        private void LoadIconsFromDB(FirebirdDT db)
        {
            if (db.Open())
            {
                Hashtable categoriesH = new Hashtable();

       
                // Category id "0", captioned with translation key 142 or with English text when
                // that key has no translation.
                vToolboxCategory allCategory = new vToolboxCategory("0", LANGUAGES.GetTranslation("142") == null ? "All icons" : LANGUAGES.GetTranslation("142"));
                allCategory.BackColor = Color.FromArgb(173, 178, 187);
                allCategory.BorderColor = Color.FromArgb(217, 218, 222);
                allCategory.FillColor = Color.FromArgb(40, 41, 42); 

                allCategory.Columns = 5;
                allCategory.Icon = RES.folder;


                string query = "select BUS_TYPE.DESCRIPTION AS BUS, ITEMS.ITEM_ID, ITEMS.ITEM_NUM_ID, ITEMS.TEXTURE_ID, ITEMS.TEXTURE_INDEX, ITEMS.TEXTURE_SCALE_FACTOR, ITEMS.JALROVEX_DEFAULT_DATA_CLASS, ITEMS_DESCRIPTION.DESCRIPTION ";
                query += " from ITEMS left join ITEMS_DESCRIPTION on ITEMS.DESCRIPTION_ID=ITEMS_DESCRIPTION.DESCRIPTION_ID left join BUS_TYPE on BUS_TYPE.ID=ITEMS.BUS_ID";



                // The current language's numeric ID is concatenated straight into the SQL text.
                query += " where LANG_ID=" +  LANGUAGES.CURRENT.ID + " and TYPE_ID=0 order by ITEMS_DESCRIPTION.DESCRIPTION";

                DataTable tbl = db.ExecuteReader(query);
                // A null table adds no items, but the empty all-icons category is still added
                // below.
                if (tbl != null)
                {

                    string id;
                    int itemNumID;
                    int texIndex;
                    int texID;
                    int scale;
                    string name;
                    vToolboxItem it;
                    vToolboxCategory cat;

                    foreach (DataRow row in tbl.Rows)
                    {
                        id = row["ITEM_ID"].ToString();
                        itemNumID = Convert.ToInt32(row["ITEM_NUM_ID"]);
                        texIndex = Convert.ToInt32(row["TEXTURE_INDEX"]);
                        texID = Convert.ToInt32(row["TEXTURE_ID"]);
                        // The scale factor is cut to whole hundredths, so 1.257 becomes 125 here
                        // and then 1.25f when it is passed to GetImage.
                        scale = (int)(Convert.ToSingle(row["TEXTURE_SCALE_FACTOR"]) * 100);
                        name = row["DESCRIPTION"].ToString();

                        try
                        {

                            // The item id joins ITEM_ID and ITEM_NUM_ID, so "A" and 4 give "A_4".
                            // The label is empty, so only the image shows.
                            it = new vToolboxItem(id + "_" + itemNumID, "", Textures.GetImage(texID, texIndex, ((float)scale) / 100f));
                            it.BackColor = Color.FromArgb(40, 41, 42);
                            it.ForeColor = Color.White;
                            it.BorderColor = Color.FromArgb(40, 41, 42);
                            it.RolloverBackColor = Color.SteelBlue;
                            // Click handlers cast Data back to this struct.
                            it.Data = new ICON_DATA(texID, texIndex);

                            allCategory.AddItem(it);


                            // The original item stays in allCategory, and each description
                            // category gets its own clone.
                            if (categoriesH.ContainsKey(name))
                            {
                                ((vToolboxCategory)categoriesH[name]).AddItem(it.Clone());

                                
                            }
                            else
                            {
                                cat = new vToolboxCategory(name, name);
                                cat.BackColor = Color.FromArgb(173, 178, 187);
                                cat.BorderColor = Color.FromArgb(217, 218, 222);
                                cat.FillColor = Color.FromArgb(40, 41, 42);
                                cat.AddItem(it.Clone());
                                cat.Columns = 5;
                                

                                categoriesH.Add(name, cat);
                            }


                        }
                        catch (Exception ex)
                        {
                            // An exception while building a row's item is printed and the loop
                            // moves on to the next row.
                            Console.WriteLine(ex.Message);
                        }
                    }

                    tbl.Dispose();
                    tbl = null;
                }

                // All-icons is added first, so it leads; the description categories follow in
                // Hashtable order, which is not alphabetical.
                this.vTbIcons.AddCategory(allCategory);

                foreach (vToolboxCategory cat in categoriesH.Values)
                {
                    this.vTbIcons.AddCategory(cat);
                }
                categoriesH.Clear();
                categoriesH = null;
            }
        }

       private void btnCancel_Click(object sender, EventArgs e)
        {
            // (-1, -1) marks that nothing was chosen, overwriting any item clicked earlier.
            icon = new ICON_DATA(-1, -1);
            DialogResult = DialogResult.Cancel;
            Close();
        }

       private void IconSelector_FormClosing(object sender, FormClosingEventArgs e)
       {
           this.Opacity = 0;
       }

       private void btnOk_Click(object sender, EventArgs e)
       {
           DialogResult = DialogResult.OK;
           Close();
       }

       private void vTbIcons_Click(object sender, EventArgs e)
       {
           // Cursor.Position is in screen coordinates, so it is mapped into the toolbox's client
           // area before the hit test.
           vToolbox.HIT_DATA data = vTbIcons.HitTest(vTbIcons.PointToClient(Cursor.Position));


           // Only a hit on an existing item counts. A null or blank category id, a null item id or
           // an id missing from that category leaves the previous choice unchanged.
           if (data.catID != null && !data.catID.Trim().Equals("") && data.itID != null && vTbIcons.GetCategory(data.catID).GetItemByID(data.itID) != null)
           {
               this.icon = (ICON_DATA)vTbIcons.GetCategory(data.catID).GetItemByID(data.itID).Data;

           }


           return;
       }

       /// <summary>
       /// Returns (0, 0) if nothing was ever clicked and (-1, -1) after Cancel.
       /// </summary>
       public ICON_DATA GetIconData
       {
           get
           {
               return icon;
           }
       }

       

       private void vTbIcons_DoubleClick(object sender, EventArgs e)
       {
           vToolbox.HIT_DATA data = vTbIcons.HitTest(vTbIcons.PointToClient(Cursor.Position));


           if (data.catID != null && !data.catID.Trim().Equals("") && data.itID != null && vTbIcons.GetCategory(data.catID).GetItemByID(data.itID) != null)
           {
               this.icon = (ICON_DATA)vTbIcons.GetCategory(data.catID).GetItemByID(data.itID).Data;

               // Reuses the OK handler, so a double click both selects and accepts.
               btnOk_Click(this.btnOk, null);

           }


           return;
       }
    }
}
