/*
 * Implements a WinForms control that edits one component's name, bus protocol, article,
 * history/cache/memo flags and protocol-specific settings. The constructor reads a fixed parameter
 * array: name, protocol list, tech data, article list and a hashtable passed on as custom data.
 * Picking a protocol rebuilds the tech data as "CyneDex.<protocol>_TechData_<type>" from its
 * serialized info and fills the article combo. It then loads the editor control
 * "CyneDex.<protocol>_<type>" by reflection into a scrolling panel. Apply validates the name and
 * the editor's values, copies the flags back and updates KNX address flags in the static
 * DelegateContainer.KNX_DATA. It then raises ComponentDataChanged.
 */
namespace CyneDex {
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Reflection;
  using System.Windows.Forms;
  using vXML;

  using CyneDex.Dialog;
  using CyneDex.Konnex;
  using Message = CyneDex.Dialog.Message;

  public class PropertiesForm : UserControl {
    /// <summary>
    /// Top offsets for CalculatePanelPosition; the larger one leaves room for the article label and
    /// combo (y 87 to 124).
    /// </summary>
    private const int  CONTROL_PANEL_TOP_OFFSET = 100;
    private const int  CONTROL_PANEL_TOP_OFFSET_WITH_ARTICLES_COMBO = 135;
    
    #region Variabili & Costanti
    private PictureBox gfxUpperLine;
    private PictureBox gfxBottomLine;

    private vCommonTools.vButton btnApply;
    private PictureBox gfxGrip;

    private vCommonTools.vVScrollBar vVScrollbar;
    private Panel pnlContainer;
    private TextBox tbName;
    private Label lblName;
    private ComboBox cbProtocol;
    private Label lblProtocol;
    /// <summary>
    /// Name under which the loaded editor sits in pnlContainer.Controls,
    /// "&lt;protocol&gt;_&lt;Name&gt;"; every lookup of the editor uses it as the key.
    /// </summary>
    private string jalrovexFormName;
    /// <summary>
    /// Type name without the "CyneDex." prefix, passed to GetControl to create the editor.
    /// </summary>
    private string jalrovexFormClass;
    private IComponentTechData techData;
    private CheckBox cbEnableHistory;
    /// <summary>
    /// Cleared at the start of every Apply and set only when Apply runs to its end.
    /// </summary>
    private bool componentIsUsable = false;
    private PictureBox bmpUsable;

    /// <summary>
    /// Maps a protocol string to an ArrayList of ArticleInfo, holding only articles whose Type
    /// matches techData.Type.
    /// </summary>
    private Hashtable articles;
    private string[] protocolsList;
    private Label lblArticle;
    private ComboBox cbArticles;
    private CheckBox cbWithoutCache;
    private CheckBox cbMemo;
    /// <summary>
    /// KNX addresses the component held when last loaded or applied; Apply clears their flag before
    /// flagging the current ones.
    /// </summary>
    private ArrayList oldKNXAddress;
    /// <summary>
    /// Hashtable from parameters[4], handed unchanged to the editor as CustomData.
    /// </summary>
    private Hashtable evlanor = null;
    /// <summary>
    /// Set to false while cbArticles is filled or selected from code, so its handler neither
    /// overwrites PID nor reloads the editor.
    /// </summary>
    private bool enableCBArticlesSelectedIndexChanged = true;

    #endregion

    #region Costruttore
    /// <summary>
    /// parameters[2] must be a non-null IComponentTechData, since its flags are read at once.
    /// techData is assigned before GetArticlesHashtable, which filters on techData.Type. Apply
    /// stays disabled until an editor is loaded.
    /// </summary>
    public PropertiesForm(string formName, object[] parameters) {
      this.InitializeComponent();
      this.CalculatePanelPosition(CONTROL_PANEL_TOP_OFFSET);

      // Overwritten with techData.Type once a protocol is selected.
      this.Name = parameters[0] != null ? parameters[0].ToString() : "<no name>";
      this.tbName.Text = formName;
      if (parameters[1] != null) {
        protocolsList = (string[])parameters[1];
        this.cbProtocol.Items.AddRange(protocolsList);
      }
      this.techData = (IComponentTechData)parameters[2];
      cbEnableHistory.Checked = this.techData.History;
      cbWithoutCache.Checked = this.techData.Dirty;
      cbMemo.Checked = this.techData.Memo;
      this.articles = GetArticlesHashtable((ArrayList)parameters[3]);
      this.evlanor = (Hashtable) parameters[4];

      this.btnApply.Enabled = false;

      // Each Tag holds a translation key; the designer text stays when no translation exists.
      if(LANGUAGES.GetTranslation(this.lblName.Tag.ToString()) != null) {
        lblName.Text = LANGUAGES.GetTranslation(this.lblName.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.lblProtocol.Tag.ToString()) != null) {
        lblProtocol.Text = LANGUAGES.GetTranslation(this.lblProtocol.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.lblArticle.Tag.ToString()) != null) {
        lblArticle.Text = LANGUAGES.GetTranslation(this.lblArticle.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.btnApply.Tag.ToString()) != null) {
        btnApply.Text = LANGUAGES.GetTranslation(this.btnApply.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.cbEnableHistory.Tag.ToString()) != null) {
        cbEnableHistory.Text = LANGUAGES.GetTranslation(this.cbEnableHistory.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.cbMemo.Tag.ToString()) != null) {
        cbMemo.Text = LANGUAGES.GetTranslation(this.cbMemo.Tag.ToString());
      }
      if(LANGUAGES.GetTranslation(this.cbWithoutCache.Tag.ToString()) != null) {
        cbWithoutCache.Text = LANGUAGES.GetTranslation(this.cbWithoutCache.Tag.ToString());
      }
    }

