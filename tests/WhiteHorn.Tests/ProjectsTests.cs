/*
 * Checks that a new project gives the main window an Eve and a positive project ID, logs in the
 * default admin user, and enables the main panel.
 */
using Xunit;

namespace WhiteHorn.Tests
{
	public class ProjectsTests
	{
		[Fact]
		public void NewProjectOpensEditorWithDefaultAdmin()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "House " + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			WhiteHorn.Data.Eve eve = Ui.Get<WhiteHorn.Data.Eve>(form, "eve");
			Assert.NotNull(eve);
			Assert.True(Ui.Get<int>(form, "projectID") > 0);
			Assert.Equal("admin", eve.LoggedUser.Login);
			Assert.True(Ui.Get<MainPanel>(form, "mainPanel1").Enabled, string.Join(" | ", Ui.Messages));
			form.Close();
		}
	}
}
