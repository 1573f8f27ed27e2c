namespace jalvoTec
{
	using System;
	using System.Data;
	
	using System.Data.Odbc;
	
	using FirebirdSql.Data.FirebirdClient;
	
	using System.Collections;
	
	/// <summary>
	/// Classe per la gestione del database Sybase
	/// </summary>
	public class SybaseDT
	{
		/// <summary>
		/// Costruttore
		/// </summary>
		public SybaseDT()
		{
			//
			// creazione dell'oggetto di connessione
			//
			conn = new OdbcConnection();
		}
	
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="connectionStr">Stringa di connessione</param>
		public SybaseDT(string connectionStr)
			:
			this()
		{
			//
			// aggiornamento delle variabili interne
			//
			connectionString = connectionStr;
			// Forces the next Open to apply this string even if a connection is already marked
			// open.
			connectionStringChanged = true;
		}
	
		/// <summary>
		/// Closes and releases the connection; later calls still work because Open recreates it
		/// when it is null.
		/// </summary>
		public void Dispose()
		{
			if (conn != null)
			{
				conn.Close();
				conn.Dispose();
				conn = null;
			}
		}
	
		/// <summary>
		/// Stringa di connessione al database
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
				// Setting the string marks it changed, so the next Open reconnects instead of
				// returning early.
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// Stato della connessione (true = connessa)
		/// </summary>
		public bool Connected
		{
			get
			{
				return connected;
			}
		}
	
		/// <summary>
		/// Eventuale descrizione dell'errore
		/// </summary>
		public string ErrorDescription
		{
			get
			{
				return errorDescription;
			}
		}
	
		/// <summary>
		/// Apri la connessione al database
		/// </summary>
		/// <returns>Esito dell'operazione (true = OK altrimenti KO)</returns>
		public bool Open()
		{
			//
			// verifica qualora la connessione al db sia già aperta
			//
			if (connected && !connectionStringChanged)
				return true;
	
			//
			// verifica dei parametri di connessione impostati
			//
			if (connectionString == null || connectionString.Trim().Equals(""))
			{
				errorDescription = "Parametri di connessione non validi";
				return false;
			}
	
			//
			// verifica dell'oggetto generale di connessione
			//
			if (conn == null)
				conn = new OdbcConnection();
	
			// On failure connected keeps its previous value and the error text is left in
			// ErrorDescription.
			try
			{
				if (conn.State != ConnectionState.Closed)
					conn.Close();
				// impostazione dei parametri di connessione all'oggetto
				conn.ConnectionString = connectionString;
				// apertura della connessione
				conn.Open();
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				return false;
			}
	
			// reset variabili interne
			connectionStringChanged = false;
			connected = true;
	
			return true;
		}
	
		/// <summary>
		/// Chiudi la connessione al database
		/// </summary>
		/// <returns>Esito dell'operazione (true = OK altrimenti KO)</returns>
		public bool Close()
		{
			if (conn != null)
			{
				try
				{
					conn.Close();
					// The flag is cleared only if Close succeeds; on failure the caller sees false
					// and the message.
					connected = false;
				}
				catch (Exception exp)
				{
					errorDescription = exp.Message;
					return false;
				}
			}
	
			return true;
		}
	
		/// <summary>
		/// Esecuzione di una transazione. Qualsiasi esecuzione di query fallita causa il rollback dell'intera transazione
		/// </summary>
		/// <param name="sqls">Array-list contenente le query da eseguire</param>
		/// <returns></returns>
		public bool ExecuteTransaction(ArrayList sqls)
		{
			// Opens the connection before checking the list, so a null or empty list still leaves
			// it open.
			bool error = false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			if (sqls == null || sqls.Count == 0)
			{
				errorDescription = "Query non valide";
				return false;
			}
	
			// creazione dell'oggetto di transazione
			OdbcTransaction trans = conn.BeginTransaction();
	
			// creazione dell'oggetto di comando
			OdbcCommand cmd = new OdbcCommand();
			cmd.Connection = conn;
			cmd.Transaction = trans;
	
			for (int i = 0; i < sqls.Count; i++)
			{
				// esecuzione della query tramite il comando 
				try
				{
					cmd.CommandText = (string)sqls[i];
					cmd.ExecuteNonQuery();
				}
				catch (Exception exp)
				{
					// rollback della transazione
					trans.Rollback();
	
					// salvataggio dell'errore e while-exit
					errorDescription = exp.Message;
					error = true;
					// Stops at the first failing statement; the ones before it are undone by the
					// rollback.
					break;
				}
			}	//	for each sql
	
			// Commit runs only when every statement succeeded; a failing commit is also rolled
			// back.
			if (!error)
			{
				try
				{
					trans.Commit();
				}
				catch (Exception exp)
				{
					// rollback della transazione
					trans.Rollback();
	
					// salvataggio dell'errore e while-exit
					errorDescription = exp.Message;
					error = true;
				}
			}
	
			if (cmd != null)
			{
				cmd.Dispose();
				cmd = null;
			}
	
			if (trans != null)
			{
				trans.Dispose();
				trans = null;
			}
	
			// Every Sybase call closes the connection when done, so each call opens a fresh one
			// through Open.
			conn.Close();
			connected = false;
	
			return !error;
		}
	
		/// <summary>
		/// Esegui una query SQL non di selezione dati
		/// </summary>
		/// <param name="query">Stringa della query</param>
		/// <returns></returns>
		public bool ExecuteNonQuery(string query)
		{
			// Even a single statement runs in its own transaction, so a failure leaves nothing
			// applied.
			bool Error = false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return false;
			}
	
			// creazione dell'oggetto di transazione
			OdbcTransaction trans = conn.BeginTransaction();
	
			// creazione dell'oggetto di comando
			OdbcCommand cmd = new OdbcCommand();
			cmd.Connection = conn;
			cmd.Transaction = trans;
	
			try
			{
				cmd.CommandText = query;
				cmd.ExecuteNonQuery();
				trans.Commit();
			}
			catch (Exception exp)
			{
				trans.Rollback();
				errorDescription = exp.Message;
				Error = true;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				if (trans != null)
				{
					trans.Dispose();
					trans = null;
				}
	
				// Runs on success and failure alike, so the connection never stays open after this
				// call.
				conn.Close();
				connected = false;
			}
	
			return !Error;
		}
	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un DataTable
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <returns></returns>
		public DataTable ExecuteReader(string query)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
	
			// No transaction here: the select runs directly on the connection.
			OdbcCommand cmd = new OdbcCommand();
			cmd.Connection = conn;
	
			OdbcDataReader reader = null;
			DataTable dataTable = null;
	
			try
			{
				cmd.CommandText = query;
				reader = cmd.ExecuteReader();
				dataTable = new DataTable();
	
				bool flagCreateTable = false;
	
				// With no rows the loop never runs and the result is an empty table with no
				// columns.
				while (reader.Read())
				{
					// creazione dello schema della tabella dati di ritorno solo al
					// primo elemento letto. In questo modo abbiamo lo scehma di
					// ritorno della stored pari all'effettivo insieme di dati
					// ritornato dalla stessa. Questo creazione è eseguito solo al
					// primo passo
					if (!flagCreateTable)
					{
						// The schema is taken from the reader at the first row, so column types
						// match what the query actually returned.
						flagCreateTable = CreateDataTable(ref dataTable, reader);
						if (!flagCreateTable)
						{
							dataTable = null;
							break;
						}
					}
	
					DataRow row = dataTable.NewRow();
	
					// esecuzione del riempimento delle righe di ritorno
					for (int j = 0; j < reader.FieldCount; j++)
						row[reader.GetName(j)] = reader.GetValue(j);
	
					dataTable.Rows.Add(row);
					row = null;
				}
			}
			catch (Exception exp)
			{
				// salvataggio dell'errore e while-exit
				errorDescription = exp.Message;
				// Any failure yields null, not a partial table.
				dataTable = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
	
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
	
				// The reader is closed here after the command is disposed; the connection is then
				// closed too.
				conn.Close();
				connected = false;
			}
	
			return dataTable;
		}
	
		/// <summary>
		/// Funzione di supporto ad ExecuteReader()
		/// </summary>
		/// <param name="table">Oggetto di tipo DataTable da comporre</param>
		/// <param name="r">Oggetto di tipo OdbcDataReader contenente
		/// i dati di struttura</param>
		private bool CreateDataTable(ref DataTable table, OdbcDataReader r)
		{
			// Every column allows nulls, so DBNull values from the reader can be stored.
			try
			{
				for (int i = 0; i < r.FieldCount; i++)
				{
					DataColumn column = new DataColumn();
					column.DataType = r.GetFieldType(i);
					column.ColumnName = r.GetName(i);
					column.AllowDBNull = true;
					table.Columns.Add(column);
					column.Dispose();
					column = null;
				}
			}
			catch (Exception exp)
			{
				// A failure leaves the columns added so far and tells the caller to stop reading.
				errorDescription = exp.Message;
				return false;
			}
	
			return true;
		}
	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un oggetto di tipo object e il primo campo di ritorno
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <returns></returns>
		public object ExecuteScalar(string query)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
	
			OdbcCommand cmd = new OdbcCommand();
			cmd.Connection = conn;
	
			object retObj = null;
	
			try
			{
				cmd.CommandText = query;
				OdbcDataReader reader = cmd.ExecuteReader();
				// Reads every row and keeps the first column of the last one; with no rows the
				// result stays null.
				while (reader.Read())
					retObj = reader.GetValue(0);
				reader.Dispose();
				reader = null;
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				retObj = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				conn.Close();
				connected = false;
			}
	
			// Database nulls are returned as plain null, the same as a failed query; check
			// ErrorDescription to tell them apart.
			if (Convert.IsDBNull(retObj))
				return null;
	
			return retObj;
		}
	
		#region Dichiarazioni campi

	
		/// <summary>
		/// Stringa di connessione al database
		/// </summary>
		private string connectionString;
	
		/// <summary>
		/// Reference alla connessione di Sybase
		/// </summary>
		private OdbcConnection conn;
	
		/// <summary>
		/// Variabile di stato
		/// </summary>
		private bool connectionStringChanged;
	
		/// <summary>
		/// Variabile di stato
		/// </summary>
		private bool connected;
	
		/// <summary>
		/// Eventuale descrizione dell'errore
		/// </summary>
		private string errorDescription;

		#endregion
	}
	
	/// <summary>
	///	Classe per la gestione del database Firebird
	/// </summary>
	public class FirebirdDT
	{
		/// <summary>
		/// Costruttore
		/// </summary>
		public FirebirdDT()
		{
			//
			// creazione dell'oggetto di connessione
			//
			conn = new FbConnection();
		}
	
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="connectionStr">Stringa di connessione</param>
		public FirebirdDT(string connectionStr)
			:
			this()
		{
			//
			// aggiornamento delle variabili interne
			//
			connectionString = connectionStr;
			// Forces the next Open to apply this string.
			connectionStringChanged = true;
		}
	
		#region Distruttore
	
		/// <summary>
		/// Distruttore
		/// </summary>
		public void Dispose()
		{
			if (conn != null)
			{
				conn.Close();
				conn.Dispose();
				conn = null;
			}
		}
	
		/// <summary>
		/// Distruttore di forza
		/// </summary>
		/// <param name="releasePool">Rilascio delle connessioni in pool?</param>
		public void Dispose(bool releasePool)
		{
			if (conn != null)
			{
				conn.Close();
				conn.Dispose();
				conn = null;
			}
	
			// Clears every Firebird pool in the process, not only the one used by this instance.
			if (releasePool)
				FbConnection.ClearAllPools();
		}

		#endregion
	
		#region Parametri

	
		/// <summary>
		/// DataSource
		/// </summary>
		public string DataSource
		{
			get
			{
				// Each property reads and writes one key through the connection-string builder, so
				// the other keys are kept.
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				return builder.DataSource;
			}
			set
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				builder.DataSource = value;
				connectionString = builder.ToString();
				// Marks the string changed so the next Open reconnects with the new value.
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// Database
		/// </summary>
		public string Database
		{
			get
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				return builder.Database;
			}
			set
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				builder.Database = value;
				connectionString = builder.ToString();
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// UserID
		/// </summary>
		public string UserID
		{
			get
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				return builder.UserID;
			}
			set
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				builder.UserID = value;
				connectionString = builder.ToString();
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// Password
		/// </summary>
		public string Password
		{
			get
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				return builder.Password;
			}
			set
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				builder.Password = value;
				connectionString = builder.ToString();
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// Port
		/// </summary>
		public int Port
		{
			get
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				// When reading the port throws, 3050 is returned instead.
				try
				{
					return builder.Port;
				}
				catch
				{
					return 3050;
				}
			}
			set
			{
				FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
				builder.Port = value;
				connectionString = builder.ToString();
				connectionStringChanged = true;
			}
		}

		/// <summary>
		///		Stringa di connessione al database
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
				connectionStringChanged = true;
			}
		}
	
		/// <summary>
		/// Stato della connessione (true = connessa)
		/// </summary>
		public bool Connected
		{
			get
			{
				return connected;
			}
		}
	
		/// <summary>
		/// Eventuale descrizione dell'errore
		/// </summary>
		public string ErrorDescription
		{
			get
			{
				return errorDescription;
			}
		}

		#endregion
	
		#region Connessione

	
		/// <summary>
		/// Apri la connessione al database
		/// </summary>
		/// <returns>Esito dell'operazione (true = OK altrimenti KO)</returns>
		public bool Open()
		{
			//
			// verifica qualora la connessione al db sia già aperta
			//
			if (connected && !connectionStringChanged)
				return true;
	
			//
			// verifica dei parametri di connessione impostati
			//
			if (connectionString == null || connectionString.Trim().Equals(""))
			{
				errorDescription = "Parametri di connessione non validi";
				return false;
			}
	
			//
			// verifica dell'oggetto generale di connessione
			//
			if (conn == null)
				conn = new FbConnection();
	
			// Unlike the Sybase class, a failed open disposes the connection so the next Open
			// starts from a new object.
			try
			{
				if (conn.State != ConnectionState.Closed)
					conn.Close();
				// impostazione dei parametri di connessione all'oggetto
				conn.ConnectionString = connectionString;
				// apertura della connessione
				conn.Open();
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				if (conn != null)
				{
					conn.Dispose();
					conn = null;
				}
				connected = false;
				return false;
			}
	
			// reset variabili interne
			connectionStringChanged = false;
			connected = true;
	
			return true;
		}
	
		/// <summary>
		/// Chiudi la connessione al database
		/// </summary>
		/// <returns>Esito dell'operazione (true = OK altrimenti KO)</returns>
		public bool Close()
		{
			if (conn != null)
			{
				try
				{
					// The connection is disposed and dropped here; Open creates a new one on the
					// next call.
					conn.Close();
					conn.Dispose();
					conn = null;
					connected = false;
				}
				catch (Exception exp)
				{
					errorDescription = exp.Message;
					return false;
				}
			}
	
			return true;
		}

		#endregion
	
		#region Transazioni

	
		/// <summary>
		/// Esecuzione di una transazione. Qualsiasi esecuzione di query fallita causa il rollback dell'intera transazione
		/// </summary>
		/// <param name="sqls">Array-list contenente le query da eseguire</param>
		/// <returns></returns>
		public bool ExecuteTransaction(ArrayList sqls)
		{
			bool error = false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				// Opens the connection before checking the list, so a null or empty list still
				// leaves it open.
				if (!Open())
					return false;
			}
	
			if (sqls == null || sqls.Count == 0)
			{
				errorDescription = "Query non valide";
				return false;
			}
	
			// creazione dell'oggetto di transazione
			FbTransaction trans = conn.BeginTransaction();
	
			// creazione dell'oggetto di comando
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
			cmd.Transaction = trans;
	
			for (int i = 0; i < sqls.Count; i++)
			{
				// esecuzione della query tramite il comando 
				try
				{
					cmd.CommandText = (string)sqls[i];
					cmd.ExecuteNonQuery();
				}
				catch (Exception exp)
				{
					// rollback della transazione
					trans.Rollback();
	
					// salvataggio dell'errore e while-exit
					errorDescription = exp.Message;
					error = true;
					// Stops at the first failing statement; the rollback undoes the ones already
					// run.
					break;
				}
			}	//	for each sql
	
			// Commit runs only when every statement succeeded; a failing commit is rolled back
			// too.
			if (!error)
			{
				try
				{
					trans.Commit();
				}
				catch (Exception exp)
				{
					// rollback della transazione
					trans.Rollback();
	
					// salvataggio dell'errore e while-exit
					errorDescription = exp.Message;
					error = true;
				}
			}
	
			if (cmd != null)
			{
				cmd.Dispose();
				cmd = null;
			}
			if (trans != null)
			{
				trans.Dispose();
				trans = null;
			}
	
			// The Firebird connection stays open after this call, unlike the Sybase one.
			return !error;
		}

		#endregion
	
		#region Esecuzione di query NonQuery

	
		/// <summary>
		/// Esegui una query SQL non di selezione dati
		/// </summary>
		/// <param name="query">Stringa della query</param>
		/// <returns></returns>
		public bool ExecuteNonQuery(string query)
		{
			bool error = false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return false;
			}
	
			// Even one statement gets its own transaction, so a failure leaves nothing applied.
			FbTransaction trans = conn.BeginTransaction();
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
			cmd.Transaction = trans;
			try
			{
				cmd.CommandText = query;
				cmd.ExecuteNonQuery();
	
				trans.Commit();
			}
			catch (Exception exp)
			{
				trans.Rollback();
				errorDescription = exp.Message;
				error = true;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				if (trans != null)
				{
					trans.Dispose();
					trans = null;
				}
			}
	
			return !error;
		}
	
		/// <summary>
		/// Esegui una query SQL non di selezione dati con i parametri come stringhe dinamiche
		/// </summary>
		/// <param name="query">Query da lanciare</param>
		/// <param name="parametersName">Array di puntatori</param>
		/// <param name="parametersValue">Array di dati di sostituzione</param>
		/// <returns></returns>
		public bool ExecuteNonQueryWithParameters(string query, string[] parametersName, object[] parametersValue)
		{
			bool error = false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return false;
			}
			// Names and values are paired by index, so both arrays must have the same length; two
			// empty arrays are accepted.
			if (parametersName == null || parametersValue == null || parametersValue.Length != parametersName.Length)
			{
				errorDescription = "Parametri non validi";
				return false;
			}
	
			FbTransaction trans = conn.BeginTransaction();
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
			cmd.Transaction = trans;
	
			try
			{
				for (int i = 0; i < parametersName.Length; i++)
					cmd.Parameters.Add(parametersName[i], parametersValue[i]);
				cmd.CommandText = query;
				cmd.ExecuteNonQuery();
	
				trans.Commit();
			}
			catch (Exception exp)
			{
				trans.Rollback();
				errorDescription = exp.Message;
				error = true;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				if (trans != null)
				{
					trans.Dispose();
					trans = null;
				}
			}
	
			return !error;
		}

		#endregion
	
		#region Esecuzione di query Queries/Reader

	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un DataTable
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <returns></returns>
		public DataTable ExecuteReader(string query)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
	
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
	
			FbDataReader reader = null;
			DataTable dataTable = null;
	
			try
			{
				cmd.CommandText = query;
				reader = cmd.ExecuteReader();
	
				// conversione del dataTable in Datatable
				dataTable = new DataTable();
				// Load takes both schema and rows from the reader, so an empty result still keeps
				// its columns.
				dataTable.Load(reader);
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				// Any failure yields null, not a partial table.
				dataTable = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				if (reader != null)
				{
					// The connection is not closed here; it stays open for the next call.
					reader.Close();
					reader.Dispose();
					reader = null;
				}
			}
	
			return dataTable;
		}
	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un DataTable utilizzando parametri come stringhe dinamiche
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <param name="parametersName">Array di puntatori</param>
		/// <param name="parametersValue">Array di dati di sostituzione</param>
		/// <returns></returns>
		public DataTable ExecuteReaderWithParameters(string query, string[] parametersName, object[] parametersValue)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
			// Names and values are paired by index; the arrays must have the same length.
			if (parametersName == null || parametersValue == null || parametersValue.Length != parametersName.Length)
			{
				errorDescription = "Parametri non validi";
				return null;
			}
	
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
	
			FbDataReader reader = null;
			DataTable dataTable = null;
	
			try
			{
				cmd.CommandText = query;
				for (int i = 0; i < parametersName.Length; i++)
					cmd.Parameters.Add(parametersName[i], parametersValue[i]);
				reader = cmd.ExecuteReader();
	
				// conversione del dataTable in Datatable
				dataTable = new DataTable();
				dataTable.Load(reader);
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				dataTable = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
					reader = null;
				}
			}
	
			return dataTable;
		}

		#endregion
	
		#region Esecuzione di query Scalar

	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un oggetto di tipo object e il primo campo di ritorno
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <returns></returns>
		public object ExecuteScalar(string query)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
	
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
	
			object retObj = null;
	
			try
			{
				cmd.CommandText = query;
				// Returns the first column of the first row, or null when there are no rows.
				retObj = cmd.ExecuteScalar();
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				retObj = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
			}
	
			// Database nulls come back as plain null, the same as a failed query; check
			// ErrorDescription to tell them apart.
			if (Convert.IsDBNull(retObj))
				return null;
	
			return retObj;
		}
	
		/// <summary>
		/// Esegui una query SQL di selezione dati ritornando un oggetto di tipo object e il primo campo di ritorno con i parametri forniti
		/// </summary>
		/// <param name="query">Stringa della query valida</param>
		/// <param name="parametersName">Array di puntatori</param>
		/// <param name="parametersValue">Array di dati di sostituzione</param>
		/// <returns></returns>
		public object ExecuteScalarWithParameters(string query, string[] parametersName, object[] parametersValue)
		{
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return null;
			}
	
			if (query == null || query.Trim().Equals(""))
			{
				errorDescription = "Query non valida";
				return null;
			}
			// Names and values are paired by index; the arrays must have the same length.
			if (parametersName == null || parametersValue == null || parametersValue.Length != parametersName.Length)
			{
				errorDescription = "Parametri non validi";
				return null;
			}
	
			object retObj = null;
	
			FbCommand cmd = new FbCommand();
			cmd.Connection = conn;
	
			try
			{
				for (int i = 0; i < parametersName.Length; i++)
					cmd.Parameters.Add(parametersName[i], parametersValue[i]);
				cmd.CommandText = query;
				retObj = cmd.ExecuteScalar();
			}
			catch (Exception exp)
			{
				errorDescription = exp.Message;
				retObj = null;
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
					cmd = null;
				}
			}
	
			// Database nulls come back as plain null.
			if (Convert.IsDBNull(retObj))
				return null;
	
			return retObj;
		}

		#endregion
	
		#region Esecuzione di query di controllo sistema

	
		/// <summary>
		/// Controllo dell'esistenza di una data tabella all'interno del database
		/// </summary>
		/// <param name="tableName">Nome della tabella da validare</param>
		/// <returns></returns>
		public bool ExistTable(string tableName)
		{
			// A null name returns false before any connection is made.
			if (tableName == null)
				return false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			// The name is upper-cased because Firebird stores unquoted identifiers in upper case;
			// quoted mixed-case names would not match. System tables are excluded by the flag.
			object obj = ExecuteScalarWithParameters("SELECT count(DISTINCT RDB$RELATION_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0 AND RDB$RELATION_NAME=@tableName",
				new string[] { "@tableName" }, new object[] { tableName.ToUpper() });
			if (obj == null)
				return false;
			if (obj != null)
			{
				if (Convert.ToInt32(obj) == 0)
				{
					obj = null;
					return false;
				}
			}
			obj = null;
	
			return true;
		}
	
		/// <summary>
		/// Controllo dell'esistenza di una colonna all'interno della tabella specificata
		/// </summary>
		/// <param name="columnName">Nome della colonna da controllare</param>
		/// <param name="tableName">Nome della tabella di riferimento</param>
		/// <returns></returns>
		public bool ExistColumnInTable(string columnName, string tableName)
		{
			if (tableName == null || columnName == null)
				return false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			// Both names are upper-cased to match how Firebird stores unquoted identifiers; system
			// tables are excluded.
			object obj = ExecuteScalarWithParameters("SELECT count(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0 AND RDB$RELATION_NAME=@tableName AND RDB$FIELD_NAME=@columnName",
				new string[] { "@tableName", "@columnName" }, new object[] { tableName.ToUpper(), columnName.ToUpper() });
			if (obj == null)
				return false;
			if (obj != null)
			{
				if (Convert.ToInt32(obj) == 0)
				{
					obj = null;
					return false;
				}
			}
			obj = null;
	
			return true;
		}
	
		/// <summary>
		/// Controllo dell'esistenza di una constraint all'interno del database
		/// </summary>
		/// <param name="constraint">Constraint da validare</param>
		/// <returns></returns>
		public bool ExistConstraint(string constraint)
		{
			if (constraint == null)
				return false;
	
			// controllo qualora non sia stata aperta la connessione e in caso lo sia l'apro
			if (conn == null || !connected || connectionStringChanged)
			{
				if (!Open())
					return false;
			}
	
			// Only constraints listed in the check-constraint catalog are counted; the name is
			// upper-cased the same way.
			object obj = ExecuteScalarWithParameters("SELECT count(RDB$CONSTRAINT_NAME) FROM RDB$CHECK_CONSTRAINTS WHERE RDB$CONSTRAINT_NAME=@constraint",
				new string[] { "@constraint" }, new object[] { constraint.ToUpper() });
			if (obj == null)
				return false;
			if (obj != null)
			{
				if (Convert.ToInt32(obj) == 0)
				{
					obj = null;
					return false;
				}
			}
			obj = null;
	
			return true;
		}

		#endregion
	
		#region Funzioni private

	
		/// <summary>
		/// Gestione del campo, viene convertito in UTF 8
		/// </summary>
		/// <param name="s">Stringa da convertire</param>
		/// <returns></returns>
		private string ToUTF8(string s)
		{
			// Encodes to UTF-8 and decodes back, returning a string with the same text; on any
			// failure the input is returned as is.
			try
			{
				System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
				byte[] encodedBytes = utf8.GetBytes(s);
				return utf8.GetString(encodedBytes);
			}
			catch
			{
				return s;
			}	//	try
		}

		#endregion

		#region Dichiarazioni campi

		/// <summary>
		/// Stringa di connessione al database
		/// </summary>
		private string connectionString;

		/// <summary>
		/// Reference alla connessione di Firebird
		/// </summary>
		private FbConnection conn;

		/// <summary>
		/// Variabile di stato
		/// </summary>
		private bool connectionStringChanged;

		/// <summary>
		/// Variabile di stato
		/// </summary>
		private bool connected;

		/// <summary>
		/// Eventuale descrizione dell'errore
		/// </summary>
		private string errorDescription;

		#endregion
	}
}
