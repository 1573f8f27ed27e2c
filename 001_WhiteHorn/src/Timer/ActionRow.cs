/*
 * Displays one editable row that pairs a component with an action and that action's value, and
 * reports edits and removal to its owner through the DeleteEvent and ModifyAction events. The
 * constructor fills the action list from ACTIONS.GetActions for the component's type, builds
 * dropdown choices from the component's XML parameter, and then calls SetAction to show the stored
 * action and value. The selected action's input mask decides the value editor: a masked text box,
 * a read-only box that opens a color picker, a dropdown list in the text box's slot, or a disabled
 * box when there is no mask. Changes are reported when the text box loses focus, when a dropdown
 * entry is picked, or at once for actions without input. While the text box has focus,
 * CheckDelegate is handed to DelegateContainer, and it is cleared on leave or removal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using vCommonTools;
using WhiteHorn.Actions;
using WhiteHorn.Dialog;
using WhiteHorn.Timer;
using CyneDex;
using CyneDex.Actions;

namespace WhiteHorn.Timer
{
    public class ActionRow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Row identifier given by the owner and passed back as rowID in both events.
        /// </summary>
        private int id;
        /// <summary>
        /// True while SetAction selects the action in code, so cbAction_SelectedIndexChanged
        /// ignores that index change instead of resetting the value to the action's default.
        /// </summary>
        private bool settingAction = false;
        /// <summary>
        /// The action shown in the row. SetAction replaces it with the matching instance from the
        /// ACTIONS list, and its ID is sent in every event.
        /// </summary>
        private ActionInfo selectedActionInfo;
        /// <summary>
        /// Last cbAction index seen, where -1 means none yet. A change event that reports this same
        /// index is ignored, so a re-raised event does not reset the value.
        /// </summary>
        private int oldCBActionIndex = -1;
        
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblComponentName;
        private System.Windows.Forms.MaskedTextBox tbValue;
        private System.Windows.Forms.ComboBox cbAction;
        private System.Windows.Forms.Button btnRemove;

        private CyneDex.Component component;
        /// <summary>
        /// Value text as last given to the constructor or the ActionValue setter. Edits in the text
        /// box are reported through ModifyAction and are not stored here.
        /// </summary>
        private string actionValue;
        
        /// <summary>
        /// Choices for "call_dropdown" actions, built once in the constructor. It stays null when
        /// the component parameter yields no list.
        /// </summary>
        private GenericInfo[] dropdownValues;
        
        private System.Windows.Forms.ComboBox cbValue;

        
        /// <summary>
        /// Signature for DeleteEvent; actionID is the ID of the row's selected action.
        /// </summary>
        public delegate void DeleteEventEvent(object sender, int rowID, int actionID);
        private DeleteEventEvent deleteEvent;
        
        /// <summary>
        /// Signature for ModifyAction; actionValue is the text box text, the chosen dropdown ID as
        /// text, or the action's default value.
        /// </summary>
        public delegate void ModifyActionEvent(object sender, int rowID, int actionID, string actionValue);
        private ModifyActionEvent modifyActionEvent;        
        
        public ActionRow(int uniqueID, string catName, CyneDex.Component comp, ActionInfo selectedAction, string actionVal)
        {
            InitializeComponent();
            // cbValue starts hidden and is moved onto tbValue's position and raised above it, so
            // the dropdown and the text box share one slot.
            cbValue.Visible = false;
            
            cbValue.Location = this.tbValue.Location;
            cbValue.BringToFront();
            
            id = uniqueID;
            lblCategory.Text = catName;
            component = comp;
            
            // Without a component or its TechData, the action list, the name label and the
            // dropdown values stay empty, and SetAction and the change handler skip their action
            // lookups.
            if (component!=null && component.TechData!=null)
            {
                lblComponentName.Text = component.TechData.TechName;
                cbAction.DataSource = ACTIONS.GetActions(component.TechData.Type);
                cbAction.DisplayMember = "Description";

                // The component's Param string is parsed as XML under a "root" element; if parsing
                // fails, no dropdown values are built.
                vXML.VXMLObjectDescriptor handleID = new vXML.VXMLObjectDescriptor();
                if (handleID.LoadDataFromString("root", component.TechData.Param))
                {
                    // The list of entry keys comes from the "vivaldi" tag when BusType equals
                    // "vivaldi" ignoring case, and from "grp" otherwise.
                    string dropDownValues = (component.TechData.BusType.ToLower()=="vivaldi" ? handleID.GetTagValue("vivaldi") : handleID.GetTagValue("grp"));
                    if (dropDownValues != null && !dropDownValues.Equals(""))
                    {                        
                        // Each comma-separated key k yields one entry labelled with the value of
                        // tag "str"+k, with its position as ID. Example: keys "3,7" give (0, text
                        // of str3) and (1, text of str7), so IDs follow list order, not the key
                        // numbers.
                        string[] values = dropDownValues.Split(',');

                        if (values != null)
                        {
                            int j = 0;
                            foreach (string i in values)
                            {                                
                                // The array is created with one slot for the first key and grows
                                // by one with Array.Resize for each later key.
                                if (dropdownValues == null)
                                {
                                    dropdownValues = new GenericInfo[1];
                                    dropdownValues[0] = new GenericInfo(j++, handleID.GetTagValue("str" + i));
                                }
                                else
                                {
                                    Array.Resize(ref dropdownValues, dropdownValues.Length + 1);
                                    dropdownValues[dropdownValues.Length - 1] = new GenericInfo(j++, handleID.GetTagValue("str" + i));
                                }
                            }
                        }
                    }                    
                }
            }

            actionValue = actionVal;
            selectedActionInfo = selectedAction;
            // SetAction receives the stored action and swaps selectedActionInfo for the matching
            // list instance.
            SetAction(selectedActionInfo, actionValue);
        }
        
        #region Properties
        public string ComponentCategory
        {
            set
            {
                lblCategory.Text = value;
            }
            get
            {
                return lblCategory.Text;         
            }
        }
        
        public string ComponentName
        {
            set
            {
                lblComponentName.Text = value;
            }
            get
            {
                return lblComponentName.Text;
            }
        }
        
        /// <summary>
        /// Setting the value reapplies the whole action display through SetAction, so the mask,
        /// color or dropdown selection is redone for the new text.
        /// </summary>
        public string ActionValue
        {
            set
            {
                actionValue = value;
                SetAction(selectedActionInfo, actionValue);
            }
            get
            {
                return actionValue;
            }
        }
        #endregion
        
        /// <summary>
        /// Sets up the value editor for the given action and value, then selects that action in
        /// cbAction by ID. A null action does nothing. settingAction is raised for the whole call
        /// so the selection change does not run the user-change logic.
        /// </summary>
        private void SetAction(ActionInfo action, string value)
        {            
            if (action == null)
                return;

            settingAction = true;
            
            if (action.InputMask != null && !action.InputMask.Trim().Equals(""))
            {
                // A mask without "call_" is used as a MaskedTextBox mask; a mask that contains it
                // names a special editor, matched whole and ignoring case below.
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
                            // Removing the handler before adding it keeps a single click handler
                            // even when SetAction runs several times on the same row.
                            tbValue.Click -= new EventHandler(tbValue_Click);
                            tbValue.Click += new EventHandler(tbValue_Click);
                            break;
                        case "call_dropdown":
                            cbValue.Visible = true;
                            tbValue.Visible = false;
                            cbValue.DataSource = dropdownValues;
                            cbValue.DisplayMember = "Description";
                            // The stored value is a dropdown entry's ID as text; for example "1"
                            // selects the second entry built in the constructor.
                            SelectDropdownIndex(Convert.ToInt32(value));                            
                            break;
                    }
                }

                // The value text and its data type are applied for every masked action; Tag keeps
                // the type name so tbValue_Click can recognise color values.
                tbValue.Text = value;
                tbValue.ValidatingType = Type.GetType(action.InputDataType);
                tbValue.Tag = action.InputDataType;
                tbValue.Enabled = true;
            }
            else
            {
                // An action without a mask takes no value: the box is greyed, emptied and
                // disabled, which also makes CheckDelegate and tbValue_Leave skip validation.
                tbValue.BackColor = Color.LightGray;
                tbValue.Mask = "";
                tbValue.Text = "";        
                tbValue.ValidatingType = null;
                tbValue.Enabled = false;
            }

            // Looks up the action by ID in the component type's action list, so the row works even
            // when the given ActionInfo is a different instance from the list entries.
            if (component != null && component.TechData != null && ACTIONS.GetActions(component.TechData.Type) != null)
            {
                for (int i = 0; i < ACTIONS.GetActions(component.TechData.Type).Count; i++)
                {
                    if (((ActionInfo)WhiteHorn.Actions.ACTIONS.GetActions(component.TechData.Type)[i]).ID == action.ID)
                    {
                        cbAction.SelectedIndex = i;
                        selectedActionInfo = (ActionInfo)WhiteHorn.Actions.ACTIONS.GetActions(component.TechData.Type)[i];
                        break;
                    }
                }
            }

            // Recorded so the later change event for this same index counts as no change.
            oldCBActionIndex = cbAction.SelectedIndex;

            settingAction = false;            
        }
        
        /// <summary>
        /// Selects the dropdown entry whose ID equals value. When none matches, or there is no
        /// list, it falls back to the first item if the combo has any.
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
            
            if (cbValue.Items!=null && cbValue.Items.Count>0)
                cbValue.SelectedIndex = 0;
        }

        /// <summary>
        /// Lock-free accessors: each add or remove builds a new combined delegate and publishes it
        /// with Interlocked.CompareExchange, retrying if another thread changed the field between
        /// the read and the swap.
        /// </summary>
        public event DeleteEventEvent DeleteEvent
        {
            add
            {
                DeleteEventEvent deleteEventOld = deleteEvent;
                DeleteEventEvent deleteEventTemp;
                do
                {
                    deleteEventTemp = deleteEventOld;
                    DeleteEventEvent deleteEventBoxTemp = (DeleteEventEvent)System.Delegate.Combine(deleteEventTemp, value);
                    deleteEventOld = System.Threading.Interlocked.CompareExchange<DeleteEventEvent>(ref deleteEvent, deleteEventBoxTemp, deleteEventTemp);
                } while ((object)deleteEventOld != (object)deleteEventTemp);
            }
            remove
            {
                DeleteEventEvent deleteEventOld = deleteEvent;
                DeleteEventEvent deleteEventTemp;
                do
                {
                    deleteEventTemp = deleteEventOld;
                    DeleteEventEvent deleteEventBoxTemp = (DeleteEventEvent)System.Delegate.Remove(deleteEventTemp, value);
                    deleteEventOld = System.Threading.Interlocked.CompareExchange<DeleteEventEvent>(ref deleteEvent, deleteEventBoxTemp, deleteEventTemp);
                } while ((object)deleteEventOld != (object)deleteEventTemp);
            }
        }

        /// <summary>
        /// The null check skips the call when no handler is attached.
        /// </summary>
        protected virtual void OnDeleteEvent(int rowID, int actionID)
        {
            if (deleteEvent != null)
            {
                deleteEvent(this, rowID, actionID);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The delegate registered on entering the text box is cleared before the row reports
            // its removal.
            DelegateContainer.SetDelegate(null);
            OnDeleteEvent(id, selectedActionInfo.ID);
        }

        public event ModifyActionEvent ModifyAction
        {
            add
            {
                ModifyActionEvent eventOld = modifyActionEvent;
                ModifyActionEvent eventTemp;
                do
                {
                    eventTemp = eventOld;
                    ModifyActionEvent eventBoxTemp = (ModifyActionEvent)System.Delegate.Combine(eventTemp, value);
                    eventOld = System.Threading.Interlocked.CompareExchange<ModifyActionEvent>(ref modifyActionEvent, eventBoxTemp, eventTemp);
                } while ((object)eventOld != (object)eventTemp);
            }
            remove
            {
                ModifyActionEvent eventOld = modifyActionEvent;
                ModifyActionEvent eventTemp;
                do
                {
                    eventTemp = eventOld;
                    ModifyActionEvent eventBoxTemp = (ModifyActionEvent)System.Delegate.Remove(eventTemp, value);
                    eventOld = System.Threading.Interlocked.CompareExchange<ModifyActionEvent>(ref modifyActionEvent, eventBoxTemp, eventTemp);
                } while ((object)eventOld != (object)eventTemp);
            }
        }
        
        protected virtual void OnModifyAction(int rowID, int actionID, string actionValue)
        {
            if (modifyActionEvent != null)
            {
                modifyActionEvent(this, rowID, actionID, actionValue);
            }
        }
                
        /// <summary>
        /// Swallows every key, so typing cannot change the selected action; only a pick from the
        /// list can.
        /// </summary>
        private void cbAction_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Handles the user choosing a new action. It returns early without component data, during
        /// SetAction, when nothing is selected, or when the index equals the last one seen.
        /// Otherwise it resets the editor to the text box and applies the new action's mask and
        /// default value.
        /// </summary>
        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (component == null || component.TechData == null)
                return;

            if (settingAction)
                return;

            if (cbAction.SelectedIndex != -1 && cbAction.SelectedIndex!=oldCBActionIndex)
            {
                oldCBActionIndex = cbAction.SelectedIndex;
                string tType = component.TechData.Type;
                // The combo index is used directly on the list from GetActions, matching the list
                // set as the combo's DataSource in the constructor.
                selectedActionInfo = ((ActionInfo)WhiteHorn.Actions.ACTIONS.GetActions(tType)[cbAction.SelectedIndex]);
                string inputMask = selectedActionInfo.InputMask;
                cbValue.Visible = false;
                tbValue.Visible = true;

                if (inputMask != null && !inputMask.Trim().Equals(""))
                {
                    if (inputMask.ToLower().IndexOf("call_") == -1)
                    {
                        tbValue.BackColor = Color.White;
                        tbValue.Cursor = Cursors.Default;
                        tbValue.Mask = selectedActionInfo.InputMask;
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
                                // A color action starts from its default value; for example,
                                // default "0xFF0000" paints the box red.
                                tbValue.BackColor = GetColor(selectedActionInfo.DefaultValue);
                                tbValue.Click -= new EventHandler(tbValue_Click);
                                tbValue.Click += new EventHandler(tbValue_Click);
                                break;
                            case "call_dropdown":
                                cbValue.Visible = true;
                                tbValue.Visible = false;
                                cbValue.DataSource = dropdownValues;
                                cbValue.DisplayMember = "Description";
                                // Starts at the entry with ID 0, which is the first key listed in
                                // the component parameter.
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
                    // With no input to edit, the change is reported at once with the default
                    // value. Actions that take input report later, when the box loses focus or a
                    // dropdown entry is chosen.
                    OnModifyAction(id, selectedActionInfo.ID, selectedActionInfo.DefaultValue);
                }                
            }
        }

        /// <summary>
        /// Opens a color picker only when the box's Tag holds "System.Drawing.Color" in any case,
        /// as set from the action's InputDataType.
        /// </summary>
        private void tbValue_Click(object sender, EventArgs e)
        {
            if (((MaskedTextBox)sender).Tag != null &&
                ((MaskedTextBox)sender).Tag.ToString().ToLower().Equals("system.drawing.color"))
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.Color = GetColor(tbValue.Text);

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Writes the color as "0x" plus two hex digits per channel; for example R 255,
                    // G 128, B 0 give "0xFF8000", the form GetColor reads back.
                    tbValue.Text = string.Format("0x{0:X2}{1:X2}{2:X2}", colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);
                    tbValue.BackColor = colorDialog.Color;
                }

                // A new dialog is created on each click and disposed after use.
                colorDialog.Dispose();
                colorDialog = null;
            }
        }

        /// <summary>
        /// Parses a hex RGB string into a color, and returns white for null or blank text. Example:
        /// " 0xFF8000 " trims to "0xff8000", drops its first two characters to "ff8000", and gives
        /// red 255, green 128, blue 0.
        /// </summary>
        private System.Drawing.Color GetColor(string hexVal)
        {
            if (hexVal != null && !"".Equals(hexVal.Trim()))
            {
                string val = hexVal.Trim().ToLower();
                if (val.IndexOf("0x") != -1)
                {
                    val = val.Substring(2);
                }

                // Short values are padded on the right with zeros, so "ab" becomes "ab0000": red
                // 171, green 0, blue 0. Blue takes everything from the fifth character on.
                val = val.PadRight(6, '0');
                int r = Int32.Parse(val.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
                int g = Int32.Parse(val.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
                int b = Int32.Parse(val.Substring(4), System.Globalization.NumberStyles.HexNumber);

                return System.Drawing.Color.FromArgb(r, g, b);
            }

            return System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Validates the row: an action must be chosen, and for an enabled box the text must
        /// convert to the validating type and pass the action's TestValue. Each failure shows a
        /// translated message, or an English fallback when no translation exists, focuses the
        /// control and returns false.
        /// </summary>
        public bool CheckValues()
        {
            if (cbAction.SelectedIndex == -1)
            {
                WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1049") != null ? LANGUAGES.GetTranslation("1049") : "Select an action!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                cbAction.Focus();
                return false;
            }

            if (tbValue.Enabled && tbValue.ValidatingType != null && !"".Equals(tbValue.ValidatingType))
            {
                // MaskedTextBox.ValidateText returns null when the text cannot be parsed as
                // ValidatingType.
                if (tbValue.ValidateText() == null)
                {
                    WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1050") != null ? LANGUAGES.GetTranslation("1050") : "Invalid data value!", WhiteHorn.Dialog.Message.MessageButtons.OK);
                    tbValue.Focus();
                    return false;
                }

                if (!selectedActionInfo.TestValue(tbValue.Text))
                {
                    // The accepted values fill the "%s" placeholder, with each '*' replaced by
                    // '÷'.
                    WhiteHorn.Dialog.Message.Show(LANGUAGES.GetTranslation("1051") != null ? LANGUAGES.GetTranslation("1051") : "Invalid data value!\r\nAccepted values:\r\n%s", WhiteHorn.Dialog.Message.MessageButtons.OK, selectedActionInfo.AcceptedValues.Replace('*', '÷'));
                    tbValue.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Handed to DelegateContainer while the text box has focus. It returns false when
        /// validation fails and otherwise reports the current text through ModifyAction. A disabled
        /// box counts as valid and reports nothing.
        /// </summary>
        private bool CheckDelegate()
        {
            if (tbValue.Enabled)
            {
                if (CheckValues())
                {
                    OnModifyAction(id, selectedActionInfo.ID, tbValue.Text);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// When a valid, enabled box loses focus, the CheckDelegate registration is cleared and the
        /// text is reported. Invalid text leaves the registration in place.
        /// </summary>
        private void tbValue_Leave(object sender, EventArgs e)
        {
            if (tbValue.Enabled && CheckValues())
            {
                DelegateContainer.SetDelegate(null);
                OnModifyAction(id, selectedActionInfo.ID, tbValue.Text);
            }
        }

        private void cbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reports the chosen entry's ID as text, the same form SetAction reads back with
            // Convert.ToInt32.
            OnModifyAction(id, selectedActionInfo.ID, ((GenericInfo)cbValue.SelectedItem).ID.ToString());
        }

        private void tbValue_Enter(object sender, EventArgs e)
        {            
            // Registers CheckDelegate for as long as the box has focus; tbValue_Leave and
            // btnRemove_Click clear it.
            DelegateContainer.SetDelegate(CheckDelegate);
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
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
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblComponentName = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.MaskedTextBox();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.AutoEllipsis = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.Location = new System.Drawing.Point(3, 1);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(219, 13);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Categoria";
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoEllipsis = true;
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComponentName.Location = new System.Drawing.Point(3, 17);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(219, 13);
            this.lblComponentName.TabIndex = 1;
            this.lblComponentName.Text = "Componente";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(364, 6);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(80, 20);
            this.tbValue.TabIndex = 62;
            this.tbValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbValue.ValidatingType = typeof(System.DateTime);
            this.tbValue.Leave += new System.EventHandler(this.tbValue_Leave);
            this.tbValue.Enter += new System.EventHandler(this.tbValue_Enter);
            // 
            // cbAction
            // 
            this.cbAction.FormattingEnabled = true;
            this.cbAction.Location = new System.Drawing.Point(228, 6);
            this.cbAction.MaxDropDownItems = 10;
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(130, 21);
            this.cbAction.TabIndex = 61;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
            this.cbAction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbAction_KeyDown);
            // 
            // btnRemove
            // 
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(450, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(25, 25);
            this.btnRemove.TabIndex = 63;
            this.btnRemove.Text = "-";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cbValue
            // 
            this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValue.FormattingEnabled = true;
            this.cbValue.Location = new System.Drawing.Point(142, 6);
            this.cbValue.MaxDropDownItems = 10;
            this.cbValue.Name = "cbValue";
            this.cbValue.Size = new System.Drawing.Size(80, 21);
            this.cbValue.TabIndex = 64;
            this.cbValue.SelectedIndexChanged += new System.EventHandler(this.cbValue_SelectedIndexChanged);
            // 
            // ActionRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(218)))), ((int)(((byte)(222)))));
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.cbAction);
            this.Controls.Add(this.lblComponentName);
            this.Controls.Add(this.lblCategory);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "ActionRow";
            this.Size = new System.Drawing.Size(479, 34);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        
    }
}
