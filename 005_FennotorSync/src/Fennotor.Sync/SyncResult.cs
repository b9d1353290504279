/*
 * Results of one Sync call keyed by register type; types that were skipped or threw have no entry.
 */
using System;
using System.Collections.Generic;

namespace Fennotor.Sync
{
	public class SyncResult
	{
		public IDictionary<Int32, SyncRegisterResult> RegisterResults { get; set; }
	}
}
