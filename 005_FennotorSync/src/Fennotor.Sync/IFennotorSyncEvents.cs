using System;
using System.ServiceModel;

namespace Fennotor.Sync
{
	/// <summary>
	/// Contract of callback methods that the client (e.g. sync window) wants to get notified about.
	/// </summary>
	[ServiceContract]
	public interface IFennotorSyncEvents
	{
		/// <summary>
		/// All callbacks are one-way, so a slow or closed client window does not block the service
		/// while it notifies.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void StateChanged(SyncStateInfo stateInfo);

		[OperationContract(IsOneWay = true)]
		void StatusChanged(SyncStatusChange statusChange);

		[OperationContract(IsOneWay = true)]
		void Progress(SyncProgress progress);

		[OperationContract(IsOneWay = true)]
		void Message(String message);
	}
}
