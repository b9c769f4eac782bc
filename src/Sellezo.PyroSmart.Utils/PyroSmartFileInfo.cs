using System.IO;
using System.Xml;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Reads what a run file is without loading it.</summary>
    public static class PyroSmartFileInfo
    {
        /// <summary>
        /// The schema a run file is written in, which is the namespace of its root element (for
        /// example "PyroSmartDO_1_1.xsd"); empty when the root has none. The stream is read from the
        /// start and left open at position 0, so the caller can read the document next.
        /// </summary>
        public static string GetXMLSchemaVersion(Stream stream)
        {
            stream.Position = 0;
            string version;
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { CloseInput = false }))
            {
                reader.MoveToContent();
                version = reader.NamespaceURI;
            }
            stream.Position = 0;
            return version;
        }
    }
}
