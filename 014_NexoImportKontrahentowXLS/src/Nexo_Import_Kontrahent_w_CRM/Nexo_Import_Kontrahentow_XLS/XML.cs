/*
 * Describes the XML shape of a deployment manifest for XmlSerializer. The DeploymentManifest root
 * carries product and deployment attributes. An optional AdditionalPackages element holds any
 * number of AdditionalPackage entries, each with a name and a four-part version. Every version
 * part is a string, so the attribute text is kept as is, with no numeric parsing or range checks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Nexo_Import_Kontrahentow_XLS
{
    /// <summary>
    /// One entry in the package list. Each property maps to the XML attribute of the same name, and
    /// a missing attribute leaves that property null.
    /// </summary>
    [XmlRoot(ElementName = "AdditionalPackage")]
    public class AdditionalPackage
    {

        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "VersionMajor")]
        public string VersionMajor { get; set; }

        [XmlAttribute(AttributeName = "VersionMinor")]
        public string VersionMinor { get; set; }

        [XmlAttribute(AttributeName = "VersionBuild")]
        public string VersionBuild { get; set; }

        [XmlAttribute(AttributeName = "VersionRevision")]
        public string VersionRevision { get; set; }
    }

    /// <summary>
    /// The list uses XmlElement rather than XmlArray, so its items appear as repeated
    /// AdditionalPackage children directly under AdditionalPackages.
    /// </summary>
    [XmlRoot(ElementName = "AdditionalPackages")]
    public class AdditionalPackages
    {

        [XmlElement(ElementName = "AdditionalPackage")]
        public List<AdditionalPackage> AdditionalPackage { get; set; }
    }

    [XmlRoot(ElementName = "DeploymentManifest")]
    public class DeploymentManifestXML
    {

        [XmlElement(ElementName = "AdditionalPackages")]
        public AdditionalPackages AdditionalPackages { get; set; }

        [XmlAttribute(AttributeName = "ProductName")]
        public string ProductName { get; set; }

        [XmlAttribute(AttributeName = "ProductVersionMajor")]
        public string ProductVersionMajor { get; set; }

        [XmlAttribute(AttributeName = "ProductVersionMinor")]
        public string ProductVersionMinor { get; set; }

        [XmlAttribute(AttributeName = "ProductVersionBuild")]
        public string ProductVersionBuild { get; set; }

        [XmlAttribute(AttributeName = "ProductVersionRevision")]
        public string ProductVersionRevision { get; set; }

        [XmlAttribute(AttributeName = "DeploymentName")]
        public string DeploymentName { get; set; }
    }
}
