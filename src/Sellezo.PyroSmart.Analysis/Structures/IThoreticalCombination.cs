namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The different types of regions
    /// </summary>
    public enum RegionType
    {
        CpG,
        SNP,
        Constant,
        Haplotype,
        InDel, 
        Mixed,
        Control,
        Undefined
    }

    /// <summary>
    /// Specifies how data in the class should be represented.
    /// FULL: All alleles present in the region
    /// ALLELES: All Others that the alleles we wish to test not present in the Region
    /// </summary>
    public enum RepresentationMode
    {
        /// <summary>
        /// Decides what ToString, the indexer and Length return for a polymorphism: full notation
        /// or only the active allele.
        /// </summary>
        FULL,
        ALLELES
    }
}
