/*
 * Tests the LoadProject dialog reached from the main window. Each test builds and saves a project,
 * disposes every window with ProjectsUi.CleanUp, then starts a fresh main window and works inside
 * LoadProject. Nested dialogs are answered by handlers queued with Ui.Expect before the click that
 * opens them. Results are checked in the working database through ProjectsUi.Scalar and Count with
 * @p0 parameters. Names carry a random eight-character suffix so that projects left by other tests
 * never collide.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WhiteHorn.Tests
{
	/// <summary>The buttons of LoadProject, opened from the main window: edit, delete, export and import.</summary>
	public class LoadProjectTests : IDisposable
	{
		public void Dispose()
		{
			ProjectsUi.CleanUp();
		}

		private static string Saved(WhiteHornForm form, string prefix)
		{
			string name = prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			ProjectsUi.Save(form, name);
			return name;
		}

		[Fact]
		public void EditChangesProjectDetailsButNotToAnotherProjectsName()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string other = Saved(form, "Other");
			string name = Saved(form, "Edited");
			// The ID is read before CleanUp disposes this form.
			int id = Ui.Get<int>(form, "projectID");
			ProjectsUi.CleanUp();

			form = Ui.StartMainWindow();
			bool refused = false;
			// The two NewProject handlers are consumed in order. The first edit stores an IP and
			// an eve name. The second tries to rename to the other project's name and must stay
			// open after OK, then is cancelled.
			ProjectsUi.InLoadProject(form, name, lp =>
			{
				Ui.Expect<WhiteHorn.Dialog.NewProject>(np =>
				{
					Ui.Get<TextBox>(np, "tbIP").Text = "localhost";
					Ui.Get<TextBox>(np, "tbEveName").Text = "Hall eve";
					ProjectsUi.Later(np, () => Ui.Click(np, "btnOk_Click"));
				});
				Ui.Click(lp, "btnEdit_Click");
				Ui.Expect<WhiteHorn.Dialog.NewProject>(np =>
				{
					Ui.Get<TextBox>(np, "tbName").Text = other;
					ProjectsUi.Later(np, () =>
					{
						Ui.Click(np, "btnOk_Click");
						refused = np.Visible;
						Ui.Click(np, "btnCancel_Click");
					});
				});
				Ui.Click(lp, "btnEdit_Click");
				Ui.Click(lp, "btnCancel_Click");
			});
			Assert.True(Ui.AllExpectedShown);
			Assert.True(refused);
			// The name is unchanged, so the refused rename was not stored, while both values from
			// the first edit were.
			Assert.Equal(name, ProjectsUi.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			Assert.Equal("localhost", ProjectsUi.Scalar("SELECT EVE_IP FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			Assert.Equal("Hall eve", ProjectsUi.Scalar("SELECT EVE_NAME FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
		}

		[Fact]
		public void DeleteNeedsUserOfMasterLevel()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Doomed " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			int id = Ui.Get<int>(form, "projectID");
			// The first user is master level and the second is not.
			ProjectsUi.AddUser(form, "anna", "pw-anna", true);
			ProjectsUi.AddUser(form, "bob", "pw-bob", false);
			ProjectsUi.Save(form, name);
			ProjectsUi.CleanUp();

			form = Ui.StartMainWindow();
			// Yes answers the delete confirmation for both attempts.
			Ui.MessageAnswer = DialogResult.Yes;
			ProjectsUi.InLoadProject(form, name, lp =>
			{
				// The non-master login is refused with a message. The master login then deletes
				// the project.
				ProjectsUi.ExpectLogin("bob", "pw-bob");
				Ui.Click(lp, "btnDelete_Click");
				ProjectsUi.ExpectLogin("anna", "pw-anna");
				Ui.Click(lp, "btnDelete_Click");
				Ui.Click(lp, "btnCancel_Click");
			});
			Assert.True(Ui.AllExpectedShown);
			Assert.Contains("User 'bob' is not authorized for removing project!", Ui.Messages);
			// Deleting removes every row of the project ID from the projects, users and components
			// tree tables.
			Assert.Equal(0, ProjectsUi.Count("SELECT COUNT(*) FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			Assert.Equal(0, ProjectsUi.Count("SELECT COUNT(*) FROM USERS WHERE PROJECT_ID=@p0", id));
			Assert.Equal(0, ProjectsUi.Count("SELECT COUNT(*) FROM WH_COMPONENTS_TREE WHERE PROJECT_ID=@p0", id));
		}

		[Fact]
		public void ExportedProjectImportsAsNewProject()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Exported " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			int id = Ui.Get<int>(form, "projectID");
			string group = ProjectsUi.AddGroup(form, "Garden");
			ProjectsUi.DropComponent(form, group, "switch");
			ProjectsUi.DropComponent(form, group, "slider");
			ProjectsUi.AddUser(form, "anna", "pw-anna", true);
			// These snapshots are compared with the imported copy once it is reopened. Users are
			// sorted because the reopened list is compared in sorted order.
			string[] components = ProjectsUi.ComponentsList(form);
			string[] users = ProjectsUi.UsersList(form);
			Array.Sort(users);
			ProjectsUi.Save(form, name);
			ProjectsUi.CleanUp();
			// This baseline, taken after CleanUp, is compared after export and import to show that
			// neither left a connection to the working database open.
			int connections = ProjectsUi.OpenConnections();

			form = Ui.StartMainWindow();
			// The file sits in the temporary program root, so it goes away with that folder.
			string file = Path.Combine(ProgramRoot.Root, "garden.whsrv");
			ProjectsUi.InLoadProject(form, name, lp =>
			{
				// ChooseFile queues the answer for the file dialog's form before the click opens
				// it.
				ProjectsUi.ChooseFile(Ui.Get<SaveFileDialog>(lp, "dlgSave"), file, () => Ui.Click(lp, "btnExport_Click"));
				ProjectsUi.ChooseFile(Ui.Get<OpenFileDialog>(lp, "dlgOpen"), file, () => Ui.Click(lp, "btnImport_Click"));
				Ui.Click(lp, "btnCancel_Click");
			});
			Assert.True(Ui.AllExpectedShown);
			Assert.Equal(new[] { "Exportation completed successfully", "Importation completed" }, Ui.Messages.ToArray());
			Assert.True(File.Exists(file));
			Assert.False(File.Exists(EXPORT_DB_DEFINE_TMP.Database));
			// Import adds a second project with the same name. The highest ID of that name picks
			// it out, and the next check confirms it differs from the original.
			int copy = Convert.ToInt32(ProjectsUi.Scalar("SELECT MAX(PROJECT_ID) FROM WH_PROJECTS WHERE PROJECT_NAME=@p0", name));
			Assert.NotEqual(id, copy);
			Assert.Equal(2, ProjectsUi.Count("SELECT COUNT(*) FROM WH_PROJECTS WHERE PROJECT_NAME=@p0", name));
			Assert.True(ProjectsUi.OpenConnections() <= connections, "a connection to the working database left open");

			// "#" plus the ID selects the copy by ID, since two listed rows share the name.
			ProjectsUi.Open(form, "#" + copy, "admin", "password");
			Assert.Equal(copy, Ui.Get<int>(form, "projectID"));
			Assert.Equal(components, ProjectsUi.ComponentsList(form));
			Assert.Equal(users, ProjectsUi.UsersList(form));
		}
	}
}
