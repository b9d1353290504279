/*
 * One failed record saved between runs; RetryCount starts at 0 and grows by one for each run it
 * fails again.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncFailedRecord
	{
		public Object ID { get; set; }

		public Int32 Status { get; set; }

		public String StatusDescription { get; set; }

		public Int32 RetryCount { get; set; }
	}
}
