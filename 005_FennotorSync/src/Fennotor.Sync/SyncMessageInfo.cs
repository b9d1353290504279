/*
 * Message and user identity fields, filled only by whoever sets them.
 */
using System;

namespace Fennotor.Sync
{
	public class SyncMessageInfo
	{
		public String Message { get; set; }

		public String UserDomainName { get; set; }

		public String UserName { get; set; }
	}
}
