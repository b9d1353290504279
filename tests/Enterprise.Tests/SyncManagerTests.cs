/*
 * Tests SyncManager.SyncEverything with an in-memory setting provider and a manager whose handlers
 * are test functions. A run takes the provider's lock and returns null if the lock is refused or
 * SyncStarting says no. Otherwise it runs each supported type as a step, checks the lock again
 * between steps and reports status changes and progress. Handler exceptions become messages, and
 * each register's last change and failed records are saved back to the provider. Whenever the lock
 * was taken, it is released exactly once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennotor.Sync;
using Xunit;

namespace Enterprise.Tests
{
	/// <summary>
	/// Innstilling i minnet: låsen styres av testen, registerstatus lagres i en dictionary.
	/// </summary>
	public class MemorySettingProvider : ISyncSettingProvider
	{
		/// <summary>
		/// Lock decides each GetLock answer, so a test can refuse, throw, or succeed only a set
		/// number of times. Releases counts ReleaseLock calls.
		/// </summary>
		public Func<Boolean> Lock = () => true;
		public Int32 Releases;
		public Dictionary<Int32, SyncRegisterStatus> Registers = new Dictionary<Int32, SyncRegisterStatus>();

		public String GetSettingDescription() => "test";
		public ISyncManager CreateManager() => throw new NotSupportedException();
		public Boolean GetLock() => Lock();
		public void ReleaseLock() => Releases++;
		public SyncSettingStatus GetStatus() => new SyncSettingStatus();
		public void SetStatus(SyncSettingStatus status) { }
		/// <summary>
		/// An unknown register gives null, meaning no earlier status.
		/// </summary>
		public SyncRegisterStatus GetRegisterStatus(Int32 register) => Registers.TryGetValue(register, out var status) ? status : null;
		public void SetRegisterStatus(Int32 register, SyncRegisterStatus registerStatus) => Registers[register] = registerStatus;
		public void ResetAuthorizationRetryCount() { }
		public Int32 IncrementAuthorizationRetryCount() => 0;
		public void DisableSetting(String reason) { }
	}

	public class TestHandler : SyncHandler
	{
		private readonly Int32 type;
		private readonly Func<TestHandler, SyncRegisterArgs, SyncRegisterResult> sync;

		public TestHandler(ISyncManager manager, Int32 type, Func<TestHandler, SyncRegisterArgs, SyncRegisterResult> sync) : base(manager)
		{
			this.type = type;
			this.sync = sync;
			this.Description = "type " + type;
		}

		public override Int32 Type => type;

		/// <summary>
		/// Only record figures are passed in; the expected progress shows the manager filling in
		/// step 1 of 3 where the function passed 0 and 0.
		/// </summary>
		public void Report(SyncProgress progress) => OnProgress(new SyncProgressEventArgs(progress));

		protected override SyncRegisterResult DoSync(SyncRegisterArgs args) => sync(this, args);
	}

	public class TestManager : SyncManager
	{
		public Dictionary<Int32, Func<TestHandler, SyncRegisterArgs, SyncRegisterResult>> Handlers = new Dictionary<Int32, Func<TestHandler, SyncRegisterArgs, SyncRegisterResult>>();
		public List<Int32> Ran = new List<Int32>();
		public List<String> Messages = new List<String>();
		public List<SyncStatusChangeType> Changes = new List<SyncStatusChangeType>();
		public List<SyncProgress> Progresses = new List<SyncProgress>();

		public TestManager(ISyncSettingProvider provider)
		{
			SettingProvider = provider;
			Message += (s, e) => Messages.Add(e.Message);
			StatusChanged += (s, e) => Changes.Add(e.Change);
			Progress += (s, e) => Progresses.Add(e.Progress);
		}

		/// <summary>
		/// When false, the run stops after the lock is taken, and the lock is still released once.
		/// </summary>
		public Boolean Starting = true;

		protected override Boolean SyncStarting() => Starting;

		public override Int32[] GetSupportedSyncHandlerTypes() => Handlers.Keys.ToArray();

		/// <summary>
		/// A new handler is made for each type. It records the type in Ran before calling the test
		/// function, so Ran counts calls even when the function throws.
		/// </summary>
		public override ISyncHandler GetSyncRegisterHandler(Int32 type) => new TestHandler(this, type, (h, a) =>
		{
			Ran.Add(type);
			return Handlers[type](h, a);
		});
	}

	public class SyncManagerTests
	{
		private static SyncRegisterResult Ok(TestHandler h, SyncRegisterArgs a) => new SyncRegisterResult(SyncHandlerStatus.Success);

		/// <summary>
		/// Every type starts with the Ok handler; a test replaces only the ones it needs.
		/// </summary>
		private static (TestManager, MemorySettingProvider) Create(params Int32[] types)
		{
			var provider = new MemorySettingProvider();
			var manager = new TestManager(provider);
			foreach (var type in types)
				manager.Handlers[type] = Ok;
			return (manager, provider);
		}

		[Fact]
		public void WithoutLockNothingRuns()
		{
			var (manager, provider) = Create(1, 2);
			provider.Lock = () => false;

			// With the lock refused nothing runs, and nothing is released because nothing was
			// taken.
			Assert.Null(manager.SyncEverything());
			Assert.Empty(manager.Ran);
			Assert.Equal(0, provider.Releases);

			// A SyncException from GetLock becomes a message rather than escaping SyncEverything.
			provider.Lock = () => throw new SyncException("kjører allerede");
			Assert.Null(manager.SyncEverything());
			Assert.Empty(manager.Ran);
			Assert.Equal(new[] { "kjører allerede" }, manager.Messages);

			provider.Lock = () => true;
			manager.Starting = false;
			Assert.Null(manager.SyncEverything());
			Assert.Empty(manager.Ran);
			Assert.Equal(1, provider.Releases);
		}

		[Fact]
		public void LostLockEndsTheSyncWithTheResultsSoFar()
		{
			var (manager, provider) = Create(1, 2, 3);
			var calls = 0;
			// The first two calls succeed and the third throws, so the lock is lost after type 1
			// has run. The run ends with type 1's result only, one "Lock was lost" message, one
			// release and state Completed.
			provider.Lock = () => ++calls < 3 ? true : throw new NoLockSyncException("Lock expired.");

			var result = manager.SyncEverything();

			Assert.Equal(new[] { 1 }, result.RegisterResults.Keys);
			Assert.Equal(new[] { 1 }, manager.Ran);
			Assert.StartsWith("Lock was lost: ", Assert.Single(manager.Messages));
			Assert.Equal(1, provider.Releases);
			Assert.Equal(SyncState.Completed, manager.State);
		}

		[Fact]
		public void StepsReportStatusAndProgressAndAFailingHandlerDoesNotStopTheNext()
		{
			var (manager, provider) = Create(1, 2, 3);
			manager.Handlers[1] = (h, a) =>
			{
				h.Report(new SyncProgress(0, 0, 5, 10, "K5"));
				return Ok(h, a);
			};
			manager.Handlers[2] = (h, a) => throw new InvalidOperationException("feil i data");

			var result = manager.SyncEverything();

			// Type 2 still runs and its step starts and completes, but it leaves no result and its
			// exception becomes the only message. Type 3 still runs.
			Assert.Equal(new[] { 1, 2, 3 }, manager.Ran);
			Assert.Equal(new[] { 1, 3 }, result.RegisterResults.Keys);
			Assert.Equal(new[]
			{
				SyncStatusChangeType.SyncStart,
				SyncStatusChangeType.StepStart, SyncStatusChangeType.StepComplete,
				SyncStatusChangeType.StepStart, SyncStatusChangeType.StepComplete,
				SyncStatusChangeType.StepStart, SyncStatusChangeType.StepComplete,
				SyncStatusChangeType.SyncComplete
			}, manager.Changes.ToArray());
			var progress = Assert.Single(manager.Progresses);
			Assert.Equal((1, 3, "K5"), (progress.CurrentStep, progress.StepCount, progress.CurrentRecordKey));
			var message = Assert.Single(manager.Messages);
			Assert.StartsWith("An error occurred in sync handler for type 2: ", message);
			Assert.Contains("feil i data", message);
			Assert.Equal(1, provider.Releases);
		}

		[Fact]
		public void DisablingHandlersStopsTheRemainingTypes()
		{
			var (manager, provider) = Create(1, 2, 3);
			manager.Handlers[1] = (h, a) =>
			{
				// In the first run Ran.Count is 1, so the flag is set and types 2 and 3 are
				// skipped. In the second run Ran.Count is 2, the flag becomes false and all three
				// types run.
				h.SyncManager.DisableAllHandlersinThisSession = manager.Ran.Count == 1;
				return Ok(h, a);
			};

			manager.SyncEverything();
			Assert.Equal(new[] { 1 }, manager.Ran);

			manager.SyncEverything();
			Assert.Equal(new[] { 1, 1, 2, 3 }, manager.Ran);
		}

		[Fact]
		public void RegisterStatusKeepsLastChangeAndCountsRetriesOfFailedRecords()
		{
			var (manager, provider) = Create(4);
			var lastChange = new DateTime(2024, 5, 1, 12, 0, 0);
			provider.Registers[4] = new SyncRegisterStatus
			{
				LastChange = new DateTime(2024, 1, 1),
				FailedRecords = new[] { new SyncFailedRecord { ID = "A", RetryCount = 1 } }
			};
			SyncRegisterArgs seen = null;
			manager.Handlers[4] = (h, a) =>
			{
				seen = a;
				// C succeeded and is not kept. A's retry count goes from 1 to 2, B's new failure
				// starts at 0, and A's 300-character description is cut to 255 with its status
				// stored as an int.
				return new SyncRegisterResult(SyncHandlerStatus.Success, new List<SyncRecordResult>
				{
					new SyncRecordResult { PK = "A", Status = SyncHandlerStatus.DataError, StatusDescription = new String('x', 300) },
					new SyncRecordResult { PK = "B", Status = SyncHandlerStatus.ConnectionError, StatusDescription = null },
					new SyncRecordResult { PK = "C", Status = SyncHandlerStatus.Success },
				}) { LastChange = lastChange };
			};

			manager.SyncEverything();

			// The handler received the stored January date, and after the run the result's
			// LastChange replaced it.
			Assert.Equal(new DateTime(2024, 1, 1), seen.LastChange);
			var stored = provider.Registers[4];
			Assert.Equal(lastChange, stored.LastChange);
			Assert.Equal(new Object[] { "A", "B" }, stored.FailedRecords.Select(x => x.ID));
			Assert.Equal(new[] { 2, 0 }, stored.FailedRecords.Select(x => x.RetryCount));
			Assert.Equal(255, stored.FailedRecords[0].StatusDescription.Length);
			Assert.Equal((Int32)SyncHandlerStatus.DataError, stored.FailedRecords[0].Status);
			Assert.Null(stored.FailedRecords[1].StatusDescription);
		}

		[Theory]
		[InlineData(2, 4, 5, 10, 37)]
		[InlineData(1, 1, 10, 10, 100)]
		[InlineData(1, 0, 1, 10, 0)]
		[InlineData(1, 2, 0, 0, 0)]
		public void PercentCompleteCountsFinishedStepsAndTheCurrentOnesRecords(Int32 step, Int32 steps, Int32 record, Int32 records, Int32 percent)
		{
			// Finished steps plus the current step's share of records: step 2 of 4 with 5 of 10
			// records gives 25 + 12.5, shown as 37. Zero steps or zero records give 0 without
			// failing.
			Assert.Equal(percent, new SyncProgress(step, steps, record, records, "").GetPercentComplete());
		}
	}
}
