/*
 * Gives one shape to a validation message, five settable string properties, and three empty
 * subclasses that tell info, warning and error messages apart only by their type.
 */
namespace zatca.Model
{
    /// <summary>
    /// One message of the authority's validation results.
    /// </summary>
    public abstract class ValidationMessage
    {
        public string type { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }

    public class InfoMessage : ValidationMessage
    {
    }

    public class WarningMessage : ValidationMessage
    {
    }

    public class ErrorMessage : ValidationMessage
    {
    }
}
