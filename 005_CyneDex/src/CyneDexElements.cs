using System;
using System.Windows.Forms;

using vXML;
using vCommonTools;
using vCommonTools.DataTypes;


namespace CyneDex
{
    /// <summary>
    /// The three-argument constructor is the only one that sets the memo; the two-argument form
    /// leaves it null.
    /// </summary>
    public class GenericInfo
    {
        //------ Private Variables -----
        private int id;
        private string description;
        private string memo;
        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="id">Indirizzo del DCC.</param>
        /// <param name="descr">Descrizione del DCC.</param>
        public GenericInfo(int id, string descr, string longDescr)
        {
            this.id = id;

            this.description = descr;
            this.memo = longDescr;
        }
        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="id">Indirizzo del DCC.</param>
        /// <param name="descr">Descrizione del DCC.</param>
        public GenericInfo(int id, string descr): this (id,descr,null)
        {
		}
        /// <summary>
        /// Imposta/recupera l'indirizzo del DCC.
        /// </summary>
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// Imposta/recupera il memo del DCC.
        /// </summary>
        public string Memo
        {
            get { return this.memo; }
            set { this.memo = value; }
        }
        /// <summary>
        /// Imposta/recupera la descrizione del DCC.
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
    }
    /// <summary>
    /// A functional block wraps its own GenericInfo for ID, description and memo. Its ID is
    /// read-only from outside, so it cannot change while the block sits in an article's array.
    /// </summary>
    public class FunctionalBlock
    {
        //------ Private Variables -----
        private GenericInfo fb;
        private GenericInfo[] groupFIDs;
        public FunctionalBlock(int id, string descr, string longDescr)
        {
            fb = new GenericInfo(id, descr, longDescr);
        }
        public FunctionalBlock(int id, string descr): this(id,descr,null)
        {
        }
        public int ID
        {
            get
            {
                return fb.ID;
            }
        }
        public string Memo
        {
            get
            {
                return fb.Memo;
            }
            set
            {
                fb.Memo = value;
            }
        }
        public string Description
        {
            get
            {
                return fb.Description;
            }
            set
            {
                fb.Description = value;
            }
        }

        /// <summary>
        /// Keeps group IDs unique within the block. Returns false for a null argument or an ID that
        /// is already present; the array is created on the first insertion and grows by one each
        /// time after that.
        /// </summary>
        public bool AddGroupFID(GenericInfo info)
        {
            if (info == null) return false;
            if (groupFIDs == null)
            {
                groupFIDs = new GenericInfo[1] { info };
                return true;
            }
            for (int i = 0; i < groupFIDs.Length; i++)
            {
                if (groupFIDs[i].ID == info.ID) return false; //gid inserito
            }
            Array.Resize<GenericInfo>(ref groupFIDs, groupFIDs.Length + 1);
            groupFIDs[groupFIDs.Length - 1] = info;
            return true;
        }
        /// <summary>
        /// Returns the internal array itself, not a copy, and null when no group has been added.
        /// Changes made to it by the caller act directly on this block.
        /// </summary>
        public GenericInfo[] GetGroupFIDs()
        {
            return groupFIDs;
        }

        /// <summary>
        /// Removal is by ID only, so any entry with the same ID as the given object is dropped,
        /// even if it is a different instance.
        /// </summary>
        public bool RemoveGroupFID(GenericInfo info)
        {
            if (groupFIDs == null || info == null) return false;
            return RemoveGroupFID(info.ID);
        }

