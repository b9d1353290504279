using System;
using System.Collections.Generic;
using Fennotor.Interop.UniV3.UserConnections;
using Fennotor.Common.Utils.MSLog;

namespace Fennotor.Sync
{
    /// <summary>
    /// Sync holds the setting provider lock for the whole run, so only one manager per setting
    /// works at a time.
    /// </summary>
    public interface ISyncManager
    {

		/// <summary>
		/// Pointer to the settings provider
		/// </summary>
		ISyncSettingProvider SettingProvider
		{
			// Must be set before Sync, since the lock and register status come from it.
			get;
			set;
		}
        /// <summary>
        /// Fires when state of syncing has changed.
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Fires when status of syncing has changed.
        /// </summary>
        event EventHandler<SyncStatusEventArgs> StatusChanged;

		/// <summary>
		/// Progress notification.
		/// </summary>
		event EventHandler<SyncProgressEventArgs> Progress;

		/// <summary>
		/// Message notification.
		/// </summary>
		event EventHandler<SyncMessageEventArgs> Message;

        /// <summary>
        /// Name of the SyncManager instance (per type).
        /// </summary>
        String Name { get; }

		/// <summary>
		/// Describe the functionality of the sync manager, short single line.
		/// </summary>
		String Description { get; }


        /// <summary>
        /// Current Client Connection.
        /// </summary>
        IUniClientConnection Connection { get; set; }

        /// <summary>
        /// Connection information for logging
        /// </summary>
        String ConnectionInfo { get; set; }

        /// <summary>
        /// Client number and year of the connection.
        /// </summary>
        Int32 ClientNo { get; }
        /// <summary>
        /// Both are read from Connection, so Connection must be set first.
        /// </summary>
        Int32 ClientYear { get; }

        /// <summary>
        /// MSLog writer
        /// </summary>
        IMSLogWriter MSLog { get; set; }

        /// <summary>
        /// Returns and array of sync handler types supported by this implementation.
        /// </summary>
        /// <returns></returns>
        Int32[] GetSupportedSyncHandlerTypes();

        /// <summary>
        /// Returns a sync handler instance for the specified type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        ISyncHandler GetSyncRegisterHandler(Int32 type);

        /// <summary>
        /// Current state of synchronization
        /// </summary>
        SyncState State { get; }

        /// <summary>
        /// Information displayed in the system tray.
        /// </summary>
        String SyncTrayBgImagePath { get; }
        String SyncTrayWinCaption { get; }

        /// <summary>
        /// Sync specified types (multiple: users, products, etc.)
        /// </summary>
        /// <param name="types"></param>
        /// <returns></returns>
        SyncResult Sync(IEnumerable<Int32> types);

		/// <summary>
        /// Sync all known / supported types
        /// </summary>
        /// <returns></returns>
		SyncResult SyncEverything();

		/// <summary>
		/// Prevent sync attempts in this session after sync lock fails
		/// </summary>
		bool DisableAllHandlersinThisSession
		{
			// While true, the type loop skips every handler. A run that finishes its loop without
			// a lock loss resets it to false.
			get;
			set;
		}

		int ImportSourceRef
		{
			get;
			set;
		}
    }
}
