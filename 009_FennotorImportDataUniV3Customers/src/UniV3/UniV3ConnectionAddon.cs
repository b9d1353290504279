/*
 * Adds an InsertOrUpdate extension to IUniClientConnection that writes one row of a table. It
 * first looks up whether the given key exists, then builds a parameterized UPDATE or INSERT and
 * renders that statement and its parameters into one sp_executesql text, which the connection's db
 * object executes. The command from GetCommand is only used to collect the parameters.
 * Params2Declare and Params2Values turn them into a declaration list and a value list.
 * FormatSqlParameter and FormatSqlValue map each parameter's DbType to a SQL type name and a
 * literal, and ScrubSqlString doubles single quotes in text.
 */
using Fennotor.Interop.UniV3.UserConnections;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Fennotor.Import.Data.UniV3.Customers
{
	public static class UniV3ConnectionAddon
	{
		/// <summary>
		/// Returns the row's key on success, and -1 when fields is empty or the db execute call
		/// returns false. A positive pkId that matches an existing row leads to an UPDATE of fields
		/// only. Otherwise it runs an INSERT of fields plus newFields, keyed by pkId when positive,
		/// else by the current maximum key plus one.
		/// </summary>
		public static int InsertOrUpdate(this IUniClientConnection connection, string tableName, string primaryKeyName, int pkId, IDictionary<string, object> fields, IDictionary<string, object> newFields)
		{
			string sql = "";
			string insertupdate = "";
			string paramsIU = "";
			string paramsVal = "";
			if (fields.Count < 1) return -1;
			int id = -1;
			// Only a positive pkId triggers the existence lookup; with pkId 0 or less, id stays -1
			// and the insert branch runs.
			if (pkId > 0)
				id = (int)((dynamic)connection.US).db.GetSql("SELECT TOP 1 " + primaryKeyName + " as it FROM " + tableName + " WHERE " + primaryKeyName + " = " + pkId, "it", -1);
			if (id > 0)
			{
				var prms = new Dictionary<string, object>();
				var fldns = new List<string>();
				foreach (var kvf in fields)
				{
					// Each column gets a parameter named @_F plus its key, e.g. Name becomes
					// @_FName, so the SET list reads Name = @_FName.
					var fldn = "@_F" + kvf.Key;
					fldns.Add(kvf.Key + " = " + fldn);
					prms.Add(fldn, kvf.Value);
				}
				insertupdate = "UPDATE " + tableName + " SET " + string.Join(", ", fldns) + " WHERE " + primaryKeyName + " = @ID";
				sql = "";
				using (var command = connection.GetCommand(insertupdate, System.Data.CommandType.Text))
				{
					command.Parameters.AddWithValue("@ID", id);
					foreach (var kvp in prms)
					{
						command.Parameters.AddWithValue(kvp.Key, kvp.Value);
					}
					paramsIU = Params2Declare(command);
					paramsVal = Params2Values(command);
					// The result has the form exec sp_executesql
					// N'statement',N'declarations',name=value list, so the @ names in the
					// statement are bound to the literals rendered by Params2Values.
					sql = $"exec sp_executesql N'{insertupdate}',N'{paramsIU}',{paramsVal}";
				}
				if (((dynamic)connection.US).db.execute(sql))
					return id;
			}
			else
			{
				var prms = new Dictionary<string, object>();
				var vs = new Dictionary<string, string>();
				// newFields are added only on insert; a key present in both dictionaries makes
				// prms.Add throw, since Dictionary.Add rejects duplicate keys.
				foreach (var kvf in (newFields != null ? fields.Concat(newFields) : fields))
				{
					var fldn = "@_F" + kvf.Key;
					prms.Add(fldn, kvf.Value);
					vs.Add(kvf.Key, fldn);
				}
				if (pkId > 0)
					id = pkId;
				else
					id = (int)((dynamic)connection.US).db.GetSql("SELECT MAX(" + primaryKeyName + ") as it FROM " + tableName, "it", 0) + 1;
				insertupdate = "INSERT INTO " + tableName + " (" + primaryKeyName + "," + string.Join(",", vs.Keys) + ") VALUES (@ID," + string.Join(",", vs.Values) + ")";
				sql = "";
				using (var command = connection.GetCommand(insertupdate, System.Data.CommandType.Text))
				{
					command.Parameters.AddWithValue("@ID", id);
					foreach (var kvp in prms)
					{
						command.Parameters.AddWithValue(kvp.Key, kvp.Value);
					}
					paramsIU = Params2Declare(command);
					paramsVal = Params2Values(command);
					sql = $"exec sp_executesql N'{insertupdate}',N'{paramsIU}',{paramsVal}";
				}
				if (((dynamic)connection.US).db.execute(sql))
					return id;
			}
			return -1;
		}

		private static string Params2Declare(SqlCommand cmd)
		{
			var ss = new List<string>();
			foreach (DbParameter prm in cmd.Parameters)
			{
				ss.Add(FormatSqlParameter(prm));
			}
			return string.Join(",", ss);
		}

		private static string Params2Values(SqlCommand cmd)
		{
			var ss = new List<string>();
			foreach (DbParameter prm in cmd.Parameters)
			{
				ss.Add(prm.ParameterName + "=" + FormatSqlValue(prm));
			}
			return string.Join(",", ss);
		}

		/// <summary>
		/// Text is quoted after quote doubling, with an N prefix for String, and bools become 1 or
		/// 0. Dates use invariant ISO 8601 text, with milliseconds for DateTime and seven fraction
		/// digits for DateTime2. Numbers use the invariant culture, so 1.5 is written 1.5 and never
		/// 1,5.
		/// </summary>
		private static string FormatSqlValue(DbParameter prm)
		{
			if (prm.Value == null || prm.Value == DBNull.Value)
				return "NULL";
			switch (prm.DbType)
			{
				case System.Data.DbType.Int32:
					return prm.Value.ToString();
				case System.Data.DbType.String:
					return $"N'{ScrubSqlString((string)prm.Value)}'";
				case System.Data.DbType.AnsiString:
					return $"'{ScrubSqlString((string)prm.Value)}'";
				case System.Data.DbType.Boolean:
					return (bool)prm.Value ? "1" : "0";
				case System.Data.DbType.DateTime:
					return $"'{((DateTime)prm.Value).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture)}'";
				case System.Data.DbType.DateTime2:
					return $"'{((DateTime)prm.Value).ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff", CultureInfo.InvariantCulture)}'";
				case System.Data.DbType.Decimal:
					return Convert.ToString(prm.Value, CultureInfo.InvariantCulture);
				case System.Data.DbType.Guid:
					return $"'{prm.Value.ToString()}'";
				case System.Data.DbType.Double:
					return Convert.ToString(prm.Value, CultureInfo.InvariantCulture);
				case System.Data.DbType.Byte:
					return prm.Value.ToString();
				default:
					return Convert.ToString(prm.Value, CultureInfo.InvariantCulture);
			}
		}

		private static string FormatSqlParameter(DbParameter prm)
		{
			StringBuilder s = new StringBuilder();
			s.Append(prm.ParameterName);
			s.Append(' ');
			switch (prm.DbType)
			{
				case System.Data.DbType.Int32:
					s.Append("int");
					break;
				case System.Data.DbType.String:
					// Size -1 is written as max and 0 as 1, since nvarchar(0) is not a valid type;
					// any other size is used as given.
					s.AppendFormat("nvarchar({0})", prm.Size != -1 ? (prm.Size != 0 ? prm.Size.ToString() : "1") : "max");
					break;
				case System.Data.DbType.AnsiString:
					s.AppendFormat("varchar({0})", prm.Size != -1 ? (prm.Size != 0 ? prm.Size.ToString() : "1") : "max");
					break;
				case System.Data.DbType.Boolean:
					s.Append("bit");
					break;
				case System.Data.DbType.DateTime:
					s.Append("datetime");
					break;
				case System.Data.DbType.DateTime2:
					s.Append("datetime2");
					break;
				case System.Data.DbType.Decimal:
					// Precision and scale are taken from the value itself, e.g. 123.45 gives
					// decimal(5,2); Math.Max keeps the precision from falling below the scale.
					var dec = new System.Data.SqlTypes.SqlDecimal(Convert.ToDecimal(prm.Value, CultureInfo.InvariantCulture));
					s.AppendFormat("decimal({0},{1})", Math.Max(dec.Precision, dec.Scale), dec.Scale);
					break;
				case System.Data.DbType.Guid:
					s.Append("uniqueidentifier");
					break;
				case System.Data.DbType.Double:
					s.Append("float");
					break;
				case System.Data.DbType.Byte:
					s.Append("tinyint");
					break;
				default:
					// Other DbTypes fall back to the SqlDbType name in lower case, e.g. BigInt
					// becomes bigint; the cast holds because the parameters come from a
					// SqlCommand.
					s.Append(((SqlParameter)prm).SqlDbType.ToString().ToLowerInvariant());
					break;
			}
			return s.ToString();
		}

		private static string FormatSqlValue(Type type, object value)
		{
			if (value == null)
				return "NULL";
			else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				if (!(bool)type.GetProperty("HasValue").GetValue(value, null))
					return "NULL";
				else
					return FormatSqlValue(type.GetGenericArguments()[0], type.GetProperty("Value").GetValue(value, null));
			}
			else if (type == typeof(int))
				return value.ToString();
			else if (type == typeof(string))
				return $"N'{ScrubSqlString((string)value)}'";
			else if (type == typeof(bool))
				return (bool)value ? "1" : "0";
			else if (type == typeof(DateTime))
				return $"'{value.ToString()}'";
			else if (type == typeof(decimal))
				return value.ToString();
			else if (type == typeof(Guid))
				return $"'{value.ToString()}'";
			else if (type == typeof(double))
				return value.ToString();
			else if (type == typeof(byte))
				return value.ToString();
			return value.ToString();
		}

		/// <summary>
		/// Doubles every single quote so the text stays inside its quoted literal, e.g. O'Neil
		/// becomes O''Neil.
		/// </summary>
		private static string ScrubSqlString(string value)
		{
			var s = new StringBuilder();
			int i = 0;
			while (i < value.Length)
			{
				if (value[i] == '\'')
				{
					s.Append("''");
					i++;
				}
				else
				{
					s.Append(value[i]);
					i++;
				}
			}
			return s.ToString();
		}
	}
}
