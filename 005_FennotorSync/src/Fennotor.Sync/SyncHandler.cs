using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// Derived classes override DoSync and Type. The base versions throw NotImplementedException.
	/// </summary>
	public abstract class SyncHandler : ISyncHandler
	{
		#region Events

		/// <summary>
		/// Progress notification.
		/// </summary>
		public event EventHandler<SyncProgressEventArgs> Progress;

		/// <summary>
		/// Message notification.
		/// </summary>
		public event EventHandler<SyncMessageEventArgs> Message;

		#endregion

		#region Properties

		/// <summary>
		/// Name of the SyncManager instance (per type).
		/// </summary>
		public virtual String Name { get; set; }

		/// <summary>
		/// Display name of the SyncManager instance.
		/// </summary>
		public virtual String DisplayName { get; set; }

		/// <summary>
		/// Describe the functionality of the sync manager, short single line.
		/// </summary>
		public virtual String Description { get; set; }

		/// <summary>
		/// Integer describing the type of registered.
		/// </summary>
		public virtual Int32 Type
		{
			// Must be overridden.
			get { throw new NotImplementedException(); }
		}

		public virtual ISyncManager SyncManager { get; protected set; }

		#endregion

		#region Constructors

		public SyncHandler(ISyncManager syncManager)
		{
			this.SyncManager = syncManager;
		}

		#endregion

		#region Notifications for derived classes

		/// <summary>
		/// Raised only when someone is subscribed. The manager subscribes only while its Sync call
		/// runs.
		/// </summary>
		protected virtual void OnProgress(SyncProgressEventArgs eventArgs)
		{
			if (Progress == null) { return; }

			Progress(this, eventArgs);
		}

		protected virtual void OnMessage(String message)
		{
			if (Message == null) { return; }

			Message(this, new SyncMessageEventArgs(message));
		}

		#endregion

		#region ISyncHandler members

		protected virtual SyncRegisterResult DoSync(SyncRegisterArgs args)
		{
			throw new NotImplementedException();
		}

		public SyncRegisterResult Sync(SyncRegisterArgs args)
		{
			// Public entry that always forwards to DoSync, so derived classes override DoSync, not
			// Sync.
			return DoSync(args);
		}


		void IDisposable.Dispose()
		{
		}

		#endregion
	}
}