    /// <summary>
    /// Groups articles by Protocol, keeping those whose Type equals techData.Type ignoring case.
    /// Example: A (KNX, light), B (KNX, light), C (KNX, dimmer) with Type "light" give {"KNX": [A,
    /// B]}. Articles with null Type are skipped, and a null list gives an empty table.
    /// </summary>
    private Hashtable GetArticlesHashtable(ArrayList art) {
      Hashtable result = new Hashtable();
      if(art != null) {
        for(int i=0; i<art.Count; i++) {
          if(((ArticleInfo)art[i]).Type != null && ((ArticleInfo)art[i]).Type.ToLower().Equals(this.techData.Type.ToLower())) {
            if(!result.ContainsKey(((ArticleInfo)art[i]).Protocol)) {
              ArrayList list = new ArrayList();
              list.Add(art[i]);
              result.Add(((ArticleInfo)art[i]).Protocol, list);
            }
            else {
              ((ArrayList)result[((ArticleInfo)art[i]).Protocol]).Add(art[i]);
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Places the panel so its bottom is at gfxBottomLine.Top and its top at topOffset + 1.
    /// Example: bottom line at 493 and offset 100 give height 392 and top 101; offset 135 gives
    /// height 357 and top 136. The scrollbar gets the same vertical span.
    /// </summary>
    private void CalculatePanelPosition(int topOffset) {
      this.pnlContainer.Size = new Size(this.Width-this.vVScrollbar.Width-1, this.gfxBottomLine.Top-1-topOffset);
      this.pnlContainer.Top = this.gfxBottomLine.Top-this.pnlContainer.Height;

      // scrollbar
      this.vVScrollbar.Height = this.pnlContainer.Height;
      this.vVScrollbar.Top = this.pnlContainer.Top;
    }
    
    /// <summary>
    /// Resolves "CyneDex." + name, ignoring case, in the assembly that defines CyneDex.Component
    /// and creates it with its parameterless constructor. It returns null for an empty name or
    /// unknown type. Any exception, including a failed cast to Control, is written to the console
    /// and also gives null.
    /// </summary>
    private Control GetControl(string jalrovexComponent) {
      if(jalrovexComponent == null || jalrovexComponent.Equals(""))
        return null;

      try	{
        // Instantiates the specified Type.
        Type type = Assembly.GetAssembly(typeof(CyneDex.Component)).GetType("CyneDex." + jalrovexComponent, false, true);

        if(type != null) {
          object obj = Activator.CreateInstance(type);
          return (Control)obj;          
        }

      } catch(System.Exception  e) {
        Console.WriteLine(e.Message);
      }

      return null;
    }
    #endregion

    public string ComponentName {
      get {
        return this.tbName.Text;
      }
      set {
        this.tbName.Text = value;
      }
    }

    /// <summary>
    /// When the selection actually changes, the assignment raises SelectedIndexChanged on its own,
    /// so the handler can run twice. The explicit call makes it run even when the index stays the
    /// same.
    /// </summary>
    public string ComponentProtocol {
      get {
        if(this.cbProtocol.SelectedItem == null)
          return null;
        else
          return this.cbProtocol.SelectedItem.ToString();
      }
      set {
        this.cbProtocol.SelectedItem = value;
        this.cbProtocol_SelectedIndexChanged(this.cbProtocol, null);
      }
    }

    /// <summary>
    /// While an editor is loaded, the getter takes its TechData, so the result reflects the
    /// editor's current field values.
    /// </summary>
    public IComponentTechData ComponentTechData {
      get {
        if(jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
          this.techData = ((IJalrovexComponent)this.pnlContainer.Controls[jalrovexFormName]).TechData;
        }
        return this.techData;
      }
      set {
        this.techData = value;

        if(jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
          ((IJalrovexComponent)this.pnlContainer.Controls[jalrovexFormName]).TechData = this.techData;
        }
        else {
          // Without a loaded editor this tries to build one. If jalrovexFormName is still null,
          // nothing is found and Apply stays disabled.
          this.ShowChildForm(this.jalrovexFormName, this.jalrovexFormClass);
        }

        // value must be non-null, since its flags are read here.
        cbEnableHistory.Checked = techData.History;
        cbWithoutCache.Checked = techData.Dirty;
        cbMemo.Checked = techData.Memo;
      }
    }

    public bool ComponentIsUsable {
      get {
        return this.componentIsUsable;
      }
    }

    /// <summary>
    /// The red strip docked at the top marks the component as not usable; false paints it in the
    /// background color.
    /// </summary>
    public bool ShowUsableBitmap {
      set {
        if(value) {
          this.bmpUsable.BackColor = Color.Red;
        }
        else {
          this.bmpUsable.BackColor = this.BackColor;
        }
      }
    }

    /// <summary>
    /// false restores the list given to the constructor.
    /// </summary>
    public bool OnlyGhostProtocol {
      set {
        if(value) {
          cbProtocol.Items.Clear();
          cbProtocol.Items.Add("Ghost");
        }
        else {
          cbProtocol.Items.Clear();
          cbProtocol.Items.AddRange(protocolsList);
        }
      }
    }

    #region Events
    /// <summary>
    /// Scrolls by moving the editor inside the fixed panel; a value of 120 puts its top at -120.
    /// </summary>
    private void vVScrollbar_Scroll(object sender, int value) {
      if(jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
        this.pnlContainer.Controls[jalrovexFormName].Top = -value;
      }
    }

    /// <summary>
    /// A taller editor keeps its height and the scrollbar gets that height as Maximum; a shorter
    /// one is stretched to fill the panel.
    /// </summary>
    private void PropertiesForm_Resize(object sender, EventArgs e) {
      this.CalculatePanelPosition(CONTROL_PANEL_TOP_OFFSET);
      if(jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
        this.pnlContainer.Controls[jalrovexFormName].Location = new Point(0,0);
        this.pnlContainer.Controls[jalrovexFormName].Width = this.pnlContainer.Width;

        if(this.pnlContainer.Controls[jalrovexFormName].Height > this.pnlContainer.Height) {
          this.vVScrollbar.Maximum = this.pnlContainer.Controls[jalrovexFormName].Height;
          this.vVScrollbar.Visible = true;
        }
        else {
          this.pnlContainer.Controls[jalrovexFormName].Height = this.pnlContainer.Height;
        }
      }
    }

    /// <summary>
    /// Raised only at the end of a successful Apply, with this control as sender.
    /// </summary>
    public delegate void ComponentDataChangedEvent(object sender);
    public event ComponentDataChangedEvent ComponentDataChanged;
    protected virtual void OnComponentDataChanged() {
      if(this.ComponentDataChanged != null) {
        ComponentDataChanged(this);
      }
    }

    private void btnApply_Click(object sender, EventArgs e) {
      this.componentIsUsable = false;

      // An empty or all-blank name stops Apply before the editor is checked.
      if(this.tbName.Text == null || "".Equals(this.tbName.Text.Trim())) {
        this.bmpUsable.BackColor = Color.Red;
        Message.Show(LANGUAGES.GetTranslation("1013")!=null?LANGUAGES.GetTranslation("1013"):"Invalid component name!", Message.MessageButtons.OK);
        this.tbName.Focus();
        return;
      }

      if(this.jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
        // TestValues returns the first control holding an invalid value, or null when all are
        // valid.
        Control ctrl = ((IJalrovexComponent)this.pnlContainer.Controls[jalrovexFormName]).TestValues();
        if(ctrl != null) {
          this.bmpUsable.BackColor = Color.Red;
          ctrl.Focus();
          return;
        }
      }
      else {
        // Without a loaded editor Apply does nothing more, and the component stays not usable.
        return;
      }

      this.techData = ((IJalrovexComponent)this.pnlContainer.Controls[jalrovexFormName]).TechData;
      this.techData.History = this.cbEnableHistory.Checked;
      this.techData.Dirty = this.cbWithoutCache.Checked;
      this.techData.Memo = this.cbMemo.Checked;
      this.techData.TechName = this.tbName.Text;
      this.techData.BusType = this.cbProtocol.SelectedItem != null ? this.cbProtocol.SelectedItem.ToString() : null;

      this.techData.EveParamSettings();
      
      // Rebuilds each previous address entry with the same name, address and bits and the flag
      // false.
      if(this.oldKNXAddress != null && DelegateContainer.KNX_DATA != null) {
        foreach(KNX_TechData.ADDRESS_INFO ad in this.oldKNXAddress) {
          ImportedData.COMPONENT old = DelegateContainer.KNX_DATA.GetByAddress(ad.address);
          DelegateContainer.KNX_DATA.ReplaceByAddress(ad.address, new ImportedData.COMPONENT(old.name, old.address, old.bits, false));
        }
      }

      // Runs after the release, so an address kept by the component ends up true. Example: old {A,
      // B} and new {B} set A and B to false, then B to true.
      if(this.techData.BusType == "KNX" && DelegateContainer.KNX_DATA != null) {
        foreach(KNX_TechData.ADDRESS_INFO ad in ((KNX_TechData)this.techData).Addresses) {
          ImportedData.COMPONENT current = DelegateContainer.KNX_DATA.GetByAddress(ad.address);
          DelegateContainer.KNX_DATA.ReplaceByAddress(ad.address, new ImportedData.COMPONENT(current.name, current.address, current.bits, true));
        }
        // Kept as the list to release on the next Apply.
        this.oldKNXAddress = new ArrayList(((KNX_TechData)this.techData).Addresses);
      }

      this.componentIsUsable = true;
      this.bmpUsable.BackColor = this.BackColor;
      this.OnComponentDataChanged();
    }

    /// <summary>
    /// A null selection only hides cbMemo. Otherwise the handler either reuses the loaded editor,
    /// when protocol and type are unchanged, or tears it down and builds new tech data and a new
    /// editor.
    /// </summary>
    private void cbProtocol_SelectedIndexChanged(object sender, EventArgs e) {
      if(this.cbProtocol.SelectedItem != null) {
        // Memo is hidden for "thermoChronoWeek" and "camera"; cache is hidden only for "camera".
        this.cbMemo.Visible = !(this.techData != null && this.techData.Type != null && (this.techData.Type == "thermoChronoWeek" || this.techData.Type == "camera"));
        this.cbWithoutCache.Visible = !(this.techData != null && this.techData.Type != null && this.techData.Type == "camera");

        // Ghost with hdscene uses the "_vrscene" editor. Otherwise, protocol "KNX" with Type
        // "light" gives class "KNX_light" and Name "light".
        if("ghost".Equals(this.cbProtocol.SelectedItem.ToString().ToLower()) && "hdscene".Equals(this.techData.Type)) {
          this.jalrovexFormClass = this.cbProtocol.SelectedItem + "_vrscene";
          this.Name = "hdscene";
        }
        else {
          this.Name = this.techData.Type;
          this.jalrovexFormClass = this.cbProtocol.SelectedItem + "_" + this.Name;
        }

        // Same protocol and type as the editor in the panel: keep it, enable Apply and hand it the
        // current tech data.
        if((this.cbProtocol.SelectedItem + "_" + this.Name).Equals(jalrovexFormName) && this.jalrovexFormName != null && this.pnlContainer.Controls[jalrovexFormName] != null) {
          this.btnApply.Enabled = true;
          // verifica se deve impostare il valore del campo PID
          if(techData.PID == null && articles[this.cbProtocol.SelectedItem.ToString()] != null && ((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()]).Count == 1) {
            techData.PID = ((ArticleInfo)((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()])[0]).ID;
          }

          if(techData.PID != null)
            SelectArticle(techData.PID);

          ((IJalrovexComponent)this.pnlContainer.Controls[jalrovexFormName]).TechData = this.techData;
          if(this.techData.BusType == "KNX") {
            this.oldKNXAddress = ((KNX_TechData)this.techData).Addresses;
          }
        }
        else {
          // Recorded before techData may be replaced below, so Apply can clear the flags of these
          // addresses.
          if(this.techData.BusType == "KNX") {
            this.oldKNXAddress = ((KNX_TechData)this.techData).Addresses;
          }
          this.pnlContainer.Controls.Clear();
          this.vVScrollbar.Visible = false;
          this.jalrovexFormName = this.cbProtocol.SelectedItem + "_" + this.Name;
          this.btnApply.Enabled = false;

          try {
            // Example: protocol "KNX" with Type "light" gives "CyneDex.KNX_TechData_light". For
            // protocol "None" there is no type suffix.
            string assemblyNameAndNameSpace = "CyneDex." + this.cbProtocol.SelectedItem + "_TechData";

            if(!"none".Equals(this.cbProtocol.SelectedItem.ToString().ToLower())) {
              if("ghost".Equals(this.cbProtocol.SelectedItem.ToString().ToLower()) && "hdscene".Equals(this.techData.Type)) {
                assemblyNameAndNameSpace += "_vrscene";
              }
              else
                assemblyNameAndNameSpace += "_" + this.techData.Type;
            }

            // A new object is built only when the runtime type differs, from the old object's
            // GetSerializedInfo output. If no such type exists, the current tech data is kept.
            if(assemblyNameAndNameSpace != null && this.techData != null && !assemblyNameAndNameSpace.Equals(this.techData.GetType().ToString())) {
              // Instantiates the specified Type.
              Type type = Assembly.GetExecutingAssembly().GetType(assemblyNameAndNameSpace, false, true);

              if(type != null) {
                this.techData = (IComponentTechData)Activator.CreateInstance(type, new object[] { this.techData.GetSerializedInfo()});
              }
            }
            assemblyNameAndNameSpace = null;
          }
          catch(System.Exception ex) {
            this.btnApply.Enabled = false;
            Message.Show((LANGUAGES.GetTranslation("1231")!=null?LANGUAGES.GetTranslation("1231"):"Unattended error!") + "\r\n" + ex.Message, Message.MessageButtons.OK);
            return;
          }

          // When the protocol has articles, the editor is not loaded here. It loads when an
          // article gets selected, through SelectArticle or the user, which fires
          // cbArticles_SelectedIndexChanged. With no PID and several articles, the panel stays
          // empty until the user picks one.
          if(articles != null && this.cbProtocol.SelectedItem != null && this.articles[this.cbProtocol.SelectedItem.ToString()] != null) {
            this.enableCBArticlesSelectedIndexChanged = false;
            this.lblArticle.Visible = true;
            this.cbArticles.Visible = true;
            this.CalculatePanelPosition(CONTROL_PANEL_TOP_OFFSET_WITH_ARTICLES_COMBO);
            // Sorted must be false before DataSource is set, because WinForms rejects a data-bound
            // ComboBox that is sorted.
            this.cbArticles.Sorted = false;
            this.cbArticles.DataSource = (ArrayList)articles[this.cbProtocol.SelectedItem.ToString()];
            this.cbArticles.DisplayMember = "Description";

            // check avoid clipped names in dropdown list
            Graphics gfx = this.cbArticles.CreateGraphics();
            int maxWidth = 0;
            for(int i=0; i<((ArrayList)this.articles[this.cbProtocol.SelectedItem.ToString()]).Count; i++) {
              maxWidth = (int)gfx.MeasureString(((ArticleInfo)((ArrayList)this.articles[this.cbProtocol.SelectedItem.ToString()])[i]).Description, this.cbArticles.Font).ToSize().Width;
              if(maxWidth > this.cbArticles.DropDownWidth)
                this.cbArticles.DropDownWidth = maxWidth;
            }
            gfx.Dispose();
            gfx = null;

            // Clears the first item that binding selects on its own, so the selection made below
            // registers as a change.
            this.cbArticles.SelectedIndex = -1;
            this.enableCBArticlesSelectedIndexChanged = true;

            // A single article is chosen automatically.
            if(((ArrayList)this.articles[this.cbProtocol.SelectedItem.ToString()]).Count == 1) {
              techData.PID = ((ArticleInfo)((ArrayList)this.articles[this.cbProtocol.SelectedItem.ToString()])[0]).ID;
            }

            if(techData.PID != null)
              SelectArticle(techData.PID);

          }
          else {
            this.CalculatePanelPosition(CONTROL_PANEL_TOP_OFFSET);
            lblArticle.Visible = false;
            this.cbArticles.Visible = false;
            this.ShowChildForm(this.jalrovexFormName, this.jalrovexFormClass);
          }
        }
      }
      else {
        this.cbMemo.Visible = false;
      }
    }

    /// <summary>
    /// Matches ID ignoring case and falls back to the first item when none matches. An empty combo
    /// or null id clears the selection.
    /// </summary>
    private void SelectArticle(string id) {
      if(cbArticles != null && this.cbArticles.Items != null && this.cbArticles.Items.Count>0 && id != null) {
        this.cbArticles.Enabled = true;
        for(int i=0; i<this.cbArticles.Items.Count; i++) {
          if(((ArticleInfo)this.cbArticles.Items[i]).ID != null && id.ToLower().Equals(((ArticleInfo)this.cbArticles.Items[i]).ID.ToLower())) {
            this.cbArticles.SelectedIndex = i;
            return;
          }
        }        
        this.cbArticles.SelectedIndex = 0;
      }
      else {
        this.cbArticles.SelectedIndex = -1;
      }
    }

    /// <summary>
    /// Ignores changes made from code and a cleared selection. A user pick stores the article ID as
    /// PID and loads or refreshes the editor.
    /// </summary>
    private void cbArticles_SelectedIndexChanged(object sender, EventArgs e) {
      if(this.enableCBArticlesSelectedIndexChanged && this.cbArticles.SelectedIndex != -1) {
        this.techData.PID = ((ArticleInfo)this.cbArticles.SelectedItem).ID;
        this.ShowChildForm(this.jalrovexFormName, this.jalrovexFormClass);
      }
    }

    /// <summary>
    /// Creates the editor only if no control named formName is in the panel. It then always passes
    /// Tag, custom data and tech data, and sizes the editor as the resize handler does.
    /// </summary>
    private void ShowChildForm(string formName, string formClass) {
      this.Cursor = Cursors.WaitCursor;
      if(this.pnlContainer.Controls[formName] == null) {
        Control ctrl = this.GetControl(formClass);
        if(ctrl != null) {
          ctrl.Location = new Point(0,0);
          ctrl.Width = this.pnlContainer.Width;
          ctrl.Name = formName;
          // When the editor's TabIndex changes, UpdateName copies the editor's Text into the name
          // box.
          ctrl.TabIndexChanged+=new EventHandler(UpdateName);
          this.pnlContainer.Controls.Add(ctrl);
        }
        else {
          // No editor type was found, so Apply stays disabled and nothing more is set up.
          this.btnApply.Enabled = false;
          this.Cursor = Cursors.Default;
          return;
        }
      }

      if(this.pnlContainer.Controls[formName] != null) {
        this.pnlContainer.Controls[formName].Tag = this.Tag;
      }
      this.btnApply.Enabled = true;
      ((IJalrovexComponent)this.pnlContainer.Controls[formName]).CustomData = this.evlanor;
      ((IJalrovexComponent)this.pnlContainer.Controls[formName]).TechData = this.techData;
      
      // Selects the stored PID with the handler disabled; the handler would call ShowChildForm
      // again.
      if(techData.PID != null && this.cbArticles.Visible && this.cbArticles.SelectedIndex == -1) {
        this.enableCBArticlesSelectedIndexChanged = false;
        SelectArticle(techData.PID);
        this.enableCBArticlesSelectedIndexChanged = true;
      }
      // Finds the selected article by exact, case-sensitive ID in the protocol's list and gives
      // its FunctionalBlocks to the editor; no match leaves them unset.
      if(this.cbArticles.Visible || techData.PID != null) {
          if(this.cbArticles.SelectedIndex != -1 && cbProtocol.SelectedItem != null && articles[this.cbProtocol.SelectedItem.ToString()] != null) {
          int indexArticle = -1;
          string id = ((ArticleInfo)this.cbArticles.SelectedItem).ID;
          for(int i=0; i<((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()]).Count; i++) {
            if(((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()])[i] != null && ((ArticleInfo)((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()])[i]).ID != null && ((ArticleInfo)((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()])[i]).ID.Equals(id)) {
              indexArticle = i;
              break;
            }
          }

          if(indexArticle != -1) {
            ((IJalrovexComponent)this.pnlContainer.Controls[formName]).FunctionalBlocks = ((ArticleInfo)((ArrayList)articles[this.cbProtocol.SelectedItem.ToString()])[indexArticle]).FunctionalBlocks;
          }

        }
      }
        
      if(this.pnlContainer.Controls[formName].Height > this.pnlContainer.Height) {
        this.vVScrollbar.Maximum = this.pnlContainer.Controls[formName].Height;
        this.vVScrollbar.Visible = true;
      }
      else  {
        this.pnlContainer.Controls[formName].Height = this.pnlContainer.Height;
      }

      // Records the addresses the editor starts with, for release on the next Apply.
      if(techData.BusType == "KNX") {
        this.oldKNXAddress = ((KNX_TechData)this.techData).Addresses;
      }

      this.Cursor = Cursors.Default;
    }

    private void UpdateName(object sender, EventArgs e) {
      this.tbName.Text = ((Control)sender).Text;
    }

    /// <summary>
    /// Stores imported KNX data in the static DelegateContainer.KNX_DATA, which Apply reads and
    /// updates; always returns true.
    /// </summary>
    public bool KNXItemsDelegate(CyneDex.Konnex.ImportedData data) {
      DelegateContainer.KNX_DATA = data;
      return true;
    }

    #endregion

    #region Disposing
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region Component Form Designer
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Fixed layout: gfxBottomLine at y 493 is the anchor for CalculatePanelPosition, and the Tag
    /// values are translation keys used by the constructor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesForm));
      this.gfxUpperLine = new System.Windows.Forms.PictureBox();
      this.gfxBottomLine = new System.Windows.Forms.PictureBox();
      this.gfxGrip = new System.Windows.Forms.PictureBox();
      this.pnlContainer = new System.Windows.Forms.Panel();
      this.tbName = new System.Windows.Forms.TextBox();
      this.lblName = new System.Windows.Forms.Label();
      this.cbProtocol = new System.Windows.Forms.ComboBox();
      this.lblProtocol = new System.Windows.Forms.Label();
      this.vVScrollbar = new vCommonTools.vVScrollBar();
      this.btnApply = new vCommonTools.vButton();
      this.cbEnableHistory = new System.Windows.Forms.CheckBox();
      this.bmpUsable = new System.Windows.Forms.PictureBox();
      this.lblArticle = new System.Windows.Forms.Label();
      this.cbArticles = new System.Windows.Forms.ComboBox();
      this.cbWithoutCache = new System.Windows.Forms.CheckBox();
      this.cbMemo = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.gfxUpperLine)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gfxBottomLine)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmpUsable)).BeginInit();
      this.SuspendLayout();
      // 
      // gfxUpperLine
      // 
      this.gfxUpperLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(99)))), ((int)(((byte)(103)))));
      this.gfxUpperLine.Location = new System.Drawing.Point(0, 0);
      this.gfxUpperLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gfxUpperLine.Name = "gfxUpperLine";
      this.gfxUpperLine.Size = new System.Drawing.Size(401, 1);
      this.gfxUpperLine.TabIndex = 25;
      this.gfxUpperLine.TabStop = false;
      // 
      // gfxBottomLine
      // 
      this.gfxBottomLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(99)))), ((int)(((byte)(103)))));
      this.gfxBottomLine.Location = new System.Drawing.Point(0, 493);
      this.gfxBottomLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gfxBottomLine.Name = "gfxBottomLine";
      this.gfxBottomLine.Size = new System.Drawing.Size(401, 1);
      this.gfxBottomLine.TabIndex = 26;
      this.gfxBottomLine.TabStop = false;
      // 
      // gfxGrip
      // 
      this.gfxGrip.BackColor = System.Drawing.Color.Transparent;
      this.gfxGrip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gfxGrip.BackgroundImage")));
      this.gfxGrip.Location = new System.Drawing.Point(0, 527);
      this.gfxGrip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gfxGrip.Name = "gfxGrip";
      this.gfxGrip.Size = new System.Drawing.Size(401, 7);
      this.gfxGrip.TabIndex = 28;
      this.gfxGrip.TabStop = false;
      // 
      // pnlContainer
      // 
      this.pnlContainer.Location = new System.Drawing.Point(0, 128);
      this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.pnlContainer.Name = "pnlContainer";
      this.pnlContainer.Size = new System.Drawing.Size(335, 365);
      this.pnlContainer.TabIndex = 30;
      // 
      // tbName
      // 
      this.tbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
      this.tbName.ForeColor = System.Drawing.Color.Black;
      this.tbName.Location = new System.Drawing.Point(13, 21);
      this.tbName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.tbName.Name = "tbName";
      this.tbName.Size = new System.Drawing.Size(181, 20);
      this.tbName.TabIndex = 32;
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(11, 5);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(35, 13);
      this.lblName.TabIndex = 31;
      this.lblName.Tag = "23";
      this.lblName.Text = "Name";
      // 
      // cbProtocol
      // 
      this.cbProtocol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
      this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cbProtocol.FormattingEnabled = true;
      this.cbProtocol.Location = new System.Drawing.Point(13, 60);
      this.cbProtocol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.cbProtocol.Name = "cbProtocol";
      this.cbProtocol.Size = new System.Drawing.Size(181, 21);
      this.cbProtocol.Sorted = true;
      this.cbProtocol.TabIndex = 33;
      this.cbProtocol.SelectedIndexChanged += new System.EventHandler(this.cbProtocol_SelectedIndexChanged);
      // 
      // lblProtocol
      // 
      this.lblProtocol.AutoSize = true;
      this.lblProtocol.Location = new System.Drawing.Point(11, 44);
      this.lblProtocol.Name = "lblProtocol";
      this.lblProtocol.Size = new System.Drawing.Size(46, 13);
      this.lblProtocol.TabIndex = 34;
      this.lblProtocol.Tag = "118";
      this.lblProtocol.Text = "Protocol";
      // 
      // vVScrollbar
      // 
      this.vVScrollbar.BackgroundBodyCapImage = ((System.Drawing.Image)(resources.GetObject("vVScrollbar.BackgroundBodyCapImage")));
      this.vVScrollbar.BackgroundStartCapImage = null;
      this.vVScrollbar.BackgroundStopCapImage = null;
      this.vVScrollbar.BodyCapImage = ((System.Drawing.Image)(resources.GetObject("vVScrollbar.BodyCapImage")));
      this.vVScrollbar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.vVScrollbar.Location = new System.Drawing.Point(333, 128);
      this.vVScrollbar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.vVScrollbar.Maximum = 365;
      this.vVScrollbar.Name = "vVScrollbar";
      this.vVScrollbar.Size = new System.Drawing.Size(11, 365);
      this.vVScrollbar.StartCapImage = ((System.Drawing.Image)(resources.GetObject("vVScrollbar.StartCapImage")));
      this.vVScrollbar.StopCapImage = ((System.Drawing.Image)(resources.GetObject("vVScrollbar.StopCapImage")));
      this.vVScrollbar.TabIndex = 29;
      this.vVScrollbar.Text = "vVScrollBar1";
      this.vVScrollbar.Value = 0;
      this.vVScrollbar.Visible = false;
      this.vVScrollbar.Scroll += new vCommonTools.vVScrollBar.ScrollEvent(this.vVScrollbar_Scroll);
      // 
      // btnApply
      // 
      this.btnApply.BackColor = System.Drawing.Color.White;
      this.btnApply.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnApply.BodyCap")));
      this.btnApply.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnApply.BodyLeftCap")));
      this.btnApply.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnApply.BodyRightCap")));
      this.btnApply.ClickColor = System.Drawing.Color.LightGray;
      this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnApply.Icon = null;
      this.btnApply.IconAlign = vCommonTools.vButton.ICON_ALIGN.BEFORE;
      this.btnApply.IconPadding = new System.Drawing.Size(0, 0);
      this.btnApply.Location = new System.Drawing.Point(136, 499);
      this.btnApply.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.btnApply.MouseDownColor = System.Drawing.Color.LightGray;
      this.btnApply.Name = "btnApply";
      this.btnApply.PreserveClickedStatus = false;
      this.btnApply.RolloverColor = System.Drawing.Color.LightGray;
      this.btnApply.Size = new System.Drawing.Size(76, 24);
      this.btnApply.TabIndex = 27;
      this.btnApply.Tag = "7";
      this.btnApply.Text = "Apply";
      this.btnApply.TextAlign = vCommonTools.vButton.TEXT_ALIGN.LEFT;
      this.btnApply.Tooltip = null;
      this.btnApply.TooltipBackColor = System.Drawing.SystemColors.Info;
      this.btnApply.TooltipForeColor = System.Drawing.SystemColors.InfoText;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // cbEnableHistory
      // 
      this.cbEnableHistory.AutoSize = true;
      this.cbEnableHistory.Location = new System.Drawing.Point(207, 24);
      this.cbEnableHistory.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.cbEnableHistory.Name = "cbEnableHistory";
      this.cbEnableHistory.Size = new System.Drawing.Size(94, 17);
      this.cbEnableHistory.TabIndex = 35;
      this.cbEnableHistory.Tag = "120";
      this.cbEnableHistory.Text = "Enable History";
      this.cbEnableHistory.UseVisualStyleBackColor = true;
      // 
      // bmpUsable
      // 
      this.bmpUsable.BackColor = System.Drawing.Color.Red;
      this.bmpUsable.Dock = System.Windows.Forms.DockStyle.Top;
      this.bmpUsable.Location = new System.Drawing.Point(0, 0);
      this.bmpUsable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.bmpUsable.Name = "bmpUsable";
      this.bmpUsable.Size = new System.Drawing.Size(345, 2);
      this.bmpUsable.TabIndex = 0;
      this.bmpUsable.TabStop = false;
      // 
      // lblArticle
      // 
      this.lblArticle.AutoSize = true;
      this.lblArticle.Location = new System.Drawing.Point(11, 87);
      this.lblArticle.Name = "lblArticle";
      this.lblArticle.Size = new System.Drawing.Size(36, 13);
      this.lblArticle.TabIndex = 37;
      this.lblArticle.Tag = "119";
      this.lblArticle.Text = "Article";
      this.lblArticle.Visible = false;
      // 
      // cbArticles
      // 
      this.cbArticles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
      this.cbArticles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbArticles.DropDownWidth = 320;
      this.cbArticles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cbArticles.FormattingEnabled = true;
      this.cbArticles.Location = new System.Drawing.Point(13, 103);
      this.cbArticles.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.cbArticles.Name = "cbArticles";
      this.cbArticles.Size = new System.Drawing.Size(320, 21);
      this.cbArticles.Sorted = true;
      this.cbArticles.TabIndex = 36;
      this.cbArticles.Visible = false;
      this.cbArticles.SelectedIndexChanged += new System.EventHandler(this.cbArticles_SelectedIndexChanged);
      // 
      // cbWithoutCache
      // 
      this.cbWithoutCache.AutoSize = true;
      this.cbWithoutCache.Location = new System.Drawing.Point(207, 63);
      this.cbWithoutCache.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.cbWithoutCache.Name = "cbWithoutCache";
      this.cbWithoutCache.Size = new System.Drawing.Size(97, 17);
      this.cbWithoutCache.TabIndex = 38;
      this.cbWithoutCache.Tag = "122";
      this.cbWithoutCache.Text = "Without Cache";
      this.cbWithoutCache.UseVisualStyleBackColor = true;
      // 
      // cbMemo
      // 
      this.cbMemo.AutoSize = true;
      this.cbMemo.Location = new System.Drawing.Point(207, 43);
      this.cbMemo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.cbMemo.Name = "cbMemo";
      this.cbMemo.Size = new System.Drawing.Size(104, 17);
      this.cbMemo.TabIndex = 39;
      this.cbMemo.Tag = "121";
      this.cbMemo.Text = "Save Last Value";
      this.cbMemo.UseVisualStyleBackColor = true;
      this.cbMemo.Visible = false;
      // 
      // PropertiesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(194)))), ((int)(((byte)(198)))));
      this.Controls.Add(this.cbMemo);
      this.Controls.Add(this.cbWithoutCache);
      this.Controls.Add(this.lblArticle);
      this.Controls.Add(this.cbArticles);
      this.Controls.Add(this.bmpUsable);
      this.Controls.Add(this.cbEnableHistory);
      this.Controls.Add(this.lblProtocol);
      this.Controls.Add(this.cbProtocol);
      this.Controls.Add(this.tbName);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.pnlContainer);
      this.Controls.Add(this.vVScrollbar);
      this.Controls.Add(this.gfxGrip);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.gfxBottomLine);
      this.Controls.Add(this.gfxUpperLine);
      this.DoubleBuffered = true;
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "PropertiesForm";
      this.Size = new System.Drawing.Size(345, 534);
      this.Resize += new System.EventHandler(this.PropertiesForm_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.gfxUpperLine)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gfxBottomLine)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gfxGrip)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmpUsable)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
