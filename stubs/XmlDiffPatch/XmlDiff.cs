// Stands in for XmlDiffPatch.XmlDiff of XML Diff and Patch, which is not served: the comparison is
// handed on to XMLUnit.Core (stubs/XmlDiffPatch).
using System.Xml;
using Org.XmlUnit.Builder;
using Org.XmlUnit.Diff;

namespace XmlDiffPatch
{
    /// <summary>
    /// Compares two XML nodes. Names, namespaces, attributes and text always count; what the
    /// options ignore does not.
    /// </summary>
    public class XmlDiff
    {
        public bool IgnoreComments { get; set; }
        public bool IgnoreWhitespace { get; set; }
        public bool IgnoreXmlDecl { get; set; }
        public bool IgnoreChildOrder { get; set; }
        public bool IgnorePI { get; set; }
        public bool IgnorePrefixes { get; set; }

        /// <summary>
        /// True when the two nodes are equal under the options.
        /// </summary>
        public bool Compare(XmlNode sourceNode, XmlNode changedNode)
        {
            DiffBuilder builder = DiffBuilder.Compare(Input.FromNode(sourceNode)).WithTest(Input.FromNode(changedNode)).CheckForSimilar();
            if (IgnoreComments) builder.IgnoreComments();
            if (IgnoreWhitespace) builder.IgnoreWhitespace();
            if (IgnorePI) builder.WithNodeFilter(node => NodeFilters.Default(node) && node.NodeType != XmlNodeType.ProcessingInstruction);
            // Unordered children are paired with an equal sibling where there is one, else by name,
            // so that a child that differs is still told.
            if (IgnoreChildOrder) builder.WithNodeMatcher(new DefaultNodeMatcher(HaveEqualContent, ElementSelectors.ByName));

            // XMLUnit counts a prefix, the order of children and the encoding only as similar.
            builder.WithDifferenceEvaluator(DifferenceEvaluators.Chain(
                DifferenceEvaluators.Default,
                IgnorePrefixes ? DifferenceEvaluators.Accept : DifferenceEvaluators.UpgradeDifferencesToDifferent(ComparisonType.NAMESPACE_PREFIX),
                IgnoreChildOrder ? DifferenceEvaluators.Accept : DifferenceEvaluators.UpgradeDifferencesToDifferent(ComparisonType.CHILD_NODELIST_SEQUENCE),
                IgnoreXmlDecl ? DifferenceEvaluators.DowngradeDifferencesToEqual(ComparisonType.XML_VERSION, ComparisonType.XML_STANDALONE, ComparisonType.XML_ENCODING)
                    : DifferenceEvaluators.UpgradeDifferencesToDifferent(ComparisonType.XML_ENCODING)));
            return !builder.Build().HasDifferences();
        }

        /// <summary>
        /// Compares two children on copies of their own, so that each level compares one level less.
        /// The elements compared at the top have no parent element and are paired by name.
        /// </summary>
        private bool HaveEqualContent(XmlElement control, XmlElement test)
        {
            if (!(control.ParentNode is XmlElement))
            {
                return ElementSelectors.ByName(control, test);
            }
            return Compare(Detached(control), Detached(test));
        }

        private static XmlElement Detached(XmlElement element)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.ImportNode(element, true));
            return document.DocumentElement;
        }
    }
}
