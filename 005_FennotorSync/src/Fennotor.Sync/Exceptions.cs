/*
 * Exception types raised while syncing, most of them derived from SyncException so callers can
 * catch them together. SyncManager.Sync turns a SyncException from the first GetLock into a
 * message. In the per-type loop, NoLockSyncException ends the run early, and any other exception
 * only produces a message before the loop moves on.
 */
using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// Use this as a base exception class for implementation of Sync providers.
	/// </summary>
	public class SyncException : ApplicationException
	{
		public SyncException(String message, Exception innerException = null)
			: base(message, innerException)
		{
		}
	}

	public class NoLockSyncException : SyncException
	{
		/// <summary>
		/// The text is prefixed with "Unable to get lock for Sync: ", so description "busy" reads
		/// "Unable to get lock for Sync: busy".
		/// </summary>
		public NoLockSyncException(String description)
			: base(String.Format("Unable to get lock for Sync: {0}", description))
		{
		}
	}

	public class SyncConnectionErrorException : SyncException
	{
		public SyncConnectionErrorException(String message, Exception innerException = null)
			: base(message, innerException)
		{
		}
	}

	public class SyncLoginErrorException : SyncException
	{
		public SyncLoginErrorException(String message, Exception innerException = null)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Derives from ApplicationException, not SyncException, so a SyncException catch does not take
	/// it; the base GetSyncRegisterHandler throws it, and the loop reports it as a handler error.
	/// </summary>
	public class SyncHandlerTypeNotSupportedException : ApplicationException
	{
		public SyncHandlerTypeNotSupportedException()
			: base("SyncHandler type is not supported by this SyncManager implementation.")
		{
		}
	}

	public class ErrorCreatingManagerException : SyncException
	{
		public ErrorCreatingManagerException(String message, Exception innerException = null)
			: base(message, innerException)
		{
		}
	}

	public class ManagerTypeNotFoundException : SyncException
	{
		public String AQN { get; set; }

		/// <summary>
		/// aqn is kept unchanged in AQN for callers to inspect.
		/// </summary>
		public ManagerTypeNotFoundException(String message, String aqn, Exception innerException = null)
			: base(message, innerException)
		{
			this.AQN = aqn;
		}
	}
}
