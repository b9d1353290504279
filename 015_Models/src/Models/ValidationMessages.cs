namespace zatca.Model
{
    public class InfoMessage
    {
        public string type { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }

    public class WarningMessage
    {
        public string type { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }

    public class ErrorMessage
    {
        public string type { get; set; }
        public string code { get; set; }
        public string category { get; set; }
        public string message { get; set; }
        public string status { get; set; }
    }
}
