using System;
using System.ServiceModel;

namespace Fennotor.Sync
{
	/// <summary>
	/// Calls marked IsOneWay return to the client without a result or fault. Progress and outcome
	/// of StartSync arrive only through the IFennotorSyncEvents callback.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Allowed, CallbackContract = typeof(IFennotorSyncEvents))]
	public interface IFennotorSyncControl
	{
		/// <summary>
		/// Two-way, so the client blocks until the service answers.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		Int32 GetProcessId();

		[OperationContract(IsOneWay = true)]
		void StopTheService();

		/// <summary>
		/// One-way, so errors during the sync are not thrown back to the caller.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void StartSync(String connectionString, Int32 uniUserId, Int32 clientNo, Int32 clientYear);

		[OperationContract(IsOneWay = true)]
		void CancelSync();

		/// <summary>
		/// Get information about current state of sync operation; may return null if nothing is in progress
		/// </summary>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		SyncStatus GetSyncStatus();

		/// <summary>
		/// Get information about the progress of sync operation; may return null if nothing is in progress
		/// </summary>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		SyncProgress GetSyncProgress();

		/// <summary>
		/// Begin new sync session, notifications will be sent to callback based on caller subscription
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void SubscribeEvents();

		/// <summary>
		/// End sync session, stop sending notifications to caller; typical to call this one when calling application window closes
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void UnsubscribeEvents();

		/// <summary>
		/// Simple echo method for verifying service is running and responds to client; no assumptions are made about the actual contents of the data returned
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		String Ping(String data);
	}
}
