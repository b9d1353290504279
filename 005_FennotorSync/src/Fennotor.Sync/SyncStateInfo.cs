/*
 * Settable state snapshot for IFennotorSyncEvents.StateChanged callbacks; unlike
 * SyncStateEventArgs, it also carries user domain and name.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncStateInfo
	{
		public SyncState State { get; set; }

		public String SyncTrayBgImagePath { get; set; }

		public String SyncTrayWinCaption { get; set; }

        public Int32 ClientNo { get; set; }

        public Int32 ClientYear { get; set; }

		public String UserDomainName { get; set; }

		public String UserName { get; set; }
	}
}
