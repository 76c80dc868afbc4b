// STAND-IN for System.Data.OleDb on the Jet (Access) engine, which Mono does not implement (its
// OleDbConnection throws "not implemented"). Only the members AdoProvider calls, handing on to
// SQLite through Mono.Data.Sqlite. The connection string's Data Source is the database file; a
// missing file is created from the schema script WebSurv.sql in the application's base folder.
// The Jet forms the code uses become SQLite ones (SELECT TOP n to LIMIT n, #...# date literals to
// quoted text), and values come back as Jet gives them: integers as Int32, yes/no as Boolean,
// date/time as DateTime read from the text the SQL stored. Compiled into the library, these source
// types win over Mono's own there (CS0436).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		private readonly string _File;
		internal readonly SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			_File = (string)builder["Data Source"];
			Sqlite = new SqliteConnection("Data Source=" + _File);
		}

		public void Open()
		{
			bool create = !File.Exists(_File);
			Sqlite.Open();
			if (create)
			{
				using (SqliteCommand command = Sqlite.CreateCommand())
				{
					command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebSurv.sql"));
					command.ExecuteNonQuery();
				}
			}
		}

		public void Close()
		{
			Sqlite.Close();
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand(this);
		}

		public void Dispose()
		{
			Sqlite.Dispose();
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		private readonly OleDbConnection _Connection;
		private readonly OleDbParameterCollection _Parameters = new OleDbParameterCollection();

		internal OleDbCommand(OleDbConnection connection)
		{
			_Connection = connection;
		}

		public string CommandText { get; set; }

		public CommandType CommandType { get; set; }

		public OleDbParameterCollection Parameters
		{
			get { return _Parameters; }
		}

		/// <summary>
		/// The command in SQLite's dialect, its "?" markers bound in order.
		/// </summary>
		internal SqliteCommand ToSqlite()
		{
			string sql = Regex.Replace(CommandText, @"#([^#']*)#", "'$1'");
			Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
			if (top.Success)
			{
				sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
			}
			SqliteCommand command = _Connection.Sqlite.CreateCommand();
			command.CommandText = sql;
			foreach (object value in _Parameters.Values)
			{
				command.Parameters.Add(new SqliteParameter { Value = value });
			}
			return command;
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteNonQuery();
			}
		}

		public object ExecuteScalar()
		{
			DataTable table = new DataTable();
			using (SqliteCommand command = ToSqlite())
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				OleDbDataAdapter.Load(reader, table);
			}
			return table.Rows.Count == 0 ? null : table.Rows[0][0];
		}

		public void Dispose()
		{
		}
	}

	public sealed class OleDbParameterCollection
	{
		internal readonly List<object> Values = new List<object>();

		public void AddWithValue(string name, object value)
		{
			Values.Add(value);
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		public OleDbDataAdapter(OleDbCommand command)
		{
			SelectCommand = command;
		}

		public OleDbCommand SelectCommand { get; set; }

		public int Fill(DataSet dataSet, string tableName)
		{
			DataTable table = new DataTable(tableName);
			using (SqliteCommand command = SelectCommand.ToSqlite())
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				Load(reader, table);
			}
			dataSet.Tables.Add(table);
			return table.Rows.Count;
		}

		/// <summary>
		/// Reads the rows into the table in the types Jet gives.
		/// </summary>
		internal static void Load(SqliteDataReader reader, DataTable table)
		{
			Type[] types = new Type[reader.FieldCount];
			for (int i = 0; i < types.Length; i++)
			{
				string declared = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
				types[i] = declared.StartsWith("DATE") ? typeof(DateTime) : reader.GetFieldType(i);
				if (types[i] == typeof(long))
				{
					types[i] = typeof(int);
				}
				table.Columns.Add(reader.GetName(i), types[i]);
			}
			while (reader.Read())
			{
				object[] values = new object[types.Length];
				for (int i = 0; i < types.Length; i++)
				{
					if (reader.IsDBNull(i))
					{
						values[i] = DBNull.Value;
					}
					else if (types[i] == typeof(DateTime))
					{
						values[i] = DateTime.Parse(reader.GetString(i));
					}
					else
					{
						values[i] = types[i] == typeof(int) ? Convert.ToInt32(reader.GetValue(i)) : reader.GetValue(i);
					}
				}
				table.Rows.Add(values);
			}
		}

		public void Dispose()
		{
		}
	}
}
