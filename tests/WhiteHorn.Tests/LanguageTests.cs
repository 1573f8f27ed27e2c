/*
 * Drives the language choice in the main window, then a second start of the program through its
 * Main method. Declining the confirmation writes no default-language file. Accepting it writes the
 * chosen language ID to RES.WH_DEFAULT_LANGUAGE_FILE. The finally block restores the shared static
 * root, file and language settings that other tests rely on.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using vCommonTools;
using Xunit;

namespace WhiteHorn.Tests
{
	public class LanguageTests
	{
		[Fact]
		public void ChosenLanguageIsUsedOnNextStart()
		{
			WhiteHornForm form = Ui.StartMainWindow();
			try
			{
				// Declined, nothing is written and the list closes.
				Ui.Click(form, "btnLanguage_Click");
				ComboBox list = Ui.Get<ComboBox>(form, "cbLanguage");
				Assert.True(list.Visible);
				Assert.Equal("English", list.SelectedItem);
				Ui.MessageAnswer = DialogResult.No;
				// Changing SelectedItem runs the list's change handler, which asks the question
				// answered by Ui.MessageAnswer.
				list.SelectedItem = "Italiano";
				Assert.False(list.Visible);
				Assert.False(File.Exists(RES.WH_DEFAULT_LANGUAGE_FILE));

				Ui.Click(form, "btnLanguage_Click");
				Assert.Equal("English", list.SelectedItem);
				Ui.MessageAnswer = DialogResult.Yes;
				list.SelectedItem = "Italiano";
				// The question appears twice because both selections asked it; only the second was
				// accepted.
				Assert.Equal(new[] { "Set default language to Italiano?", "Set default language to Italiano?", "To apply changes you must quit EVE MANAGER and restart it" }, Ui.Messages.ToArray());
				// The file holds the language ID, and 1 is checked below as LANGUAGES.CURRENT.ID
				// after the restart.
				Assert.Equal("1", File.ReadAllText(RES.WH_DEFAULT_LANGUAGE_FILE));
				form.Close();

				// The next start, as Program.Main makes it, reads the file and the Italian data shipped in lang/1.
				string importTooltip = null;
				// Main is invoked synchronously, so checking and closing the new window must
				// happen in these ticks, every 50 ms. Waiting for a filled language list lets the
				// tooltip be read after the language has loaded.
				System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
				close.Interval = 50;
				close.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms)
						if (f is WhiteHornForm && Ui.Get<ComboBox>(f, "cbLanguage").Items.Count > 0)
						{
							close.Stop();
							importTooltip = Ui.Get<vButton>(f, "btnImport").Tooltip;
							f.Close();
							return;
						}
				};
				close.Start();
				// Main is static and non-public, so it is found by reflection and invoked without
				// arguments.
				typeof(WhiteHornForm).Assembly.GetType("WhiteHorn.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
				close.Dispose();
				Assert.Equal(1, LANGUAGES.CURRENT.ID);
				Assert.Equal("Importa", importTooltip);
				// Both the program's LANGUAGES and CyneDex.LANGUAGES must have switched to the
				// saved language.
				Assert.Equal("Salvataggio completato", LANGUAGES.GetTranslation("1155"));
				Assert.Equal("Importa", CyneDex.LANGUAGES.GetTranslation("176"));
			}
			finally
			{
				EM_DIRECTORY.SetRoot(ProgramRoot.Root);
				File.Delete(RES.WH_DEFAULT_LANGUAGE_FILE);
				LANGUAGES.SetCurrentLanguage(0);
				CyneDex.LANGUAGES.SetLanguageID(0);
			}
		}
	}
}
