namespace Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0 {
    using System.Xml.Serialization;

    /// <summary>
    /// The simple types of the SQA_1_0 schema, on the pattern of GT_1_0.
    /// </summary>
    [XmlType(Namespace="SQA_1_0")]
    public enum STWarningSeverity { Error, Normal, Warning, Information }

    [XmlType(Namespace="SQA_1_0")]
    public enum STWarningType { Normal, Information, Pass, SignalToNoise }
}
