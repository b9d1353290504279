using System;
using System.Data.SqlClient;
using Fennotor.Common.Utils.ObjectExtensions;

namespace Fennotor.Interop.UniV3.UserConnections
{
	public static class ConnectionHelper
	{
		/// <summary>
		/// Lager en klientforbindelse fra Unis sesjonsobjekt: server og innlogging fra US.db, klientnummer og
		/// bruker fra US sine egenskaper, klientåret som siste år for klienten i uniadmin..adm_Client.
		/// </summary>
		public static IUniClientConnection CreateUniClientConnectionFromUS(dynamic us)
		{
			var builder = new SqlConnectionStringBuilder
			{
				DataSource = us.db.serverName,
				UserID = us.db.user,
				Password = us.db.pwd
			};
			if (builder.UserID.Length < 1)
				builder.IntegratedSecurity = true;

			Int32 clientNo = ((Object)us.GetProp("client_number", -1)).To<Int32>();
			Int32 clientYear = ((Object)us.db.GetSql("SELECT MAX(Year) AS it FROM uniadmin..adm_Client WHERE Number = " + clientNo.ToString(), "it", -1)).To<Int32>();
			Int32 uniUserId = ((Object)us.getProp("user_id", 0)).TryTo<Int32>(0);

			return new UniClientConnection(builder.ToString(), uniUserId, clientNo, clientYear, (Object)us);
		}
	}
}
