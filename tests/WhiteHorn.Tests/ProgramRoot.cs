using System;
using System.Diagnostics;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// The program's root for the tests: a copy of WhiteHorn's build folder in a new temporary folder, with the
	/// shipped database and the export template made from 001_WhiteHorn/db as the start command makes them.
	/// EM_DIRECTORY and the current folder point at it before any class reads them (the paths are static).
	/// </summary>
	public static class ProgramRoot
	{
		public static readonly string Repo;
		public static readonly string Root;

		static ProgramRoot()
		{
			string dir = Path.GetDirectoryName(typeof(ProgramRoot).Assembly.Location);
			while (!File.Exists(Path.Combine(dir, "WhiteHorn.sln")))
				dir = Path.GetDirectoryName(dir);
			Repo = dir;
			Root = Path.Combine(Path.GetTempPath(), "whitehorn-tests-" + Guid.NewGuid().ToString("N"));
			CopyFolder(Path.Combine(Repo, "001_WhiteHorn", "bin", "Debug"), Root);
			Directory.CreateDirectory(Path.Combine(Root, "Database", "WH"));
			EM_DIRECTORY.SetRoot(Root);
			Environment.CurrentDirectory = Root;
			CreateDatabase(UPGRADE_DB_DEFINE.Database, "Projects.sql", "WhiteHorn.sql");
			CreateDatabase(EXPORT_DB_DEFINE.Database, "Projects.sql");
			EventHandler clean = (s, e) => { try { Directory.Delete(Root, true); } catch { } };
			AppDomain.CurrentDomain.DomainUnload += clean;
			AppDomain.CurrentDomain.ProcessExit += clean;
		}

		/// <summary>Makes sure the static constructor has run.</summary>
		public static void Init()
		{
		}

		/// <summary>
		/// A working database copied from the shipped one, as the first start makes it.
		/// </summary>
		public static void NewWorkingDatabase()
		{
			FbConnection.ClearAllPools();
			File.Copy(UPGRADE_DB_DEFINE.Database, DB_DEFINE.Database, true);
		}

		public static void CreateDatabase(string file, params string[] scripts)
		{
			FbConnection.ClearAllPools();
			if (File.Exists(file))
				File.Delete(file);
			Isql("", "create database 'localhost:" + file + "' user 'SYSDBA' password 'masterkey' default character set UTF8;");
			foreach (string script in scripts)
				Isql("localhost:" + file, File.ReadAllText(Path.Combine(Repo, "001_WhiteHorn", "db", script)));
		}

		public static void Isql(string database, string sql)
		{
			ProcessStartInfo info = new ProcessStartInfo("isql-fb", "-q -bail -ch UTF8 -user SYSDBA -password masterkey " + database);
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardError = true;
			using (Process p = Process.Start(info))
			{
				p.StandardInput.Write(sql);
				p.StandardInput.Close();
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new InvalidOperationException("isql-fb " + database + ": " + error);
			}
		}

		private static void CopyFolder(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string sub in Directory.GetDirectories(from))
				if (Path.GetFileName(sub) != "Database")
					CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
		}
	}
}
