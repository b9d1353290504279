/*
 * Event data for a state change, with client number and year. The tray fields have private
 * setters, so only the constructor can assign them.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncStateEventArgs : EventArgs
	{
		public SyncState State { get; set; }
		public Int32 ClientNo { get; set; }
		public Int32 ClientYear { get; set; }
        public String SyncTrayBgImagePath { get; private set; }
        public String SyncTrayWinCaption { get; private set; }

		public SyncStateEventArgs(SyncState state, Int32 clientNo, Int32 clientYear)
        {
            this.State = state;
            this.ClientNo = clientNo;
            this.ClientYear = clientYear;
            SyncTrayBgImagePath = "SyncStateEventArgs.cs";
        }
    }
}
