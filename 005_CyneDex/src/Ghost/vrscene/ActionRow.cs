/*
 * Provides a WinForms row control that edits one action for one component. It shows a category and
 * component name, a combo of the actions allowed for the component's TechData.Type, and a value
 * editor. The editor is a masked text box, a colour picker or a dropdown of values parsed from the
 * component's Param XML. SetAction configures the editor from an ActionInfo and a value, with
 * settingAction keeping cbAction's handler quiet meanwhile. User edits are reported through
 * ModifyAction, and the three buttons raise DeleteAction, MoveUpAction and MoveDownAction, each
 * carrying the row id and the ID in selectedActionInfo.
 */
#region USINGS

using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using CyneDex.Actions;
using vXML;
using CyneDex.Dialog;

#endregion

namespace CyneDex.Ghost.vrscene
{
  public class ActionRow : UserControl
  {
    #region ===================================================[ VARIABLES & CONSTANTS ]====

    /// <summary>
    /// Index of the action last applied to cbAction, or -1 before any;
    /// cbAction_SelectedIndexChanged ignores a selection equal to it, so re-picking the same action
    /// keeps the current value.
    /// </summary>
    private int oldCBActionIndex = -1;

    /// <summary>
    /// Row identifier passed back in every event so the host can tell rows apart.
    /// </summary>
    private int id;
    /// <summary>
    /// True while SetAction changes cbAction in code, so cbAction_SelectedIndexChanged returns at
    /// once instead of resetting the value to the default.
    /// </summary>
    private bool settingAction = false;
    private CyneDex.Actions.ActionInfo selectedActionInfo;
    
    private CyneDex.Component component;
    private string actionValue;

    /// <summary>
    /// Maps a component type to an ArrayList of ActionInfo; the handlers index this list with
    /// cbAction.SelectedIndex, so list order must match the combo's items.
    /// </summary>
    private Hashtable componentsActions;
    /// <summary>
    /// Dropdown entries built in the constructor; stays null when Param yields no list, and entry
    /// IDs are positions 0, 1, 2… rather than the numbers listed in the tag.
    /// </summary>
    private GenericInfo[] dropdownValues;

    #endregion =============================================[ END VARIABLES & CONSTANTS ]====

    #region ========================================================[ CONSTRUCTOR ]====

    public ActionRow(int uniqueID, string catName, CyneDex.Component comp, ActionInfo selectedAction, string actionVal, Hashtable compsActions)
    {
      InitializeComponent();

      // The dropdown is stacked over the text box at the same spot and stays hidden unless an
      // action's mask is call_dropdown.
      cbValue.Visible = false;
      cbValue.Location = tbValue.Location;
      cbValue.BringToFront();

      id = uniqueID;

      lblCategory.Text = catName;
      
      component = comp;
      componentsActions = compsActions;

      if (component != null && component.TechData != null)
      {
        lblComponentName.Text = component.TechData.TechName;

        cbAction.DataSource = componentsActions[component.TechData.Type];
        cbAction.DisplayMember = "Description";

        VXMLObjectDescriptor objDesc = new VXMLObjectDescriptor();
        // If Param does not load as XML under a "root" element, no dropdown entries are built.
        if (objDesc.LoadDataFromString("root", component.TechData.Param))
        {
          string dropValues;

          // A bus type of "vivaldi", in any case, reads the list from the vivaldi tag; every other
          // bus type reads grp.
          if (component.TechData.BusType.ToLower() == "vivaldi")
            dropValues = objDesc.GetTagValue("vivaldi");
          else
            dropValues = objDesc.GetTagValue("grp");

          if (dropValues != null && dropValues != "")
          {
            // Example: a list "3,7" gives entries with IDs 0 and 1 whose descriptions come from
            // tags str3 and str7; the array grows by one element per item.
            string[] tmpArray = dropValues.Split(',');
            if (tmpArray != null)
            {
              int i = 0;
              foreach (string s in tmpArray)
              {
                if (dropdownValues == null)
                {
                  dropdownValues = new GenericInfo[1];
                  dropdownValues[0] = new GenericInfo(i++, objDesc.GetTagValue("str" + s));
                }
                else
                {
                  Array.Resize<GenericInfo>(ref dropdownValues, dropdownValues.Length + 1);
                  dropdownValues[dropdownValues.Length - 1] = new GenericInfo(i++, objDesc.GetTagValue("str" + s));
                }
              }
            }
          }
        }

      }

      actionValue = actionVal;
      selectedActionInfo = selectedAction;

      // Applies the initial action and value; a null action leaves the editor in its designer
      // state.
      SetAction(selectedActionInfo, actionValue);
    }

