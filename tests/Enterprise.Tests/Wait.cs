using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Enterprise.Tests
{
	internal static class Wait
	{
		/// <summary>Waits up to 20 seconds for the condition, then asserts it.</summary>
		public static void For(Func<Boolean> condition)
		{
			var watch = Stopwatch.StartNew();
			// Polls every 50 ms.
			while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(20))
				Thread.Sleep(50);
			// Evaluated once more, so a condition that turns true right at the timeout still
			// passes.
			Assert.True(condition());
		}
	}
}
