/*
 * Starts the application: it fixes the root directory, picks the UI language from a settings file,
 * and checks that the main or upgrade Firebird database opens before showing the main form. If the
 * form leaves REBOOT.VALUE set, the language is reloaded and the form runs a second time.
 */
using System;
using System.Windows.Forms;
using System.IO;
using vCommonTools;
using WhiteHorn.Dialog;
using jalvoTec;
using Message = WhiteHorn.Dialog.Message;

namespace WhiteHorn
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            EM_DIRECTORY.SetRoot(Path.GetDirectoryName(Application.ExecutablePath));

			//ESTABLECER IDIOMA
			if (File.Exists(RES.WH_DEFAULT_LANGUAGE_FILE))
			{
				try
				{
					// The language file holds one integer index; unreadable or non-numeric content
					// falls back to index 0, as does a missing file.
					LANGUAGES.SetCurrentLanguage(Convert.ToInt32(File.ReadAllText(RES.WH_DEFAULT_LANGUAGE_FILE)));
				}
				catch
				{
					LANGUAGES.SetCurrentLanguage(0);
				}
			}
			else
			{
				LANGUAGES.SetCurrentLanguage(0);
			}
			// The CyneDex library keeps its own language ID, so it is synced after every language
			// change, here and after a restart.
			CyneDex.LANGUAGES.SetLanguageID(LANGUAGES.CURRENT.ID);

			//Comprobar si el fichero Base de datos y que se puede abrir
			if (File.Exists(DB_DEFINE.Database))
			{
				// The database is opened only as a check and disposed at once. On failure, text
				// 1098 (or the built-in English text) is shown with the driver's error, and Main
				// returns before any form runs.
				FirebirdDT firebird = new jalvoTec.FirebirdDT(DB_DEFINE.ConnectionString);
				if (!firebird.Open())
				{
					String mess = LANGUAGES.GetTranslation("1098") != null ? LANGUAGES.GetTranslation("1098") : "Can't run Eve Manager\r\n%s\r\nVerify that the program Firebird is installed and its services are working.";
					Message.Show(mess, Message.MessageButtons.OK, firebird.ErrorDescription);
					firebird.Dispose();
					firebird = null;
					return;
				}
				if (firebird != null)
				{
					firebird.Dispose();
					firebird = null;
				}
            }
			else if (File.Exists(UPGRADE_DB_DEFINE.Database))
			{
                // The upgrade database is checked the same way only when the main file is absent;
                // if neither file exists, no check is made.
                FirebirdDT firebird = new jalvoTec.FirebirdDT(UPGRADE_DB_DEFINE.ConnectionString);
                if (!firebird.Open())
				{
					String mess = LANGUAGES.GetTranslation("1098") != null ? LANGUAGES.GetTranslation("1098") : "Can't run Eve Manager\r\n%s\r\nVerify that the program Firebird is installed and its services are working.";
					Message.Show(mess, Message.MessageButtons.OK, firebird.ErrorDescription);
					firebird.Dispose();
					firebird = null;
					return;
				}
				if (firebird != null)
				{
					firebird.Dispose();
					firebird = null;
				}
			}		


			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WhiteHornForm());
			// The flag is cleared before the second run, so this restart happens at most once per
			// launch.
			if (REBOOT.VALUE)
            {
                LANGUAGES.ForceLanguageReload();//cambio de idioma
				CyneDex.LANGUAGES.SetLanguageID(LANGUAGES.CURRENT.ID);
                REBOOT.VALUE = false;
                Application.Run(new WhiteHornForm());
            }
        }
    }
}
