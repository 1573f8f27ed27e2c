/*
 * Runs the FirebirdDT and SybaseDT wrappers from jalvoTec against real databases. A bad connection
 * string must fail and leave an error text. A temporary Firebird database from TestDatabase is
 * used to create a table, fill it through parameters and ArrayList transactions, then read it back
 * through reader, scalar and schema lookups. SybaseDT is run through the same calls over ODBC,
 * with the SQLite3 driver on a temporary file. Calls return a bool or a value, and their
 * ErrorDescription is passed as the assertion message.
 */
using System.Collections;
using System.Data;
using jalvoTec;
using Xunit;

namespace WhiteHorn.Tests
{
	public class FirebirdDTTests
	{
		[Fact]
		public void BadConnectionStringFailsWithErrorDescription()
		{
			// The database path does not exist, so Open has to return false and report the reason
			// instead of throwing.
			FirebirdDT db = new FirebirdDT("Data Source=localhost;Database=/nonexistent/none.fdb;User Id=SYSDBA;Password=masterkey");
			Assert.False(db.Open());
			Assert.False(db.Connected);
			Assert.False(string.IsNullOrEmpty(db.ErrorDescription));
		}

		[Fact]
		public void QueriesWithParametersAndTransaction()
		{
			using (TestDatabase t = new TestDatabase("jalvotec"))
			{
				FirebirdDT db = new FirebirdDT(t.ConnectionString);
				Assert.True(db.Open(), db.ErrorDescription);
				// The check ID > 0 makes the later transaction fail on its -1 row, and
				// ExistConstraint finds it as "ck_id".
				Assert.True(db.ExecuteNonQuery("CREATE TABLE ITEMS (ID INTEGER NOT NULL, NAME VARCHAR(20), CONSTRAINT CK_ID CHECK (ID > 0))"), db.ErrorDescription);
				// Names and values are paired by position: @id takes 1 and @name takes "one".
				Assert.True(db.ExecuteNonQueryWithParameters("INSERT INTO ITEMS (ID, NAME) VALUES (@id, @name)",
					new string[] { "@id", "@name" }, new object[] { 1, "one" }), db.ErrorDescription);
				Assert.True(db.ExecuteTransaction(new ArrayList { "INSERT INTO ITEMS (ID, NAME) VALUES (2, 'two')", "INSERT INTO ITEMS (ID, NAME) VALUES (3, 'three')" }));
				// A failing statement rolls the whole transaction back.
				Assert.False(db.ExecuteTransaction(new ArrayList { "INSERT INTO ITEMS (ID, NAME) VALUES (4, 'four')", "INSERT INTO ITEMS (ID, NAME) VALUES (-1, 'bad')" }));

				// Only IDs 2 and 3 can match, because the rolled-back transaction leaves no row 4.
				// The count below is therefore 3: one parameter insert plus two committed rows.
				DataTable rows = db.ExecuteReaderWithParameters("SELECT NAME FROM ITEMS WHERE ID >= @id ORDER BY ID", new string[] { "@id" }, new object[] { 2 });
				Assert.Equal(new[] { "two", "three" }, new[] { (string)rows.Rows[0][0], (string)rows.Rows[1][0] });
				Assert.Equal("one", db.ExecuteScalarWithParameters("SELECT NAME FROM ITEMS WHERE ID = @id", new string[] { "@id" }, new object[] { 1 }));
				Assert.Equal(3, System.Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM ITEMS")));

				// Names are given in lower case against the table created as ITEMS, so these
				// lookups must match regardless of the caller's case.
				Assert.True(db.ExistTable("items"));
				Assert.False(db.ExistTable("NOPE"));
				Assert.True(db.ExistColumnInTable("name", "items"));
				Assert.False(db.ExistColumnInTable("NOPE", "ITEMS"));
				Assert.True(db.ExistConstraint("ck_id"));
				Assert.False(db.ExistConstraint("NOPE"));
				db.Dispose(true);
			}
		}
	}

	public class SybaseDTTests
	{
		[Fact]
		public void OdbcReaderScalarAndTransaction()
		{
			// GetTempFileName creates an empty file, which the SQLite driver then opens as a new
			// database.
			string file = System.IO.Path.GetTempFileName();
			SybaseDT db = new SybaseDT("Driver=SQLite3;Database=" + file);
			Assert.True(db.Open(), db.ErrorDescription);
			Assert.True(db.ExecuteNonQuery("CREATE TABLE T (ID INTEGER, NAME VARCHAR(20))"), db.ErrorDescription);
			Assert.True(db.ExecuteTransaction(new ArrayList { "INSERT INTO T VALUES (1, 'a')", "INSERT INTO T VALUES (2, 'b')" }), db.ErrorDescription);
			DataTable rows = db.ExecuteReader("SELECT NAME FROM T ORDER BY ID");
			Assert.Equal(2, rows.Rows.Count);
			Assert.Equal("b", rows.Rows[1][0].ToString());
			// The count is compared through ToString so the test does not depend on the numeric
			// type the driver returns.
			Assert.Equal("2", db.ExecuteScalar("SELECT COUNT(*) FROM T").ToString());
			db.Dispose();
			System.IO.File.Delete(file);
		}
	}
}
