/*
 * Checks that the New dialog refuses the name of an already saved project and leaves the open
 * project and the database unchanged.
 */
using System.Windows.Forms;
using Xunit;

namespace WhiteHorn.Tests
{
	public class NewProjectTests : System.IDisposable
	{
		public void Dispose()
		{
			ProjectsUi.CleanUp();
		}

		[Fact]
		public void NewProjectWithNameOfSavedProjectIsRefused()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Taken " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			int id = Ui.Get<int>(form, "projectID");
			ProjectsUi.Save(form, name);
			// Clearing the messages lets the check below see only messages from this attempt.
			Ui.Messages.Clear();

			bool refused = false;
			Ui.Expect<WhiteHorn.Dialog.NewProject>(np =>
			{
				Ui.Get<TextBox>(np, "tbName").Text = name;
				ProjectsUi.Later(np, () =>
				{
					Ui.Click(np, "btnOk_Click");
					refused = np.Visible;
					Ui.Click(np, "btnCancel_Click");
				});
			});
			Ui.Click(form, "btnNew_Click");
			Assert.True(refused);
			Assert.Contains("A project with same name already exists.\r\nPlease change project name.", Ui.Messages);
			// The refused dialog must not replace the open project.
			Assert.Equal(id, Ui.Get<int>(form, "projectID"));
			Assert.Equal(1, ProjectsUi.Count("SELECT COUNT(*) FROM WH_PROJECTS WHERE PROJECT_NAME=@p0", name));
		}
	}
}
