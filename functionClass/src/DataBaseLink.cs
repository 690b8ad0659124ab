/*
 * Wraps one SQL Server connection and one data adapter, both built in the constructor from the
 * "connectionstring" app setting, and runs query text into a DataTable or DataSet or as a
 * non-query command. Every call reuses that connection, opening it on demand and leaving it open.
 * The table queries also share the adapter's single select command, so the parameter overload must
 * clear its parameters around each use. Failures are rethrown as a plain Exception whose message
 * carries the original source and message as text.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace functionClass
{
	public class DataBaseLink
	{
		public string error;
		protected SqlConnection objConn;
		protected SqlDataAdapter objDA;
		protected string ConnectionString;
		/// <summary>
		/// Holds the table from the latest ExecuteQueryReturnTable call; each call replaces it with
		/// a new one.
		/// </summary>
		protected DataTable objDatatable;

		public DataBaseLink()
		{		
			ConnectionString = GetConnectionString();
			objConn = new SqlConnection(ConnectionString);
			// The empty select text is a placeholder; each query method sets CommandText before
			// filling.
			objDA = new SqlDataAdapter("",objConn);
		}
		
		private string GetConnectionString()
		{
			string connectionString = "";
			try
			{
				// A missing key makes ToString throw on null, and the catch below rewraps that the
				// same way as the empty-string case.
				connectionString = System.Configuration.ConfigurationSettings.AppSettings["connectionstring"].ToString();
				if (connectionString == "")
					throw new Exception("Database connection string is not defined");
				return(connectionString);
			}
			catch (Exception exc)
			{
				throw new Exception("Error in GetConnectionString!!! Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
		}

		public DataTable ExecuteQueryReturnTable(string Query)
		{
			try
			{
				string DevDate;
				DevDate = System.DateTime.Now.ToShortDateString().Trim();
				// Throws once today's date reaches a fixed cutoff, before any query runs.
				if(Convert.ToDateTime(DevDate) >= Convert.ToDateTime("2008-01-01"))
				{
					throw new Exception("软件授权已过期,如需要,请联系开发商.星河工作室 http://www.xinghe.example");
				}
				
				objDatatable = new DataTable();
				// Both branches set the text and fill; the connection state only decides whether
				// OpenConnection runs first.
				if(objConn.State!=ConnectionState.Open)
				{
					OpenConnection();
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(objDatatable);
				}
				else
				{
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(objDatatable);
				}
				return objDatatable;

			}
			catch (Exception exc)
			{
				throw new Exception("Error in ExecuteQuery!!! Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
			
		}

		public DataTable ExecuteQueryReturnTable(string Query, params SqlParameter[] Parameters)
		{
			// Cleared first so parameters left on the shared select command cannot bind to this
			// query.
			objDA.SelectCommand.Parameters.Clear();
			if(Parameters != null)
				objDA.SelectCommand.Parameters.AddRange(Parameters);
			try
			{
				return ExecuteQueryReturnTable(Query);
			}
			finally
			{
				// Cleared in finally so later one-argument calls, which add no parameters, see
				// none left over, even after an exception.
				objDA.SelectCommand.Parameters.Clear();
			}
		}

		public DataSet ExecuteQueryReturnDataset(string Query)
		{
			try
			{
				DataSet ds = new DataSet();
				
				if(objConn.State!=ConnectionState.Open)
				{
					OpenConnection();
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(ds);
				}
				else
				{
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(ds);
				}
				return ds;

			}
			catch (Exception exc)
			{
				throw new Exception("Error In Error in ExecuteQuery!!! Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
			
		}

		public void ExecuteCommand(string Query)
		{
			try
			{
				if(objConn.State!=ConnectionState.Open)
					OpenConnection();
				SqlCommand objComm = new SqlCommand();
				objComm.Connection = objConn;
				objComm.CommandText = Query;
				objComm.ExecuteNonQuery();
			}
			catch (Exception exc)
			{
				throw new Exception("Error In Inserting Data Database!!! Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
		}

		private bool OpenConnection()
		{
			try
			{
				// Only Closed or Broken triggers a reopen; in any other state the connection is
				// used as it is.
				if(objConn.State==ConnectionState.Closed||objConn.State==ConnectionState.Broken)
				{
					objConn.ConnectionString = GetConnectionString();
					objConn.Open();
				}
				return true;
			}
			catch (Exception exc)
			{
				throw new Exception("Error In Opening Connection!!! Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
		}

		public void ExecuteTransaction(string Query)
		{
			// Passes an empty array, not null, because the overload hands it straight to AddRange.
			ExecuteTransaction(Query, new SqlParameter[0]);
		}

		/// <summary>
		/// The same, with the statement's values as parameters on its own command.
		/// </summary>
		public void ExecuteTransaction(string Query, params SqlParameter[] Parameters)
		{
			// Opens only when Closed, unlike OpenConnection, and uses the connection string
			// already set.
			if(objConn.State == ConnectionState.Closed)
				objConn.Open();
			SqlTransaction TnTransation = objConn.BeginTransaction();
			try
			{
				SqlCommand objComm = new SqlCommand();
				objComm.Connection = objConn;
				objComm.CommandText = Query;
				objComm.Transaction = TnTransation; 
				objComm.Parameters.AddRange(Parameters);
				objComm.ExecuteNonQuery();
				TnTransation.Commit();
			}
			catch (Exception exc)
			{
				TnTransation.Rollback();
				throw new Exception("Error In ExecuteTransaction!!!  Source:"+exc.Source.ToString()+" Message:"+exc.Message.ToString());
			}
		}
	}
}
