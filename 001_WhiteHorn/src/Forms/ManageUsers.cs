/*
 * Lets the logged user list, add, clone, edit and delete the users held by an Eve object, and
 * closes only after a chosen user is set as current. Grid rows carry login, description and level
 * as text, and every handler reads its target from the one selected row. The form moves between
 * three states: nothing selected, an existing row selected for editing, and a pending added or
 * cloned row marked by newUser with the grid locked. Which buttons are enabled and which password
 * boxes appear depend on comparing the logged user's level with the row's. Each layout restacks
 * the detail fields into slots taken from their designer positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using vCommonTools;
using WhiteHorn.Data;
using WhiteHorn.Dialog;
using Message = WhiteHorn.Dialog.Message;


namespace WhiteHorn.Forms
{
	/// <summary>
	/// The same level rules are worked out again in the constructor, users_CellClick, btnOk_Click
	/// and the Delete and Clone handlers, so a change to one rule must be made in each place.
	/// </summary>
	public class ManageUsers : System.Windows.Forms.Form
	{
		/// <summary>
		/// Login proposed for a new row. Apply runs the duplicate check on it like any typed name,
		/// so it is refused once a user with this login exists.
		/// </summary>
		private const string DEFAULT_USER_ID = "user";
		private const string DEFAULT_USER_DESCRIPTION = "";
		private IContainer components;
		private DataGridView users;
		private Label lblUserIDLabel;
		private Label lblDescriptionLabel;
		private Label lblCurrentPassword;
		private Label lblNewPassword;
		private Label lblConfirmNewPassword;
		private TextBox tbUserID;
		private TextBox tbDescription;
		private TextBox tbCurrentPassword;
		private TextBox tbNewPassword;
		private TextBox tbConfirmNewPassword;
		private vButton btnDelete;
		private vButton btnAdd;
		private vButton btnCancel;
		private vButton btnClone;
		private vButton btnOk;
		private Panel pnlData;
		private vButton btnClose;
		private Label lblUsersList;
		private Label lblUserDetails;
		private Label lblUserID;
		private Label lblDescription;
		private Label lblUserLevel;
		private ComboBox cbUserLevel;
		private DataGridViewTextBoxColumn userID;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewTextBoxColumn Level;
		private Label lblLevel;
		/// <summary>
		/// Designer Top values of the 13 stacked rows in pnlData, in slot order: 0-1 user ID, 2-3
		/// description, 4-5 user level, 6-7 current password, 8-9 new password, 10-11 confirm, 12
		/// from btnAdd. Each layout hides some rows and moves the later ones up into the freed
		/// slots.
		/// </summary>
		private int[] fieldsOriginalPosition = new int[13];

		/// <summary>
		/// Holds the users, the logged user and the current user. Every read and write of user data
		/// goes through it.
		/// </summary>
		private Eve eveData;
		/// <summary>
		/// True while an added or cloned row is pending. It selects the new-user branch of Apply
		/// and lets Cancel delete the selected row. A cell click, an accepted Apply or Cancel
		/// clears it.
		/// </summary>
		private bool newUser;
		/// <summary>
		/// Set only by btnClose_Click. ManageUsers_FormClosing refuses every close while it is
		/// false.
		/// </summary>
		private bool canClose;
		/// <summary>
		/// Copy of the user being cloned, kept until Apply or Cancel. When it is not null, Apply
		/// takes Level and UI from it instead of from the level combo.
		/// </summary>
		private User clonedUser;
		private string currentUIUser;

		public ManageUsers(Eve eve)
		{
			this.InitializeComponent();
			// The header labels are cleared so that no designer placeholder text shows before a
			// row is chosen.
			this.lblDescription.Text = "";
			this.lblUserID.Text = "";
			this.eveData = eve;

			// STANDARD users can never add users. Every state reset repeats this rule.
			this.btnAdd.Enabled = eveData.LoggedUser.Level != USER_LEVEL.STANDARD;
			this.btnDelete.Enabled = false;
			this.btnClone.Enabled = false;
			// Close stays disabled until a row is clicked, so closing always has a user to set as
			// current.
			this.btnClose.Enabled = false;
			this.pnlData.Enabled = false;

			// The Tops are read here, before any handler moves a control, so they are the designer
			// values. Label and box pairs sit at 11 and 27, 63 and 79, 115 and 131, 167 and 183,
			// 219 and 235, and 271 and 287.
			this.fieldsOriginalPosition[0] = this.lblUserIDLabel.Top;
			this.fieldsOriginalPosition[1] = this.tbUserID.Top;
			this.fieldsOriginalPosition[2] = this.lblDescriptionLabel.Top;
			this.fieldsOriginalPosition[3] = this.tbDescription.Top;
			this.fieldsOriginalPosition[4] = this.lblUserLevel.Top;
			this.fieldsOriginalPosition[5] = this.cbUserLevel.Top;
			this.fieldsOriginalPosition[6] = this.lblCurrentPassword.Top;
			this.fieldsOriginalPosition[7] = this.tbCurrentPassword.Top;
			this.fieldsOriginalPosition[8] = this.lblNewPassword.Top;
			this.fieldsOriginalPosition[9] = this.tbNewPassword.Top;
			this.fieldsOriginalPosition[10] = this.lblConfirmNewPassword.Top;
			this.fieldsOriginalPosition[11] = this.tbConfirmNewPassword.Top;
			this.fieldsOriginalPosition[12] = this.btnAdd.Top;

			// Only levels with an ID above ADMIN go into the combo. Apply reads SelectedIndex
			// rather than the text, mapping index 0 to MASTER and any other index to STANDARD. The
			// order GetLevels returns therefore decides what each entry means.
			USER_LEVEL.INFO[] levelsArray = USER_LEVEL.GetLevels();
			if (levelsArray != null)
			{
				for (int count = 0; count < levelsArray.Length; count++)
				{
					if (levelsArray[count].ID > USER_LEVEL.ADMIN)
					{
						this.cbUserLevel.Items.Add(levelsArray[count].Description);
					}
				}
			}

			if (eveData != null)
			{
				User[] users = eveData.Users;
				if (users != null)
				{
					// An exception while filling ends the loop. The rows added before it stay, and
					// the form still opens.
					try
					{
						for (int count = 0; count < users.Length; count++)
						{
							// Levels are compared as numbers. A row is listed when its level is
							// not below the logged user's own, when the logged user is ADMIN, or
							// when the row is the logged user's own login.
							if (users[count].Level >= eveData.LoggedUser.Level ||
								eveData.LoggedUser.Level == USER_LEVEL.ADMIN ||
								eveData.LoggedUser.Login.Equals(users[count].Login))
							{
								object[] gridRow = new object[1];
								// The cells are Login, Description and Level, all as text. The
								// hidden Level column is parsed back with Convert.ToInt16 on a
								// cell click, so it must hold a plain number.
								gridRow[0] = new string[] { users[count].Login, users[count].Description, users[count].Level.ToString() };
								this.users.Rows.Add((string[])gridRow[0]);
								gridRow = null;
							}
						}
					}
					catch { }
				}
				// This is captured once. btnDelete_Click refuses to remove this login even after
				// other users are selected.
				this.currentUIUser = eveData.CurrentUser != null ? eveData.CurrentUser.Login : null;
			}
			// Starts with no row selected, so the details panel stays empty and disabled until a
			// row is clicked.
			if (this.users.SelectedRows != null && this.users.SelectedRows.Count > 0)
			{
				this.users.SelectedRows[0].Selected = false;
			}

			//Managing translations...
			if (LANGUAGES.GetTranslation((string)this.lblUsersList.Tag) != null)
			{
				this.lblUsersList.Text = LANGUAGES.GetTranslation((string)this.lblUsersList.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblUserDetails.Tag) != null)
			{
				this.lblUserDetails.Text = LANGUAGES.GetTranslation((string)this.lblUserDetails.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblUserIDLabel.Tag) != null)
			{
				this.lblUserIDLabel.Text = LANGUAGES.GetTranslation((string)this.lblUserIDLabel.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblDescriptionLabel.Tag) != null)
			{
				this.lblDescriptionLabel.Text = LANGUAGES.GetTranslation((string)this.lblDescriptionLabel.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblUserLevel.Tag) != null)
			{
				this.lblUserLevel.Text = LANGUAGES.GetTranslation((string)this.lblUserLevel.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblCurrentPassword.Tag) != null)
			{
				this.lblCurrentPassword.Text = LANGUAGES.GetTranslation((string)this.lblCurrentPassword.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblNewPassword.Tag) != null)
			{
				this.lblNewPassword.Text = LANGUAGES.GetTranslation((string)this.lblNewPassword.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.lblConfirmNewPassword.Tag) != null)
			{
				this.lblConfirmNewPassword.Text = LANGUAGES.GetTranslation((string)this.lblConfirmNewPassword.Tag);
			}
			// The icon buttons have a blank Text, so their translation becomes the tooltip
			// instead.
			if (LANGUAGES.GetTranslation((string)this.btnClone.Tag) != null)
			{
				this.btnClone.Tooltip = LANGUAGES.GetTranslation((string)this.btnClone.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnDelete.Tag) != null)
			{
				this.btnDelete.Tooltip = LANGUAGES.GetTranslation((string)this.btnDelete.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnAdd.Tag) != null)
			{
				this.btnAdd.Tooltip = LANGUAGES.GetTranslation((string)this.btnAdd.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnCancel.Tag) != null)
			{
				this.btnCancel.Text = LANGUAGES.GetTranslation((string)this.btnCancel.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnOk.Tag) != null)
			{
				this.btnOk.Text = LANGUAGES.GetTranslation((string)this.btnOk.Tag);
			}
			if (LANGUAGES.GetTranslation((string)this.btnClose.Tag) != null)
			{
				this.btnClose.Text = LANGUAGES.GetTranslation((string)this.btnClose.Tag);
			}
			// Column headers have no Tag, so their keys are given here directly. They are the same
			// keys as lblDescriptionLabel and lblUserIDLabel.
			if (LANGUAGES.GetTranslation("31") != null)
			{
				this.Description.HeaderText = LANGUAGES.GetTranslation("31");
			}
			if (LANGUAGES.GetTranslation("21") != null)
			{
				this.userID.HeaderText = LANGUAGES.GetTranslation("21");
			}
		}

		/// <summary>
		/// Runs its refusals in order: no selection, not enough rank, last listed row, the admin
		/// login, the current user, then the confirmation. Only after all of these does it ask
		/// eveData to remove the login.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.users.SelectedRows.Count == 0)
			{
				Message.Show(LANGUAGES.GetTranslation("1030") != null ?
					LANGUAGES.GetTranslation("1030") : "You must select an user!", Message.MessageButtons.OK);
				return;
			}
			// Arrow keys move the selection without a cell click, so the rights that users_CellClick
			// gives btnDelete are checked again for the selected row.
			if (this.eveData.LoggedUser.Level >= Convert.ToInt16(this.users.SelectedRows[0].Cells["Level"].Value.ToString()))
			{
				return;
			}
			// This counts only the rows listed for the logged user, not every stored user.
			if (this.users.Rows.Count == 1)
			{
				Message.Show(LANGUAGES.GetTranslation("1031") != null ?
					LANGUAGES.GetTranslation("1031") : "You can't remove last user!", Message.MessageButtons.OK);
				return;
			}
			// The comparison is exact and case-sensitive, so only the login spelled "admin" is
			// protected here.
			if ("admin".Equals(this.users.SelectedRows[0].Cells["userID"].Value.ToString()))
			{
				Message.Show(LANGUAGES.GetTranslation("1032") != null ?
					LANGUAGES.GetTranslation("1032") : "'admin' is a special user and can't be removed!", Message.MessageButtons.OK);
				return;
			}
			if (this.currentUIUser != null &&
				this.currentUIUser.Equals(this.users.SelectedRows[0].Cells["userID"].Value.ToString()))
			{
				Message.Show(LANGUAGES.GetTranslation("1033") != null ?
					LANGUAGES.GetTranslation("1033") : "You can't remove current user!", Message.MessageButtons.OK);
				return;
			}
			// Only a Cancel result stops here. Any other result goes on to remove the user.
			if (Message.Show(LANGUAGES.GetTranslation("1034") != null ?
				LANGUAGES.GetTranslation("1034") : "Remove selected user '%s'?", new object[] { this.users.SelectedRows[0].Cells["userID"].Value.ToString() }) == DialogResult.Cancel)
			{
				return;
			}
			try
			{
				// The login comes from the selected row. The grid row is removed only when the
				// store reports success.
				if (this.eveData.RemoveUser(this.users.SelectedRows[0].Cells["userID"].Value.ToString()))
				{
					// Clearing the selection matches the reset below, which disables every button
					// that needs a selected row.
					this.users.Rows.RemoveAt(this.users.SelectedRows[0].Index);
					this.users.ClearSelection();
				}
				else
				{
					// A false return shows eveData.ErrorMessage, while a thrown exception shows
					// its own message. Either way the row stays.
					Message.Show(LANGUAGES.GetTranslation("1035") != null ?
						LANGUAGES.GetTranslation("1035") : "Can't remove selected user!\r\n%s", Message.MessageButtons.OK, new object[] { eveData.ErrorMessage });
					return;
				}
			}
			catch (Exception ex)
			{
				Message.Show(LANGUAGES.GetTranslation("1035") != null ?
					LANGUAGES.GetTranslation("1035") : "Can't remove selected user!\r\n%s", Message.MessageButtons.OK, new object[] { ex.Message });
				return;
			}
			// Returns the form to the no-selection state that the constructor sets up.
			this.btnAdd.Enabled = this.eveData.LoggedUser.Level != USER_LEVEL.STANDARD;
			this.btnDelete.Enabled = false;
			this.btnClone.Enabled = false;
			this.btnClose.Enabled = false;
			this.pnlData.Enabled = false;
			this.tbUserID.Text = "";
			this.tbDescription.Text = "";
			this.tbCurrentPassword.Text = "";
			this.tbNewPassword.Text = "";
			this.tbConfirmNewPassword.Text = "";
			this.lblDescription.Text = "";
			this.lblUserID.Text = "";
			this.lblLevel.Text = "";
		}

		/// <summary>
		/// Proposes a copy of the selected user as a new pending row. Nothing is stored until Apply
		/// succeeds.
		/// </summary>
		private void btnClone_Click(object sender, EventArgs e)
		{
			if (this.users.SelectedRows.Count == 0)
			{
				Message.Show(LANGUAGES.GetTranslation("1030") != null ?
					LANGUAGES.GetTranslation("1030") : "You must select an user!", Message.MessageButtons.OK);
				return;
			}
			// The rights that users_CellClick gives btnClone, checked for the selected row as in btnDelete_Click.
			short user_level = Convert.ToInt16(this.users.SelectedRows[0].Cells["Level"].Value.ToString());
			// For example, a MASTER selecting another row with the same level value returns here
			// without a message, while an ADMIN may clone any listed row.
			if (!(this.eveData.LoggedUser.Level < user_level || this.eveData.LoggedUser.Level == USER_LEVEL.ADMIN))
			{
				return;
			}
			if (Message.Show(LANGUAGES.GetTranslation("1036") != null ?
				LANGUAGES.GetTranslation("1036") : "Clone selected user '%s'?", Message.MessageButtons.YesNo, new object[] { this.users.SelectedRows[0].Cells["userID"].Value.ToString() }) == DialogResult.No)
			{
				return;
			}
			// Works on a copy, so the stored user is unchanged until Apply adds a new one.
			string login = this.users.SelectedRows[0].Cells["userID"].Value.ToString();
			// GetUser returns null when the login is not found, which leads to the error below.
			this.clonedUser = this.eveData.GetUser(login) != null ? this.eveData.GetUser(login).Clone() : null;
			if (this.clonedUser == null)
			{
				Message.Show(LANGUAGES.GetTranslation("1037") != null ?
					LANGUAGES.GetTranslation("1037") : "Unknown error!\r\nOperation cancelled.", Message.MessageButtons.OK);
				this.clonedUser = null;
				return;
			}
			try
			{
				// A clone of ADMIN is made MASTER, so cloning never creates a second ADMIN.
				if (this.clonedUser.Level == USER_LEVEL.ADMIN)
				{
					this.clonedUser.Level = USER_LEVEL.MASTER;
				}
				object[] gridRow = new object[1];
				// The " - Copy" login and the parenthesised description are only proposals. Apply
				// checks them like any new user.
				gridRow[0] = new string[] { clonedUser.Login + " - Copy", "(" + clonedUser.Description + ")", clonedUser.Level.ToString() };
				// The copy is appended at the end of the grid and selected, so Apply and Cancel
				// find it as SelectedRows[0].
				int row_index = this.users.Rows.Add((string[])gridRow[0]);
				this.users.ClearSelection();
				this.users.Rows[row_index].Selected = true;
				gridRow = null;

				// The text boxes and the header labels show the same proposal. lblLevel shows the
				// level after the ADMIN-to-MASTER change.
				this.tbDescription.Text = "(" + clonedUser.Description + ")";
				this.tbUserID.Text = clonedUser.Login + " - Copy";
				this.lblLevel.Text = USER_LEVEL.GetLevel(clonedUser.Level).Description;
				this.lblDescription.Text = this.tbDescription.Text;
				this.lblUserID.Text = this.tbUserID.Text;

				// newUser makes Cancel drop this row and Apply add it. clonedUser is kept until
				// then to carry Level and UI.
				this.newUser = true;
				this.btnCancel.Enabled = true;
				this.btnDelete.Enabled = false;
				this.btnAdd.Enabled = false;
				this.btnClone.Enabled = false;
				this.btnClose.Enabled = false;
				// The grid is locked, so the pending row stays the selected one for Apply and
				// Cancel.
				this.users.Enabled = false;

				// The user ID row is shown so the proposed login can be edited. The current
				// password is hidden because the copy has no stored password to check against.
				this.lblUserIDLabel.Visible = true;
				this.tbUserID.Visible = true;
				this.lblCurrentPassword.Visible = false;
				this.tbCurrentPassword.Visible = false;

				// Description moves up to slots 2-3 and the password rows take slots 4-7, leaving
				// the buttons at slot 8.
				this.lblDescriptionLabel.Top = this.fieldsOriginalPosition[2];
				this.tbDescription.Top = this.fieldsOriginalPosition[3];
				// With the designer Tops, new password lands at 115 and 131, confirm at 167 and
				// 183, and Cancel and Apply at 219.
				this.lblNewPassword.Top = this.fieldsOriginalPosition[4];
				this.tbNewPassword.Top = this.fieldsOriginalPosition[5];
				this.lblConfirmNewPassword.Top = this.fieldsOriginalPosition[6];
				this.tbConfirmNewPassword.Top = this.fieldsOriginalPosition[7];
				this.btnCancel.Top = this.fieldsOriginalPosition[8];
				this.btnOk.Top = this.fieldsOriginalPosition[8];

				this.tbUserID.Enabled = true;
				this.pnlData.Enabled = true;
				this.tbUserID.Focus();
			}
			catch (Exception ex)
			{
				Message.Show(LANGUAGES.GetTranslation("1039") != null ?
					LANGUAGES.GetTranslation("1039") : "Can't cloning user!\r\n%s", Message.MessageButtons.OK, new object[] { ex.Message });
				this.btnCancel.Enabled = false;
				return;
			}
		}

		/// <summary>
		/// Opens a placeholder row for a new user and shows the fields a new user needs. The user
		/// is created only by Apply.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The header labels are cleared because the placeholder is not a stored user.
			this.lblDescription.Text = "";
			this.lblUserID.Text = "";
			this.lblLevel.Text = "";
			try
			{
				object[] gridRow = new object[1];
				// This is a placeholder row that Apply fills in or Cancel removes.
				gridRow[0] = new string[] { DEFAULT_USER_ID, DEFAULT_USER_DESCRIPTION, USER_LEVEL.GetDefaultLevel().ToString() };
				int row_index = this.users.Rows.Add((string[])gridRow[0]);
				this.users.ClearSelection();
				this.users.Rows[row_index].Selected = true;
				gridRow = null;
			}
			catch (Exception ex)
			{
				// If adding the row fails, the rest of the form state is left unchanged.
				Message.Show(LANGUAGES.GetTranslation("1040") != null ?
					LANGUAGES.GetTranslation("1040") : "Can't add new user!\r\nCheck data and retry.\r\n%s", Message.MessageButtons.OK, new object[] { ex.Message });
				this.btnCancel.Enabled = false;
				return;
			}
			this.btnCancel.Enabled = true;
			this.btnAdd.Enabled = false;
			this.btnClone.Enabled = false;
			this.btnDelete.Enabled = false;
			this.btnClose.Enabled = false;
			// The text boxes get the same defaults as the placeholder row, and all password boxes
			// are emptied.
			this.tbUserID.Text = DEFAULT_USER_ID;
			this.tbDescription.Text = DEFAULT_USER_DESCRIPTION;
			this.tbCurrentPassword.Text = "";
			this.tbNewPassword.Text = "";
			this.tbConfirmNewPassword.Text = "";
			this.newUser = true;
			// Locking the grid keeps the placeholder selected until Apply or Cancel.
			this.users.Enabled = false;

			// Only ADMIN may choose a level. Otherwise Apply sets STANDARD.
			bool visible = eveData.LoggedUser.Level == USER_LEVEL.ADMIN;
			this.lblUserLevel.Visible = visible;
			this.cbUserLevel.Visible = visible;
			// This preselects the first entry, which Apply turns into MASTER when the combo is
			// visible.
			this.cbUserLevel.SelectedIndex = 0;
			// With the level row shown, new password takes slots 6-7, confirm 8-9 and the buttons
			// slot 10. Without it they start at 4, so the hidden level row and the new password
			// share slots 4-5.
			int index = this.lblUserLevel.Visible ? 6 : 4;

			this.lblUserIDLabel.Visible = true;
			this.tbUserID.Visible = true;
			this.lblCurrentPassword.Visible = false;
			this.tbCurrentPassword.Visible = false;
			this.lblNewPassword.Visible = true;
			this.tbNewPassword.Visible = true;
			this.lblConfirmNewPassword.Visible = true;
			this.tbConfirmNewPassword.Visible = true;
			this.tbUserID.Enabled = true;
			this.pnlData.Enabled = true;

			this.lblDescriptionLabel.Top = this.fieldsOriginalPosition[2];
			this.tbDescription.Top = this.fieldsOriginalPosition[3];
			// The level row always takes slots 4-5, even when it is hidden.
			this.lblUserLevel.Top = this.fieldsOriginalPosition[4];
			this.cbUserLevel.Top = this.fieldsOriginalPosition[5];
			// For example, for an ADMIN index starts at 6, putting new password at 167 and 183,
			// confirm at 219 and 235 and the buttons at 271. For anyone else it starts at 4,
			// giving 115 and 131, 167 and 183, and 219.
			this.lblNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.lblConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.btnCancel.Top = this.fieldsOriginalPosition[index++];
			// Apply always sits level with Cancel.
			this.btnOk.Top = this.btnCancel.Top;
			this.tbUserID.Focus();
		}

		/// <summary>
		/// Loads the clicked row into the detail panel for editing. It also sets which buttons and
		/// password boxes apply, and restacks the fields.
		/// </summary>
		private void users_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.users.SelectedRows.Count == 0)
			{
				return;
			}
			// The grid is disabled while a row is pending, so a click here never abandons an add
			// or clone.
			this.newUser = false;
			bool admin_user = eveData.LoggedUser.Level == USER_LEVEL.ADMIN;
			bool master_user = eveData.LoggedUser.Level == USER_LEVEL.MASTER;
			// The logged user's own row is recognised by comparing the login text with
			// LoggedUser.Login.
			bool logged_user = this.users.SelectedRows[0].Cells["UserID"].Value.ToString().Equals(eveData.LoggedUser.Login);
			// True when the row is a MASTER other than the logged user.
			bool other_master_user = USER_LEVEL.MASTER.ToString().Equals(this.users.SelectedRows[0].Cells["Level"].Value.ToString()) && !logged_user;
			short user_level = Convert.ToInt16(this.users.SelectedRows[0].Cells["Level"].Value.ToString());

			// lblLevel shows the description that GetLevel gives for the row's level.
			this.lblLevel.Text = USER_LEVEL.GetLevel(user_level).Description;

			// Delete needs a strictly greater level value than the logged user's, so nobody can
			// delete a row at their own level, their own row included. Clone also allows that case
			// for ADMIN.
			this.btnClone.Enabled = eveData.LoggedUser.Level < user_level || eveData.LoggedUser.Level == USER_LEVEL.ADMIN;
			this.btnDelete.Enabled = eveData.LoggedUser.Level < user_level;
			this.btnAdd.Enabled = this.eveData.LoggedUser.Level != USER_LEVEL.STANDARD;
			this.btnClose.Enabled = true;
			this.btnCancel.Enabled = false;
			// tbUserID is disabled and hidden below, but it still carries the login that
			// btnOk_Click looks up.
			this.tbUserID.Text = this.users.SelectedRows[0].Cells["UserID"].Value.ToString();
			this.tbDescription.Text = this.users.SelectedRows[0].Cells["Description"].Value.ToString();
			this.lblDescription.Text = this.tbDescription.Text;
			this.lblUserID.Text = this.tbUserID.Text;
			this.tbCurrentPassword.Text = "";
			this.tbNewPassword.Text = "";
			this.tbConfirmNewPassword.Text = "";
			this.tbUserID.Enabled = false;

			// The current password is asked for as follows: an ADMIN only when editing themselves,
			// a MASTER for themselves and for other MASTER rows, and anyone else always. The
			// visibility set here decides which branch of btnOk_Click runs.
			if (admin_user)
			{
				this.lblCurrentPassword.Visible = logged_user;
				this.tbCurrentPassword.Visible = logged_user;
			}
			else if (master_user)
			{
				this.lblCurrentPassword.Visible = logged_user ? true : other_master_user;
				this.tbCurrentPassword.Visible = logged_user ? true : other_master_user;
			}
			else
			{
				this.lblCurrentPassword.Visible = true;
				this.tbCurrentPassword.Visible = true;
			}
			// With the current password shown, the new password row takes slots 4-5, confirm takes
			// 6-7 and the buttons take slot 8. With it hidden, everything starts at slot 2, so new
			// password is at 2-3, confirm at 4-5 and the buttons at 6.
			int index = this.lblCurrentPassword.Visible ? 4 : 2;

			this.lblNewPassword.Visible = true;
			this.tbNewPassword.Visible = true;
			this.lblUserIDLabel.Visible = false;
			this.tbUserID.Visible = false;
			this.cbUserLevel.Visible = false;
			this.lblUserLevel.Visible = false;

			// The user ID and level rows are hidden, so description moves up to slots 0-1. The
			// current password takes slots 2-3 whether it is shown or not.
			this.lblDescriptionLabel.Top = this.fieldsOriginalPosition[0];
			this.tbDescription.Top = this.fieldsOriginalPosition[1];
			this.lblCurrentPassword.Top = this.fieldsOriginalPosition[2];
			this.tbCurrentPassword.Top = this.fieldsOriginalPosition[3];
			// With the designer Tops, a shown current password puts new password at 115 and 131,
			// confirm at 167 and 183 and the buttons at 219. A hidden one gives 63 and 79, 115 and
			// 131, and 167.
			this.lblNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.lblConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.btnCancel.Top = this.fieldsOriginalPosition[index++];
			this.btnOk.Top = this.btnCancel.Top;
			this.pnlData.Enabled = true;
			this.tbDescription.Focus();
		}

		/// <summary>
		/// Applies the panel in three phases. First come checks shared by both modes, then the
		/// checks for a new user or for an edit, then the write through eveData. It ends with the
		/// same refresh as a cell click.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// With no selected row there is nothing to apply, so it returns without a message.
			if (this.users.SelectedRows.Count == 0)
			{
				return;
			}
			// Close stays disabled after any failed check. It is turned back on only by a
			// successful apply or a new row click.
			this.btnClose.Enabled = false;
			// The text is not trimmed, so a login made of spaces passes this check.
			if (this.tbUserID.Text != null && "".Equals(this.tbUserID.Text))
			{
				Message.Show(LANGUAGES.GetTranslation("1041") != null ?
					LANGUAGES.GetTranslation("1041") : "You must specify a valid user name", Message.MessageButtons.OK);
				this.tbUserID.Focus();
				return;
			}
			// These logins are refused for both new and edited users.
			if ("__eve_event__".Equals(this.tbUserID.Text) || "__energy_user__".Equals(this.tbUserID.Text) || "root".Equals(this.tbUserID.Text))
			{
				Message.Show(LANGUAGES.GetTranslation("1042") != null ?
					LANGUAGES.GetTranslation("1042") : "This user name is not allowed!", Message.MessageButtons.OK);
				this.tbUserID.Focus();
				return;
			}
			if (this.newUser)
			{
				// The duplicate check applies only to new users, since edits cannot change the
				// login.
				if (this.eveData.GetUser(this.tbUserID.Text) != null)
				{
					Message.Show(LANGUAGES.GetTranslation("1043") != null ?
						LANGUAGES.GetTranslation("1043") : "User ID '%s' already exists!", Message.MessageButtons.OK, new object[] { this.tbUserID.Text });
					this.tbUserID.Focus();
					return;
				}
				if (this.cbUserLevel.Visible == true && this.cbUserLevel.SelectedIndex == -1)
				{
					Message.Show(LANGUAGES.GetTranslation("1044") != null ?
						LANGUAGES.GetTranslation("1044") : "You must select a valid user level", Message.MessageButtons.OK);
					this.cbUserLevel.Focus();
					return;
				}
				// Only an empty new password is refused. Any non-empty text, even a single space,
				// is accepted if confirm matches it.
				if (this.tbNewPassword.Text == null || "".Equals(this.tbNewPassword.Text))
				{
					Message.Show(LANGUAGES.GetTranslation("1045") != null ?
						LANGUAGES.GetTranslation("1045") : "You must specify a valid password", Message.MessageButtons.OK);
					this.tbNewPassword.Focus();
					return;
				}
				// The comparison is exact, so "abc" against "abc " is refused.
				if (!this.tbNewPassword.Text.Equals(this.tbConfirmNewPassword.Text))
				{
					Message.Show(LANGUAGES.GetTranslation("1015") != null ?
						LANGUAGES.GetTranslation("1015") : "Password doesn't match", Message.MessageButtons.OK);
					this.tbNewPassword.Focus();
					return;
				}
			}
			else
			{
				// If the login is not found, none of the edit checks run.
				if (this.eveData.GetUser(this.tbUserID.Text) != null)
				{
					if (this.cbUserLevel.Visible == true && this.cbUserLevel.SelectedIndex == -1)
					{
						Message.Show(LANGUAGES.GetTranslation("1044") != null ?
							LANGUAGES.GetTranslation("1044") : "You must select a valid user level", Message.MessageButtons.OK);
						this.cbUserLevel.Focus();
						return;
					}
					// If the current password is shown, a password change needs it to equal the
					// stored Password and needs new and confirm to match. If all three are empty,
					// only the description is saved. A new password with no current one is
					// refused.
					if (this.tbCurrentPassword.Visible)
					{
						// Any text in the current password box commits to a password change. A
						// wrong value in any of the three boxes gives the same 'doesn't match'
						// message, and focus goes to the current password.
						if (this.tbCurrentPassword.Text != null && !"".Equals(this.tbCurrentPassword.Text))
						{
							// The typed current password is checked against the stored Password of
							// the user being edited, not of the logged user.
							if (this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) && this.tbNewPassword.Text.Equals(this.tbConfirmNewPassword.Text) && this.tbCurrentPassword.Text.Equals(this.eveData.GetUser(this.tbUserID.Text).Password))
							{
								Message.Show(LANGUAGES.GetTranslation("1046") != null ?
									LANGUAGES.GetTranslation("1046") : "New password installed!", Message.MessageButtons.OK);
							}
							else
							{
								Message.Show(LANGUAGES.GetTranslation("1015") != null ?
									LANGUAGES.GetTranslation("1015") : "Password doesn't match!", Message.MessageButtons.OK);
								this.tbCurrentPassword.Focus();
								return;
							}
						}
						else if (this.tbNewPassword.Text != null && "".Equals(this.tbNewPassword.Text) && this.tbConfirmNewPassword.Text != null && "".Equals(this.tbConfirmNewPassword.Text))
						{//OK path
							Message.Show(LANGUAGES.GetTranslation("1047") != null ?
								LANGUAGES.GetTranslation("1047") : "Change submitted!", Message.MessageButtons.OK);
						}
						else if (this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) ||
							this.tbConfirmNewPassword.Text != null && !"".Equals(this.tbConfirmNewPassword.Text))
						{
							// For example, new "abc" and confirm "abc" with an empty current
							// password end here. Nothing is saved, not even the description.
							Message.Show(LANGUAGES.GetTranslation("1016") != null ?
								LANGUAGES.GetTranslation("1016") : "To change password you must specify 'current password'!", Message.MessageButtons.OK);
							this.tbCurrentPassword.Focus();
							return;
						}
					}
					else
					{
						// With the current password hidden, no old password is needed. All-empty
						// saves the description only. Otherwise new must be non-empty and equal to
						// confirm, so new "abc" with confirm "abd" is refused.
						if (this.tbNewPassword.Text != null && "".Equals(this.tbNewPassword.Text) && this.tbConfirmNewPassword.Text != null && "".Equals(this.tbConfirmNewPassword.Text))
						{//OK path
							Message.Show(LANGUAGES.GetTranslation("1047") != null ?
								LANGUAGES.GetTranslation("1047") : "Change submitted!", Message.MessageButtons.OK);
						}
						else if (this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text) && this.tbNewPassword.Text.Equals(this.tbConfirmNewPassword.Text))
						{
							Message.Show(LANGUAGES.GetTranslation("1046") != null ?
								LANGUAGES.GetTranslation("1046") : "New password installed!", Message.MessageButtons.OK);
						}
						else
						{
							Message.Show(LANGUAGES.GetTranslation("1015") != null ?
								LANGUAGES.GetTranslation("1015") : "Password doesn't match!", Message.MessageButtons.OK);
							this.tbCurrentPassword.Focus();
							return;
						}
					}
				}
			}
			if (this.newUser)
			{
				// The User is built from the three text boxes, and its level is set just below.
				User user = new User(this.tbUserID.Text, this.tbNewPassword.Text, this.tbDescription.Text);
				if (clonedUser != null)
				{
					// A clone keeps the source's Level and UI. clonedUser is cleared so a later
					// plain add is not treated as a clone.
					user.Level = clonedUser.Level;
					user.UI = clonedUser.UI;
					clonedUser = null;
				}
				else
				{
					if (this.cbUserLevel.Visible == true)
					{
						// Index 0 means MASTER, and any other index means STANDARD.
						user.Level = this.cbUserLevel.SelectedIndex == 0 ? USER_LEVEL.MASTER : USER_LEVEL.STANDARD;
					}
					else
					{
						user.Level = USER_LEVEL.STANDARD;
					}
				}
				// When AddUser fails, newUser stays true and the grid stays locked. The user can
				// then correct the data and Apply again, or Cancel.
				if (!this.eveData.AddUser(user))
				{
					Message.Show(LANGUAGES.GetTranslation("1040") != null ?
						LANGUAGES.GetTranslation("1040") : "Can't add new user!\r\nCheck data and retry.", Message.MessageButtons.OK);
					this.tbUserID.Focus();
					return;
				}
			}
			else
			{
				// An empty new password keeps the old one, while the description is always written
				// back.
				if (this.tbNewPassword.Text != null && !"".Equals(this.tbNewPassword.Text))
				{
					this.eveData.GetUser(this.tbUserID.Text).Password = this.tbNewPassword.Text;
				}
				this.eveData.GetUser(this.tbUserID.Text).Description = this.tbDescription.Text;
			}
			// Clearing newUser and unlocking the grid ends a pending add or clone. From here the
			// row is handled as an existing user.
			this.newUser = false;
			this.tbUserID.Enabled = false;
			this.users.Enabled = true;
			// The row is written from the text boxes, and its Level cell is read back from
			// eveData. The cell then shows the level actually stored rather than the default level
			// the placeholder row was given.
			this.users.Rows[this.users.SelectedRows[0].Index].Cells["UserID"].Value = this.tbUserID.Text;
			this.users.Rows[this.users.SelectedRows[0].Index].Cells["Description"].Value = this.tbDescription.Text;
			this.users.Rows[this.users.SelectedRows[0].Index].Cells["Level"].Value = this.eveData.GetUser(this.tbUserID.Text).Level.ToString();

			bool admin_user = eveData.LoggedUser.Level == USER_LEVEL.ADMIN;
			bool master_user = eveData.LoggedUser.Level == USER_LEVEL.MASTER;
			bool logged_user = this.users.SelectedRows[0].Cells["UserID"].Value.ToString().Equals(eveData.LoggedUser.Login);
			short user_level = Convert.ToInt16(this.users.SelectedRows[0].Cells["Level"].Value.ToString());
			// Here the MASTER test compares numbers, while users_CellClick compares the cell text.
			// They agree as long as the cell holds Level.ToString().
			bool other_master_user = USER_LEVEL.MASTER == user_level && !logged_user;

			this.lblDescription.Text = this.tbDescription.Text;
			this.lblUserID.Text = this.tbUserID.Text;
			this.lblLevel.Text = USER_LEVEL.GetLevel(user_level).Description;

			this.btnClone.Enabled = eveData.LoggedUser.Level < user_level || eveData.LoggedUser.Level == USER_LEVEL.ADMIN;
			this.btnDelete.Enabled = eveData.LoggedUser.Level < user_level;
			this.btnAdd.Enabled = this.eveData.LoggedUser.Level != USER_LEVEL.STANDARD;
			this.btnCancel.Enabled = false;
			this.btnClose.Enabled = true;
			// The fields are reloaded from the grid row just written, the same as after a cell
			// click.
			this.tbUserID.Text = this.users.SelectedRows[0].Cells["UserID"].Value.ToString();
			this.tbDescription.Text = this.users.SelectedRows[0].Cells["Description"].Value.ToString();
			this.lblDescription.Text = this.tbDescription.Text;
			this.lblUserID.Text = this.tbUserID.Text;
			this.tbCurrentPassword.Text = "";
			this.tbNewPassword.Text = "";
			this.tbConfirmNewPassword.Text = "";
			this.tbUserID.Enabled = false;
			// This repeats the visibility and layout steps of users_CellClick, so a change to one
			// needs the same change in the other.
			if (admin_user)
			{
				this.lblCurrentPassword.Visible = logged_user;
				this.tbCurrentPassword.Visible = logged_user;
			}
			else if (master_user)
			{
				this.lblCurrentPassword.Visible = logged_user ? true : other_master_user;
				this.tbCurrentPassword.Visible = logged_user ? true : other_master_user;
			}
			else
			{
				this.lblCurrentPassword.Visible = true;
				this.tbCurrentPassword.Visible = true;
			}
			int index = this.lblCurrentPassword.Visible ? 4 : 2;
			this.lblNewPassword.Visible = true;
			this.tbNewPassword.Visible = true;
			this.lblUserIDLabel.Visible = false;
			this.tbUserID.Visible = false;
			this.cbUserLevel.Visible = false;
			this.lblUserLevel.Visible = false;

			this.lblDescriptionLabel.Top = this.fieldsOriginalPosition[0];
			this.tbDescription.Top = this.fieldsOriginalPosition[1];
			this.lblCurrentPassword.Top = this.fieldsOriginalPosition[2];
			this.tbCurrentPassword.Top = this.fieldsOriginalPosition[3];
			this.lblNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.lblConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.tbConfirmNewPassword.Top = this.fieldsOriginalPosition[index++];
			this.btnCancel.Top = this.fieldsOriginalPosition[index++];
			this.btnOk.Top = this.btnCancel.Top;
			// The panel stays enabled for further edits of the same row.
			this.pnlData.Enabled = true;
			this.tbDescription.Focus();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// An empty grid and a grid with no selection get the same message.
			if (this.users.Rows.Count == 0)
			{
				Message.Show(LANGUAGES.GetTranslation("1030") != null ?
					LANGUAGES.GetTranslation("1030") : "You must select an user!", Message.MessageButtons.OK);
				return;
			}
			if (this.users.SelectedRows.Count == 0)
			{
				Message.Show(LANGUAGES.GetTranslation("1030") != null ?
					LANGUAGES.GetTranslation("1030") : "You must select an user!", Message.MessageButtons.OK);
				return;
			}
			if (this.users.Rows.Count != 0 && this.users.SelectedRows.Count != 0)
			{
				// The selected row's login becomes the current user. This is the only place the
				// dialog changes it.
				this.eveData.SetCurrentUser(this.users.SelectedRows[0].Cells["UserID"].Value.ToString());
			}
			else
			{
				this.eveData.DeselectCurrentUser();
			}
			// Must be set before Close, or ManageUsers_FormClosing cancels the close.
			this.canClose = true;
			// Hides the form at once, before it finishes closing.
			this.Opacity = 0;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only a pending added or cloned row is removed. For an existing user, Cancel does
			// nothing.
			if (this.newUser && this.users.SelectedRows.Count > 0)
			{
				try
				{
					this.users.Rows.RemoveAt(this.users.SelectedRows[0].Index);
					this.lblDescription.Text = "";
					this.tbUserID.Text = "";
					this.tbDescription.Text = "";
					this.lblUserID.Text = "";
					this.tbCurrentPassword.Text = "";
					this.tbNewPassword.Text = "";
					this.tbConfirmNewPassword.Text = "";
					this.newUser = false;
					this.users.Enabled = true;
					this.pnlData.Enabled = false;
					// Clone, Delete and Close stay disabled until a row is clicked, because
					// nothing is selected now.
					this.btnAdd.Enabled = this.eveData.LoggedUser.Level != USER_LEVEL.STANDARD;
					// Dropping the clone keeps its Level and UI from reaching a later add.
					this.clonedUser = null;
				}
				catch (Exception ex)
				{
					Message.Show(LANGUAGES.GetTranslation("1048") != null ?
						LANGUAGES.GetTranslation("1048") : "Can't remove new user\r\n%s", Message.MessageButtons.OK, new object[] { ex.Message });
				}
			}
		}

		/// <summary>
		/// A double-click runs the same path as the Close button, so it also sets the current user.
		/// The null EventArgs is never read there.
		/// </summary>
		private void users_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.btnClose_Click(this.btnClose, null);
		}

		private void ManageUsers_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close that does not come through btnClose_Click is cancelled, so the dialog
			// cannot be dismissed without choosing a user.
			if (!this.canClose)
			{
				e.Cancel = true;
			}
		}

		#region MANAGED CODE
		/// <summary>
		/// Standard form disposal. components is disposed only when it is set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		/// <summary>
		/// Designer layout. MultiSelect false with FullRowSelect lets at most one row be selected,
		/// which every handler reads as SelectedRows[0]. The Level column is read-only and hidden,
		/// and each control's Tag is the translation key the constructor looks up.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageUsers));
			this.users = new System.Windows.Forms.DataGridView();
			this.userID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblUserIDLabel = new System.Windows.Forms.Label();
			this.lblDescriptionLabel = new System.Windows.Forms.Label();
			this.lblCurrentPassword = new System.Windows.Forms.Label();
			this.lblNewPassword = new System.Windows.Forms.Label();
			this.lblConfirmNewPassword = new System.Windows.Forms.Label();
			this.tbUserID = new System.Windows.Forms.TextBox();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.tbCurrentPassword = new System.Windows.Forms.TextBox();
			this.tbNewPassword = new System.Windows.Forms.TextBox();
			this.tbConfirmNewPassword = new System.Windows.Forms.TextBox();
			this.btnCancel = new vCommonTools.vButton();
			this.btnClone = new vCommonTools.vButton();
			this.btnDelete = new vCommonTools.vButton();
			this.btnAdd = new vCommonTools.vButton();
			this.btnOk = new vCommonTools.vButton();
			this.pnlData = new System.Windows.Forms.Panel();
			this.cbUserLevel = new System.Windows.Forms.ComboBox();
			this.lblUserLevel = new System.Windows.Forms.Label();
			this.btnClose = new vCommonTools.vButton();
			this.lblUsersList = new System.Windows.Forms.Label();
			this.lblUserDetails = new System.Windows.Forms.Label();
			this.lblUserID = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblLevel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.users)).BeginInit();
			this.pnlData.SuspendLayout();
			this.SuspendLayout();
			// 
			// users
			// 
			this.users.AllowDrop = true;
			this.users.AllowUserToAddRows = false;
			this.users.AllowUserToDeleteRows = false;
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(236)))));
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
			this.users.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
			this.users.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.users.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
			this.users.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.users.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.users.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.users.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(242)))));
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(203)))), ((int)(((byte)(203)))));
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.users.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.users.ColumnHeadersHeight = 17;
			this.users.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.users.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userID,
            this.Description,
            this.Level});
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(224)))), ((int)(((byte)(226)))));
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.users.DefaultCellStyle = dataGridViewCellStyle14;
			this.users.EnableHeadersVisualStyles = false;
			this.users.GridColor = System.Drawing.Color.DarkGray;
			this.users.Location = new System.Drawing.Point(10, 39);
			this.users.MultiSelect = false;
			this.users.Name = "users";
			this.users.ReadOnly = true;
			this.users.RowHeadersVisible = false;
			this.users.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.users.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.users.Size = new System.Drawing.Size(326, 489);
			this.users.TabIndex = 43;
			this.users.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.users_CellDoubleClick);
			this.users.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.users_CellClick);
			// 
			// userID
			// 
			this.userID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.userID.FillWeight = 80F;
			this.userID.HeaderText = "User";
			this.userID.Name = "userID";
			this.userID.ReadOnly = true;
			// 
			// Description
			// 
			this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Description.FillWeight = 90F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			// 
			// Level
			// 
			this.Level.HeaderText = "Level";
			this.Level.Name = "Level";
			this.Level.ReadOnly = true;
			this.Level.Visible = false;
			// 
			// lblUserIDLabel
			// 
			this.lblUserIDLabel.AutoSize = true;
			this.lblUserIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblUserIDLabel.Location = new System.Drawing.Point(3, 11);
			this.lblUserIDLabel.Name = "lblUserIDLabel";
			this.lblUserIDLabel.Size = new System.Drawing.Size(43, 13);
			this.lblUserIDLabel.TabIndex = 45;
			this.lblUserIDLabel.Tag = "21";
			this.lblUserIDLabel.Text = "User ID";
			// 
			// lblDescriptionLabel
			// 
			this.lblDescriptionLabel.AutoSize = true;
			this.lblDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblDescriptionLabel.Location = new System.Drawing.Point(3, 63);
			this.lblDescriptionLabel.Name = "lblDescriptionLabel";
			this.lblDescriptionLabel.Size = new System.Drawing.Size(60, 13);
			this.lblDescriptionLabel.TabIndex = 46;
			this.lblDescriptionLabel.Tag = "31";
			this.lblDescriptionLabel.Text = "Description";
			// 
			// lblCurrentPassword
			// 
			this.lblCurrentPassword.AutoSize = true;
			this.lblCurrentPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblCurrentPassword.Location = new System.Drawing.Point(3, 167);
			this.lblCurrentPassword.Name = "lblCurrentPassword";
			this.lblCurrentPassword.Size = new System.Drawing.Size(89, 13);
			this.lblCurrentPassword.TabIndex = 47;
			this.lblCurrentPassword.Tag = "24";
			this.lblCurrentPassword.Text = "Current password";
			// 
			// lblNewPassword
			// 
			this.lblNewPassword.AutoSize = true;
			this.lblNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblNewPassword.Location = new System.Drawing.Point(3, 219);
			this.lblNewPassword.Name = "lblNewPassword";
			this.lblNewPassword.Size = new System.Drawing.Size(77, 13);
			this.lblNewPassword.TabIndex = 48;
			this.lblNewPassword.Tag = "25";
			this.lblNewPassword.Text = "New password";
			// 
			// lblConfirmNewPassword
			// 
			this.lblConfirmNewPassword.AutoSize = true;
			this.lblConfirmNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblConfirmNewPassword.Location = new System.Drawing.Point(3, 271);
			this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
			this.lblConfirmNewPassword.Size = new System.Drawing.Size(113, 13);
			this.lblConfirmNewPassword.TabIndex = 49;
			this.lblConfirmNewPassword.Tag = "26";
			this.lblConfirmNewPassword.Text = "Confirm new password";
			// 
			// tbUserID
			// 
			this.tbUserID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbUserID.Location = new System.Drawing.Point(5, 27);
			this.tbUserID.Name = "tbUserID";
			this.tbUserID.Size = new System.Drawing.Size(315, 20);
			this.tbUserID.TabIndex = 50;
			// 
			// tbDescription
			// 
			this.tbDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbDescription.Location = new System.Drawing.Point(5, 79);
			this.tbDescription.MaxLength = 60;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.Size = new System.Drawing.Size(315, 20);
			this.tbDescription.TabIndex = 51;
			// 
			// tbCurrentPassword
			// 
			this.tbCurrentPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbCurrentPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbCurrentPassword.Location = new System.Drawing.Point(5, 183);
			this.tbCurrentPassword.MaxLength = 60;
			this.tbCurrentPassword.Name = "tbCurrentPassword";
			this.tbCurrentPassword.Size = new System.Drawing.Size(315, 20);
			this.tbCurrentPassword.TabIndex = 53;
			this.tbCurrentPassword.UseSystemPasswordChar = true;
			// 
			// tbNewPassword
			// 
			this.tbNewPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbNewPassword.Location = new System.Drawing.Point(5, 235);
			this.tbNewPassword.MaxLength = 60;
			this.tbNewPassword.Name = "tbNewPassword";
			this.tbNewPassword.Size = new System.Drawing.Size(315, 20);
			this.tbNewPassword.TabIndex = 54;
			this.tbNewPassword.UseSystemPasswordChar = true;
			// 
			// tbConfirmNewPassword
			// 
			this.tbConfirmNewPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.tbConfirmNewPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tbConfirmNewPassword.Location = new System.Drawing.Point(5, 287);
			this.tbConfirmNewPassword.MaxLength = 60;
			this.tbConfirmNewPassword.Name = "tbConfirmNewPassword";
			this.tbConfirmNewPassword.Size = new System.Drawing.Size(315, 20);
			this.tbConfirmNewPassword.TabIndex = 55;
			this.tbConfirmNewPassword.UseSystemPasswordChar = true;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyCap")));
			this.btnCancel.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyLeftCap")));
			this.btnCancel.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BodyRightCap")));
			this.btnCancel.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.Icon = null;
			this.btnCancel.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnCancel.IconPadding = new System.Drawing.Size(0, 0);
			this.btnCancel.Location = new System.Drawing.Point(164, 324);
			this.btnCancel.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.PreserveClickedStatus = false;
			this.btnCancel.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 58;
			this.btnCancel.Tag = "9";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnCancel.Tooltip = "Drop user";
			this.btnCancel.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnCancel.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClone
			// 
			this.btnClone.BackColor = System.Drawing.Color.White;
			this.btnClone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClone.BackgroundImage")));
			this.btnClone.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClone.BodyCap")));
			this.btnClone.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClone.BodyLeftCap")));
			this.btnClone.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClone.BodyRightCap")));
			this.btnClone.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClone.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClone.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnClone.Icon = null;
			this.btnClone.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnClone.IconPadding = new System.Drawing.Size(0, 0);
			this.btnClone.Location = new System.Drawing.Point(264, 540);
			this.btnClone.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClone.Name = "btnClone";
			this.btnClone.PreserveClickedStatus = false;
			this.btnClone.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClone.Size = new System.Drawing.Size(24, 24);
			this.btnClone.TabIndex = 57;
			this.btnClone.Tag = "43";
			this.btnClone.Text = " ";
			this.btnClone.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnClone.Tooltip = "Clone selected user";
			this.btnClone.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnClone.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.White;
			this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
			this.btnDelete.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.BodyCap")));
			this.btnDelete.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.BodyLeftCap")));
			this.btnDelete.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnDelete.BodyRightCap")));
			this.btnDelete.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnDelete.Icon = null;
			this.btnDelete.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnDelete.IconPadding = new System.Drawing.Size(0, 0);
			this.btnDelete.Location = new System.Drawing.Point(288, 540);
			this.btnDelete.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.PreserveClickedStatus = false;
			this.btnDelete.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnDelete.Size = new System.Drawing.Size(24, 24);
			this.btnDelete.TabIndex = 56;
			this.btnDelete.Tag = "44";
			this.btnDelete.Text = " ";
			this.btnDelete.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnDelete.Tooltip = "Remove selected user";
			this.btnDelete.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnDelete.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.White;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAdd.BodyCap")));
			this.btnAdd.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAdd.BodyLeftCap")));
			this.btnAdd.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnAdd.BodyRightCap")));
			this.btnAdd.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnAdd.Icon = null;
			this.btnAdd.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnAdd.IconPadding = new System.Drawing.Size(0, 0);
			this.btnAdd.Location = new System.Drawing.Point(312, 540);
			this.btnAdd.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.PreserveClickedStatus = false;
			this.btnAdd.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnAdd.Size = new System.Drawing.Size(24, 24);
			this.btnAdd.TabIndex = 55;
			this.btnAdd.Tag = "45";
			this.btnAdd.Text = " ";
			this.btnAdd.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnAdd.Tooltip = "Add a new user";
			this.btnAdd.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnAdd.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnOk
			// 
			this.btnOk.BackColor = System.Drawing.Color.White;
			this.btnOk.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyCap")));
			this.btnOk.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyLeftCap")));
			this.btnOk.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BodyRightCap")));
			this.btnOk.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnOk.Icon = null;
			this.btnOk.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnOk.IconPadding = new System.Drawing.Size(0, 0);
			this.btnOk.Location = new System.Drawing.Point(245, 324);
			this.btnOk.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnOk.Name = "btnOk";
			this.btnOk.PreserveClickedStatus = false;
			this.btnOk.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 59;
			this.btnOk.Tag = "7";
			this.btnOk.Text = "Apply";
			this.btnOk.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnOk.Tooltip = "Confirm new user data";
			this.btnOk.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnOk.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// pnlData
			// 
			this.pnlData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.pnlData.Controls.Add(this.cbUserLevel);
			this.pnlData.Controls.Add(this.lblUserLevel);
			this.pnlData.Controls.Add(this.lblUserIDLabel);
			this.pnlData.Controls.Add(this.btnOk);
			this.pnlData.Controls.Add(this.lblDescriptionLabel);
			this.pnlData.Controls.Add(this.btnCancel);
			this.pnlData.Controls.Add(this.lblCurrentPassword);
			this.pnlData.Controls.Add(this.lblNewPassword);
			this.pnlData.Controls.Add(this.lblConfirmNewPassword);
			this.pnlData.Controls.Add(this.tbUserID);
			this.pnlData.Controls.Add(this.tbConfirmNewPassword);
			this.pnlData.Controls.Add(this.tbDescription);
			this.pnlData.Controls.Add(this.tbNewPassword);
			this.pnlData.Controls.Add(this.tbCurrentPassword);
			this.pnlData.Location = new System.Drawing.Point(352, 150);
			this.pnlData.Name = "pnlData";
			this.pnlData.Size = new System.Drawing.Size(323, 364);
			this.pnlData.TabIndex = 60;
			// 
			// cbUserLevel
			// 
			this.cbUserLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
			this.cbUserLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cbUserLevel.FormattingEnabled = true;
			this.cbUserLevel.Location = new System.Drawing.Point(5, 131);
			this.cbUserLevel.Name = "cbUserLevel";
			this.cbUserLevel.Size = new System.Drawing.Size(315, 21);
			this.cbUserLevel.TabIndex = 52;
			// 
			// lblUserLevel
			// 
			this.lblUserLevel.AutoSize = true;
			this.lblUserLevel.Location = new System.Drawing.Point(3, 115);
			this.lblUserLevel.Name = "lblUserLevel";
			this.lblUserLevel.Size = new System.Drawing.Size(54, 13);
			this.lblUserLevel.TabIndex = 60;
			this.lblUserLevel.Tag = "42";
			this.lblUserLevel.Text = "User level";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.White;
			this.btnClose.BodyCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClose.BodyCap")));
			this.btnClose.BodyLeftCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClose.BodyLeftCap")));
			this.btnClose.BodyRightCap = ((System.Drawing.Bitmap)(resources.GetObject("btnClose.BodyRightCap")));
			this.btnClose.ClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnClose.Icon = null;
			this.btnClose.IconAlign = vCommonTools.vButton.ICON_ALIGN.LEFT;
			this.btnClose.IconPadding = new System.Drawing.Size(0, 0);
			this.btnClose.Location = new System.Drawing.Point(597, 540);
			this.btnClose.MouseDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClose.Name = "btnClose";
			this.btnClose.PreserveClickedStatus = false;
			this.btnClose.RolloverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(231)))), ((int)(((byte)(255)))));
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 60;
			this.btnClose.Tag = "8";
			this.btnClose.Text = "Ok";
			this.btnClose.TextAlign = vCommonTools.vButton.TEXT_ALIGN.CENTER;
			this.btnClose.Tooltip = "Close user management";
			this.btnClose.TooltipBackColor = System.Drawing.SystemColors.Info;
			this.btnClose.TooltipForeColor = System.Drawing.SystemColors.InfoText;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblUsersList
			// 
			this.lblUsersList.AutoSize = true;
			this.lblUsersList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(194)))), ((int)(((byte)(198)))));
			this.lblUsersList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblUsersList.Location = new System.Drawing.Point(33, 15);
			this.lblUsersList.Name = "lblUsersList";
			this.lblUsersList.Size = new System.Drawing.Size(52, 13);
			this.lblUsersList.TabIndex = 60;
			this.lblUsersList.Tag = "40";
			this.lblUsersList.Text = "Users list ";
			// 
			// lblUserDetails
			// 
			this.lblUserDetails.AutoSize = true;
			this.lblUserDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(194)))), ((int)(((byte)(198)))));
			this.lblUserDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblUserDetails.Location = new System.Drawing.Point(355, 15);
			this.lblUserDetails.Name = "lblUserDetails";
			this.lblUserDetails.Size = new System.Drawing.Size(65, 13);
			this.lblUserDetails.TabIndex = 61;
			this.lblUserDetails.Tag = "41";
			this.lblUserDetails.Text = "User details ";
			// 
			// lblUserID
			// 
			this.lblUserID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.lblUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblUserID.Location = new System.Drawing.Point(413, 107);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(226, 13);
			this.lblUserID.TabIndex = 62;
			this.lblUserID.Text = "User ID";
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblDescription.Location = new System.Drawing.Point(413, 125);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(226, 22);
			this.lblDescription.TabIndex = 63;
			this.lblDescription.Text = "User Description";
			// 
			// lblLevel
			// 
			this.lblLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.lblLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.lblLevel.Location = new System.Drawing.Point(414, 90);
			this.lblLevel.Name = "lblLevel";
			this.lblLevel.Size = new System.Drawing.Size(108, 12);
			this.lblLevel.TabIndex = 64;
			this.lblLevel.Text = "User Description";
			// 
			// ManageUsers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(204)))), ((int)(((byte)(208)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(687, 571);
			this.Controls.Add(this.lblLevel);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblUserID);
			this.Controls.Add(this.lblUserDetails);
			this.Controls.Add(this.lblUsersList);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pnlData);
			this.Controls.Add(this.btnClone);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.users);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ManageUsers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Users";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageUsers_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.users)).EndInit();
			this.pnlData.ResumeLayout(false);
			this.pnlData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
