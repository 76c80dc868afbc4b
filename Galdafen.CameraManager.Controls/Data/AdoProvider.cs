namespace Galdafen.CameraManager.Controls.Data
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	/// <summary>
	/// abstract base class of all other adoprovider sections.
	/// </summary>
	public abstract class AdoProvider
	{
		#region fields

		/// <summary>
		/// the ConnectionString;
		/// </summary>
		private string _ConnStr;
		
		/// <summary>
		/// the OleDbConnection 
		/// </summary>
		protected OleDbConnection _Connection;
		#endregion

		#region properties

		protected OleDbConnection Connection 
		{
			get
			{return _Connection;}
		}
		#endregion

		#region functions
		/// <summary>
		/// While true, every call uses the connection opened by BeginOperation and leaves it open,
		/// so several statements share one open connection until EndOperation.
		/// </summary>
		private bool _BigOperation = false;
		/// <summary>
		/// The connection is created here but opened only per call or by BeginOperation.
		/// </summary>
		public AdoProvider(string connStr)
		{
			_ConnStr = connStr;
			_Connection = new OleDbConnection(_ConnStr);
		}


		/// <summary>
		/// Adds the values as positional parameters; a missing value is passed as an empty string.
		/// </summary>
		private static void AddParameters(OleDbCommand command,object[] values)
		{
			if(values == null)
			{return;}
			foreach(object value in values)
			{
				// OLE DB binds "?" markers by position, so values must be passed in the order
				// their markers appear in the SQL; null is sent as an empty string, never as
				// DBNull.
				command.Parameters.AddWithValue("?",value == null ? (object)string.Empty : value);
			}
		}


		/// <summary>
		/// Execute INSERT,DELETE sql statements
		/// </summary>
		/// <returns>True if any row was affected</returns>
		public bool ExecuteNoQuery(string sql)
		{
			return ExecuteNoQuery(sql,new object[0]);
		}


		/// <summary>
		/// Execute INSERT,DELETE sql statements with positional parameters
		/// </summary>
		/// <returns>True if any row was affected</returns>
		public bool ExecuteNoQuery(string sql,params object[] values)
		{
			// Outside BeginOperation each call opens and closes the connection itself; calling
			// this while the connection is already open throws.
			if(! _BigOperation)
			{Connection.Open();}

			using(OleDbCommand command = Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.CommandType = CommandType.Text;
				AddParameters(command,values);
				try
				{
					return command.ExecuteNonQuery()>0;
				}
				catch(Exception ex)
				{
					// Rethrowing with "throw ex" resets the stack trace to this method.
					throw ex;
				}
				finally
				{
					// The finally block closes the connection even when the command fails, unless
					// a BeginOperation block owns it.
					if( ! _BigOperation)
					{Connection.Close();}
				}
			}//end of using
		}//end of function


		/// <summary>
		/// Get records into a DataTable
		/// </summary>
		public DataTable GetTable(string sql,string tableName)
		{
			return GetTable(sql,tableName,new object[0]);
		}


		/// <summary>
		/// Get records into a DataTable, using positional parameters
		/// </summary>
		public DataTable GetTable(string sql,string tableName,params object[] values)
		{
			if(!_BigOperation)
			{Connection.Open();}
			using(OleDbCommand command = Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.CommandType = CommandType.Text;
				AddParameters(command,values);
				using(OleDbDataAdapter adapter = new OleDbDataAdapter(command))
				{
					adapter.SelectCommand = command;
					using(DataSet ds = new DataSet())
					{
						try
						{
							adapter.Fill(ds,tableName);
							// Returns the filled table; the DataSet is disposed by the using
							// block, but the returned table stays usable.
							return ds.Tables[0];
						}
						catch(Exception ex)
						{
							throw ex;
						}
						finally
						{
							if(!_BigOperation)
							{Connection.Close();}
						}
					}//end of using
				}
			}
		}



		/// <summary>
		/// Get record into a DataRow
		/// </summary>
		public DataRow GetRow(string sql)
		{
			return GetRow(sql,new object[0]);
		}


		/// <summary>
		/// Get record into a DataRow, using positional parameters
		/// </summary>
		public DataRow GetRow(string sql,params object[] values)
		{
			// Returns only the first row, or null when the query finds none.
			DataTable dt = GetTable(sql,"TEMP",values);
			if(dt.Rows.Count>0)
			{return dt.Rows[0];}
			else
			{return null;}
		}


		/// <summary>
		/// Takes no parameters, so any value must already be in the SQL text.
		/// </summary>
		public object ExecuteSclar(string sql)
		{
			if(!_BigOperation)
			{Connection.Open();}
			using(OleDbCommand command = Connection.CreateCommand())
			{
				command.CommandText = sql;
				command.CommandType = CommandType.Text;
				try
				{
					return command.ExecuteScalar();
				}
				catch(Exception ex)
				{throw ex;}
				finally
				{
					if(!_BigOperation)
					{Connection.Close();}
				}
			}
		}

		/// <summary>
		/// Must be paired with EndOperation; an exception between them leaves the connection open
		/// and the flag set.
		/// </summary>
		public void BeginOperation()
		{
			_BigOperation = true;
			this.Connection.Open();
		}

		public void EndOperation()
		{
			// Closes before clearing the flag, so the connection is never left open while later
			// calls believe they must open it.
			this.Connection.Close();
			this._BigOperation = false;
		}
		#endregion


	}//end of class
}//end of namespace
