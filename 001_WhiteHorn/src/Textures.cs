/*
 * Loads every row of the TEXTURES table once into a static table keyed by ID. Each entry holds the
 * sheet size, the cell size and a bitmap, and cells are cut out and scaled on request. Each public
 * lookup triggers the load when the table is null, and Dispose frees the bitmaps and nulls the
 * table so the next lookup reloads from the database.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Drawing;
using jalvoTec;
using CyneDex;

namespace WhiteHorn
{
    public class Textures
    {
        /// <summary>
        /// Null means not loaded. After a failed open or read the table is empty but non-null, so
        /// no reload happens until Dispose.
        /// </summary>
        static private Hashtable textures = null;
        static private void LoadTextures()
        {
            textures = new Hashtable();
            FirebirdDT firebird = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);

            if (firebird.Open())
            {
                byte[] info = null;
                MemoryStream mems = null;
                
                try
                {
                    String query = "Select * from TEXTURES";
                    DataTable resultTable = firebird.ExecuteReader(query);
                    if (resultTable != null)
                    {
                        // TEXTURES_INFO is a struct, since its fields are set without
                        // construction, so each Add stores a boxed copy and reusing this variable
                        // for every row is fine.
                        TEXTURES_INFO texture_info;
                        foreach (DataRow textureRow in resultTable.Rows)
                        {
                            texture_info.width = Convert.ToInt32(textureRow["WIDTH"]);
                            texture_info.height = Convert.ToInt32(textureRow["HEIGHT"]);
                            texture_info.gridWidth = Convert.ToInt32(textureRow["SUB_IMG_WIDTH"]);
                            texture_info.gridHeight = Convert.ToInt32(textureRow["SUB_IMG_HEIGHT"]);

                            info = (byte[])textureRow["IMG_DATA"];
                            mems = new MemoryStream(info);
                            // The bitmap is copied so its stream can be closed here.
                            using (Bitmap streamBmp = new Bitmap(mems))
                                texture_info.bmp = new Bitmap(streamBmp);
                            // A duplicate ID makes Add throw, and the catch below then empties the
                            // whole table.
                            textures.Add(Convert.ToInt32(textureRow["ID"]), texture_info);
                            mems.Close();
                            mems = null;
                        }
                        resultTable.Dispose();
                        resultTable = null;
                    }
                }
                catch
                {
                    // Any failure discards all textures loaded so far rather than keeping a
                    // partial set.
                    if (mems != null)
                    {
                        mems.Close();
                        mems.Dispose();
                        mems = null;
                    }
                    if (textures != null)
                        textures.Clear();
                }
                info = null;
            }
            if (firebird != null)
            {
                firebird.Close();
                firebird.Dispose();
                firebird = null;
            }
        }
        public static bool ImageExists(int textureID)
        {
            if(textures == null)
                LoadTextures();

            return (textures != null && textures.ContainsKey(textureID));
        }
        public static Bitmap GetImage(int textureID, int imgIndex, float imgScaleFactor)
        {
            if (textures == null)
                LoadTextures();

            // An unknown ID or a zero scale factor returns null; otherwise the bitmap is newly
            // created and owned by the caller.
            if (textures != null && textures.ContainsKey(textureID) && imgScaleFactor != 0f)
            {
                TEXTURES_INFO tex = (TEXTURES_INFO)textures[textureID];

                int imgWidth = tex.gridWidth;
                int imgHeight = tex.gridHeight;
                // Cells are laid out row-major across the sheet, and columns counts whole cells
                // per row.
                int columns = tex.width / tex.gridWidth;

                int scaledWidth = (int)((float)imgWidth * imgScaleFactor);
                // The height keeps the cell's aspect ratio. Example: a 256-wide sheet with 64x32
                // cells, index 5 and scale 1.5 gives 4 columns, a source cell at (64, 32) and a
                // 96x48 result.
                int scaledHeight = (int)(scaledWidth / ((float)imgWidth / (float)imgHeight));
                Bitmap subImg = new Bitmap(scaledWidth, scaledHeight);
                Graphics g = Graphics.FromImage (subImg);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                
                Rectangle destRect;
                Rectangle srcRect;
                destRect = new Rectangle(0, 0, scaledWidth, scaledHeight);
                srcRect = new Rectangle(imgWidth * (imgIndex % columns), imgHeight * (imgIndex / columns), imgWidth, imgHeight);
                g.DrawImage (tex.bmp, destRect, srcRect, GraphicsUnit.Pixel);
                g.Dispose();
                g = null;
                return subImg;
            }
            return null;
        }
        public static void Dispose()
        {
            if (textures != null)
            {
                foreach (TEXTURES_INFO texture_info in textures.Values)
                {
                    texture_info.bmp.Dispose();
                }
                textures.Clear();
                textures = null;
            }
        }
        /// <summary>
        /// Returns the live table, not a copy, so a later Dispose clears what callers hold.
        /// </summary>
        public static Hashtable GetTexturesHashtable()
        {
            if(textures == null)
                LoadTextures();
            return textures;
        }
    }
}
