/*
 * Request body carrying three strings: invoice hash, invoice content and UUID.
 */
namespace zatca.Model
{
    public class InvoiceReportingRequestBody
    {
        public string invoiceHash { get; set; }
        public string invoice { get; set; }
        public string uuid { get; set; }
    }
}
