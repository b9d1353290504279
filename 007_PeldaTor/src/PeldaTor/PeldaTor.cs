/*
 * Hosts a WCF control endpoint over a named pipe and runs queued client synchronizations one at a
 * time on a single background worker thread. StartSync only enqueues work. The worker takes each
 * item, loads the client's enabled sync setting IDs and runs one manager per setting, forwarding
 * its state, status, progress and message events to every subscribed callback channel. One shared
 * service instance takes concurrent calls, so the subscriber list is locked and the current
 * manager and cancel flag are volatile. Run drives the same start and stop path interactively,
 * blocking on an event that StopTheService sets.
 */
using Fennotor.Interop.UniV3.UserConnections;
using Fennotor.Sync;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceProcess;
using System.Threading;

namespace PeldaTor
{
    /// <summary>
    /// Tjenesten: tilbyr IFennotorSyncControl over named pipe og kjører synkroniseringene i kø, én om gangen.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PeldaTor : ServiceBase, IFennotorSyncControl
    {
        /// <summary>
        /// Used as the ServiceBase name, so it is the name the service is registered and controlled
        /// under.
        /// </summary>
        public const string DefaultServiceName = "PeldaTor";

        /// <summary>
        /// Chooses between one fixed pipe address and an address unique to the current user and
        /// session.
        /// </summary>
        public bool UseSystemEndpoint { get; set; }

        public string EndpointAddress
        {
            get
            {
                return UseSystemEndpoint
                    ? "net.pipe://localhost/FennotorSyncControl"
                    : "net.pipe://localhost/FennotorSyncControl_" + Environment.UserName + "_" + Process.GetCurrentProcess().SessionId.ToString();
            }
        }

        /// <summary>
        /// Unbounded, so Add never blocks a caller; the worker is its only consumer.
        /// </summary>
        private readonly BlockingCollection<QueuedSync> queue = new BlockingCollection<QueuedSync>();
        private readonly List<IFennotorSyncEvents> subscribers = new List<IFennotorSyncEvents>();
        /// <summary>
        /// Set by StopTheService; Run waits on it.
        /// </summary>
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);
        private ServiceHost host;
        /// <summary>
        /// Non-null only while a manager's SyncEverything runs. CancelSync and the status getters
        /// read it from WCF threads, hence volatile.
        /// </summary>
        private volatile ISyncManager currentManager;
        private volatile bool cancelRequested;
        /// <summary>
        /// Cached from the last event so clients can poll instead of subscribing.
        /// </summary>
        private SyncStatus latestStatus;
        private SyncProgress latestProgress;

        public PeldaTor()
        {
            ServiceName = DefaultServiceName;
            // The worker starts here, before OnStart. As a background thread it does not keep the
            // process alive.
            new Thread(Worker) { IsBackground = true, Name = "SyncWorker" }.Start();
        }

        /// <summary>
        /// Kjører interaktivt til StopTheService kalles.
        /// </summary>
        public void Run()
        {
            // Same startup path the service control manager uses, with no arguments.
            OnStart(new string[0]);
            // Blocks until StopTheService signals; OnStop then runs on this thread.
            stopped.WaitOne();
            OnStop();
        }

        protected override void OnStart(string[] args)
        {
            Log.Information("Starting service, endpoint {Endpoint}.", EndpointAddress);
            host = new ServiceHost(this);
            // Only the control contract is exposed, with default named pipe binding settings;
            // callback events travel over this duplex channel.
            host.AddServiceEndpoint(typeof(IFennotorSyncControl), new NetNamedPipeBinding(), EndpointAddress);
            host.Open();
            Log.Information("Service started, listening on {Endpoint}.", EndpointAddress);
        }

        protected override void OnStop()
        {
            Log.Information("Stopping service.");
            // Drops queued work and flags the running manager before the endpoint goes away; the
            // worker thread itself keeps running.
            CancelSync();
            if (host != null)
            {
                // Abort closes the host at once instead of waiting for calls in progress.
                host.Abort();
                host = null;
            }
            Log.Information("Service stopped.");
        }

        private void Worker()
        {
            // Blocks while the queue is empty. CompleteAdding is never called, so this loop lasts
            // as long as the process.
            foreach (var sync in queue.GetConsumingEnumerable())
            {
                try
                {
                    RunSync(sync);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Sync of client {ClientNo} ({ClientYear}) failed.", sync.ClientNo, sync.ClientYear);
                    // The failure goes to subscribers and the loop moves on to the next queued
                    // item.
                    Notify(x => x.Message(string.Format("Synkronisering av klient {0} ({1}) feilet: {2}", sync.ClientNo, sync.ClientYear, e.Message)));
                }
                finally
                {
                    // Cleared after success or failure so GetSyncStatus and GetSyncProgress return
                    // null when nothing runs.
                    currentManager = null;
                    latestStatus = null;
                    latestProgress = null;
                }
            }
        }

