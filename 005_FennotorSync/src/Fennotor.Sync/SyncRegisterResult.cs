/*
 * Outcome of one handler run; SyncManager saves LastChange and turns entries in RecordResults that
 * are not Success into failed records for the next run.
 */
using System;
using System.Collections.Generic;

namespace Fennotor.Sync
{
	public class SyncRegisterResult
	{
		public SyncHandlerStatus Status { get; set; }

		public String StatusDescription { get; set; }

		public DateTime? LastChange { get; set; }

		public IList<SyncRecordResult> RecordResults { get; set; }

		public SyncRegisterResult()
		{
		}

		public SyncRegisterResult(SyncHandlerStatus status, IList<SyncRecordResult> recordResults = null)
		{
			this.Status = status;
			// A null recordResults becomes an empty list; the parameterless constructor leaves
			// RecordResults and LastChange unset.
			this.RecordResults = (recordResults != null) ? recordResults : new List<SyncRecordResult>();
		}
	}
}
