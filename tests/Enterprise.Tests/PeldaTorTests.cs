/*
 * Exercises the PeldaTor service in-process. Ping echoes its argument, GetProcessId returns this
 * process's ID, and both status calls give null while nothing runs. StartSync calls queue up and
 * run one after another; each failure is logged at Error with its ClientNo, and CancelSync drops
 * the waiting ones. Config.Load reads appSettings and gives null for a missing key. Serilog's
 * global logger is replaced with a sink that collects the events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PeldaTor;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Xunit;

namespace Enterprise.Tests
{
	public class PeldaTorTests
	{
		/// <summary>
		/// Events arrive from the sync thread, so the list is locked. FailedClients expects every
		/// Error event to carry a ClientNo property.
		/// </summary>
		private class ListSink : ILogEventSink
		{
			public readonly List<LogEvent> Events = new List<LogEvent>();
			public void Emit(LogEvent logEvent) { lock (Events) Events.Add(logEvent); }
			public Int32[] FailedClients()
			{
				lock (Events)
					return Events.Where(x => x.Level == LogEventLevel.Error).Select(x => (Int32)((ScalarValue)x.Properties["ClientNo"]).Value).ToArray();
			}
		}

		[Fact]
		public void PingAndProcessId()
		{
			var service = new global::PeldaTor.PeldaTor();
			Assert.Equal("hei", service.Ping("hei"));
			Assert.Equal(Process.GetCurrentProcess().Id, service.GetProcessId());
			Assert.Null(service.GetSyncStatus());
			Assert.Null(service.GetSyncProgress());
		}

		[Fact]
		public void QueuedSyncFailureIsLoggedAndCancelEmptiesTheQueue()
		{
			var sink = new ListSink();
			// The test depends on the service logging through the global Log.Logger.
			Log.Logger = new LoggerConfiguration().MinimumLevel.Debug().WriteTo.Sink(sink).CreateLogger();
			// En server som tar imot forbindelsen men aldri svarer holder den første synkroniseringen i gang.
			var silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			// Port 0 lets the system pick a free port, and Connect Timeout=3 limits how long the
			// held first sync waits.
			var connectionString = "Data Source=127.0.0.1," + ((IPEndPoint)silent.LocalEndpoint).Port + ";User ID=uni;Password=x;Connect Timeout=3";
			var service = new global::PeldaTor.PeldaTor();

			service.StartSync(connectionString, 1, 1, 2024);
			// The pause lets client 1 start before clients 2 and 3 queue behind it. CancelSync
			// then removes 2 and 3, so only client 1 is logged as failed.
			Thread.Sleep(500);
			service.StartSync(connectionString, 1, 2, 2024);
			service.StartSync(connectionString, 1, 3, 2024);
			service.CancelSync();
			silent.Stop();

			Wait.For(() => sink.FailedClients().Length == 1);
			Assert.Equal(new[] { 1 }, sink.FailedClients());
			Assert.Null(service.GetSyncStatus());

			// A sync started after the cancel still runs, so the queue works again and client 4
			// fails next.
			service.StartSync(connectionString, 1, 4, 2024);
			Wait.For(() => sink.FailedClients().Length == 2);
			Assert.Equal(new[] { 1, 4 }, sink.FailedClients());
			Assert.Null(service.GetSyncStatus());
		}

		[Fact]
		public void ConfigReadsItsSettingsAndGivesNullForAMissingOne()
		{
			var file = Path.GetTempFileName();
			File.WriteAllText(file, "<configuration><appSettings><add key=\"LogVerbosity\" value=\"debug\" /><add key=\"LogRetainFileCount\" value=\"3\" /></appSettings></configuration>");

			var config = Config.Load(file);

			// "debug" in the file maps to LogEventLevel.Debug. LogFileEnabled is absent, so it is
			// null rather than a default.
			Assert.Equal(LogEventLevel.Debug, config.LogVerbosity);
			Assert.Equal(3, config.LogRetainFileCount);
			Assert.Null(config.LogFileEnabled);
			File.Delete(file);
		}
	}
}
