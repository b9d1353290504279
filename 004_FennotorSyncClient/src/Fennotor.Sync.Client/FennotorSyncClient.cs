/*
 * Sends a sync request over a named-pipe duplex WCF channel, either to an endpoint tied to the
 * current user and Windows session or to one fixed service endpoint. Public start methods build a
 * ConnectionInfo, either from a Uni connection object or from raw values, and pass it to one
 * shared invoke routine. That routine opens a short-lived channel from the chosen factory, calls
 * StartSync and then closes or aborts the channel. A missing endpoint is ignored, so the request
 * is silently dropped when nothing is listening.
 */
using System;
using System.ServiceModel;
using System.Diagnostics;
using Fennotor.Common.Utils.ObjectExtensions;
using Fennotor.Interop.UniV3.UserConnections;
using System.Data.SqlClient;

namespace Fennotor.Sync.Client
{
  public class FennotorSyncClient
  {
    /// <summary>
    /// The first factory targets a pipe name built from user name and session id; the second
    /// targets the shared service pipe.
    /// </summary>
    private DuplexChannelFactory<IFennotorSyncControl> ChannelFactory, ChannelFactoryService;

    /// <summary>
    /// konstruktøren
    /// </summary>
    public FennotorSyncClient()
    {
      // Both factories share this one callback instance context.
      InstanceContext context = new InstanceContext(new FennotorSyncEventsNull());

      // to sync on client
      ChannelFactory = new DuplexChannelFactory<IFennotorSyncControl>(context, new NetNamedPipeBinding(), "net.pipe://localhost/FennotorSyncControl_" + Environment.UserName + "_" + Process.GetCurrentProcess().SessionId.ToString());
      // to sync on service
      ChannelFactoryService = new DuplexChannelFactory<IFennotorSyncControl>(context, new NetNamedPipeBinding(), "net.pipe://localhost/FennotorSyncControl");
    }

    /// <summary>
    /// Bruker uni-object til å starte synkronisering i klienten
    /// </summary>
    public void StartSync(IUniClientConnection connection)
    {
      InvokeSync(PrepareConnectionModel(connection));
    }

    /// <summary>
    /// Bruker uni-object til å starte synkronisering i tjenesten
    /// </summary>
    public void StartSyncOnService(IUniClientConnection connection)
    {
      InvokeSyncOnService(PrepareConnectionModel(connection));
    }

    /// <summary>
    /// Denne er også beholdt for å vise bruk av sync uten å benytte Uni-objektet for brukere som må foreta mange synkroniseringer per sekund
    /// </summary>
    public void StartSyncEx(string connectionString, int uniUserId, int clientNo, int clientYear)
    {
      InvokeSync(new ConnectionInfo() { connectionString = connectionString, uniUserId = uniUserId, clientNo = clientNo, clientYear = clientYear });
    }

    private void InvokeSync(ConnectionInfo connStruct)
    {
      InvokeSync(ChannelFactory, connStruct);
    }

    /// <summary>
    /// Starter synkronisering i tjenesten
    /// </summary>
    private void InvokeSyncOnService(ConnectionInfo connStruct)
    {
      InvokeSync(ChannelFactoryService, connStruct);
    }

    /// <summary>
    /// Ber endepunktet til fabrikken om å synkronisere, og lukker kanalen etterpå
    /// </summary>
    private void InvokeSync(DuplexChannelFactory<IFennotorSyncControl> factory, ConnectionInfo connStruct)
    {
      try
      {
        ICommunicationObject channel = (ICommunicationObject)factory.CreateChannel();
        try
        {
          ((IFennotorSyncControl)channel).StartSync(connStruct.connectionString, connStruct.uniUserId, connStruct.clientNo, connStruct.clientYear);
          // If StartSync throws, Close is skipped and the finally block aborts instead.
          channel.Close();
        }
        finally
        {
          // Runs after success too, but a closed channel is left alone.
          if (channel.State != CommunicationState.Closed) channel.Abort();
        }
      }
      catch (EndpointNotFoundException)
      {
        // Only EndpointNotFoundException is swallowed; other errors still reach the caller.
        return;
      }
    }

    private ConnectionInfo PrepareConnectionModel(IUniClientConnection db)
    {
      SqlConnectionStringBuilder sqlConnectionString = new SqlConnectionStringBuilder()
      {
        DataSource = db.US.db.serverName,
        UserID = db.US.db.user,
        Password = db.US.db.pwd
      };

      // An empty user name switches the connection string to Windows authentication.
      if (sqlConnectionString.UserID.Length < 1)
        sqlConnectionString.IntegratedSecurity = true;

      // A missing client_number property gives -1, which then selects no client row.
      int clientNumber = ((object)((dynamic)db.US).GetProp("client_number", -1)).To<int>();
      // Picks the newest year for the client; -1 when no row matches, which the next line rejects.
      int clientYear = ((object)((dynamic)db.US).db.GetSql("SELECT MAX(Year) AS it FROM uniadmin..adm_Client WHERE Number = " + clientNumber.ToString(), "it", -1)).To<int>();
      if (clientYear < 0) { throw new System.Exception("En feil oppstod ved uthenting av siste klientår"); }

      object uniUserId = ((dynamic)db.US).getProp("user_id", 0);

      // A user_id that is missing or will not convert to int becomes 0.
      return new ConnectionInfo()
      {
        connectionString = sqlConnectionString.ToString(),
        uniUserId = uniUserId.TryTo<int>(0),
        clientNo = clientNumber,
        clientYear = clientYear
      };
    }
  }

  /// <summary>
  /// Carries exactly the four arguments passed to StartSync.
  /// </summary>
  public struct ConnectionInfo
  {
    public string connectionString;
    public int uniUserId;
    public int clientNo;
    public int clientYear;
  }
}
