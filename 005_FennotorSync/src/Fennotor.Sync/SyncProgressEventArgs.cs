/*
 * Wraps a SyncProgress; SyncManager changes the wrapped object's step fields in place.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncProgressEventArgs : EventArgs
	{
		public SyncProgress Progress { get; private set; }

		public SyncProgressEventArgs(SyncProgress progress)
		{
			this.Progress = progress;
		}
	}
}
