using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Fennotor.Interop.UniV3.UserConnections
{
	/// <summary>
	/// SQL-forbindelse til en Uni-instans. Argumentene settes inn i setningen som @1, @2, ... i rekkefølge.
	/// </summary>
	public interface IInstanceConnection
	{
		/// <summary>
		/// SQL Server-instansen (Data Source) forbindelsen går mot.
		/// </summary>
		String DataSource { get; }

		/// <summary>
		/// Første kolonne i første rad; default(T) når det ikke er noen rad eller verdien er NULL.
		/// </summary>
		T GetSQL<T>(String sql, params Object[] args);

		/// <summary>
		/// Første kolonne i første rad; <paramref name="defaultValue"/> når det ikke er noen rad eller verdien er NULL.
		/// </summary>
		T GetSQLDefault<T>(String sql, T defaultValue, params Object[] args);

		/// <summary>
		/// Utfører setningen og gir antall rader som ble berørt.
		/// </summary>
		Int32 Execute(String sql, params Object[] args);

		/// <summary>
		/// Første rad som kolonnenavn og verdi (NULL blir null); tom når det ikke er noen rad.
		/// </summary>
		IDictionary<String, Object> GetDict(String sql, params Object[] args);

		/// <summary>
		/// Første kolonne i hver rad.
		/// </summary>
		List<T> GetList<T>(String sql, params Object[] args);

		/// <summary>
		/// Leser; forbindelsen lukkes når leseren lukkes.
		/// </summary>
		IDataReader ExecuteReader(String sql, params Object[] args);

		DataTable ExecuteDataTable(String sql, params Object[] args);

		/// <summary>
		/// Ny kommando på en (ikke åpnet) forbindelse til instansen.
		/// </summary>
		SqlCommand GetCommand(String sql, CommandType commandType);
	}
}
