using System;
using System.Collections.Generic;
using System.Linq;
using Fennotor.Interop.UniV3.UserConnections;
using Fennotor.Common.Utils.MSLog;
using Fennotor.Common.Utils;

namespace Fennotor.Sync
{
	/// <summary>
	/// Drives one run over several register handlers under the provider lock, and raises state,
	/// status, progress and message events.
	/// </summary>
	public abstract class SyncManager : ISyncManager
	{

		#region Properties

		public ISyncSettingProvider SettingProvider { get; set; }

		#endregion

		#region Events

		/// <summary>
		/// Synchronization state has changed.
		/// </summary>
		public event EventHandler StateChanged;

		/// <summary>
		/// Synchronization status has changed.
		/// </summary>
		public event EventHandler<SyncStatusEventArgs> StatusChanged;

		/// <summary>
		/// Progress notification.
		/// </summary>
		public event EventHandler<SyncProgressEventArgs> Progress;

		/// <summary>
		/// Message notification.
		/// </summary>
		public event EventHandler<SyncMessageEventArgs> Message;

		#endregion

		#region Fields

		/// <summary>
		/// Should all status changes be logged?
		/// </summary>
		private Boolean logStatusChanges = false;

		/// <summary>
		/// Current state of the Sync Manager.
		/// </summary>
		public SyncState State { get; private set; }

		/// <summary>
		/// Information displayed in the system tray.
		/// </summary>
		public String SyncTrayBgImagePath { get; private set; }
		public String SyncTrayWinCaption { get; private set; }


		/// <summary>
		/// Client Connection in use.
		/// </summary>
		private IUniClientConnection _Connection;
		public IUniClientConnection Connection
		{
			get { return _Connection; }
			set { _Connection = value; }
		}

		/// <summary>
		/// Connection information for use in logging
		/// </summary>
		public String ConnectionInfo { get; set; }

		/// <summary>
		/// MSLog writer
		/// </summary>
		public IMSLogWriter MSLog { get; set; }

		#region In-progress

		/// <summary>
		/// Total number of sync handler steps.
		/// </summary>
		private Int32 StepCount;

		/// <summary>
		/// Current number of sync handler step.
		/// </summary>
		private Int32 CurrentStep;

		/// <summary>
		/// Handler currently executing.
		/// </summary>
		private ISyncHandler CurrentHandler;

		#endregion

		#region ISyncManager members

		/// <summary>
		/// Requires Connection to be set, or a NullReferenceException follows.
		/// </summary>
		public Int32 ClientNo
		{
			get { return Connection.ClientNo; }
		}

		public Int32 ClientYear
		{
			get { return Connection.ClientYear; }
		}

		/// <summary>
		/// Prevent sync attempts in this session after sync lock fails
		/// </summary>
		private bool _DisableAllHandlersinThisSession = false;
		public bool DisableAllHandlersinThisSession
		{
			get { return _DisableAllHandlersinThisSession; }
			set { _DisableAllHandlersinThisSession = value; }
		}

		private int _ImportSourceRef;
		public int ImportSourceRef
		{
			get { return this._ImportSourceRef; }
			set { this._ImportSourceRef = value; }
		}

		#endregion

		#endregion

		#region Constructors

		public SyncManager()
		{
			// MSLog gets a NullMSLog, so the log calls have a writer even when none is given.
			this.State = SyncState.Idle;

			this.MSLog =  new NullMSLog();
		}

		public SyncManager(ISyncSettingProvider settingProvider, IUniClientConnection connection, String connectionInfo)
			: this()
		{
            SettingProvider = settingProvider;
			this.Connection = connection;
			this.ConnectionInfo = connectionInfo;
		}

		#endregion

		#region Notifications for derived classes

		/// <summary>
		/// Event notification method for derived classes. Classes which override this method
		/// SHOULD call the base class implementation.
		/// </summary>
		protected virtual void OnStateChanged()
		{
			if (StateChanged == null) { return; }

			StateChanged(this, null);
		}

		/// <summary>
		/// Event notification method for derived classes.
		/// </summary>
		protected virtual void OnStatusChanged(SyncStatusChangeType change)
		{
			// The snapshot is built only when someone listens. StepDescription is "" between
			// handlers.
			if (StatusChanged == null) { return; }

			var status = new SyncStatus(this.State,
				this.StepCount,
				this.CurrentStep,
				(this.CurrentHandler == null) ? "" : this.CurrentHandler.Description);

			if (logStatusChanges)
				MSLog.Write(MSLogType.Normal, 0, 3, DescribeMe() + ": Sync status updated: " + status.StepDescription + " (Step " + status.CurrentStep + " of " + status.StepCount + ")", null, false);

			StatusChanged(this, new SyncStatusEventArgs(change, status));
		}

