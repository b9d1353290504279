/*
 * Input to one handler run: the stored last change time and the previously failed entries.
 */
using System;
using System.Collections.Generic;

namespace Fennotor.Sync
{
	public class SyncRegisterArgs
	{
		public DateTime? LastChange { get; set; }

		public List<Object> IncludeIDs { get; set; }

		public SyncRegisterArgs(DateTime? lastChange, IEnumerable<Object> includeIDs)
		{
			this.LastChange = lastChange;
			// The sequence is copied into a new list, and null yields an empty list, so IncludeIDs
			// is non-null after construction.
			this.IncludeIDs = (includeIDs != null) ? new List<Object>(includeIDs) : new List<Object>();
		}
	}
}