    #endregion =====================================================[ END CONSTRUCTOR ]====

    #region ==========================================================[ METHODS ]====
    

    public string ComponentCategory
    {
      get { return lblCategory.Text; }
      set { lblCategory.Text = value; }
    }

    public string ComponentName
    {
      get { return lblComponentName.Text; }
      set { lblComponentName.Text = value; }
    }

    public string ActionValue
    {
      get { return actionValue; }
      // Setting the value re-runs SetAction with the current action, rebuilding the editor around
      // the new text.
      set
      {
        actionValue = value;
        SetAction(selectedActionInfo, actionValue);
      }
    }

    /// <summary>
    /// Configures the editor for the action's InputMask and shows value in it, then selects the
    /// matching action in cbAction by ID. Unlike the user path, it shows the given value, not the
    /// action's default, and does not raise ModifyAction for cbAction.
    /// </summary>
    private void SetAction(CyneDex.Actions.ActionInfo action, string value)
    {
      if (action == null) return;

      settingAction = true;

      // An empty or blank mask means the action takes no value, so the editor is greyed out and
      // disabled.
      if (action.InputMask != null && !action.InputMask.Trim().Equals(""))
      {
        // Masks without "call_" are used directly as MaskedTextBox masks; "call_" masks select a
        // special editor instead.
        if (action.InputMask.ToLower().IndexOf("call_") == -1)
        {
          tbValue.BackColor = Color.White;
          tbValue.Cursor = Cursors.Default;
          tbValue.ReadOnly = false;
          tbValue.Mask = action.InputMask;
        }
        else
        {
          switch (action.InputMask.ToLower())
          {
            case "call_pickcolor":
              tbValue.Mask = "";
              tbValue.Cursor = Cursors.Hand;
              tbValue.ReadOnly = true;
              tbValue.BackColor = GetColor(value);
              // Removing before adding keeps exactly one click handler attached however often
              // SetAction runs.
              tbValue.Click -= new EventHandler(tbValue_Click);
              tbValue.Click += new EventHandler(tbValue_Click);
              break;
            case "call_dropdown":
              cbValue.Visible = true;
              tbValue.Visible = false;
              cbValue.DataSource = dropdownValues;
              cbValue.DisplayMember = "Description";
              // For dropdown actions the value must be numeric text; it is matched against entry
              // IDs, not descriptions.
              SelectDropdownIndex(Convert.ToInt32(value));
              break;
          }
        }
        // Left-padding to the mask length right-aligns the value: with mask "999", value "5"
        // becomes "  5".
        tbValue.Text = value.PadLeft(tbValue.Mask.Length, ' ');
        // Type.GetType resolves the data type by name; an unresolvable name gives null, which
        // turns off type validation.
        tbValue.ValidatingType = Type.GetType(action.InputDataType);
        tbValue.Tag = action.InputDataType;
        tbValue.Enabled = true;
      }
      else
      {
        tbValue.BackColor = Color.LightGray;
        tbValue.Mask = "";
        tbValue.Text = "";
        tbValue.ValidatingType = null;
        tbValue.Enabled = false;

      }

      // Searches the type's list by ID and selects it; if no ID matches, cbAction keeps its
      // previous selection and selectedActionInfo keeps the passed action.
      if (component != null && component.TechData != null && componentsActions[component.TechData.Type] != null)
      {
        for (int i = 0; i < ((ArrayList)componentsActions[component.TechData.Type]).Count; i++)
        {
          if (((CyneDex.Actions.ActionInfo)((ArrayList)componentsActions[component.TechData.Type])[i]).ID == action.ID)
          {
            cbAction.SelectedIndex = i;
            selectedActionInfo = (CyneDex.Actions.ActionInfo)((ArrayList)componentsActions[component.TechData.Type])[i];
            break;
          }
        }

      }
      // Recording the index makes a later handler call for this same index count as no change.
      oldCBActionIndex = cbAction.SelectedIndex;

      settingAction = false;
    }

    /// <summary>
    /// Selects the entry whose ID equals value; with no match, or no entries, it falls back to the
    /// first item when the combo has any.
    /// </summary>
    private void SelectDropdownIndex(int value)
    {
      if (dropdownValues != null)
      {
        for (int i = 0; i < dropdownValues.Length; i++)
        {
          if (dropdownValues[i].ID == value)
          {
            cbValue.SelectedIndex = i;
            return;
          }
        }
      }
      
      if (cbValue.Items != null && cbValue.Items.Count > 0)
      {
        cbValue.SelectedIndex = 0;
      }

    }

    #region DELETE ACTION EVENT

    public delegate void DeleteActionEvent(object sender, int rowID, int actionID);

