/*
 * Response model with top-level status strings, messages and a success flag, plus a nested
 * validation result that holds info, warning and error message lists and its own status.
 */
using System.Collections.Generic;

namespace zatca.Model
{
    public class InvoiceReportingResponse
    {
        public ValidationResults validationResults { get; set; }
        public string reportingStatus { get; set; }
        public string clearanceStatus { get; set; }
        public string clearedInvoice { get; set; }
        /// <summary>
        /// These two are declared as object, so a value of any type can be assigned to them.
        /// </summary>
        public object qrSellertStatus { get; set; }
        public object qrBuyertStatus { get; set; }
        public string errorMessage { get; set; }
        public string warningMessage { get; set; }
        public bool isSuccess { get; set; }
        public string result { get; set; }
    }
    public class ValidationResults
    {
        public List<InfoMessage> infoMessages { get; set; }
        public List<WarningMessage> warningMessages { get; set; }
        public List<ErrorMessage> errorMessages { get; set; }
        public string status { get; set; }
    }
}
