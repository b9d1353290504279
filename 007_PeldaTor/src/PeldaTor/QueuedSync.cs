/*
 * An immutable value type that bundles the connection string, user id, client number and client
 * year describing one queued sync request.
 */
namespace PeldaTor
{
    public struct QueuedSync
    {
        public string ConnectionString { get; }
        public int UniUserId { get; }
        public int ClientNo { get; }
        public int ClientYear { get; }

        public QueuedSync(string connectionString, int uniUserId, int clientNo, int clientYear)
        {
            ConnectionString = connectionString;
            UniUserId = uniUserId;
            ClientNo = clientNo;
            ClientYear = clientYear;
        }
    }
}