    public event DeleteActionEvent DeleteAction;

    protected virtual void OnDeleteAction(int rowID, int actionID)
    {
      if (DeleteAction != null)
        DeleteAction(this, rowID, actionID);
    }

    /// <summary>
    /// Asks the host to delete this row; the host owns the row list.
    /// </summary>
    private void btnRemove_Click(object sender, EventArgs e)
    {
      this.OnDeleteAction(id, selectedActionInfo.ID);
    }    

    #endregion DELETE ACTION EVENT

    #region MOVE UP ACTION EVENT

    public delegate void MoveUpActionEvent(object sender, int rowID, int actionID);

    public event MoveUpActionEvent MoveUpAction;

    protected virtual void OnMoveUpAction(int rowID, int actionID)
    {
      if (MoveUpAction != null)
        MoveUpAction(this, rowID, actionID);
    }
    

    private void btnMoveUp_Click(object sender, EventArgs e)
    {
      this.OnMoveUpAction(id, selectedActionInfo.ID);
    }
    
    #endregion MOVE UP ACTION EVENT

    #region MOVE DOWN ACTION EVENT

    public delegate void MoveDownActionEvent(object sender, int rowID, int actionID);

    public event MoveDownActionEvent MoveDownAction;

    protected virtual void OnMoveDownAction(int rowID, int actionID)
    {
      if (MoveDownAction != null)
        MoveDownAction(this, rowID, actionID);
    }
    
    

    private void btnMoveDown_Click(object sender, EventArgs e)
    {
      this.OnMoveDownAction(id, selectedActionInfo.ID);
    }
    #endregion MOVE DOWN ACTION EVENT

    #region MODIFY ACTION EVENT

    public delegate void ModifyActionEvent(object sender, int rowID, int actionID, string actionValue);

    public event ModifyActionEvent ModifyAction;

    protected virtual void OnModifyAction(int rowID, int actionID, string actionValue)
    {
      if (ModifyAction != null)
        ModifyAction(this, rowID, actionID, actionValue);
    }

    /// <summary>
    /// Handles a user pick of a new action: rebuilds the editor with the action's DefaultValue.
    /// Only valueless actions are reported here; others are reported when tbValue loses focus or
    /// cbValue changes.
    /// </summary>
    private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (component == null || component.TechData == null) return;
      if (settingAction) return;

      // Moves focus to the next tab stop; tbValue has the next tab index after cbAction.
      this.SelectNextControl((Control)sender, true, true, false, true);
      if (cbAction.SelectedIndex != -1 && cbAction.SelectedIndex != oldCBActionIndex)
      {
        oldCBActionIndex = cbAction.SelectedIndex;

        string componentType = component.TechData.Type;

        selectedActionInfo = (CyneDex.Actions.ActionInfo)((ArrayList)componentsActions[componentType])[cbAction.SelectedIndex];
        
        string inputMask = selectedActionInfo.InputMask;
        // Resets to the text box first; the dropdown case below swaps back.
        cbValue.Visible = false;
        tbValue.Visible = true;


        if (inputMask != null && !inputMask.Trim().Equals(""))
        {
          if (inputMask.ToLower().IndexOf("call_") == -1)
          {
            tbValue.BackColor = Color.White;
            tbValue.Cursor = Cursors.Default;
            tbValue.Mask = inputMask;
            tbValue.ReadOnly = false;            
          }
          else
          {
            switch (inputMask.ToLower())
            {
              case "call_pickcolor":
                tbValue.Mask = "";
                tbValue.Cursor = Cursors.Hand;
                tbValue.ReadOnly = true;
                tbValue.BackColor = GetColor(selectedActionInfo.DefaultValue);
                tbValue.Click -= new EventHandler(tbValue_Click);
                tbValue.Click += new EventHandler(tbValue_Click);
                break;
              case "call_dropdown":
                cbValue.Visible = true;
                tbValue.Visible = false;
                cbValue.DataSource = dropdownValues;
                cbValue.DisplayMember = "Description";
                // A newly picked dropdown action starts on the first entry, ID 0.
                SelectDropdownIndex(0);
                break;
            }
          }

          tbValue.Text = selectedActionInfo.DefaultValue;
          tbValue.Tag = selectedActionInfo.InputDataType;
          tbValue.Enabled = true;
          tbValue.ValidatingType = Type.GetType(selectedActionInfo.InputDataType);
        }
        else
        {
          tbValue.BackColor = Color.LightGray;
          tbValue.Text = "";
          tbValue.Mask = "";
          tbValue.Tag = "";
          tbValue.ValidatingType = null;
          tbValue.Enabled = false;

          // A valueless action has no editor to leave, so it is reported right away with its
          // default value.
          OnModifyAction(id, selectedActionInfo.ID, selectedActionInfo.DefaultValue);

        }
      }
    }

