using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// No-op callback, so code can hold a non-null IFennotorSyncEvents when no client is listening.
	/// </summary>
	public class FennotorSyncEventsNull : IFennotorSyncEvents			// Not to be used by application, for default purposes optimally
	{
		public void StateChanged(SyncStateInfo stateInfo)
		{
			// NO ACTION
		}

		public void StatusChanged(SyncStatusChange statusChange)
		{
			// NO ACTION
		}

		public void Progress(SyncProgress progress)
		{
			// NO ACTION
		}

		public void Message(string message)
		{
			// NO ACTION
		}
	}
}
