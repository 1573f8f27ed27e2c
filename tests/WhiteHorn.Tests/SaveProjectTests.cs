/*
 * Tests saving a project from the main window against the working database. The first save of a
 * project loaded from a new Eve asks for project data, gets a positive project ID and writes one
 * row in each project table, and a second save asks nothing and overwrites those rows. Another
 * test has the ProjectData dialog refuse a name another project already holds until it is changed.
 * Dispose calls ProjectsUi.CleanUp after every test.
 */
using WhiteHorn.Timer;
using Xunit;

namespace WhiteHorn.Tests
{
	public class SaveProjectTests : System.IDisposable
	{
		public void Dispose()
		{
			ProjectsUi.CleanUp();
		}

		[Fact]
		public void FirstSaveAsksProjectDataThenLaterSavesKeepTheRow()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			ProjectsUi.LoadFromNewEve(form);
			// -1 marks a project that has never been saved.
			Assert.Equal(-1, Ui.Get<int>(form, "projectID"));
			string group = ProjectsUi.AddGroup(form, "Hall");
			ProjectsUi.DropComponent(form, group, "switch");
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			// A weekly timer at 7:30 so that WH_TIMERS also gets a row.
			panel.GetTimers().Add(new TimerDataCollection.TIMER(Ui.Get<WhiteHorn.Data.Eve>(form, "eve").ProjectID, 1, "Morning", "", 7, 30, 0, (int)TimerDataCollection.REPETITION.Weekly, "7F"));
			// An 8-character GUID suffix makes the name unique across runs, so name lookups find
			// only this project.
			string name = "Saved " + System.Guid.NewGuid().ToString("N").Substring(0, 8);

			ProjectsUi.Save(form, name);
			Assert.True(Ui.AllExpectedShown);
			int id = Ui.Get<int>(form, "projectID");
			Assert.True(id > 0, string.Join(" | ", Ui.Messages));
			Assert.Equal("Save complete", Ui.Messages[Ui.Messages.Count - 1]);
			Assert.Equal(name, ProjectsUi.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			Assert.Equal("127.0.0.1", ProjectsUi.Scalar("SELECT EVE_IP FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			// Each of the five tables must hold exactly one row for the new ID; the table name is
			// the failure text.
			foreach (string table in new[] { "WH_COMPONENTS_TREE", "WH_SCENARIES_TREE", "WH_USER_INTERFACE", "USERS", "WH_TIMERS" })
				Assert.True(ProjectsUi.Count("SELECT COUNT(*) FROM " + table + " WHERE PROJECT_ID=@p0", id) == 1, table);
			Assert.Equal("password", ProjectsUi.Scalar("SELECT USR_PWS FROM USERS WHERE PROJECT_ID=@p0 AND USR_NAME='admin'", id));

			// The second save asks nothing and writes over the same row.
			ProjectsUi.DropComponent(form, group, "slider");
			Ui.Reset();
			ProjectsUi.Save(form, "not asked");
			// False here shows that the ProjectData dialog was not shown on the second save, so
			// "not asked" never reaches the project.
			Assert.False(Ui.AllExpectedShown);
			Assert.Equal(id, Ui.Get<int>(form, "projectID"));
			Assert.Equal(1, ProjectsUi.Count("SELECT COUNT(*) FROM WH_PROJECTS WHERE PROJECT_NAME=@p0", name));
			Assert.Equal(1, ProjectsUi.Count("SELECT COUNT(*) FROM WH_COMPONENTS_TREE WHERE PROJECT_ID=@p0", id));
			// The single components row now holds the slider added after the first save.
			Assert.Contains("slider", System.Text.Encoding.UTF8.GetString((byte[])ProjectsUi.Scalar("SELECT COMP_DATA FROM WH_COMPONENTS_TREE WHERE PROJECT_ID=@p0", id)));
		}

		[Fact]
		public void SavingUnderNameAnotherProjectHoldsAsksNewName()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Twin " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			int id = Ui.Get<int>(form, "projectID");
			// A project of the same name from another installation's file (another GUID), as LoadProject imports it.
			int other = PROJECT_ID.NextValue;
			ProjectsUi.Execute("INSERT INTO WH_PROJECTS (PROJECT_ID, PROJECT_NAME, GUID) VALUES (@p0, @p1, @p2)", other, name, System.Guid.NewGuid().ToString());

			string renamed = name + " bis", asked = null;
			bool refused = false;
			// The dialog's handler records the prefilled name, presses OK with the taken name,
			// records that the dialog stayed open, then renames and presses OK again.
			Ui.Expect<WhiteHorn.Dialog.ProjectData>(pd => ProjectsUi.Later(pd, () =>
			{
				System.Windows.Forms.TextBox box = Ui.Get<System.Windows.Forms.TextBox>(pd, "tbName");
				asked = box.Text;
				Ui.Click(pd, "btnOk_Click");
				refused = pd.Visible;
				box.Text = renamed;
				Ui.Click(pd, "btnOk_Click");
			}));
			Ui.Click(form, "btnSave_Click");
			Assert.Equal(name, asked);
			Assert.True(refused);
			const string taken = "A project with same name already exists.\r\nPlease change project name.";
			// The taken-name message appears twice before the save completes.
			Assert.Equal(new[] { taken, taken, "Save complete" }, Ui.Messages.ToArray());
			// The project keeps its ID and takes the new name, while the other row keeps the old
			// name.
			Assert.Equal(id, Ui.Get<int>(form, "projectID"));
			Assert.Equal(renamed, ProjectsUi.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID=@p0", id));
			Assert.Equal(name, ProjectsUi.Scalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID=@p0", other));
		}
	}
}
