// Stand-in for the Saudi e-invoicing authority's (ZATCA) reporting API, which can't be had here: an
// HttpListener on 127.0.0.1 that checks each reporting request for real (well-formed invoice XML, the
// hash is the SHA-256 of the invoice, the UUID is the invoice's cbc:UUID) and answers REPORTED with an
// info message, or NOT_REPORTED with the error messages, in zatca's response model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using zatca.Model;

namespace ZatcaSimulator
{
    public class Program
    {
        private static readonly XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8787/";
            var listener = Start(prefix);
            Console.WriteLine("ZATCA reporting stand-in listening on " + prefix + " (Enter stops it)");
            Console.ReadLine();
            listener.Stop();
        }

        /// <summary>Starts answering reporting requests under the prefix.</summary>
        public static HttpListener Start(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Handle, listener);
            return listener;
        }

        private static void Handle(IAsyncResult result)
        {
            var listener = (HttpListener)result.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(Handle, listener);
            }
            catch (Exception)
            {
                return; // stopped
            }

            InvoiceReportingRequestBody request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = JsonConvert.DeserializeObject<InvoiceReportingRequestBody>(reader.ReadToEnd());
            // This stub checks no credentials or version headers on a request. The ZATCA API
            // rejects unauthenticated calls with 401.
            var response = context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath.EndsWith("/invoices/reporting/single")
                ? Report(request)
                : null;

            context.Response.StatusCode = response == null ? 404 : response.reportingStatus == "REPORTED" ? 200 : 400;
            context.Response.ContentType = "application/json";
            var bytes = Encoding.UTF8.GetBytes(response == null ? "{}" : JsonConvert.SerializeObject(response));
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} uuid '{request?.uuid}': {context.Response.StatusCode} {response?.reportingStatus}");
        }

        /// <summary>
        /// Only base64, hash, well-formedness and UUID are checked here. The ZATCA API also
        /// validates the invoice against its schema, business rules and signature. It can answer
        /// 202 with warnings as well, whereas this stub never fills warningMessages and gives only
        /// 200 or 400.
        /// </summary>
        private static InvoiceReportingResponse Report(InvoiceReportingRequestBody request)
        {
            var errors = new List<ErrorMessage>();
            Action<string, string, string> error = (code, category, message) =>
                errors.Add(new ErrorMessage { type = "ERROR", code = code, category = category, message = message, status = "ERROR" });

            byte[] invoice = null;
            try
            {
                invoice = Convert.FromBase64String(request?.invoice ?? "");
            }
            catch (FormatException)
            {
                error("invalid-invoice-encoding", "REQUEST", "The invoice is not base64 encoded");
            }

            if (invoice != null)
            {
                if (Convert.ToBase64String(SHA256.Create().ComputeHash(invoice)) != request.invoiceHash)
                    error("invalid-invoice-hash", "HASH", "The invoice hash is not the SHA-256 hash of the invoice");

                XDocument document = null;
                try
                {
                    document = XDocument.Load(new MemoryStream(invoice));
                }
                catch (Exception e)
                {
                    error("invalid-xml", "XML", "The invoice is not well-formed XML: " + e.Message);
                }

                var uuid = (string)document?.Descendants(cbc + "UUID").FirstOrDefault();
                if (document != null && string.IsNullOrEmpty(uuid))
                    error("missing-uuid", "UUID", "The invoice has no cbc:UUID");
                else if (document != null && uuid != request.uuid)
                    error("invalid-uuid", "UUID", $"The request's uuid '{request.uuid}' is not the invoice's '{uuid}'");
            }

            var reported = errors.Count == 0;
            return new InvoiceReportingResponse
            {
                validationResults = new ValidationResults
                {
                    infoMessages = reported
                        ? new List<InfoMessage> { new InfoMessage { type = "INFO", code = "invoice-accepted", category = "REPORTING", message = "The invoice is well-formed and its hash and UUID match", status = "PASS" } }
                        : new List<InfoMessage>(),
                    warningMessages = new List<WarningMessage>(),
                    errorMessages = errors,
                    status = reported ? "PASS" : "ERROR"
                },
                reportingStatus = reported ? "REPORTED" : "NOT_REPORTED",
                isSuccess = reported
            };
        }
    }
}
