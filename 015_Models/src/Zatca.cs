/*
 * Runs as a Windows service that, on a timer, reads every invoice XML file in a configured folder.
 * It posts each file to a reporting endpoint as base64, together with its SHA-256 hash and the
 * UUID taken from the XML. The response status and its validation messages go to the log. A file
 * whose status is REPORTED is moved into a Reported subfolder, and any other file stays where it
 * is for the next pass. OnStart uses the production endpoint and OnDebug the simulation one. Both
 * read settings first, then start a one-shot timer that is rearmed after each pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Timers;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using zatca.AppSettingsModels;
using zatca.Model;

namespace zatca
{
    /// <summary>
    /// Reports the invoice XML files of XmlFilePath to the authority's reporting API every Interval;
    /// a reported invoice is moved to the Reported folder beside them, so it is not sent again.
    /// </summary>
    public class Zatca : ServiceBase
    {
        /// <summary>
        /// UBL namespace used to find the invoice's UUID element.
        /// </summary>
        private static readonly XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// One shared client serves all requests.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        private readonly string settingsFile;
        private readonly ExceptionHandler.ExceptionHandler log = new ExceptionHandler.ExceptionHandler();
        private Configurations configurations;
        private string reportingUri;
        private string xmlFilePath;
        private Timer timer;

        /// <summary>
        /// The settings file is taken from beside the program.
        /// </summary>
        public Zatca()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json"))
        {
        }

        public Zatca(string settingsFile)
        {
            ServiceName = "zatca";
            this.settingsFile = settingsFile;
        }

        /// <summary>
        /// Does what OnStart does, against the simulation API.
        /// </summary>
        public void OnDebug()
        {
            Start(production: false);
        }

        protected override void OnStart(string[] args)
        {
            Start(production: true);
        }

        protected override void OnStop()
        {
            // The timer is null if Start never ran.
            timer?.Stop();
            log.WriteLog("Stopped", "Service");
        }

        private void Start(bool production)
        {
            // Throws if the file lacks a Configurations section, and the service then does not
            // start.
            configurations = JObject.Parse(File.ReadAllText(settingsFile))["Configurations"].ToObject<Configurations>();
            reportingUri = production ? configurations.ReportingUriProduction : configurations.ReportingUriSimulation;
            // A relative XmlFilePath resolves against the settings file's folder. An absolute one
            // replaces that folder, since Path.Combine keeps the second rooted path.
            xmlFilePath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settingsFile)), configurations.XmlFilePath);
            Directory.CreateDirectory(xmlFilePath);

            // AutoReset is false and the handler restarts the timer in finally, so passes never
            // overlap. With an Interval of 60000, the next pass begins one minute after the
            // previous pass ends.
            timer = new Timer(configurations.Interval) { AutoReset = false };
            timer.Elapsed += (s, e) =>
            {
                try
                {
                    ReportInvoices();
                }
                catch (Exception ex)
                {
                    log.WriteLog(ex, "Service");
                }
                finally
                {
                    timer.Start();
                }
            };
            timer.Start();
            log.WriteLog($"Started, reporting the invoices of {xmlFilePath} to {reportingUri} every {configurations.Interval} ms", "Service");
        }

        private void ReportInvoices()
        {
            // Top-level files only, so the Reported subfolder is not scanned again. Files are
            // taken in path order.
            foreach (var file in Directory.GetFiles(xmlFilePath, "*.xml").OrderBy(x => x))
            {
                try
                {
                    // A failing file is logged and left in place to be retried, and the rest of
                    // the pass continues.
                    ReportInvoice(file);
                }
                catch (Exception ex)
                {
                    log.WriteLog(ex, Path.GetFileName(file));
                }
            }
        }

        private void ReportInvoice(string file)
        {
            var invoice = File.ReadAllBytes(file);
            // The hash and the base64 are computed from the same raw bytes. The uuid is null when
            // no UUID element exists.
            var request = new InvoiceReportingRequestBody
            {
                invoice = Convert.ToBase64String(invoice),
                invoiceHash = Convert.ToBase64String(SHA256.Create().ComputeHash(invoice)),
                uuid = (string)XDocument.Load(file).Descendants(cbc + "UUID").FirstOrDefault()
            };

            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            // Blocks the timer thread until the response arrives.
            var response = client.PostAsync(reportingUri, content).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            var result = JsonConvert.DeserializeObject<InvoiceReportingResponse>(body);
            // An empty body deserializes to null. The throw leaves the file for the next pass.
            if (result == null)
                throw new InvalidOperationException($"Reporting API answered {(int)response.StatusCode} {response.ReasonPhrase}: {body}");

            var name = Path.GetFileName(file);
            log.WriteLog($"{result.reportingStatus} (HTTP {(int)response.StatusCode}, uuid {request.uuid})", name);
            var validation = result.validationResults;
            // The three message lists are joined through their common base type, and a missing
            // list counts as empty.
            var messages = (validation?.infoMessages ?? new List<InfoMessage>()).Cast<ValidationMessage>()
                .Concat(validation?.warningMessages ?? new List<WarningMessage>())
                .Concat(validation?.errorMessages ?? new List<ErrorMessage>());
            foreach (var message in messages)
                log.WriteLog($"{message.type} {message.code}: {message.message}", name);

            // Any status other than REPORTED leaves the file to be sent again on the next pass.
            if (result.reportingStatus == "REPORTED")
            {
                var reported = Path.Combine(xmlFilePath, "Reported");
                Directory.CreateDirectory(reported);
                var target = Path.Combine(reported, name);
                // Avoids overwriting a file already in Reported: inv.xml becomes inv_ plus a
                // 17-digit timestamp, followed by .xml.
                if (File.Exists(target))
                    target = Path.Combine(reported, $"{Path.GetFileNameWithoutExtension(name)}_{DateTime.Now:yyyyMMddHHmmssfff}{Path.GetExtension(name)}");
                File.Move(file, target);
            }
        }
    }
}
