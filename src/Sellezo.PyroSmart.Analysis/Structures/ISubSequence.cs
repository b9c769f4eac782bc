using System.Collections.Specialized;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Interface that provides properties and methods needed to describe the
    /// SubSequenceClasses
    /// </summary>
    public interface ISubSequence
    {
        /// <summary>
        /// Abstract method for getting the start position in a Sequence of a
        /// subsequence
        /// </summary>
        int GetStartPosition();

        /// <summary>
        /// Abstract method for getting the representation of the subsequence
        /// </summary>
        string ToString();
        
        /// <summary>
        /// Gets the previous subsequence relative to this.
        /// </summary>
        SubSequence Previous { get; }
        
        /// <summary>
        /// Gets the next subsequence relative to this.
        /// </summary>
        SubSequence Next { get; }

        /// <summary>
        /// Provides access to the Length property.
        /// <para>The length returned depends on the current RepresentationMode setting.</para> 
        /// </summary>
        int Length { get;}
        
        /// <summary>
        /// Returns the alleles in a StringCollection if the InDel
        /// </summary>
        StringCollection Alleles { get; }  
    }
}
