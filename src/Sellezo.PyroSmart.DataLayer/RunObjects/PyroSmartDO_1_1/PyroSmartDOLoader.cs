/*
 * Turns an XML stream into a PyroSmartDO. Version 1.0 documents are first upgraded to 1.1 with an
 * XSLT file, then validated against the 1.1 schema and the CpG_1_0 schema. The first loader
 * constructed builds a static XmlSerializer and schema collection that all later instances share.
 * XmlDeserialize records validation errors on the instance in IsValidXml and ValidationError, and
 * returns null instead of throwing for invalid or undeserializable documents.
 */
#region

using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Resolvers;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using Sellezo.PyroSmart.DataLayer.Properties;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

#endregion

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{

    public class PyroSmartDOLoader
    {
        /// <summary>
        /// Starts true and is only ever set false, by the validation handler, so once any document
        /// has failed validation every later XmlDeserialize call on the same instance returns null.
        /// </summary>
        bool isValidXml = true;
        string validationError = "";
        private readonly string _pyroSmartDoSchema = "PyroSmartDO_1_1.xsd";
        private readonly string _pyroSmartDoSchemaFileName = Resources.RelativePathTo_1_1_SchemaDefinition;
        private readonly string _pyroSmart_1_0_to_1_1_FileName = Resources.TransformName_1_0_to_1_1;
        private readonly string _schemaLocation = Path.Combine(Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "Schemas");
        private readonly string _transformLocation = Path.Combine(Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "Transforms");
        private static XmlSchemaCollection _xmlSchemaCollection;
        private static XmlSerializer _xmlSerializer;

        public PyroSmartDOLoader()
        {
            if (_xmlSerializer == null)
            {
                _xmlSerializer = new XmlSerializer(typeof(PyroSmartDO));
            }
            if (_xmlSchemaCollection == null)
            {
                // The 1.1 schema is registered under the namespace string held in
                // _pyroSmartDoSchema and the CpG schema under CpG_1_0; a schema file missing from
                // the Schemas directory makes construction throw.
                XmlTextReader xmlTextReader = new XmlTextReader(Path.Combine(_schemaLocation, _pyroSmartDoSchemaFileName));
                _xmlSchemaCollection = new XmlSchemaCollection();
                _xmlSchemaCollection.Add(_pyroSmartDoSchema, xmlTextReader);

                xmlTextReader = new XmlTextReader(Path.Combine(_schemaLocation, Path.Combine(@"Analysis", "CpG_1_0.xsd")));
                _xmlSchemaCollection.Add("CpG_1_0", xmlTextReader);
            }
        }

        public string ValidationError
        {
            // Only the last reported message is kept; after a message m the getter returns
            // <VALIDATIONERROR>m</VALIDATIONERROR>.
            get { return "<VALIDATIONERROR>" + validationError + "</VALIDATIONERROR>"; }
            set { validationError = value; }
        }

        public bool IsValidXml
        {
            get { return isValidXml; }
        }

        private void ValidationErrorHandler(object sender, ValidationEventArgs args)
        {
            // Attached to the validating reader, so validation errors land here instead of being
            // thrown, and deserialization carries on.
            isValidXml = false;
            ValidationError = args.Message;
        }

        #region DTO_XmlDeserialize

        public PyroSmartDO XmlDeserialize(Stream iStream)
        {
            XmlTextReader reader = null;
            XmlValidatingReader vreader = null;
            Stream sourceStream = null;

            try
            {
                // Rewinds to the start, so a stream that cannot seek throws here and is reported
                // through the outer catch.
                iStream.Position = 0;
                sourceStream = Convert_to_PyroSmartDO_1_0(iStream);
                reader = new XmlTextReader(sourceStream);
                // A resolver with nothing preloaded fetches nothing external. Validation uses only
                // the schemas loaded in the constructor, which the validator looks up only through
                // a resolver: with none it validates nothing.
                reader.XmlResolver = new XmlPreloadedResolver(XmlKnownDtds.None);
                vreader = new XmlValidatingReader(reader);
                vreader.XmlResolver = new XmlPreloadedResolver(XmlKnownDtds.None);
                vreader.Schemas.Add(_xmlSchemaCollection);
                vreader.ValidationType = ValidationType.Schema;
                vreader.ValidationEventHandler += ValidationErrorHandler;

                PyroSmartDO dto = null;

                try
                {
                    // Any exception from the serializer becomes a null result; ValidationError is
                    // not updated in that case.
                    dto = (PyroSmartDO)_xmlSerializer.Deserialize(vreader);
                }
                catch
                {
                    // If the conversion fails theres a good chance that we are dealing with a custom protocol which will display error messages
                    // in the Response page
                    dto = null;
                }

                // A dto built from a document with validation errors is discarded.
                return isValidXml ? dto : null;
            }
            catch (Exception e)
            {
                ValidationError = e.Message;
                // Failures in rewinding or conversion, including an unsupported version, are
                // stored in ValidationError and rethrown wrapped, with the original as inner
                // exception.
                throw new Exception(Properties.ExceptionMessages.XMLDeserializationException, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader = null;
                }
                if (vreader != null)
                {
                    vreader = null;
                }
                // The caller's stream stays open; only a separate stream made by the transform is
                // closed here.
                if ((sourceStream != null) && (!iStream.Equals(sourceStream)))
                {
                    sourceStream.Close();
                    sourceStream = null;
                }
            }
        }

        private Stream Convert_to_PyroSmartDO_1_0(Stream iStream)
        {
            // Returns a 1.1 document: the input itself when its version equals SchemaName_1_1
            // ignoring case, a transformed copy for SchemaName_1_0, and an
            // UnsupportedStateException for any other version.
            string xmlSchemaVersion = PyroSmartFileInfo.GetXMLSchemaVersion(iStream);
            const bool ignoreCase = true;

            if (string.Compare(xmlSchemaVersion, Resources.SchemaName_1_1, ignoreCase) == 0)
            {
                return iStream;
            }

            if (string.Compare(xmlSchemaVersion, Resources.SchemaName_1_0, ignoreCase) == 0)
            {
                return Convert_PyroSmartDO_1_0_to_1_1(iStream);
            }

            throw new UnsupportedStateException(ExceptionMessages.XMLStreamsShouldHaveVersionInfo);
        }

        private Stream Convert_PyroSmartDO_1_0_to_1_1(Stream iStream)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // Fragment conformance lets the reader accept input that is not a single well-formed
            // document; whitespace and comments are dropped before the transform.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            XmlReader originalXmlReader = XmlReader.Create(iStream, settings);

            String xslfilename = Path.Combine(_transformLocation, _pyroSmart_1_0_to_1_1_FileName);
            MemoryStream transformedStream = new MemoryStream();

            XPathDocument xpathDocument = new XPathDocument(originalXmlReader);
            XslCompiledTransform xsltCompiledTransform = new XslCompiledTransform();
            XsltArgumentList xsltArgumentList = new XsltArgumentList();

            // The stylesheet is loaded from the Transforms directory and compiled on every
            // conversion.
            xsltCompiledTransform.Load(xslfilename);
            xsltCompiledTransform.Transform(xpathDocument, xsltArgumentList, transformedStream);

            // Rewinds the output so the XmlTextReader in XmlDeserialize reads the transformed
            // document from its start.
            transformedStream.Position = 0;

            return transformedStream;
        }

        #endregion
    }
}
