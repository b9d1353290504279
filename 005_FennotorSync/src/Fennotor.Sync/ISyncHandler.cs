using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// Sync handler for a register (Users, EmployeeCategories, Employees, Articles etc.)
	/// </summary>
	public interface ISyncHandler : IDisposable
	{
		/// <summary>
		/// Notify progress and messages.
		/// </summary>
		#region Events

		event EventHandler<SyncProgressEventArgs> Progress;
		/// <summary>
		/// SyncManager subscribes to both events only for the duration of one Sync call and then
		/// unsubscribes.
		/// </summary>
		event EventHandler<SyncMessageEventArgs> Message;

		#endregion

		/// <summary>
		/// Name of the SyncManager instance (per type).
		/// </summary>
		String Name { get; }

		/// <summary>
		/// Display name of the SyncManager instance.
		/// </summary>
		String DisplayName { get; }

		/// <summary>
		/// Describe the functionality of the sync manager, short single line.
		/// </summary>
		String Description { get; }

		/// <summary>
		/// Integer describing the type of register which is handled by this sync manager.
		/// </summary>
		Int32 Type { get; }

		/// <summary>
		/// Reference to sync manager handling the current handler.
		/// </summary>
		ISyncManager SyncManager { get; }

		/// <summary>
		/// Execute synchronization of the specified register type.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		SyncRegisterResult Sync(SyncRegisterArgs args);
	}
}
