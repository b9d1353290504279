/*
 * Serializable progress snapshot passed over the service contract and callbacks. Handlers fill the
 * record counters, and SyncManager overwrites CurrentStep and StepCount before forwarding it. Both
 * constructors stamp the current user's domain and name.
 */
using System;
using System.Runtime.Serialization;

namespace Fennotor.Sync
{
	[DataContract]
	public class SyncProgress
	{
		[DataMember]
		public Int32 CurrentStep { get; set; }

		[DataMember]
		public Int32 StepCount { get; set; }

		[DataMember]
		public Int32 CurrentRecord { get; set; }

		[DataMember]
		public Int32 RecordCount { get; set; }

		[DataMember]
		public String CurrentRecordKey { get; set; }

		[DataMember]
		public String UserDomainName { get; set; }

		[DataMember]
		public String UserName { get; set; }

		public SyncProgress()
		{
			this.UserDomainName = Environment.UserDomainName;
			this.UserName = Environment.UserName;
		}

		public SyncProgress(Int32 currentStep, Int32 stepCount, Int32 currentRecord, Int32 recordCount, String currentRecordKey)
		{
			this.CurrentStep = currentStep;
			this.StepCount = stepCount;

			this.CurrentRecord = currentRecord;
			this.RecordCount = recordCount;
			this.CurrentRecordKey = currentRecordKey;

			this.UserDomainName = Environment.UserDomainName;
			this.UserName = Environment.UserName;
		}

		public Int32 GetPercentComplete()
		{
			// A zero StepCount or RecordCount returns 0 before any division by zero.
			if (StepCount == 0 || RecordCount == 0) { return 0; }

			// CurrentStep is one-based, so finished steps plus the record fraction of the current
			// step are scaled; step 2 of 4 at record 50 of 200 gives (1/4 + 50/200/4)*100 = 31.25,
			// truncated to 31.
			return (Int32)(((float)(CurrentStep - 1) / (float)StepCount + (float)CurrentRecord / (float)RecordCount / (float)StepCount) * 100);
		}
	}
}
