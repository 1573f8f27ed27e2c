/*
 * Saves a project, disposes all windows, reopens it through LoadProject with a login, and compares
 * the result with snapshots taken before saving. The snapshots cover components, users, the
 * current user's interface tree and the scenarios serialization. A wrong password must load
 * nothing. One login saved in two projects must list only the opened project's users.
 */
using System;
using Xunit;

namespace WhiteHorn.Tests
{
	public class OpenProjectTests : IDisposable
	{
		public void Dispose()
		{
			ProjectsUi.CleanUp();
		}

		[Fact]
		public void SavedProjectOpensAsItWasSaved()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Open " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			string group = ProjectsUi.AddGroup(form, "Kitchen");
			ProjectsUi.DropComponent(form, group, "switch");
			ProjectsUi.DropComponent(form, group, "slider");
			// Puts the first component of the first group into the interface.
			ProjectsUi.PutInInterface(form, (CyneDex.Component)Ui.Get<MainPanel>(form, "mainPanel1").GetComponentsToolbox().GetChildren[0].GetChildren[0].Value);
			ProjectsUi.AddUser(form, "anna", "secret", true);
			// "admin" is selected again after this user is added, so the snapshots below are taken
			// for admin.
			ProjectsUi.AddUser(form, "bob", "pw-bob", false, "admin");
			MainPanel panel = Ui.Get<MainPanel>(form, "mainPanel1");
			string[] ui = ProjectsUi.InterfaceList(form);
			string scenes = panel.GetScenariesToolboxSerialization(null);
			string[] components = ProjectsUi.ComponentsList(form);
			string[] users = ProjectsUi.UsersList(form);
			int id = Ui.Get<int>(form, "projectID");
			ProjectsUi.Save(form, name);
			ProjectsUi.CleanUp();

			form = Ui.StartMainWindow();
			ProjectsUi.Open(form, name, "admin", "password");
			Assert.True(Ui.AllExpectedShown);
			Assert.Equal(id, Ui.Get<int>(form, "projectID"));
			Assert.Equal(name, Ui.Get<string>(form, "projectName"));
			Assert.True(Ui.Get<MainPanel>(form, "mainPanel1").Enabled, string.Join(" | ", Ui.Messages));
			// The length checks keep the equality checks meaningful, since two empty lists would
			// also compare equal.
			Assert.Equal(2, components.Length);
			Assert.Equal(components, ProjectsUi.ComponentsList(form));
			Array.Sort(users);
			Assert.Equal(users, ProjectsUi.UsersList(form));
			Assert.Equal("admin", Ui.Get<WhiteHorn.Data.Eve>(form, "eve").LoggedUser.Login);
			panel = Ui.Get<MainPanel>(form, "mainPanel1");
			Assert.Equal(2, ui.Length);
			Assert.Equal(ui, ProjectsUi.InterfaceList(form));
			Assert.Equal(scenes, panel.GetScenariesToolboxSerialization(null));
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string name = "Locked " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, name);
			ProjectsUi.Save(form, name);
			ProjectsUi.CleanUp();

			form = Ui.StartMainWindow();
			ProjectsUi.Open(form, name, "admin", "wrong");
			Assert.Contains("Invalid login and password!", Ui.Messages);
			// No Eve is loaded and the panel stays disabled, so nothing of the project was opened.
			Assert.Null(Ui.Get<WhiteHorn.Data.Eve>(form, "eve"));
			Assert.False(Ui.Get<MainPanel>(form, "mainPanel1").Enabled);
		}

		[Fact]
		public void UserWithoutInterfaceOpensWhileAnotherProjectHasOneOfTheSameName()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			string first = "First " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, first);
			ProjectsUi.AddUser(form, "carl", "pw", true);
			ProjectsUi.Save(form, first);
			string second = "Second " + Guid.NewGuid().ToString("N").Substring(0, 8);
			Ui.NewProject(form, second);
			// In this project admin is left current, while in the first project the added user
			// was.
			ProjectsUi.AddUser(form, "carl", "pw", true, "admin");
			ProjectsUi.Save(form, second);
			ProjectsUi.CleanUp();

			form = Ui.StartMainWindow();
			ProjectsUi.Open(form, second, "admin", "password");
			// Only the second project's users are listed, in this order.
			Assert.Equal(new[] { "admin", "carl" }, Array.ConvertAll(Ui.Get<WhiteHorn.Data.Eve>(form, "eve").Users, u => u.Login));
		}
	}
}
