/*
 * Per-register state saved by the setting provider and read back at the next sync.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncRegisterStatus
	{
		public DateTime? LastChange { get; set; }

		public SyncFailedRecord[] FailedRecords {get; set;}
	}
}