        /// <summary>
        /// Rebuilds the array without the matching entries and always returns true, even when no
        /// entry had that ID. If every entry is removed, the field becomes null rather than an
        /// empty array, which AddGroupFID and IsInsertedGroupFID already treat as empty.
        /// </summary>
        public bool RemoveGroupFID(int ID)
        {
            if (groupFIDs == null) return false;
            GenericInfo[] tempArr = null;
            for (int i = 0; i < groupFIDs.Length; i++)
            {
                if (groupFIDs[i].ID != ID)
                {
                    if (tempArr == null)
                    {
                        tempArr = new GenericInfo[1];
                    }
                    else
                    {
                        // The array grows by one element per kept entry, so the rebuild is
                        // quadratic in the number of groups; this is acceptable only for short
                        // lists.
                        Array.Resize<GenericInfo>(ref tempArr, tempArr.Length + 1);
                    }
                    tempArr[tempArr.Length - 1] = groupFIDs[i];
                }
            }
            groupFIDs = null;
            groupFIDs = tempArr;
            return true;
        }
        public bool IsInsertedGroupFID(int ID)
        {
            if (groupFIDs != null)
            {
                for (int i = 0; i < groupFIDs.Length; i++)
                {
                    if (groupFIDs[i].ID == ID) return true; //gid inserito
                }
            }
            return false;
        }
    }
    public class ArticleInfo
    {
        //------ Private Variables -----
        private String manufacturer;
        private String protocol;
        private String id;
        private String memo;
        private String description;
        private String type;
        private int addressNum;
        private FunctionalBlock[] fb;
        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="manuf">Nome Costruttore.</param>
        /// <param name="prot">Nome Protocollo.</param>
        /// <param name="idProd">ID Prodotto.</param>
        /// <param name="typ">Tipo articolo.</param>
        /// <param name="descr">Descrizione articolo.</param>
        /// <param name="addressCount">Numero indirizzi utilizzati da articolo.</param>
        /// <param name="functBlock">Array contenente le informazioni sui blocchi funzionali.</param>
        public ArticleInfo(String manuf, String prot, String idProd, String typ, String descr, String longDescr, int addressCount, FunctionalBlock[] functBlock)
        {
            this.manufacturer = manuf;
            this.protocol = prot;
            this.id = idProd;
            this.memo = longDescr;
            this.description = descr;
            this.type = typ;
            this.fb = functBlock;
            this.addressNum = addressCount;
        }

        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="manuf">Nome Costruttore.</param>
        /// <param name="prot">Nome Protocollo.</param>
        /// <param name="idProd">ID Prodotto.</param>
        /// <param name="typ">Tipo articolo.</param>
        /// <param name="descr">Descrizione articolo.</param>
        /// <param name="functBlock">Array contenente le informazioni sui blocchi funzionali.</param>
        public ArticleInfo(String manuf, String prot, String idProd, String typ, String descr, String longDescr, FunctionalBlock[] functBlock)
            : this(manuf, prot, idProd, typ, descr, longDescr, 1, functBlock)
        {
        }

        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="manuf">Nome Costruttore.</param>
        /// <param name="prot">Nome Protocollo.</param>
        /// <param name="idProd">ID Prodotto.</param>
        /// <param name="descr">Descrizione articolo.</param>
        public ArticleInfo(String manuf, String prot, String idProd, String typ, String descr, String longDescr)
            : this(manuf, prot, idProd, typ, descr, longDescr, 1, null)
        {

        }

        /// <summary>
        /// Costruttore della classe.
        /// </summary>
        /// <param name="manuf">Nome Costruttore.</param>
        /// <param name="prot">Nome Protocollo.</param>
        /// <param name="idProd">ID Prodotto.</param>
        /// <param name="typ">Tipo articolo.</param>
        /// <param name="descr">Descrizione articolo.</param>
        /// <param name="addressCount">Numero indirizzi utilizzati da articolo.</param>
        public ArticleInfo(String manuf, String prot, String idProd, String typ, String descr, String longDescr, int addressCount)
            : this(manuf, prot, idProd, typ, descr, longDescr, addressCount, null)
        {

        }
        /// <summary>
        /// Imposta/recupera il costruttore.
        /// </summary>
        public String Manufacturer
        {
            set { this.manufacturer = value; }
            get { return this.manufacturer; }
        }
        /// <summary>
        /// Imposta/recupera il protocollo.
        /// </summary>
        public String Protocol
        {
            set { this.protocol = value; }
            get { return this.protocol; }
        }
        /// <summary>
        /// Imposta/recupera l'identificativo del prodotto.
        /// </summary>
        public String ID
        {
            set { this.id = value; }
            get { return this.id; }
        }
        /// <summary>
        /// Imposta/recupera il memo del prodotto.
        /// </summary>
        public String Memo
        {
            set { this.memo = value; }
            get { return this.memo; }
        }
        /// <summary>
        /// Imposta/recupera la descrizione dell'articolo.
        /// </summary>
        public String Description
        {
            set { this.description = value; }
            get { return this.description; }
        }
        /// <summary>
        /// Imposta/recupera il tipo dell'articolo.
        /// </summary>
        public String Type
        {
            set { this.type = value; }
            get { return this.type; }
        }
        /// <summary>
        /// Imposta/recupera il numero di indirizzi utilizzati dall'articolo.
        /// </summary>
        public int AddressNum
        {
            set { this.addressNum = value; }
            get { return this.addressNum; }
        }
        /// <summary>
        /// The setter replaces the array with no duplicate-ID check, so uniqueness is guaranteed
        /// only for blocks added through AddFunctionalBlock.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks
        {
            set { this.fb = value; }
            get { return this.fb; }
        }

