/*
 * Carries a message to subscribers, with the current user's domain and name taken from Environment
 * at construction.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncMessageEventArgs : EventArgs
	{
		public String Message { get; set; }
		public String UserDomainName { get; set; }
		public String UserName { get; set; }

		public SyncMessageEventArgs(String message)
		{
			this.Message = message;
			this.UserDomainName = Environment.UserDomainName;
			this.UserName = Environment.UserName;
		}
	}
}
