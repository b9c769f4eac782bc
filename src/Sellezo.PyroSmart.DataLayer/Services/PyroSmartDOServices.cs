using System;
using System.IO;
using System.Xml.Serialization;
using Sellezo.PyroSmart.DataLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    /// <summary>
    /// Makes documents out of the parts of a run and writes documents as XML.
    /// </summary>
    public class PyroSmartDOServices
    {
        /// <summary>
        /// What a document holds; NotPyroSmartDO for no document or an empty one.
        /// </summary>
        public enum PyroSmartDOType { NotPyroSmartDO, InstrumentSetup, Run, RunInfo, RunSetup, WellSetup }

        private static readonly XmlSerializer m_Serializer = new XmlSerializer(typeof(PyroSmartDO));

        /// <summary>
        /// A well setup document holding a copy of the well setup of the given well of the run, or
        /// null when the well has none.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOWellSetup(CRun run, string wellName)
        {
            CWellSetup wellSetup = RunSetupServices.FindWellSetup(run.RunSetup, wellName);
            if (wellSetup == null)
            {
                return null;
            }
            PyroSmartDO pyroSmartDO = new PyroSmartDO();
            pyroSmartDO.WellSetup = Copy(wellSetup);
            pyroSmartDO.WellSetup.WellNr = null;
            return pyroSmartDO;
        }

        /// <summary>
        /// An instrument setup document holding a copy of the run's instrument setup, or null when
        /// the run has none.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOInstrumentSetup(CRun run)
        {
            if (run.__RunSetup == null || run.RunSetup.__InstrumentSetup == null)
            {
                return null;
            }
            PyroSmartDO pyroSmartDO = new PyroSmartDO();
            pyroSmartDO.InstrumentSetup = Copy(run.RunSetup.InstrumentSetup);
            return pyroSmartDO;
        }

        /// <summary>
        /// Writes the document as XML to the open file stream of the file at path, from the
        /// stream's position, and leaves the stream open.
        /// </summary>
        public static void XMLSerialize(PyroSmartDO pyroSmartDO, string path, FileStream fileStream)
        {
            if (fileStream == null)
            {
                throw new FileOperationException(ExceptionMessages.FA_NoFStreamObject);
            }
            m_Serializer.Serialize(fileStream, pyroSmartDO);
            fileStream.Flush();
        }

        /// <summary>
        /// The document as XML text.
        /// </summary>
        internal static string XMLSerialize(PyroSmartDO pyroSmartDO)
        {
            StringWriter writer = new StringWriter();
            m_Serializer.Serialize(writer, pyroSmartDO);
            return writer.ToString();
        }

        /// <summary>
        /// A deep copy of a part of a document, made through its XML.
        /// </summary>
        internal static T Copy<T>(T part)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, part);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
