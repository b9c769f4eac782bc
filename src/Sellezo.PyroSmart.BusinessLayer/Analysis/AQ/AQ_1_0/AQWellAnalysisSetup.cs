/*
 * Wraps the data layer's AQAnalysis object to present an AQ well setup: the sequence to analyze
 * and the dispensation order are read from and written to its Regions. The setup is either built
 * from a sequence or deserialized from XML, and ToXMLElement serializes it back. Two setups are
 * compared only by these two strings.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// An AQ setup kept in the data layer's AQAnalysis: the sequence to analyse is the pattern of
    /// its regions and the dispensation order theirs.
    /// </summary>
    internal class AQWellAnalysisSetup : IAQWellAnalysisSetup
    {
        /// <summary>
        /// The only state besides the creation time; ToXMLElement serializes it as it stands.
        /// </summary>
        private AQAnalysis dataObject;

        /// <summary>
        /// Taken when this object is made and never serialized, so a setup read back from XML gets
        /// the time of reading.
        /// </summary>
        private readonly DateTime createdDate = DateTime.Now;

        public AQWellAnalysisSetup(string s2a)
        {
            dataObject = new AQAnalysis();
            dataObject.AQ_1_0.Regions.Pattern = s2a;
        }

        /// <summary>
        /// The element must hold an XML-serialized AQAnalysis, as ToXMLElement writes it.
        /// </summary>
        public AQWellAnalysisSetup(XmlElement xmlElement)
        {
            using (XmlNodeReader reader = new XmlNodeReader(xmlElement))
            {
                dataObject = (AQAnalysis)new XmlSerializer(typeof(AQAnalysis)).Deserialize(reader);
            }
        }

        public string GetS2A()
        {
            return dataObject.AQ_1_0.Regions.Pattern;
        }

        /// <summary>
        /// A null order is kept as an empty one.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            dataObject.AQ_1_0.Regions.DispensationOrder = dispOrder ?? string.Empty;
        }

        public string GetDispOrder()
        {
            // A deserialized object can still hold a null order, so the null guard is repeated
            // here.
            return dataObject.AQ_1_0.Regions.DispensationOrder ?? string.Empty;
        }

        public bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            IAQWellAnalysisSetup aqSetup = wellSetup as IAQWellAnalysisSetup;
            // Unlike the CpG setup, a setup of another kind never counts as equal here. The order
            // is compared only when asked.
            return aqSetup != null && GetS2A() == aqSetup.GetS2A()
                && (!includeDispOrder || GetDispOrder() == aqSetup.GetDispOrder());
        }

        public XmlElement ToXMLElement()
        {
            XmlDocument document = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(AQAnalysis)).Serialize(stream, dataObject);
                // The stream is rewound after writing; otherwise Load would start reading at its
                // end.
                stream.Position = 0;
                document.Load(stream);
            }
            return document.DocumentElement;
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        public string Type
        {
            // Type and version come from the AQ Analysis constants, so they always match what that
            // class asks a run for.
            get { return Analysis.Type; }
        }

        public int MajorVersion
        {
            get { return Analysis.MajorVersion; }
        }

        public int MinorVersion
        {
            get { return Analysis.MinorVersion; }
        }

        public string Namespace
        {
            get { return "AQ 1_0"; }
        }
    }
}
