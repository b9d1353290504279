/*
 * Plain settings container: string properties for a connection, an XML file path and reporting and
 * clearance URIs per environment, plus a numeric interval.
 */
namespace zatca.AppSettingsModels
{
    public class Configurations
    {
        public string ConnectionString { get; set; }
        public string ReportingUriSimulation { get; set; }
        public string ClearanceUriSimulation { get; set; }
        public string ReportingUriProduction { get; set; }
        public string ClearanceUriProduction { get; set; }
        public string XmlFilePath { get; set; }
        public double Interval { get; set; }
    }
}
