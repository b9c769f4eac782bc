using System;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// A document of a run file (a run, an instrument setup, a well setup, a run info or a run
    /// setup) as the business layer holds it, with the version of the program that wrote it.
    /// </summary>
    public interface IPyroSmartBO : IDisposable
    {
        /// <summary>
        /// The file the document was loaded from or last saved to; empty when it has none.
        /// </summary>
        string Source { get; }

        /// <summary>
        /// True for a document loaded read-only, which can only be saved to another file.
        /// </summary>
        bool IsReadOnly { get; }

        void Close();

        int Major { get; set; }
        int Minor { get; set; }
        int Build { get; set; }
        int Revision { get; set; }
    }
}
