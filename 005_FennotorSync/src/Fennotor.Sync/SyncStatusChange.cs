/*
 * Serializable pair of change kind and status for the StatusChanged service callback, matching
 * SyncStatusEventArgs.
 */
using System.Runtime.Serialization;

namespace Fennotor.Sync
{
	[DataContract]
	public class SyncStatusChange
	{
		[DataMember]
		public SyncStatusChangeType Change { get; set; }

		[DataMember]
		public SyncStatus Status { get; set; }

		public SyncStatusChange(SyncStatusChangeType change, SyncStatus status)
		{
			this.Change = change;
			this.Status = status;
		}
	}
}