        /// <summary>
        /// Returns the first block with a matching ID, or null when there are no blocks or no
        /// match.
        /// </summary>
        public FunctionalBlock GetFunctionalBlockByID(int id)
        {
            if (fb == null) return null;
            for (int i = 0; i < fb.Length; i++)
            {
                if (fb[i].ID == id)
                {
                    return fb[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Functional block IDs are kept unique per article; a duplicate ID or a null block is
        /// rejected with false instead of an exception.
        /// </summary>
        public bool AddFunctionalBlock(FunctionalBlock fblock)
        {
            if (fblock == null) return false;
            if (fb == null)
            {
                fb = new FunctionalBlock[1] { fblock };
                return true;
            }
            for (int i = 0; i < fb.Length; i++)
            {
                if (fb[i].ID == fblock.ID) 
                    return false; //fb già inserito
            }
            Array.Resize<FunctionalBlock>(ref fb, fb.Length + 1);
            fb[fb.Length - 1] = fblock;
            return true;
        }

        /// <summary>
        /// Returns false both when no block has fbID and when the block rejects the group, so the
        /// caller cannot tell the two cases apart.
        /// </summary>
        public bool AddGroupFIDToFunctionalBlock(int fbID, GenericInfo groupFID)
        {
            if (fb == null) return false;
            for (int i = 0; i < fb.Length; i++)
            {
                if (fb[i].ID == fbID)
                    return fb[i].AddGroupFID(groupFID);
            }
            return false; //fb non inserito in lista
        }

        /// <summary>
        /// When the block exists, the result is the block's own removal result, which is always
        /// true.
        /// </summary>
        public bool RemoveGroupFIDToFunctionalBlock(int fbID, int groupID)
        {
            if (fb == null) return false;
            for (int i = 0; i < fb.Length; i++)
            {
                if (fb[i].ID == fbID)
                    return fb[i].RemoveGroupFID(groupID);
            }
            return false; //fb non inserito in lista
        }
        public bool RemoveFunctionalBlock(FunctionalBlock fblock)
        {
            if (fb == null || fblock == null) return false;
            return RemoveFunctionalBlock(fblock.ID);            
        }

        /// <summary>
        /// Same rebuild rule as FunctionalBlock.RemoveGroupFID: returns true whether or not a block
        /// matched, and leaves the field null when the last block is removed.
        /// </summary>
        public bool RemoveFunctionalBlock(int fbID)
        {
            if (fb == null) return false;
            FunctionalBlock[] tempSet = null;
            for (int i = 0; i < fb.Length; i++)
            {
                if (fb[i].ID != fbID)
                {
                    if (tempSet == null)
                    {
                        tempSet = new FunctionalBlock[1];
                    }
                    else
                    {
                        Array.Resize<FunctionalBlock>(ref tempSet, tempSet.Length + 1);
                    }
                    tempSet[tempSet.Length - 1] = fb[i];
                }
            }
            fb = null;
            fb = tempSet;
            return true;
        }
    }
    /// <summary>
    /// A value type: copies of it do not share changes to val or descr.
    /// </summary>
    public struct EVLANOR_DROPDOWN_INFO
    {
        public int val;
        public string descr;
        /// <summary>
        /// Costruttore della struttura.
        /// </summary>
        /// <param name="v">Valore inserito nella drop down list.</param>
        /// <param name="d">Descrizione valore corrispondente inserito nella drop down list.</param>
        public EVLANOR_DROPDOWN_INFO(int v, String d)
        {
            this.val = v;
            this.descr = d;
        }
        /// <summary>
        /// Recupera descrizione valore corrispondente inserito nella drop down list.
        /// </summary>
        public String Description
        {
            get { return this.descr; }
        }
        /// <summary>
        /// Recupera il valore inserito nella drop down list.
        /// </summary>
        public int VAL
        {
            get { return this.val; }
        }
    }
    /// <summary>
    /// The dropdown array is stored by reference, so copies of this struct share the same array.
    /// </summary>
    public struct EVLANOR_FID_INFO
    {
        public int fid;
        public string descr;
        public EVLANOR_DROPDOWN_INFO[] dropdown;
        /// <summary>
        /// Costruttore della struttura.
        /// </summary>
        /// <param name="f">FID.</param>
        /// <param name="d">Descrizione FID.</param>
        /// <param name="dd">Drop down list associata al FID.</param>
        public EVLANOR_FID_INFO(int f, String d, EVLANOR_DROPDOWN_INFO[] dd)
        {
            this.fid = f;
            this.descr = d;
            this.dropdown = dd;
        }
        public String Description
        {
            get { return this.descr; }
        }
        public int FID
        {
            get { return this.fid; }
        }
    }
    /// <summary>
    /// Width, height and grid counts are stored as given and are not checked against the bitmap.
    /// gridWidth is the number of columns and gridHeight the number of rows, so with width 256 and
    /// gridWidth 4 each cell is 64 pixels wide.
    /// </summary>
    public struct TEXTURES_INFO
    {
        public System.Drawing.Bitmap bmp;
        public int width;
        public int height;
        public int gridWidth;
        public int gridHeight;
        /// <summary>
        /// Costruttore della struttura.
        /// </summary>
        /// <param name="bitmap">Bitmap dell'immagine.</param>
        /// <param name="w">Larghezza immagine.</param>
        /// <param name="h">Altezza immagine.</param>
        /// <param name="gridW">Numero di colonne.</param>
        /// <param name="gridH">Numero di righe.</param>
        public TEXTURES_INFO(System.Drawing.Bitmap bitmap, int w, int h, int gridW, int gridH)
        {
            this.bmp = bitmap;
            this.width = w;
            this.height = h;
            this.gridWidth = gridW;
            this.gridHeight = gridH;
        }
    }
    /// <summary>
    /// Static, process-wide translation lookup. The dictionary is loaded lazily on the first
    /// GetTranslation call after the language changes, so switching language costs nothing until a
    /// text is requested.
    /// </summary>
    public class LANGUAGES
    {
        private static vDictionary dict;
        private static int LANGUAGE_ID;
        /// <summary>
        /// Changing the language only clears the cached dictionary; the new file is read on the
        /// next GetTranslation call.
        /// </summary>
        public static void SetLanguageID(int lID) { LANGUAGE_ID = lID; ForceLanguageReload(); }
        public static void ForceLanguageReload() { dict = null; }
        public static String GetTranslation(String key)
        {
            String res;
            try
            {
                if (dict == null)
                {
                    dict = new vDictionary();
                    // The file path is built from the current working directory, not the
                    // executable folder, so the lookup depends on where the process was started. A
                    // failed load leaves an empty dictionary in place, so later calls do not retry
                    // until ForceLanguageReload or SetLanguageID clears it.
                    if (!dict.LoadFromFile(Environment.CurrentDirectory + "\\lang\\" + LANGUAGE_ID + "\\data.txt"))
                        dict = new vDictionary();
                }
                // The stored text carries line breaks as the two-character escape sequences
                // backslash-r backslash-n; these are turned into real CR LF pairs here. A missing
                // key, or any exception during loading or lookup, yields null, so callers must
                // handle null rather than an empty string.
                if (dict[key] != null)
                    res = dict[key].Replace("\\r\\n", "\r\n");
                else
                    res = null;
            }
            catch
            {
                res = null;
            }
            return res;
        }
    }
}
