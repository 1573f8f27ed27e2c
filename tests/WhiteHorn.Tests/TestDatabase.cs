/*
 * Creates a Firebird database file with a GUID in its name in the temp folder for one test and
 * removes it on Dispose.
 */
using System;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// A new, empty Firebird database on the local server (SYSDBA/masterkey), dropped on Dispose.
	/// </summary>
	public sealed class TestDatabase : IDisposable
	{
		public readonly string Path;
		public readonly string ConnectionString;

		public TestDatabase(string name)
		{
			Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N") + ".fdb");
			ConnectionString = "Data Source=localhost;Database=" + Path + ";User Id=SYSDBA;Password=masterkey";
			// Page size 4096, forced writes on, overwriting any existing file.
			FbConnection.CreateDatabase(ConnectionString, 4096, true, true);
		}

		public void Dispose()
		{
			FbConnection.ClearAllPools();
			// Pools are cleared first so no pooled connection blocks the drop; if the drop fails,
			// the file is deleted directly.
			try { FbConnection.DropDatabase(ConnectionString); } catch { File.Delete(Path); }
		}
	}
}
