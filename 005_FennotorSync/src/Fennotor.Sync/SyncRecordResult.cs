/*
 * Outcome for one record; each entry that is not Success is saved as a failed record with PK as
 * ID.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncRecordResult
	{
		public Object PK { get; set; }

		public SyncHandlerStatus Status { get; set; }

		public String StatusDescription { get; set; }
	}
}