    /// <summary>
    /// Opens a colour dialog only when Tag holds "System.Drawing.Color" in any case, that is, when
    /// the action's input data type is a colour.
    /// </summary>
    private void tbValue_Click(object sender, EventArgs e)
    {
      if (((MaskedTextBox)sender).Tag != null && ((MaskedTextBox)sender).Tag.ToString().ToLower().Equals("system.drawing.color"))
      {
        ColorDialog dlg = new ColorDialog();
        dlg.Color = GetColor(tbValue.Text);        

        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Writes the pick as 0xRRGGBB, e.g. R=255, G=128, B=0 gives "0xFF8000".
          tbValue.Text = String.Format("0x{0:X2}{1:X2}{2:X2}", dlg.Color.R, dlg.Color.G, dlg.Color.B);
          tbValue.BackColor = dlg.Color;

        }
        dlg.Dispose();
      }
    }

    /// <summary>
    /// Parses hex text into a colour; null or blank gives white. Example: "0x1A" becomes "1a", is
    /// padded to "1a0000" and gives (26, 0, 0). Non-hex digits make int.Parse throw
    /// FormatException.
    /// </summary>
    private Color GetColor(string hexVal)
    {
      if (hexVal != null && !"".Equals(hexVal.Trim()))
      {
        string tmpVal = hexVal.Trim().ToLower();
        if (tmpVal.IndexOf("0x") != -1)
          tmpVal = tmpVal.Substring(2);
        tmpVal = tmpVal.PadRight(6, '0');
        int r = int.Parse(tmpVal.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        int g = int.Parse(tmpVal.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        int b = int.Parse(tmpVal.Substring(4), System.Globalization.NumberStyles.HexNumber);

        return Color.FromArgb(r, g, b);
      }

      return Color.White;
    }

    /// <summary>
    /// Validates the row, showing a translated message (English fallback) and focusing the
    /// offending control on the first failure; returns true only if every check passes.
    /// </summary>
    public bool CheckValues()
    {
      if (cbAction.SelectedIndex == -1)
      {
        Dialog.Message.Show((LANGUAGES.GetTranslation("1049") != null) ? LANGUAGES.GetTranslation("1049") : "Select an action!", Dialog.Message.MessageButtons.OK);
        cbAction.Focus();
        return false;
      }

      if (tbValue.Enabled && tbValue.ValidatingType != null && !"".Equals(tbValue.ValidatingType))
      {

        // ValidateText returns null when the text cannot be converted to ValidatingType.
        if (tbValue.ValidateText() == null)
        {
          Dialog.Message.Show((LANGUAGES.GetTranslation("1050") != null) ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", Dialog.Message.MessageButtons.OK);
          tbValue.Focus();
          return false;
        }

        if (!selectedActionInfo.TestValue(tbValue.Text))
        {
          // Accepted values fill the fallback text's %s placeholder, with each '*' shown as '÷'.
          Dialog.Message.Show((LANGUAGES.GetTranslation("1051") != null) ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s", Dialog.Message.MessageButtons.OK, selectedActionInfo.AcceptedValues.Replace('*','÷'));
          tbValue.Focus();
          return false;
        }

      }

      return true;

    }


    /// <summary>
    /// Commits the edited text to the host only when the editor is enabled and CheckValues passes;
    /// an invalid value is not reported.
    /// </summary>
    private void tbValue_Leave(object sender, EventArgs e)
    {
      if (tbValue.Enabled && CheckValues())
      {
        OnModifyAction(id, selectedActionInfo.ID, tbValue.Text);
      }

    }

    #endregion MODIFY ACTION EVENT

    #region COMPONENTS

    private System.ComponentModel.IContainer components = null;

    private Label lblCategory;
    private Label lblComponentName;
    private MaskedTextBox tbValue;
    private ComboBox cbAction;
    private Button btnRemove;
    private ComboBox cbValue;
    private Button btnMoveUp;
    private Button btnMoveDown;

    /// <summary>
    /// Disposes the designer container along with the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; the designer's cbValue location is overridden by the constructor, which
    /// puts it over tbValue.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblCategory = new Label();
      this.lblComponentName = new Label();
      this.tbValue = new MaskedTextBox();
      this.cbAction = new ComboBox();
      this.btnRemove = new Button();
      this.cbValue = new ComboBox();
      this.btnMoveUp = new Button();
      this.btnMoveDown = new Button();
      this.SuspendLayout();
      // 
      // lblCategory
      // 
      this.lblCategory.AutoEllipsis = true;
      this.lblCategory.BackColor = Color.Transparent;
      this.lblCategory.Location = new Point(3, 1);
      this.lblCategory.Name = "lblCategory";
      this.lblCategory.Size = new Size(219, 13);
      this.lblCategory.TabIndex = 0;
      this.lblCategory.Text = "Categoria";
      // 
      // lblComponentName
      // 
      this.lblComponentName.AutoEllipsis = true;
      this.lblComponentName.BackColor = Color.Transparent;
      this.lblComponentName.Location = new Point(3, 17);
      this.lblComponentName.Name = "lblComponentName";
      this.lblComponentName.Size = new Size(178, 13);
      this.lblComponentName.TabIndex = 1;
      this.lblComponentName.Text = "Componente";
      // 
      // tbValue
      // 
      this.tbValue.Location = new Point(323, 6);
      this.tbValue.Name = "tbValue";
      this.tbValue.Size = new Size(80, 20);
      this.tbValue.TabIndex = 62;
      this.tbValue.TextAlign = HorizontalAlignment.Center;
      this.tbValue.ValidatingType = typeof(DateTime);
      this.tbValue.Leave += new EventHandler(this.tbValue_Leave);
      // 
      // cbAction
      // 
      this.cbAction.FormattingEnabled = true;
      this.cbAction.Location = new Point(187, 6);
      this.cbAction.MaxDropDownItems = 10;
      this.cbAction.Name = "cbAction";
      this.cbAction.Size = new Size(130, 21);
      this.cbAction.TabIndex = 61;
      this.cbAction.SelectedIndexChanged += new EventHandler(this.cbAction_SelectedIndexChanged);
      this.cbAction.KeyDown += new KeyEventHandler(this.cbAction_KeyDown);
      // 
      // btnRemove
      // 
      this.btnRemove.Cursor = Cursors.Hand;
      this.btnRemove.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.btnRemove.Location = new Point(409, 4);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new Size(25, 25);
      this.btnRemove.TabIndex = 63;
      this.btnRemove.Text = "-";
      this.btnRemove.UseVisualStyleBackColor = true;
      this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
      // 
      // cbValue
      // 
      this.cbValue.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbValue.FormattingEnabled = true;
      this.cbValue.Location = new Point(101, 5);
      this.cbValue.MaxDropDownItems = 10;
      this.cbValue.Name = "cbValue";
      this.cbValue.Size = new Size(80, 21);
      this.cbValue.TabIndex = 65;
      this.cbValue.SelectedIndexChanged += new EventHandler(this.cbValue_SelectedIndexChanged);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.Cursor = Cursors.Hand;
      this.btnMoveUp.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveUp.Location = new Point(437, 4);
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new Size(19, 25);
      this.btnMoveUp.TabIndex = 66;
      this.btnMoveUp.Text = "/\\";
      this.btnMoveUp.UseVisualStyleBackColor = true;
      this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.Cursor = Cursors.Hand;
      this.btnMoveDown.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnMoveDown.Location = new Point(455, 4);
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new Size(19, 25);
      this.btnMoveDown.TabIndex = 67;
      this.btnMoveDown.Text = "\\/";
      this.btnMoveDown.UseVisualStyleBackColor = true;
      this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
      // 
      // ActionRow
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(217, 218, 222);
      this.Controls.Add(this.btnMoveDown);
      this.Controls.Add(this.btnMoveUp);
      this.Controls.Add(this.cbValue);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.tbValue);
      this.Controls.Add(this.cbAction);
      this.Controls.Add(this.lblComponentName);
      this.Controls.Add(this.lblCategory);
      this.Margin = new Padding(3, 0, 3, 1);
      this.Name = "ActionRow";
      this.Size = new Size(477, 34);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion COMPONENTS

    #region keyDown event
    /// <summary>
    /// Swallows every key so the action can only be changed by picking from the list with the
    /// mouse.
    /// </summary>
    private void cbAction_KeyDown(object sender, KeyEventArgs e)
    {
      e.Handled = true;
      e.SuppressKeyPress = true;
    }
    #endregion

    /// <summary>
    /// Reports the selected entry's ID as text; settingAction is not checked here, so selections
    /// made by SelectDropdownIndex also raise ModifyAction.
    /// </summary>
    private void cbValue_SelectedIndexChanged(object sender, EventArgs e)
    {
      OnModifyAction(id, selectedActionInfo.ID, ((GenericInfo)(cbValue.SelectedItem)).ID.ToString());
    }

    #endregion =======================================================[ END METHODS ]====


  }
}
