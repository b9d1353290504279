/*
 * Reads and advances a counter row in a table named by the caller. Setup finds the row for the
 * given group, registry and task IDs whose StandardSerie is nonzero, and keeps that row's ID.
 * PeekNext reads the row's Neste value, and GetNext reads it and then writes back Neste plus one.
 * The constructor that takes arguments calls Setup itself; with the parameterless one, set the
 * properties and call Setup before using the other methods.
 */
using Fennotor.Interop.UniV3.UserConnections;

namespace Fennotor.Import.Data.UniV3.Customers
{
    public class UniV3NumberSeries
    {
        public IUniClientConnection Connection { get; set; }

        public string TableName { get; set; }

        public int GroupID { get; set; }

        public int RegistryID { get; set; }

        public int TaskID { get; set; }

        /// <summary>
        /// Row key found by Setup; it stays 0 unless the lookup returns a positive ID.
        /// </summary>
        int ID;

        public UniV3NumberSeries()
        {

        }

        public UniV3NumberSeries(IUniClientConnection connection, string tableName, int groupId = 0, int registryId = 0, int taskId = 0)
            : this()
        {
            this.Connection = connection;
            this.TableName = tableName;
            this.GroupID = groupId;
            this.RegistryID = registryId;
            this.TaskID = taskId;

            Setup();

        }

        public void Setup()
        {
            string sql = "";
            sql = "SELECT ID as it FROM " + TableName + " WHERE GruppeID = " + GroupID.ToString() + " AND RegisterID = " + RegistryID.ToString() + " AND OppgaveID = " + TaskID.ToString() + " AND ISNULL(StandardSerie,0) <> 0";
            int id = (int)Connection.US.db.GetSql(sql, "it", -1);
            if (id > 0)
            {
                this.ID = id;
            }
        }

        public int PeekNext()
        {
            return (int)Connection.US.db.GetSql("SELECT Neste as it FROM " + TableName + " WHERE ID = " + ID.ToString(), "it", -1);
        }

        public int GetNext()
        {
            int next = PeekNext();

            // For example, if Neste is 41, GetNext returns 41 and stores 42. The read and the
            // write are separate statements.
            int updateTo = next + 1;
            string sql = string.Format("UPDATE {0} SET Neste = {1} WHERE ID = {2}", TableName, updateTo, ID);
            if (Connection.US.db.execute(sql))
            {
                return next;
            }
            else
            {
                return -1;
            }
        }

    }
}
