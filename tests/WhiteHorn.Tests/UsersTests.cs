using System.Reflection;
using System.Windows.Forms;
using WhiteHorn.Data;
using WhiteHorn.Forms;
using Xunit;

namespace WhiteHorn.Tests
{
	public class UsersTests
	{
		private static void Select(ManageUsers mu, string login)
		{
			DataGridView grid = Ui.Get<DataGridView>(mu, "users");
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
				if (login.Equals(row.Cells["userID"].Value))
					row.Selected = true;
			Ui.Call(mu, "users_CellClick", grid, new DataGridViewCellEventArgs(0, grid.SelectedRows[0].Index));
		}

		/// <summary>Fills the user details (login only when given) and applies them.</summary>
		private static void Apply(ManageUsers mu, string login, string description, string password)
		{
			if (login != null)
				Ui.Get<TextBox>(mu, "tbUserID").Text = login;
			Ui.Get<TextBox>(mu, "tbDescription").Text = description;
			Ui.Get<TextBox>(mu, "tbNewPassword").Text = password;
			Ui.Get<TextBox>(mu, "tbConfirmNewPassword").Text = password;
			Ui.Click(mu, "btnOk_Click");
		}

		[Fact]
		public void UsersAreAddedClonedEditedDeletedAndKeptBySave()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "Users " + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			Eve eve = Ui.Get<Eve>(form, "eve");

			Ui.ExpectLater<ManageUsers>(mu =>
			{
				try
				{
					// Levels offered to a new user: those above ADMIN, from USER_LEVELS and their descriptions.
					ComboBox levels = Ui.Get<ComboBox>(mu, "cbUserLevel");
					Assert.Equal(new object[] { "Master", "Standard user" }, new System.Collections.ArrayList(levels.Items).ToArray());

					// A new user: an empty or taken name is refused, then a standard user is added.
					Ui.Click(mu, "btnAdd_Click");
					Apply(mu, "", "", "pw1");
					Apply(mu, "admin", "", "pw1");
					Assert.Equal(new[] { "You must specify a valid user name", "User ID 'admin' already exists!" }, Ui.Messages.ToArray());
					levels.SelectedIndex = 1;
					Apply(mu, "anna", "Anna", "pw1");
					Assert.Equal(USER_LEVEL.STANDARD, eve.GetUser("anna").Level);

					// A clone of admin, renamed before it is applied, is a master.
					Select(mu, "admin");
					Ui.Click(mu, "btnClone_Click");
					Assert.Equal("admin - Copy", Ui.Get<TextBox>(mu, "tbUserID").Text);
					Apply(mu, "bruno", "Bruno", "pw3");
					Assert.Equal(USER_LEVEL.MASTER, eve.GetUser("bruno").Level);

					// Another user's password and description are changed.
					Select(mu, "anna");
					Apply(mu, null, "Anna R.", "pw2");

					// The clone is deleted when the arrow keys moved the selection to it from the row clicked last (anna);
					// admin is chosen as current user on close.
					DataGridView grid = Ui.Get<DataGridView>(mu, "users");
					grid.ClearSelection();
					foreach (DataGridViewRow row in grid.Rows)
						row.Selected = "bruno".Equals(row.Cells["userID"].Value);
					Ui.Click(mu, "btnDelete_Click");
					Assert.NotNull(eve.GetUser("anna"));
					Select(mu, "admin");
					Ui.Click(mu, "btnClose_Click");
				}
				finally
				{
					if (mu.Visible)
					{
						typeof(ManageUsers).GetField("canClose", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(mu, true);
						mu.Close();
					}
				}
			});
			Ui.Click(form, "btnUsers_Click");
			Ui.ThrowLaterError();
			Assert.Null(eve.GetUser("bruno"));

			Ui.Messages.Clear();
			Ui.Click(form, "btnSave_Click");
			Assert.Contains("Save complete", Ui.Messages);
			int projectID = Ui.Get<int>(form, "projectID");
			form.Close();

			// Opened again, as admin, the project has its users back.
			form = Ui.StartMainWindow();
			Ui.OpenProject(form, projectID, "admin", "password");
			eve = Ui.Get<Eve>(form, "eve");
			User anna = eve.GetUser("anna");
			Assert.Equal("pw2", anna.Password);
			Assert.Equal("Anna R.", anna.Description);
			Assert.Equal(USER_LEVEL.STANDARD, anna.Level);
			Assert.Null(eve.GetUser("bruno"));
			form.Close();
		}
	}
}
