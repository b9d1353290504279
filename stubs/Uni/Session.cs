// Stand-in for Uni's session object US (the ERP that loads GalroRia.FennotorSync and the import libraries),
// which can't be had here. Only the members that 001, 004 and 009-011 call on it; it answers from the
// values its caller gives it, since Uni's database can't be had either.
using System;
using System.Collections.Generic;

namespace Uni
{
    public class Session
    {
        public Database db { get; } = new Database();

        /// <summary>Session properties such as client_number and user_id.</summary>
        public Dictionary<string, object> Props { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetProp(string name, object defaultValue)
        {
            return Props.TryGetValue(name, out var value) ? value : defaultValue;
        }

        public object getProp(string name, object defaultValue)
        {
            return GetProp(name, defaultValue);
        }
    }

    public class Database
    {
        public string serverName { get; set; } = "";
        public string user { get; set; } = "";
        public string pwd { get; set; } = "";
        public string m_error { get; set; } = "";

        /// <summary>Answers a GetSql statement with the value of its field, or null when there is no row.</summary>
        public Func<string, object> Answer { get; set; } = sql => null;

        /// <summary>Decides whether an execute statement succeeds; it fails with this message when not null.</summary>
        public Func<string, string> Failure { get; set; } = sql => null;

        public List<string> Executed { get; } = new List<string>();

        public object GetSql(string sql, string field, object defaultValue)
        {
            return Answer(sql) ?? defaultValue;
        }

        public bool execute(string sql)
        {
            Executed.Add(sql);
            m_error = Failure(sql) ?? "";
            return m_error == "";
        }
    }
}
