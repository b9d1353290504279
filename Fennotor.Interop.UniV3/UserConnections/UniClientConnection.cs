/*
 * Runs SQL against one Uni client over SqlClient, and opens a new connection for every call.
 * Positional arguments become the parameters @1, @2 and so on, so a statement names them in that
 * order. Prepare builds and opens the command. Run wraps it so that both the command and the
 * connection are disposed after the callback. The scalar, execute, list, dictionary and table
 * methods all go through Run. ExecuteReader instead leaves the open connection with the reader it
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Fennotor.Common.Utils.ObjectExtensions;

namespace Fennotor.Interop.UniV3.UserConnections
{
	/// <summary>
	/// IUniClientConnection over System.Data.SqlClient. Setningene sendes til serveren som de er skrevet
	/// (også prefiksene c.. og t..); hver setning åpner og lukker sin egen forbindelse.
	/// </summary>
	public class UniClientConnection : IUniClientConnection
	{
		private readonly String connectionString;

		public dynamic US { get; private set; }
		public Int32 ClientNo { get; private set; }
		public Int32 ClientYear { get; private set; }
		public Int32 UniUserID { get; private set; }
		public String UniUserName { get; private set; }
		public String DataSource { get; private set; }

		public UniClientConnection(String connectionString, Int32 uniUserId, Int32 clientNo, Int32 clientYear, Object us = null)
		{
			var builder = new SqlConnectionStringBuilder(connectionString);
			this.connectionString = connectionString;
			this.DataSource = builder.DataSource;
			this.UniUserID = uniUserId;
			// Under integrated security the connection string holds no user, so the name is taken
			// from the Windows account running the process.
			this.UniUserName = builder.IntegratedSecurity ? Environment.UserName : builder.UserID;
			this.ClientNo = clientNo;
			this.ClientYear = clientYear;
			this.US = us;
		}

		public SqlCommand GetCommand(String sql, CommandType commandType)
		{
			return new SqlCommand(sql, new SqlConnection(connectionString)) { CommandType = commandType };
		}

		private SqlCommand Prepare(String sql, Object[] args)
		{
			var command = GetCommand(sql, CommandType.Text);
			// A null args array counts as no parameters. A null element is sent as DBNull.Value,
			// which is SQL NULL. For example, args { 5, null } gives @1 = 5 and @2 = NULL.
			for (int i = 0; i < (args ?? new Object[0]).Length; i++)
			{
				command.Parameters.AddWithValue("@" + (i + 1), args[i] ?? DBNull.Value);
			}
			command.Connection.Open();
			return command;
		}

		private TResult Run<TResult>(String sql, Object[] args, Func<SqlCommand, TResult> action)
		{
			using (var command = Prepare(sql, args))
			using (command.Connection)
			{
				return action(command);
			}
		}

		public T GetSQL<T>(String sql, params Object[] args)
		{
			return GetSQLDefault(sql, default(T), args);
		}

		public T GetSQLDefault<T>(String sql, T defaultValue, params Object[] args)
		{
			var value = Run(sql, args, x => x.ExecuteScalar());
			// Both an empty result (null) and a NULL column give defaultValue. GetSQL passes
			// default(T), so an Int32 query that finds no row returns 0.
			return value == null || value is DBNull ? defaultValue : value.To<T>();
		}

		public Int32 Execute(String sql, params Object[] args)
		{
			return Run(sql, args, x => x.ExecuteNonQuery());
		}

		public IDictionary<String, Object> GetDict(String sql, params Object[] args)
		{
			// Only the first row is read. With no rows the dictionary comes back empty, not null,
			// and its keys match regardless of case.
			var row = ExecuteDataTable(sql, args).AsEnumerable().FirstOrDefault();
			var result = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase);
			if (row != null)
			{
				foreach (DataColumn column in row.Table.Columns)
				{
					result[column.ColumnName] = row.IsNull(column) ? null : row[column];
				}
			}
			return result;
		}

		public List<T> GetList<T>(String sql, params Object[] args)
		{
			return ExecuteDataTable(sql, args).AsEnumerable().Select(x => x[0].To<T>()).ToList();
		}

		public IDataReader ExecuteReader(String sql, params Object[] args)
		{
			// The caller must dispose the reader. CommandBehavior.CloseConnection makes that also
			// close the connection opened in Prepare.
			return Prepare(sql, args).ExecuteReader(CommandBehavior.CloseConnection);
		}

		public DataTable ExecuteDataTable(String sql, params Object[] args)
		{
			return Run(sql, args, x =>
			{
				var table = new DataTable();
				// The connection is already open, so Fill leaves it open; Run closes it once the
				// table is filled.
				using (var adapter = new SqlDataAdapter(x))
				{
					adapter.Fill(table);
				}
				return table;
			});
		}
	}
}
