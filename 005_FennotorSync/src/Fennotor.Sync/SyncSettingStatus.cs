/*
 * Status for the whole setting, exchanged through ISyncSettingProvider GetStatus and SetStatus.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncSettingStatus
	{
		public DateTime? LastCompleted { get; set; }
	}
}