        private void RunSync(QueuedSync sync)
        {
            Log.Information("Sync of client {ClientNo} ({ClientYear}) for Uni user {UniUserId} starting.", sync.ClientNo, sync.ClientYear, sync.UniUserId);
            // Reset per queued item, so a cancel only affects the sync that was running when it
            // was requested.
            cancelRequested = false;
            var connection = new UniClientConnection(sync.ConnectionString, sync.UniUserId, sync.ClientNo, sync.ClientYear);
            // Loads IDs of SyncSettings rows for this client with Enable = 1; an empty list skips
            // the loop and the sync just logs as done.
            var settings = connection.GetList<int>("SELECT ID FROM t..SyncSettings WHERE ClientNo = @1 AND Enable = 1", sync.ClientNo);
            Log.Debug("Found {Count} enabled sync settings for client {ClientNo}.", settings.Count, sync.ClientNo);

            foreach (var settingId in settings)
            {
                // Cancel is checked only between settings; a setting already running is reached
                // only through the flag CancelSync sets on its manager.
                if (cancelRequested)
                {
                    break;
                }
                var provider = new SyncSettingProvider(settingId, connection);
                var manager = provider.CreateManager();
                // Each setting gets a fresh manager, so these handlers, which capture this manager
                // and provider, are attached once and not accumulated.
                manager.StateChanged += (s, e) => Notify(x => x.StateChanged(new SyncStateInfo
                {
                    State = manager.State,
                    SyncTrayBgImagePath = manager.SyncTrayBgImagePath,
                    SyncTrayWinCaption = manager.SyncTrayWinCaption,
                    ClientNo = sync.ClientNo,
                    ClientYear = sync.ClientYear,
                    UserDomainName = Environment.UserDomainName,
                    UserName = Environment.UserName
                }));
                manager.StatusChanged += (s, e) =>
                {
                    // Stored before notifying, so a client polling right after an event sees the
                    // same status.
                    latestStatus = e.SyncStatus;
                    Log.Debug("{Setting}: {Change}, step {CurrentStep} of {StepCount} {StepDescription}", provider.GetSettingDescription(), e.Change, e.SyncStatus.CurrentStep, e.SyncStatus.StepCount, e.SyncStatus.StepDescription);
                    Notify(x => x.StatusChanged(new SyncStatusChange(e.Change, e.SyncStatus)));
                };
                manager.Progress += (s, e) =>
                {
                    latestProgress = e.Progress;
                    Notify(x => x.Progress(e.Progress));
                };
                manager.Message += (s, e) =>
                {
                    Log.Information("{Setting}: {Message}", provider.GetSettingDescription(), e.Message);
                    Notify(x => x.Message(e.Message));
                };

                // Published so CancelSync can reach the manager; cleared again when SyncEverything
                // returns.
                currentManager = manager;
                manager.SyncEverything();
                currentManager = null;
            }
            Log.Information("Sync of client {ClientNo} ({ClientYear}) done.", sync.ClientNo, sync.ClientYear);
        }

        /// <summary>
        /// Sender til alle abonnenter; en abonnent som ikke svarer fjernes.
        /// </summary>
        private void Notify(Action<IFennotorSyncEvents> send)
        {
            // Copies under the lock so slow or blocking callbacks run without holding it and
            // failed targets can be removed during the loop.
            IFennotorSyncEvents[] targets;
            lock (subscribers)
            {
                targets = subscribers.ToArray();
            }
            foreach (var target in targets)
            {
                try
                {
                    send(target);
                }
                catch (Exception e)
                {
                    // Any exception from a callback, such as a closed client channel, drops that
                    // subscriber for good.
                    Log.Warning("Removing subscriber that failed: {Error}", e.Message);
                    lock (subscribers)
                    {
                        subscribers.Remove(target);
                    }
                }
            }
        }

        #region IFennotorSyncControl

        public int GetProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        public void StopTheService()
        {
            // Over pipen kan bare tjenestens egen konto eller en administrator stoppe den.
            var caller = ServiceSecurityContext.Current;
            // Allowed when there is no security context, when the caller's SID equals this
            // process's SID, or when the caller is in the local Administrators role; otherwise
            // access is denied.
            if (caller != null && caller.WindowsIdentity.User != WindowsIdentity.GetCurrent().User && !new WindowsPrincipal(caller.WindowsIdentity).IsInRole(WindowsBuiltInRole.Administrator))
            {
                throw new SecurityAccessDeniedException();
            }
            Log.Information("Stop requested.");
            stopped.Set();
            // Only a real service calls Stop; interactively Run wakes up and calls OnStop itself.
            if (!Environment.UserInteractive)
            {
                Stop();
            }
        }

        public void StartSync(string connectionString, int uniUserId, int clientNo, int clientYear)
        {
            Log.Information("Sync of client {ClientNo} ({ClientYear}) queued.", clientNo, clientYear);
            queue.Add(new QueuedSync(connectionString, uniUserId, clientNo, clientYear));
        }

        public void CancelSync()
        {
            QueuedSync dropped;
            // TryTake does not block and drains everything still waiting; the item the worker
            // already took is not in the queue.
            while (queue.TryTake(out dropped))
            {
                Log.Information("Queued sync of client {ClientNo} ({ClientYear}) cancelled.", dropped.ClientNo, dropped.ClientYear);
            }
            // Read once into a local because the worker can clear the field at any moment.
            var manager = currentManager;
            if (manager != null)
            {
                cancelRequested = true;
                manager.DisableAllHandlersinThisSession = true;
            }
        }

        public SyncStatus GetSyncStatus()
        {
            // Checking currentManager keeps a stale status from a finished sync from being
            // returned.
            return currentManager == null ? null : latestStatus;
        }

        public SyncProgress GetSyncProgress()
        {
            return currentManager == null ? null : latestProgress;
        }

        public void SubscribeEvents()
        {
            var callback = OperationContext.Current.GetCallbackChannel<IFennotorSyncEvents>();
            lock (subscribers)
            {
                // Prevents duplicates, so each channel receives every event once.
                if (!subscribers.Contains(callback))
                {
                    subscribers.Add(callback);
                }
            }
        }

        public void UnsubscribeEvents()
        {
            var callback = OperationContext.Current.GetCallbackChannel<IFennotorSyncEvents>();
            lock (subscribers)
            {
                // Removing a channel that is not subscribed does nothing.
                subscribers.Remove(callback);
            }
        }

        public string Ping(string data)
        {
            // Echoes the input so a client can check that the pipe is reachable.
            return data;
        }

        #endregion
    }
}
