/*
 * Tests the main window's start and its frame. With no working database, a first start creates
 * one, sets REBOOT.VALUE and closes itself, and the next start lists the implemented languages
 * from the LANGUAGES table. An older working database is upgraded to the shipped version while its
 * project and user rows are kept, and one with a newer version is left as it is. Other tests drag
 * the window with its mouse handlers and check that closing asks first when the project has
 * unsaved changes.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalvoTec;
using Xunit;

namespace WhiteHorn.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartMakesWorkingDatabaseThenListsLanguages()
		{
			Ui.Reset();
			// Deleting the working database forces the first-start path.
			if (File.Exists(DB_DEFINE.Database))
				File.Delete(DB_DEFINE.Database);
			// Cleared so the assertion below sees only what this start sets.
			REBOOT.VALUE = false;
			WhiteHornForm form = new WhiteHornForm();
			form.Show();
			// The form disposes itself once the database is ready; messages are pumped until it
			// has.
			Ui.PumpUntil(() => form.IsDisposed);
			Assert.True(File.Exists(DB_DEFINE.Database));
			Assert.True(REBOOT.VALUE);

			form = Ui.StartMainWindow();
			// The language list must match this query row for row, in ID order.
			DataTable languages = new FirebirdDT(DB_DEFINE.ConnectionString).ExecuteReader("SELECT DESCRIPTION FROM LANGUAGES WHERE IMPLEMENTED = 'Y' ORDER BY ID");
			ComboBox list = Ui.Get<ComboBox>(form, "cbLanguage");
			Assert.Equal(languages.Rows.Count, list.Items.Count);
			for (int i = 0; i < list.Items.Count; i++)
				Assert.Equal(languages.Rows[i][0], list.Items[i]);
			form.Close();
		}

		[Fact]
		public void OlderWorkingDatabaseIsUpgradedKeepingItsProjects()
		{
			ProgramRoot.NewWorkingDatabase();
			FirebirdDT working = new FirebirdDT(DB_DEFINE.ConnectionString);
			// Version 0.9 makes the working database older than the shipped 1.0.
			Assert.True(working.ExecuteNonQuery("UPDATE VERSION SET MAJOR = 0, MINOR = 9"), working.ErrorDescription);
			// A project and its user that the upgrade must carry over.
			Assert.True(working.ExecuteNonQuery("INSERT INTO WH_PROJECTS (PROJECT_ID, PROJECT_NAME) VALUES (77, 'Kept')"), working.ErrorDescription);
			Assert.True(working.ExecuteNonQuery("INSERT INTO USERS (PROJECT_ID, USR_NAME, USR_PWS, USR_LEVEL) VALUES (77, 'anna', 'pw', 1)"), working.ErrorDescription);
			working.Dispose(true);

			Ui.Reset();
			REBOOT.VALUE = false;
			WhiteHornForm form = new WhiteHornForm();
			form.Show();
			Ui.PumpUntil(() => form.IsDisposed);
			Assert.True(REBOOT.VALUE);

			// The working database is now the shipped one, at its version, with the rows of the old one.
			FirebirdDT upgraded = new FirebirdDT(DB_DEFINE.ConnectionString);
			DataTable version = upgraded.ExecuteReader("SELECT MAJOR, MINOR FROM VERSION");
			// MAJOR and MINOR are joined as text, so 1 and 0 read as "1.0".
			Assert.Equal("1.0", version.Rows[0][0] + "." + version.Rows[0][1]);
			Assert.Equal("Kept", upgraded.ExecuteScalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID = 77"));
			Assert.Equal("pw", upgraded.ExecuteScalar("SELECT USR_PWS FROM USERS WHERE PROJECT_ID = 77 AND USR_NAME = 'anna'"));
			upgraded.Dispose(true);

			// Versions are compared as numbers: a working 1.10 is newer than a shipped 1.9 and is kept as it is.
			FirebirdDT shipped = new FirebirdDT(UPGRADE_DB_DEFINE.ConnectionString);
			Assert.True(shipped.ExecuteNonQuery("UPDATE VERSION SET MAJOR = 1, MINOR = 9"), shipped.ErrorDescription);
			working = new FirebirdDT(DB_DEFINE.ConnectionString);
			Assert.True(working.ExecuteNonQuery("UPDATE VERSION SET MAJOR = 1, MINOR = 10"), working.ErrorDescription);
			working.Dispose(true);
			try
			{
				Ui.StartMainWindow().Close();
			}
			finally
			{
				// The shipped database goes back to 1.0 even if the start throws, so other tests
				// see it as before.
				Assert.True(shipped.ExecuteNonQuery("UPDATE VERSION SET MAJOR = 1, MINOR = 0"), shipped.ErrorDescription);
				shipped.Dispose(true);
			}
			// False shows that this start did no upgrade.
			Assert.False(REBOOT.VALUE);
			working = new FirebirdDT(DB_DEFINE.ConnectionString);
			version = working.ExecuteReader("SELECT MAJOR, MINOR FROM VERSION");
			Assert.Equal("1.10", version.Rows[0][0] + "." + version.Rows[0][1]);
			Assert.Equal("Kept", working.ExecuteScalar("SELECT PROJECT_NAME FROM WH_PROJECTS WHERE PROJECT_ID = 77"));
			working.Dispose(true);
		}

		[Fact]
		public void MainWindowDragsAndCloses()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			Point start = form.Location;
			// Pressing at (100,10) and moving to (130,25) is an offset of 30 across and 15 down,
			// so the window should move by the same amount.
			Ui.Call(form, "WhiteHornForm_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 100, 10, 0));
			Ui.Call(form, "WhiteHornForm_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, 130, 25, 0));
			Ui.Call(form, "WhiteHornForm_MouseUp", form, new MouseEventArgs(MouseButtons.Left, 1, 130, 25, 0));
			Assert.Equal(new Point(start.X + 30, start.Y + 15), form.Location);

			Ui.Click(form, "btnClose_Click");
			Ui.PumpUntil(() => form.IsDisposed);
		}

		[Fact]
		public void CloseAsksFirstWhenTheProjectIsNotSaved()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			Ui.NewProject(form, "Dirty " + System.Guid.NewGuid().ToString("N").Substring(0, 8));
			ProjectsUi.AddGroup(form, "Garden");
			// Answering No keeps the window open; the Yes answer below lets it close.
			Ui.MessageAnswer = DialogResult.No;
			Ui.Click(form, "btnClose_Click");
			Assert.Contains("The project has not been saved.\r\nAre you sure you want to proceed?", Ui.Messages);
			Assert.False(form.IsDisposed);

			Ui.MessageAnswer = DialogResult.Yes;
			Ui.Click(form, "btnClose_Click");
			Ui.PumpUntil(() => form.IsDisposed);
			// Removes the project this test created.
			ProjectsUi.CleanUp();
		}
	}
}
