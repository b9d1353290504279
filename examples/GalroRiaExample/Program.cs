/*
 * Fills a Uni.Session with a server, a login, client number 2 and user 1. Its db answers any SQL
 * that names adm_Client with 2024 and all other SQL with null. The session is handed to
 * FennotorSync, and StartSync and then StartSyncEx are called; StartSyncEx gets an explicit
 * connection string, user, client and year. Each result is printed with ErrorDescription.
 */
using System;

namespace GalroRiaExample
{
    /// <summary>
    /// Does Uni's part: hands its session object to GalroRia.FennotorSync and starts a sync both ways.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            var us = new Uni.Session();
            us.db.serverName = "127.0.0.1";
            us.db.user = "uni";
            us.db.pwd = "secret";
            us.Props["client_number"] = 2;
            us.Props["user_id"] = 1;
            us.db.Answer = sql => sql.Contains("adm_Client") ? (object)2024 : null;

            var sync = new GalroRia.FennotorSync();
            sync.US = us;

            var started = sync.StartSync();
            Console.WriteLine("StartSync() = " + started + "; ErrorDescription: " + sync.ErrorDescription);

            started = sync.StartSyncEx("Data Source=127.0.0.1;User ID=uni;Password=secret", 1, 2, 2024);
            Console.WriteLine("StartSyncEx(...) = " + started + "; ErrorDescription: " + sync.ErrorDescription);
        }
    }
}
