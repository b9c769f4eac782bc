/*
 * Declares the enumerations that XmlSerializer maps to the GT_1_0 namespace. Text read into a
 * field of one of these types has to match a member name exactly, so renaming a member stops older
 * documents holding the old name from loading.
 */
namespace Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0 {
    using System.Xml.Serialization;

    /// <summary>
    /// The simple types of the GT_1_0 schema. Each enum is written as its member name.
    /// </summary>
    [XmlType(Namespace="GT_1_0")]
    public enum STWarningSeverity { Error, Normal, Warning, Information }

    [XmlType(Namespace="GT_1_0")]
    public enum STWarningType { SignalToNoise, Pass, Normal, Information, ExcelData, Stringency, Regenotyping, QUALITY_MANUALLY_CHANGED_, POLYMORPHISM_ }

    [XmlType(Namespace="GT_1_0")]
    public enum STPolymorphismType { SNP, InDel }

    /// <summary>
    /// A field of this type that is never assigned holds Passed, the first member, because an
    /// unassigned enum field holds zero.
    /// </summary>
    [XmlType(Namespace="GT_1_0")]
    public enum STResultQuality { Passed, Checked, Failed, Unknown, Invalid, BadExcelData, NoExcelData }

    [XmlType(Namespace="GT_1_0")]
    public enum STQualityInfluence { Normal, Ignore }

    [XmlType(Namespace="GT_1_0")]
    public enum STStringencyLevel { Relaxed, Standard, Stringent, Custom }

    [XmlType(Namespace="GT_1_0")]
    public enum STStringencyValue { Low, Medium, High }
}
