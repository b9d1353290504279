/*
 * Serializable status snapshot that SyncManager builds on a status change, from its state, step
 * counters and the current handler's description. It travels through GetSyncStatus and the
 * StatusChanged callback. Most setters are private, so the constructor fixes those values.
 */
using System;
using System.Runtime.Serialization;

namespace Fennotor.Sync
{
	[DataContract]
	public class SyncStatus
	{
		[DataMember]
		public SyncState State { get; private set; }

		/// <summary>
		/// Information displayed in the system tray.
		/// </summary>
		[DataMember]
		public String SyncTrayBgImagePath { get; private set; }

		[DataMember]
		public String SyncTrayWinCaption { get; private set; }

		[DataMember]
		public Int32 StepCount { get; private set; }

		[DataMember]
		public Int32 CurrentStep { get; private set; }

		[DataMember]
		public String StepDescription { get; private set; }

		[DataMember]
		public String UserDomainName { get; set; }

		[DataMember]
		public String UserName { get; set; }

		/// <summary>
		/// SyncManager passes "" as stepDescription when no handler is running; CurrentStep counts
		/// the steps begun, so during step 2 of 3 it shows 2 and 3.
		/// </summary>
		public SyncStatus(SyncState state, Int32 stepCount, Int32 currentStep, String stepDescription)
		{
			this.State = state;
			this.StepCount = stepCount;
			this.CurrentStep = currentStep;
			this.StepDescription = stepDescription;
			this.UserDomainName = Environment.UserDomainName;
            this.UserName = Environment.UserName;
            this.SyncTrayBgImagePath = "SyncStatus.cs";
		}
	}
}
