using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// Providing multiple sync setting capabilities.
	/// </summary>
	public interface ISyncSettingProvider
	{
		/// <summary>
		/// Get description of the sync setting
		/// </summary>
		/// <returns></returns>
		String GetSettingDescription();

		#region Sync manager methods

		/// <summary>
		/// Create sync manager instance
		/// </summary>
		/// <returns></returns>
		ISyncManager CreateManager();

		#endregion

		#region Lock

		/// <summary>
		/// Get lock for exlusive access to sync settings
		/// </summary>
		/// <returns></returns>
		Boolean GetLock();

		/// <summary>
		/// Release lock for exlusive access to sync settings
		/// </summary>
		void ReleaseLock();

		/// <summary>
		/// Get sync setting status
		/// </summary>
		/// <returns></returns>
		SyncSettingStatus GetStatus();

		/// <summary>
		/// Set sync setting staus
		/// </summary>
		/// <param name="status"></param>
		void SetStatus(SyncSettingStatus status);

		#endregion

		#region Register status

		/// <summary>
		/// Get last change indicator for specified type of register
		/// </summary>
		/// <param name="register"></param>
		/// <returns></returns>
		SyncRegisterStatus GetRegisterStatus(Int32 register);

		/// <summary>
		/// Set last change indicator for specified type of register
		/// </summary>
		/// <param name="register"></param>
		/// <param name="registerStatus"></param>
		void SetRegisterStatus(Int32 register, SyncRegisterStatus registerStatus);

		#endregion

		#region Authorization Retry Counter

		/// <summary>
		/// Reset authorization retry counter
		/// </summary>
		void ResetAuthorizationRetryCount();

		/// <summary>
		/// Increment and returning authorization retry counter
		/// </summary>
		/// <returns></returns>
		Int32 IncrementAuthorizationRetryCount();

		/// <summary>
		/// Disable sync settings
		/// </summary>
		/// <param name="reason">short description to include in error entry</param>
		void DisableSetting(String reason);

		#endregion

    }
}
