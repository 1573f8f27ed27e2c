/*
 * Edits a two-part KNX switch binding, a write group address and a feedback group address, each
 * split over three text boxes, plus a reversed-value flag. Assigning TechData parses its Param, in
 * either the "eib" form or the "knx" form whose mid equals MID, into the boxes and rebuilds the
 * tech data's address list. TestValues checks the boxes, writes Param back as a knx node followed
 * by a wh node, and rebuilds the list again. Two combos list imported entries filtered by cbUsed;
 * picking one fills the matching boxes, and typing in a write box copies the text into the
 * matching feedback box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CyneDex.Konnex;
using System.Collections;

using vXML;
using System.Xml;
using CyneDex.Dialog;

namespace CyneDex
{
    public partial class KNX_switch : UserControl, IJalrovexComponent
    {
        /// <summary>
        /// Used both as the element name of the UI description node and as the tag that holds its
        /// description text.
        /// </summary>
        private const string UI_NAME = "switch";    //nombre unico por cliente
        /// <summary>
        /// Compared with the "mid" attribute of a "knx" node when reading and written to it in
        /// TestValues; a knx parameter with any other mid is treated as unrecognised.
        /// </summary>
        private const string MID = "0";             //message format identifier

        /// <summary>
        /// Set only through TechData; the instance BuildAddressInfo casts it to KNX_TechData, so
        /// any non-null value must be of that type.
        /// </summary>
        private IComponentTechData techData;
        /// <summary>
        /// Static, so shared by every instance; it supplies the DPT string stored on each address
        /// entry and the bit size used to filter the combo lists.
        /// </summary>
        static private EibDataPoint dpt = new EibDataPoint(EEibDataPoint.DPT_Switch);

        /// <summary>
        /// Kept in step with cbUsed: checked gives NOT_USED, unchecked gives USED; FillCombo reads
        /// it.
        /// </summary>
        private ImportedData.USED filter = ImportedData.USED.NOT_USED;

        public KNX_switch()
        {
            // For each tagged control, the Tag is a translation key; the text is replaced only
            // when LANGUAGES returns a translation, otherwise the designer text stays.
            InitializeComponent();

            //traducciones
            if (LANGUAGES.GetTranslation((String)lblRead.Tag) != null) lblRead.Text = LANGUAGES.GetTranslation((String)lblRead.Tag);
            if (LANGUAGES.GetTranslation((String)lblWrite.Tag) != null) lblWrite.Text = LANGUAGES.GetTranslation((String)lblWrite.Tag);
            if (LANGUAGES.GetTranslation((String)cbReversed.Tag) != null) cbReversed.Text = LANGUAGES.GetTranslation((String)cbReversed.Tag);
            if (LANGUAGES.GetTranslation((String)cbUsed.Tag) != null) cbUsed.Text = LANGUAGES.GetTranslation((String)cbUsed.Tag);
        }
        
        /// <summary>
        /// Returns null without tech data; otherwise a "switch" node with iid, pid, sid and rev
        /// attributes, e.g. iid 3, pid 7, SID 12 and a Param whose rev is 1 give "3", "7", "12",
        /// "1".
        /// </summary>
        static public XmlNode GetXmlUIDescription(int iid, int pid, string descr, IComponentTechData tech, Component.UI_DATA uiData) {
            if (tech == null) return null;

            string[] names = {"iid", "pid", "sid", "rev"};

            VXMLObjectDescriptor code = new VXMLObjectDescriptor();
            string rev_val = "0";
            // Loaded the same way ParseParameter loads Param; if loading fails or there is no rev
            // tag, rev stays "0".
            if (code.LoadDataFromString("root", tech.Param)) rev_val = code.GetTagValue("rev");
            code = null;
            
            string[] values = {iid.ToString(), pid.ToString(), tech.SID.ToString(), rev_val != null ? rev_val : "0"};

            VXMLObjectDescriptor obj = new VXMLObjectDescriptor(UI_NAME, names, values);
            obj.SetTagValue(UI_NAME, descr, true);
            return obj.GetXmlData();
        }

        /// <summary>
        /// The next server ID is one more than the given one, e.g. 5 gives 6.
        /// </summary>
        static public int GetNextServerID(int val) { return (val + 1); }

        /// <summary>
        /// Static variant that returns the address list instead of storing it: an equal read and
        /// write address gives one "rw" entry, otherwise up to two entries, read first; e.g. r
        /// "1/2/3" and w "1/2/4" give two entries. Returns null when no address was found.
        /// </summary>
        static public ArrayList BuildAddressInfo(string data) {
            //estraer info de variables
            string r = null;
            string w = null;
            VXMLObjectDescriptor code = new VXMLObjectDescriptor();
            if (code.LoadDataFromString(data)) {
                if (code.GetTagValue("eib") != null) {
                    r = code.GetTagValue("r");
                    w = code.GetTagValue("w");
                }
                else if (code.GetTagValue("knx") != null && (code.GetNodeAttributes("knx")["mid"].Value == MID)) {
                    r = code.GetNodeAttributes("val")["fbk"].Value;
                    w = code.GetNodeAttributes("val")["wrt"].Value;
                }
            }

            ArrayList addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO ai = new KNX_TechData.ADDRESS_INFO();
            // The shared "rw" case needs a non-null read address; a null read with a write address
            // falls through to a single "w" entry.
            if ((r != null) && (r.Equals(w))) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                addresses.Add(ai);
                r = null;
                w = null;
                return addresses;
            }

            if (r != null) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                addresses.Add(ai);
            }
            if (w != null) {
                ai = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                addresses.Add(ai);
            }

            r = null;
            w = null;
            
            // Null rather than an empty list when neither address was present.
            return addresses.Count > 0 ? addresses : null;
        }
        
        //estudio de parametros
        private bool ParseParameter(string param) {
            // The filter and combo lists are refreshed first; FillCombo leaves both combos with no
            // selection, so nothing from a previous parameter stays selected.
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();

            // A null parameter clears all six boxes and the reversed flag and returns false; every
            // other path returns true, even when the content is not recognised.
            if (param == null)  {
                tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = "";
                tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = "";
                cbReversed.Checked = false;
                return false;
            }
            VXMLObjectDescriptor code = new VXMLObjectDescriptor();
            
            if (code.LoadDataFromString("root", param)) {
                string val = code.GetTagValue("rev");
                // Only an exact "1" sets reversed; any other value, or none, clears it.
                if ((val != null) && ("1".Equals(val)))
                    cbReversed.Checked = true;
                else cbReversed.Checked = false; 
                val = null;

                if (code.GetTagValue("eib") != null) {   //IP
                    string w = code.GetTagValue("w");
                    if (w != null) {
                        string[] wrtAddr;
                        try {
                            // Fewer than three parts throws on indexing and the catch clears all
                            // three boxes, e.g. "1/2"; parts after the third are ignored, so
                            // "1/2/3/4" fills 1, 2, 3.
                            wrtAddr = w.Split('/');
                            tbW1.Text = wrtAddr[0];
                            tbW2.Text = wrtAddr[1];
                            tbW3.Text = wrtAddr[2];
                            wrtAddr = null;
                        }
                        catch { tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = ""; }
                    }
                    // Feedback boxes are filled after the write boxes because each write box
                    // change is copied into its feedback box; if r is null the feedback boxes keep
                    // that copy of the write address.
                    string r = code.GetTagValue("r");
                    if (r != null) {
                        string[] rdAddr;
                        try {
                            rdAddr = r.Split('/');
                            tbR1.Text = rdAddr[0];
                            tbR2.Text = rdAddr[1];
                            tbR3.Text = rdAddr[2];
                            rdAddr = null;
                        }
                        catch { tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = ""; }
                    }
                    // The address list is rebuilt from the raw strings, even when splitting them
                    // failed.
                    BuildAddressInfo(r, w);
                    r = null;
                    w = null;
                }
                else if (code.GetTagValue("knx") != null && (code.GetNodeAttributes("knx")["mid"].Value == MID)) {   //ETS
                    string w = code.GetNodeAttributes("val")["wrt"].Value;   //obtener en primer lugar todas las variables de la info tecnica
                    if (w != null) {
                        string[] wrtAddr;
                        try {
                            wrtAddr = w.Split('/');
                            tbW1.Text = wrtAddr[0];
                            tbW2.Text = wrtAddr[1];
                            tbW3.Text = wrtAddr[2];
                            wrtAddr = null;
                        }
                        catch { tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = ""; }
                    }
                    string r = code.GetNodeAttributes("val")["fbk"].Value;
                    if (r != null) {
                        string[] rdAddr;
                        try {
                            rdAddr = r.Split('/');
                            tbR1.Text = rdAddr[0];
                            tbR2.Text = rdAddr[1];
                            tbR3.Text = rdAddr[2];
                            rdAddr = null;
                        }
                        catch { tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = ""; }
                    }
                    BuildAddressInfo(r, w);
                    r = null;
                    w = null;
                }
                else { tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = "";
                    tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = ""; }
            }
            else { tbR1.Text = ""; tbR2.Text = ""; tbR3.Text = "";
                tbW1.Text = ""; tbW2.Text = ""; tbW3.Text = "";
                cbReversed.Checked = false;
            }
            return true;
        }

        #region IJalrovexComponent Members

        /// <summary>
        /// Assigning stores the object and at once loads its Param into the controls and rebuilds
        /// its address list.
        /// </summary>
        public IComponentTechData TechData {
            get { return techData; }
            set {
                techData = value;
                ParseParameter(techData.Param);
            }
        }

        /// <summary>
        /// Checks feedback boxes then write boxes, in ranges 0..15, 0..7 and 0..255; empty or
        /// non-numeric text throws in Convert.ToInt16 and is handled like an out-of-range value. On
        /// the first failure it shows a message and returns that box; on success it writes Param
        /// and returns null. E.g. "16" in tbR1 returns tbR1.
        /// </summary>
        public Control TestValues() {
            Int16 val;
            //satisfacer principales requisitos, similar a parametros por defecto

            //validar feedback
            try { val = Convert.ToInt16(tbR1.Text.Trim()); if (val < 0 || val > 15) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1185") != null ? LANGUAGES.GetTranslation("1185") : "Wrong 'feedback address'.\r\nAccepted values 0..15", CyneDex.Dialog.Message.MessageButtons.OK);
              return tbR1; }
            try { val = Convert.ToInt16(tbR2.Text.Trim()); if (val < 0 || val > 7) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1186") != null ? LANGUAGES.GetTranslation("1186") : "Wrong 'feedback address'.\r\nAccepted values 0..7", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbR2; }
            try { val = Convert.ToInt16(tbR3.Text.Trim()); if (val < 0 || val > 255) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1187") != null ? LANGUAGES.GetTranslation("1187") : "Wrong 'feedback address'.\r\nAccepted values 0..255", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbR3; }
            //validar write
            try { val = Convert.ToInt16(tbW1.Text.Trim()); if (val < 0 || val > 15) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1190") != null ? LANGUAGES.GetTranslation("1190") : "Wrong 'write address'.\r\nAccepted values 0..15", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbW1; }
            try { val = Convert.ToInt16(tbW2.Text.Trim()); if (val < 0 || val > 7) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1191") != null ? LANGUAGES.GetTranslation("1191") : "Wrong 'write address'.\r\nAccepted values 0..7", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbW2; }
            try { val = Convert.ToInt16(tbW3.Text.Trim()); if (val < 0 || val > 255) throw new Exception(); } catch
            { CyneDex.Dialog.Message.Show(LANGUAGES.GetTranslation("1192") != null ? LANGUAGES.GetTranslation("1192") : "Wrong 'write address'.\r\nAccepted values 0..255", CyneDex.Dialog.Message.MessageButtons.OK);
                return tbW3; }

            //construir nodo para KNX (ETS)
            VXMLObjectDescriptor knxObject = new VXMLObjectDescriptor("knx");
            // The knx root and its mid attribute, matching what ParseParameter looks for.
            knxObject.SetTagAttribute("knx", "mid", MID);

            VXMLObjectDescriptor grp = new VXMLObjectDescriptor("grp");
            grp.AddTag("val", "");
            // Built from trimmed text, so "1", "2", "30" gives "1/2/30"; leading zeros such as
            // "01" are kept.
            string fbk = tbR1.Text.Trim() + '/' + tbR2.Text.Trim() + '/' + tbR3.Text.Trim();
            string wrt = tbW1.Text.Trim() + '/' + tbW2.Text.Trim() + '/' + tbW3.Text.Trim();
            // The val tag carries dpt, wrt and fbk attributes; wrt and fbk are what ParseParameter
            // and the static BuildAddressInfo read back.
            grp.SetTagAttribute("val", "dpt", dpt.GetData.DPT);
            grp.SetTagAttribute("val", "wrt", wrt);     //escribir
            grp.SetTagAttribute("val", "fbk", fbk);     //leer
            knxObject.AddNode(grp.GetXmlData());

            //construir nodo para GW
            VXMLObjectDescriptor gw = new VXMLObjectDescriptor("wh");
            // Written as "1" or "0", matching the exact "1" test used when reading rev.
            gw.AddTag("rev", cbReversed.Checked ? "1" : "0");

            // Param becomes the serialized knx node followed directly by the wh node.
            techData.Param = knxObject.ToString() + gw.ToString();
            // The list is rebuilt from the validated strings, so equal feedback and write
            // addresses become one "rw" entry.
            BuildAddressInfo(fbk, wrt);
            grp = null;
            knxObject = null;
            gw = null;
            fbk = null;
            wrt = null;
            return null;
        }

        /// <summary>
        /// This control provides no functional blocks; assignments are discarded.
        /// </summary>
        public FunctionalBlock[] FunctionalBlocks {
            get { return null; }
            set {  }
        }

        public object CustomData { get { return null; } set { } }

        #endregion

        /// <summary>
        /// Replaces the tech data's address list with a fresh one, then applies the same rw, r, w
        /// rule as the static variant; unlike it, both addresses null leaves an empty list. Does
        /// nothing when techData is null.
        /// </summary>
        private void BuildAddressInfo(string r, string w) {  //construye la vista logica de la info tecnica
            //estraer info de variables
            if (techData == null) return;
            ((KNX_TechData)techData).Addresses = new ArrayList();
            KNX_TechData.ADDRESS_INFO ai;
            if ((r != null) && (r.Equals(w))) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "rw", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(ai);
                return;
            }

            if (r != null) {
                ai = new KNX_TechData.ADDRESS_INFO(r, "r", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(ai);
            }
            if (w != null) {
                ai = new KNX_TechData.ADDRESS_INFO(w, "w", dpt.GetData.DPT);
                ((KNX_TechData)techData).Addresses.Add(ai);
            }
        }

        private void tbWrite_TextChanged(object sender, EventArgs e) {
            // The last character of the sender's name is the box index, e.g. tbW2 gives "2", so
            // tbR2 receives the same text; this also fires on programmatic changes such as combo
            // selection and parsing.
            string index = ((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 1);
            this.Controls["tbR" + index].Text = ((TextBox)sender).Text;
        }

        private void tb_KeyPress(object sender, KeyPressEventArgs e) {
            // '.', ',' and '/' are not typed; focus moves forward to the next tab stop, wrapping
            // around, so an address can be typed as "1/2/3".
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(',') || e.KeyChar.Equals('/')) {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Binds each combo to its own GetComponents result for the current filter and the switch
        /// bit size, then clears both selections; without KNX_DATA both combos are unbound.
        /// </summary>
        private void FillCombo() {
            if (DelegateContainer.KNX_DATA != null) {
                //inicializar            
                cbFeedback.DisplayMember = "Display";
                cbFeedback.ValueMember = "Value";
                cbWrite.DisplayMember = "Display";
                cbWrite.ValueMember = "Value";

                // Set while rebinding so the SelectedIndexChanged events that binding raises do
                // not overwrite the address boxes.
                skipSelectedIndexChanged = true;
                cbFeedback.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                // Measured once on the feedback items and reused for the write combo, since both
                // lists come from the same query.
                int width = CalculateComboWidth(cbFeedback);       //calcular width
                cbFeedback.DropDownWidth = width;
                cbFeedback.SelectedIndex = -1;
                    
                cbWrite.DataSource = DelegateContainer.KNX_DATA.GetComponents(filter, new int[] { dpt.GetData.Bits });
                cbWrite.DropDownWidth = width;
                cbWrite.SelectedIndex = -1;
                skipSelectedIndexChanged = false;
            }
            else {
                cbWrite.DataSource = null;
                cbFeedback.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the widest Display text in pixels in the combo's font, never less than 100; an
        /// exception while enumerating keeps the width found so far.
        /// </summary>
        private int CalculateComboWidth(ComboBox c) {
            int width = 100;
            //información sobre metricas para calcular el tamaño
            Graphics g = c.CreateGraphics();
            int newWidth = 0;
            try {
                foreach (Konnex.ImportedData.DisplayValuePair item in c.Items) {
                    if (item != null) {
                        //calcular el width adecuado
                        newWidth = (int)g.MeasureString(item.Display, c.Font).ToSize().Width;
                        if (newWidth > width) width = newWidth;
                    }
                }
            } catch { }
            g.Dispose();
            g = null;
            return width;
        }

        private void cbFeedback_SelectedIndexChanged(object sender, EventArgs e) {
            // The address is copied only when the Value splits into exactly three parts.
            if (cbFeedback.SelectedIndex != -1 && !skipSelectedIndexChanged) {
                string val = ((CyneDex.Konnex.ImportedData.DisplayValuePair)cbFeedback.SelectedItem).Value;
                if (val != null) {
                    string[] p = val.Split('/');
                    if (p.Length == 3) {
                        tbR1.Text = p[0];
                        tbR2.Text = p[1];
                        tbR3.Text = p[2];
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the base; cbWrite_SelectedIndexChanged sets it.
        /// </summary>
        public override string Text {
            get {
                return base.Text;
            }
            set {
                base.Text = value;
            }
        }

        private void cbWrite_SelectedIndexChanged(object sender, EventArgs e) {
            // The write address goes to the write boxes, and through their TextChanged handler to
            // the feedback boxes; Text and TabIndex below change whenever Value is non-null, even
            // if it did not split into three parts.
            if (cbWrite.SelectedIndex != -1 && !skipSelectedIndexChanged) {
                string val = ((CyneDex.Konnex.ImportedData.DisplayValuePair)cbWrite.SelectedItem).Value;
                if (val != null) {
                    string[] p = val.Split('/');
                    if (p.Length == 3) {
                        tbW1.Text = p[0];
                        tbW2.Text = p[1];
                        tbW3.Text = p[2];
                    }
                    string name = ((Konnex.ImportedData.DisplayValuePair)cbWrite.SelectedItem).Display;
                    int index = name.IndexOf("-");
                    // Keeps the text after the first '-' and the character after it, e.g. "1/2/3 -
                    // Hall" becomes "Hall"; with nothing after that the full Display is kept.
                    if (index != -1 && (index + 2 < name.Length)) {
                        name = name.Substring(name.IndexOf("-") + 2);
                    }
                    Text = name;
                    name = null;
                    // Values up to 10 step up by one, e.g. 10 becomes 11; above 10 it goes back to
                    // 1.
                    TabIndex = (this.TabIndex <= 10) ? ++this.TabIndex : 1;
                }
            }
        }

        /// <summary>
        /// True only during FillCombo's rebinding.
        /// </summary>
        private bool skipSelectedIndexChanged = false;

        /// <summary>
        /// Toggling rebinds both combos with the new filter and clears their selections; the
        /// address boxes keep their text.
        /// </summary>
        private void cbUsed_CheckedChanged(object sender, EventArgs e) {
            filter = cbUsed.Checked ? ImportedData.USED.NOT_USED : ImportedData.USED.USED;
            FillCombo();
        }
    }
}
