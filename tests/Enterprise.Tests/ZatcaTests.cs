/*
 * Integration tests that run the zatca service against a fresh temp folder of invoice XML files,
 * with the ZatcaSimulator HTTP server at a local prefix standing in for the reporting endpoint.
 * Create writes the invoices and an appsettings.json whose reporting URI points at that prefix.
 * Each test starts polling with OnDebug, waits on the shared exception log, then stops the
 * simulator and the service. Log lines are matched by the bracketed source: an invoice file name
 * or "Service".
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Enterprise.Tests
{
	public class ZatcaTests
	{
		private static String Invoice(String id, String uuid) =>
			"<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">" +
			"<cbc:ID>" + id + "</cbc:ID>" + (uuid == null ? "" : "<cbc:UUID>" + uuid + "</cbc:UUID>") + "</Invoice>";

		private static (String folder, String prefix, zatca.Zatca service) Create(params (String name, String uuid)[] invoices)
		{
			// Binding to port 0 lets the OS choose a free loopback port; the listener is stopped
			// so the simulator can bind that port later.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var prefix = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
			listener.Stop();

			var folder = Path.Combine(Path.GetTempPath(), "zatca-" + Guid.NewGuid());
			Directory.CreateDirectory(Path.Combine(folder, "Invoices"));
			foreach (var (name, uuid) in invoices)
				File.WriteAllText(Path.Combine(folder, "Invoices", name), Invoice(name, uuid));
			File.WriteAllText(Path.Combine(folder, "appsettings.json"),
				"{ \"Configurations\": { \"ReportingUriSimulation\": \"" + prefix + "e-invoicing/simulation/invoices/reporting/single\", \"XmlFilePath\": \"Invoices\", \"Interval\": 200 } }");
			return (folder, prefix, new zatca.Zatca(Path.Combine(folder, "appsettings.json")));
		}

		/// <summary>Reads the log sharing it for writing, so the service's own writes don't fail meanwhile.</summary>
		private static String[] Log(String source)
		{
			using (var reader = new StreamReader(new FileStream(zatca.ExceptionHandler.ExceptionHandler.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(x => x.Contains("[" + source + "]")).ToArray();
		}

		[Fact]
		public void GoodInvoiceIsReportedOnceAndTheBadOnesErrorsAreLogged()
		{
			var good = Guid.NewGuid() + ".xml";
			var bad = Guid.NewGuid() + ".xml";
			var (folder, prefix, service) = Create((good, "3cf5ee18-ee25-44ea-a444-2c37ba7f28be"), (bad, null));
			var authority = ZatcaSimulator.Program.Start(prefix);
			// An empty file with the good invoice's name is already in Reported, so the count of
			// two below shows the reported invoice is kept beside it rather than over it.
			Directory.CreateDirectory(Path.Combine(folder, "Invoices", "Reported"));
			File.WriteAllText(Path.Combine(folder, "Invoices", "Reported", good), "");

			service.OnDebug();
			// Six or more lines for the bad invoice mean several polls have run, so the good
			// invoice's two lines show it was reported once.
			Wait.For(() => Log(bad).Length >= 6);
			authority.Stop();
			service.Stop();

			// Substring drops everything up to and including "] ", leaving only the message.
			Assert.Equal(new[] { "REPORTED (HTTP 200, uuid 3cf5ee18-ee25-44ea-a444-2c37ba7f28be)", "INFO invoice-accepted: The invoice is well-formed and its hash and UUID match" },
				Log(good).Select(x => x.Substring(x.IndexOf("] ") + 2)));
			Assert.False(File.Exists(Path.Combine(folder, "Invoices", good)));
			Assert.Equal(2, Directory.GetFiles(Path.Combine(folder, "Invoices", "Reported")).Length);
			Assert.Contains(Log(bad), x => x.EndsWith("] ERROR missing-uuid: The invoice has no cbc:UUID"));
			Assert.True(File.Exists(Path.Combine(folder, "Invoices", bad)));
		}

		[Fact]
		public void UnreachableAuthorityIsLoggedAndTheInvoiceIsSentOnTheNextInterval()
		{
			var name = Guid.NewGuid() + ".xml";
			var (folder, prefix, service) = Create((name, "8e6000cf-1a98-4174-b3e7-b5d5954bc10d"));

			service.OnDebug();
			// No simulator is running yet, so the send fails and is logged as an
			// AggregateException.
			Wait.For(() => Log(name).Any(x => x.Contains("] ERROR System.AggregateException")));
			Directory.Delete(Path.Combine(folder, "Invoices"), true);
			// With the Invoices folder deleted, the scan itself fails and is logged under
			// "Service" with the folder path.
			Wait.For(() => Log("Service").Any(x => x.Contains("] ERROR ") && x.Contains(folder)));
			Directory.CreateDirectory(Path.Combine(folder, "Invoices"));
			File.WriteAllText(Path.Combine(folder, "Invoices", name), Invoice(name, "8e6000cf-1a98-4174-b3e7-b5d5954bc10d"));
			// Starting the simulator only after the folder is rebuilt checks that a later interval
			// retries the same invoice.
			var authority = ZatcaSimulator.Program.Start(prefix);
			Wait.For(() => Log(name).Any(x => x.Contains("] REPORTED")));
			authority.Stop();
			service.Stop();
		}
	}
}