		/// <summary>
		/// Event notification method for derived classes.
		/// </summary>
		protected virtual void OnProgress(SyncProgressEventArgs eventArgs)
		{
			if (Progress == null) { return; }

			Progress(this, eventArgs);
		}

		/// <summary>
		/// Event notification method for derived classes.
		/// </summary>
		protected virtual void OnMessage(SyncMessageEventArgs eventArgs)
		{
			if (Message == null) { return; }

			Message(this, eventArgs);
		}

		#endregion

		#region ISyncManager members

		/// <summary>
		/// Name of the SyncManager instance (per type).
		/// </summary>
		public virtual String Name
		{
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Describe the functionality of the sync manager, short single line.
		/// </summary>
		public virtual String Description
		{
			get { throw new NotImplementedException(); }
		}


		/// <summary>
		/// List the implemented synchronization handlers.
		/// </summary>
		/// <returns></returns>
		public virtual Int32[] GetSupportedSyncHandlerTypes()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Return a sync register handler instance for the specified type.
		/// If type isn't supported, exception is thrown.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public virtual ISyncHandler GetSyncRegisterHandler(Int32 type)
		{
			throw new SyncHandlerTypeNotSupportedException();
		}


		private void SetState(SyncState state)
		{
			// Raises StateChanged only on a real change, so repeated calls with the same state
			// stay silent.
			if (state == this.State) { return; }

			this.State = state;
			OnStateChanged();
		}

		/// <summary>
		/// Short description of the client for log entries
		/// </summary>
		/// <returns></returns>
		private string DescribeMe()
		{
			return "Client " + Connection.ClientNo + " (" + Connection.ClientYear + ")";
		}

		/// <summary>
		/// Called when synchronization is complete. Overrides should call the base implementation.
		/// </summary>
		protected virtual void OnComplete()
		{
			// State is set first so the SyncComplete status carries Completed. The counters are
			// cleared after, so listeners still see the final step numbers.
			SetState(SyncState.Completed);

			OnStatusChanged(SyncStatusChangeType.SyncComplete);

			if (logStatusChanges)
				MSLog.Write(MSLogType.Normal, 0, 3, DescribeMe() + ": Sync completed.", null, false);

			StepCount = 0;
			CurrentStep = 0;
		}

		/// <summary>
		/// Implementators can perform specific tasks when syncronization starts. Returning false aborts the sync.
		/// </summary>
		/// <returns></returns>
		protected virtual Boolean SyncStarting()
		{
			return true;
		}

		/// <summary>
		/// Implementators can perform specific tasks when syncronization ends
		/// </summary>
		protected virtual void SyncEnding()
		{
		}


		/// <summary>
		/// Subscribes for this call only and unsubscribes in finally, so a reused handler does not
		/// collect duplicate subscriptions. Removing via a new delegate works because delegates
		/// compare by target and method.
		/// </summary>
		private SyncRegisterResult _Sync(ISyncHandler handler, SyncRegisterArgs args)
		{
			handler.Progress += new EventHandler<SyncProgressEventArgs>(handler_Progress);
			handler.Message += new EventHandler<SyncMessageEventArgs>(handler_Message);

			try
			{
				return handler.Sync(args);
			}
			finally
			{
				handler.Progress -= new EventHandler<SyncProgressEventArgs>(handler_Progress);
				handler.Message -= new EventHandler<SyncMessageEventArgs>(handler_Message);
			}
		}

		void handler_Message(object sender, SyncMessageEventArgs e)
		{
			OnMessage(e);
		}

		/// <summary>
		/// Overwrites the handler's step numbers with the manager's, so handlers report only record
		/// progress. The same SyncProgress object is changed and passed on.
		/// </summary>
		void handler_Progress(object sender, SyncProgressEventArgs e)
		{
			var progress = e.Progress;
			progress.CurrentStep = this.CurrentStep;
			progress.StepCount = this.StepCount;

			OnProgress(e);
		}

		/// <summary>
		/// Sync a single register type and store its register status.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private SyncRegisterResult _Sync(Int32 type)
		{
			#region Create parameters for call to DoSync

			var status = SettingProvider.GetRegisterStatus(type);
			SyncRegisterArgs args;
			// Failed records from the previous run go into IncludeIDs. With no stored status the
			// handler gets DateTime.MinValue and an empty list.
			if (status != null)
			{
				args = new SyncRegisterArgs(status.LastChange,
					status.FailedRecords);
			}
			else
			{
				args = new SyncRegisterArgs(DateTime.MinValue, new Object[0]);
			}

			#endregion

			var handler = this.GetSyncRegisterHandler(type);
			this.CurrentHandler = handler;

			// StepStart and StepComplete are always paired, even when the handler throws.
			OnStatusChanged(SyncStatusChangeType.StepStart);
			SyncRegisterResult result;
			try
			{
				
				result = _Sync(handler, args);
			}
			finally
			{
				OnStatusChanged(SyncStatusChangeType.StepComplete);
			}
			this.CurrentHandler = null;

			#region Update sync manager status

			// Only non-success records are kept. A record that now succeeds drops out, and its
			// retry count is lost.
			SettingProvider.SetRegisterStatus(type, new SyncRegisterStatus
			{
				LastChange = result.LastChange,
				FailedRecords = (from x in result.RecordResults
								 where x.Status != SyncHandlerStatus.Success
								 select new SyncFailedRecord
								 {
									 ID = x.PK,
									 Status = (int)x.Status,
									 StatusDescription = x.StatusDescription.Left(255),
									 RetryCount = (status == null || status.FailedRecords == null) ? 0 :
												  (from y in status.FailedRecords
												   where Object.Equals(y.ID, x.PK)
												   select y.RetryCount + 1).FirstOrDefault()
								 }).ToArray()
			});

			#endregion

			return result;
		}

		/// <summary>
		/// Sync the specified register types.
		/// </summary>
		/// <param name="types"></param>
		/// <returns></returns>
		public SyncResult Sync(IEnumerable<Int32> types)
		{
			var wasLockAcquired = false;

			try
			{
				// A SyncException here becomes a message and the method returns null. A plain
				// false also returns null, with no message.
				wasLockAcquired = SettingProvider.GetLock();
			}
			catch (SyncException ex)
			{
				OnMessage(new SyncMessageEventArgs(ex.Message));
			}

			//если получили блокировку
			if (wasLockAcquired)
			{
				if (logStatusChanges)
					MSLog.Write(MSLogType.Normal, 0, 3, this.DescribeMe() + ": Sync starting.", null, false);

				// SyncStart is raised before SyncStarting runs, so it is sent even if the run is
				// then aborted.
				OnStatusChanged(SyncStatusChangeType.SyncStart);

				if (typeof(MSLog).IsAssignableFrom(this.MSLog.GetType())){
					((MSLog)this.MSLog).PerformCleanup();
				}

				if (SyncStarting() == false) { SettingProvider.ReleaseLock(); return null; }

				// Example: three types give StepCount 3, and CurrentStep goes 1, 2, 3 as each type
				// begins.
				StepCount = types.Count();	//stepcount = общият брой стъпки.
				CurrentStep = 0; //currentstep = броя на направените стъпки.

				if (State == SyncState.Running) { return null; }

				SetState(SyncState.Running);
				var result = new SyncResult();
				result.RegisterResults = new Dictionary<int, SyncRegisterResult>();

				try
				{
					foreach (Int32 type in types)
					{
						if (!_DisableAllHandlersinThisSession)
						{

							// Counted even when the lock check below fails and the type is
							// skipped, so steps stay aligned with the type list.
							CurrentStep++; 

							try
							{
								// The lock is re-checked per type. False skips this type silently,
								// with no entry in RegisterResults.
								if (SettingProvider.GetLock()) {
									var handlerResult = _Sync(type);
									// A duplicate type in the input throws here and is reported by
									// the general catch, so the first result stays.
									result.RegisterResults.Add(type, handlerResult);
								}
							}
							catch (NoLockSyncException ex)
							{
								OnMessage(new SyncMessageEventArgs(String.Format("Lock was lost: {0}", ex.ToString())));
								return result;
							}
							catch (Exception ex)
							{
								// Any other handler error is reported and the loop goes on with
								// the next type, which is absent from the result.
								OnMessage(new SyncMessageEventArgs(String.Format("An error occurred in sync handler for type {0}: {1}", type, ex)));
							}
						}
					}
					_DisableAllHandlersinThisSession = false;
				}
				finally
				{
					// Runs on every exit after the loop starts, including the lock-loss return:
					// release, then Completed, then SyncEnding.
					SettingProvider.ReleaseLock();
					OnComplete();
					SyncEnding();
				}
				return result;
			}

			return null;
		}

		public SyncResult SyncEverything()
        {
			// Uses the same path as Sync, so an override that throws here means SyncEverything
			// throws before any lock is taken.
			var types = this.GetSupportedSyncHandlerTypes();
			return this.Sync(types);
        }

		#endregion
	}
}
