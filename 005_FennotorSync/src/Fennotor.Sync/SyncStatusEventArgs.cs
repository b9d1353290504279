/*
 * SyncManager.OnStatusChanged raises this with a new SyncStatus, built only when there are
 * subscribers.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncStatusEventArgs : EventArgs
	{
		public SyncStatusChangeType Change { get; set; }
		public SyncStatus SyncStatus { get; set; }

		public SyncStatusEventArgs(SyncStatusChangeType change, SyncStatus status)
		{
			this.Change = change;
			this.SyncStatus = status;
		}
	}
}
