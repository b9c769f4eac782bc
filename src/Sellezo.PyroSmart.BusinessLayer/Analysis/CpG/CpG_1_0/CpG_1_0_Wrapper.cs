/*
 * Holds one CpGAnalysis data object and exposes the setup and result of a CpG analysis on it
 * through polymorphism and region indexes. A wrapper is built from a sequence to analyze, which is
 * parsed into polymorphism setups and conserved pieces, or from an existing data object or its
 * XML. SetDispOrder then rebuilds the regions from a theoretical histogram, giving each
 * polymorphism the order reads an empty result, taken from the setups in sequence order.
 * Qualities, methylations and warnings are later written to and read from those results. Result
 * index k stands for setup k only because of that order. The Setups and Results lists are rebuilt
 * and re-sorted on every access, so callers in loops pay that cost each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    /// <summary>
    /// Keeps a CpG setup and its result in the data layer's CpGAnalysis, as GT_1_0_Wrapper keeps a
    /// GT one: the sequence to analyze with its polymorphisms (the setup), and the regions the
    /// dispensation order splits it into, whose variable regions hold the polymorphisms' results.
    /// Polymorphisms are numbered in sequence order, by their Position. A CpG site is an AQ_SNP
    /// (quantified: its methylation is the share of its methylated allele, C or G, in percent);
    /// another SNP is an AQ_Reference.
    /// </summary>
    internal class CpG_1_0_Wrapper
    {
        /// <summary>
        /// The whole state: every member reads and writes through it, and ToXMLElement serializes
        /// it as it stands.
        /// </summary>
        private CpGAnalysis dataObject;

        /// <summary>
        /// Positions count polymorphisms and conserved pieces together. A conserved piece, a site
        /// and another conserved piece get Positions 0, 1 and 2, so the site is polymorphism 0 but
        /// has Position 1. Names count polymorphisms only, starting at "Pos 1". A sub-sequence that
        /// is neither a SNP nor a conserved sequence throws.
        /// </summary>
        public CpG_1_0_Wrapper(string s2a)
        {
            dataObject = new CpGAnalysis();
            Sequence sequence = new Sequence(s2a);
            // The parsed sequence's own text is stored. ClearRegions copies it into the regions,
            // so it must be set before that call.
            Data.S2A.Pattern = sequence.ToString();
            ClearRegions();
            int position = 0;
            foreach (SubSequence sub in sequence.SubSequences)
            {
                if (sub is SNP)
                {
                    CPolymorphismSetup polymorphism = new CPolymorphismSetup();
                    // The full name is needed because CpG inside this namespace names the
                    // enclosing namespace, not the structure type.
                    polymorphism.Type = sub is Sellezo.PyroSmart.Analysis.Structures.CpG ? STPolymorphismType.CpG : STPolymorphismType.SNP;
                    polymorphism.Name = "Pos " + (Data.S2A.PolymorphismCollection.Count + 1);
                    foreach (string pattern in sub.Alleles)
                    {
                        CAlleleSetup allele = new CAlleleSetup();
                        allele.Pattern = pattern;
                        // Alleles are numbered from 0 in the order the parsed sub-sequence lists
                        // them; the first one later holds the methylation limits.
                        allele.Nr = polymorphism.Count;
                        polymorphism.Add(allele);
                    }
                    Add(Data.S2A.PolymorphismCollection, polymorphism, position++, sub);
                }
                else if (sub is ConservedSequence)
                {
                    Add(Data.S2A.SequenceCollection, new CSequence(), position++, sub);
                }
                else
                {
                    throw new Sellezo.PyroSmart.Exceptions.UnsupportedStateException(Properties.ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
                }
            }
        }

        /// <summary>
        /// Uses the given object as the state.
        /// </summary>
        public CpG_1_0_Wrapper(CpGAnalysis analysis)
        {
            dataObject = analysis;
        }

        /// <summary>
        /// The element must hold an XML-serialized CpGAnalysis, as ToXMLElement writes it. The
        /// regions and results it holds are kept as they are.
        /// </summary>
        public CpG_1_0_Wrapper(XmlElement xmlElement)
        {
            using (XmlNodeReader reader = new XmlNodeReader(xmlElement))
            {
                dataObject = (CpGAnalysis)new XmlSerializer(typeof(CpGAnalysis)).Deserialize(reader);
            }
        }

        public XmlElement ToXMLElement()
        {
            XmlDocument document = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(CpGAnalysis)).Serialize(stream, dataObject);
                // The stream is rewound after writing; otherwise Load would start reading at its
                // end.
                stream.Position = 0;
                document.Load(stream);
            }
            return document.DocumentElement;
        }

        private CCpG_1_0 Data
        {
            get { return dataObject.CpG_1_0; }
        }

        /// <summary>
        /// The collections are untyped lists, so one helper fills setups, results and conserved
        /// pieces alike: it sets Position and pattern, then appends.
        /// </summary>
        private static void Add(System.Collections.IList collection, CSequence item, int position, SubSequence sub)
        {
            item.Position = position;
            item.Pattern = sub.ToString();
            collection.Add(item);
        }

        #region Sequence to analyze and its polymorphisms

        public string GetS2A()
        {
            return Data.S2A.Pattern;
        }

        /// <summary>
        /// The polymorphisms of the sequence to analyze, in sequence order.
        /// </summary>
        private List<CPolymorphismSetup> Setups
        {
            // Sorting by Position gives sequence order because Positions were handed out in the
            // order the sub-sequences were parsed.
            get { return Data.S2A.PolymorphismCollection.Cast<CPolymorphismSetup>().OrderBy(p => p.Position).ToList(); }
        }

        public int GetTotalNrPolymorphisms()
        {
            return Data.S2A.PolymorphismCollection.Count;
        }

        public int GetTotalNrCpGs()
        {
            // Counts CpG sites only; other SNPs are left out.
            return Setups.Count(p => p.Type == STPolymorphismType.CpG);
        }

        public PolymorphismType GetPolymorphismType(int nr)
        {
            return Setups[nr].Type == STPolymorphismType.CpG ? PolymorphismType.AQ_SNP : PolymorphismType.AQ_Reference;
        }

        public string[] GetPolymorphismAlleles(int nr)
        {
            return Setups[nr].AlleleCollection.Cast<CAlleleSetup>().Select(a => a.Pattern).ToArray();
        }

        public string GetPolymorphismName(int nr)
        {
            return Setups[nr].Name;
        }

        /// <summary>
        /// Names the polymorphism in the setup and in the result.
        /// </summary>
        public void SetPolymorphismName(string name, int nr)
        {
            Setups[nr].Name = name;
            // Results exist only for the polymorphisms the order reads. Their indexes match the
            // setups' because SetDispOrder takes setups in order, so a polymorphism past them has
            // no result to rename.
            if (nr < Results.Count)
            {
                Results[nr].Name = name;
            }
        }

        /// <summary>
        /// A polymorphism is analysed unless set otherwise.
        /// </summary>
        public bool GetAnalyzePolymorphism(int nr)
        {
            CPolymorphismSetup polymorphism = Setups[nr];
            // An Analyze value that was never specified reads as analysed, whatever the stored
            // bool holds.
            return !polymorphism.__AnalyzeSpecified || polymorphism.Analyze;
        }

        public void SetAnalyzePolymorphism(int nr, bool analyze)
        {
            Setups[nr].Analyze = analyze;
        }

        public int[] GetAnalyzePolymorphisms()
        {
            // Returns indexes, not flags. With four polymorphisms and polymorphism 2 switched off,
            // the result is {0, 1, 3}.
            return Enumerable.Range(0, GetTotalNrPolymorphisms()).Where(GetAnalyzePolymorphism).ToArray();
        }

        /// <summary>
        /// The normal range of the methylation of a site, kept on its first allele; null when none
        /// is set.
        /// </summary>
        public decimal? GetPolymorphismLowMethylationLimit(int nr)
        {
            // The limits live on allele 0 of the setup; the other alleles carry none.
            CAlleleSetup allele = Setups[nr][0];
            return allele.__MinNormalValueSpecified ? allele.MinNormalValue : (decimal?)null;
        }

        public decimal? GetPolymorphismHighMethylationLimit(int nr)
        {
            CAlleleSetup allele = Setups[nr][0];
            return allele.__MaxNormalValueSpecified ? allele.MaxNormalValue : (decimal?)null;
        }

        public void SetPolymorphismLowMethylationLimit(int nr, decimal limit)
        {
            Setups[nr][0].MinNormalValue = limit;
        }

        public void SetPolymorphismHighMethylationLimit(int nr, decimal limit)
        {
            Setups[nr][0].MaxNormalValue = limit;
        }

        #endregion Sequence to analyze and its polymorphisms

        #region Dispensation order and regions

        /// <summary>
        /// Splits the sequence into the regions of the order's theoretical histogram: in-phase
        /// regions are constant, the others variable, each polymorphism in one getting its result.
        /// Regions are numbered from 0 in histogram order; an undefined region at the end is left
        /// out of the analyzable length. A null or empty order clears the regions; an order the
        /// histogram rejects leaves them as they are.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            // An empty order is not passed to the histogram; it simply leaves the sequence without
            // regions.
            if (string.IsNullOrEmpty(dispOrder))
            {
                ClearRegions();
                return;
            }
            TheoreticalHistogram histogram;
            try
            {
                // The histogram parses the stored pattern again. An AnalysisException from it
                // returns early with the old order and regions untouched; any other exception
                // propagates.
                histogram = new TheoreticalHistogram(new Sequence(GetS2A()), dispOrder);
            }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException)
            {
                return;
            }
            // The regions are cleared only once the histogram has accepted the order, so a
            // rejected order loses nothing.
            ClearRegions();
            // The histogram's order is stored, not the argument, and GetDispOrder returns that
            // stored form.
            Data.Regions.DispensationOrder = histogram.GetDispensationOrder();
            int undefined = 0, nr = 0, polymorphisms = 0;
            List<CPolymorphismSetup> setups = Setups;
            foreach (SequenceRegion region in histogram.Regions)
            {
                if (region is UnDefinedRegion)
                {
                    // Undefined regions get no number and no stored region. Their dispensations
                    // only reduce the analyzable length.
                    undefined += region.DispensationOrder.Length;
                    continue;
                }
                CRegion stored = region is InPhaseRegion ? new CRegion() : new CVariableRegion();
                // The counter numbers only stored regions, so constant and variable regions
                // together are numbered 0 to n-1 without gaps.
                stored.Position = nr++;
                stored.Pattern = region.ToString();
                stored.DispensationOrder = region.DispensationOrder;
                CVariableRegion variable = stored as CVariableRegion;
                if (variable == null)
                {
                    Data.Regions.ConstantRegionCollection.Add(stored);
                    continue;
                }
                // Positions restart at 0 in each variable region and count polymorphisms and
                // conserved pieces together, as in the constructor.
                int position = 0;
                foreach (SubSequence sub in region.Sequence.SubSequences)
                {
                    if (sub is Polymorphism)
                    {
                        CPolymorphismResult result = new CPolymorphismResult();
                        // The counter runs across all variable regions. The k-th polymorphism met
                        // gets setup k's type and name, which is what lets result index k stand
                        // for setup k elsewhere.
                        CPolymorphismSetup setup = setups[polymorphisms++];
                        result.Type = setup.Type;
                        result.Name = setup.Name;
                        Add(variable.PolymorphismCollection, result, position++, sub);
                    }
                    else
                    {
                        Add(variable.SequenceCollection, new CSequence(), position++, sub);
                    }
                }
                Data.Regions.VariableRegionCollection.Add(variable);
            }
            // The lengths of all undefined regions are subtracted. An order of 24 dispensations
            // whose histogram ends in an undefined region of 4 gives 20.
            Data.Regions.AnalyzableDispensationOrderLength = Data.Regions.DispensationOrder.Length - undefined;
        }

        /// <summary>
        /// An empty string when no order is set.
        /// </summary>
        public string GetDispOrder()
        {
            return Data.Regions.DispensationOrder ?? string.Empty;
        }

        /// <summary>
        /// A fresh CRegions drops every region result, quality, warning and stored height. The copy
        /// number is always reset to 2.
        /// </summary>
        private void ClearRegions()
        {
            Data.Regions = new CRegions();
            Data.Regions.Pattern = Data.S2A.Pattern;
            Data.Regions.CopyNumber = 2;
        }

        public int GetNrRegions()
        {
            // Undefined regions are not stored, so they are not counted.
            return Data.Regions.VariableRegionCollection.Count + Data.Regions.ConstantRegionCollection.Count;
        }

        /// <summary>
        /// The region with this number (its Position), or null.
        /// </summary>
        private CRegion GetRegion(int nr)
        {
            // A linear search over both collections on every call, matched on the stored Position.
            return Data.Regions.VariableRegionCollection.Cast<CRegion>().Concat(Data.Regions.ConstantRegionCollection.Cast<CRegion>())
                .FirstOrDefault(r => r.Position == nr);
        }

        private IEnumerable<CVariableRegion> VariableRegions
        {
            // Ordered by Position, so variable regions come in histogram order even though they
            // are stored apart from the constant ones.
            get { return Data.Regions.VariableRegionCollection.Cast<CVariableRegion>().OrderBy(r => r.Position); }
        }

        /// <summary>
        /// The results of the polymorphisms the order reads, in sequence order; their indexes are
        /// those of the first polymorphisms of the setup.
        /// </summary>
        private List<CPolymorphismResult> Results
        {
            // Results are flattened in region order, then by Position within each region, which
            // gives sequence order. The list is rebuilt on each access.
            get { return VariableRegions.SelectMany(r => r.PolymorphismCollection.Cast<CPolymorphismResult>().OrderBy(p => p.Position)).ToList(); }
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return Results.Count;
        }

        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            // Result indexes always run from 0 to the number of results minus 1.
            return Enumerable.Range(0, GetNrPolymorphismsInDispensation()).ToArray();
        }

        public int[] GetIndexesForCpGPolymorphismsInDispensation()
        {
            return GetIndexesForPolymorphismsInDispensation().Where(IsCpG).ToArray();
        }

        private bool IsCpG(int nr)
        {
            return Results[nr].Type == STPolymorphismType.CpG;
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            CVariableRegion region = GetRegion(regionNr) as CVariableRegion;
            List<CPolymorphismResult> results = Results;
            // Matches result objects held by the region. A constant or missing region yields an
            // empty array. If variable regions 1 and 3 hold two results and one result, region 3
            // gives {2}.
            return GetIndexesForPolymorphismsInDispensation().Where(i => region != null && region.PolymorphismCollection.Contains(results[i])).ToArray();
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return GetIndexesForPolymorphismsInRegion(regionNr).Length;
        }

        public int[] GetIndexesForCpGsInRegion(int regionNr)
        {
            return GetIndexesForPolymorphismsInRegion(regionNr).Where(IsCpG).ToArray();
        }

        public int GetNrCpGsInRegion(int regionNr)
        {
            return GetIndexesForCpGsInRegion(regionNr).Length;
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            // Constant regions keep the default flag value. Each variable region ORs together the
            // flags of its polymorphism types.
            PolymorphismFlag[] flags = new PolymorphismFlag[GetNrRegions()];
            for (int region = 0; region < flags.Length; region++)
            {
                foreach (int i in GetIndexesForPolymorphismsInRegion(region))
                {
                    flags[region] |= Polymorphism.ToPolymorphismFlag(GetPolymorphismType(i));
                }
            }
            return flags;
        }

        public int AnalyzableDispensationOrderLength()
        {
            return Data.Regions.AnalyzableDispensationOrderLength;
        }

        /// <summary>
        /// The region of each dispensation; -1 past the analyzable length.
        /// </summary>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // Dispensations not covered by a stored region stay -1. For regions of 3 and 2
            // dispensations and an order of 7, the result is {0, 0, 0, 1, 1, -1, -1}.
            int[] regions = Enumerable.Repeat(-1, GetDispOrder().Length).ToArray();
            for (int region = 0, dispensation = 0; region < GetNrRegions(); region++)
            {
                for (int i = 0; i < GetRegion(region).DispensationOrder.Length; i++)
                {
                    regions[dispensation++] = region;
                }
            }
            return regions;
        }

        public DispensationRegionType[] RegionTypes()
        {
            // A -1 entry becomes Ignore. Otherwise the type of the stored region decides between
            // Variable and Constant.
            return WhatRegionIsTheDispensationPartOf().Select(region => region < 0 ? DispensationRegionType.Ignore
                : GetRegion(region) is CVariableRegion ? DispensationRegionType.Variable : DispensationRegionType.Constant).ToArray();
        }

        /// <summary>
        /// The dispensations of a region; null for no such region.
        /// </summary>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            if (GetRegion(regionNr) == null)
            {
                return null;
            }
            int[] regions = WhatRegionIsTheDispensationPartOf();
            // With the regions of the example above, region 1 gives dispensations {3, 4}.
            return Enumerable.Range(0, regions.Length).Where(d => regions[d] == regionNr).ToArray();
        }

        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            // The heights are kept on the region as a string. The region number must exist.
            GetRegion(nr).CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// The heights of all regions in order; an empty array unless every region has one for each
        /// of its dispensations.
        /// </summary>
        public decimal[] GetCompensatedTheoreticalPeakHaights()
        {
            List<decimal> heights = new List<decimal>();
            for (int region = 0; region < GetNrRegions(); region++)
            {
                // With regions of 3 and 2 dispensations, a region 1 holding a single height makes
                // the whole result empty rather than giving four heights.
                decimal[] regionHeights = ArrayAsString.ToDecimals(GetRegion(region).CompensatedTheoreticalHeights);
                if (regionHeights.Length != GetRegion(region).DispensationOrder.Length)
                {
                    return new decimal[0];
                }
                heights.AddRange(regionHeights);
            }
            return heights.ToArray();
        }

        #endregion Dispensation order and regions

        #region Qualities

        public void SetPolymorphismQuality(int nr, Quality quality)
        {
            // nr must be below GetNrPolymorphismsInDispensation; a larger index throws from the
            // list indexer. Only the original quality is written, so an edit already made keeps
            // precedence.
            Results[nr].Quality = ToQuality(quality);
        }

        /// <summary>
        /// The edited quality where there is one; Unknown for a polymorphism without a result.
        /// </summary>
        public Quality GetPolymorphismQuality(int nr)
        {
            // Polymorphisms the order does not read have no result, so they report Unknown instead
            // of throwing.
            if (nr >= GetNrPolymorphismsInDispensation())
            {
                return Quality.Unknown;
            }
            CPolymorphismResult result = Results[nr];
            // An edited quality takes precedence over the original, even when both are the same.
            return result.__EditedQualitySpecified ? ToQuality(result.EditedQuality) : GetOriginalQuality(nr);
        }

        public Quality GetOriginalQuality(int nr)
        {
            CPolymorphismResult result = Results[nr];
            // A result whose quality was never written reads as Unknown.
            return result.__QualitySpecified ? ToQuality(result.Quality) : Quality.Unknown;
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return GetIndexesForPolymorphismsInDispensation().Select(GetPolymorphismQuality).ToArray();
        }

        public Quality[] GetQualityiesForAllDispensatedCpGs()
        {
            return GetIndexesForCpGPolymorphismsInDispensation().Select(GetPolymorphismQuality).ToArray();
        }

        public void SetOverallQuality(Quality quality)
        {
            Data.Regions.OverallQuality = ToQuality(quality);
        }

        public Quality GetOverallQuality()
        {
            return Data.Regions.__OverallQualitySpecified ? ToQuality(Data.Regions.OverallQuality) : Quality.Unknown;
        }

        /// <summary>
        /// An edit that gives the original quality back is no edit.
        /// </summary>
        public bool IsEdited(int nr)
        {
            CPolymorphismResult result = Results[nr];
            // Both the edit and the original are compared in their run-file form, so setting back
            // the original counts as not edited.
            return result.__EditedQualitySpecified && result.EditedQuality != result.Quality;
        }

        public bool IsEdited()
        {
            return GetIndexesForPolymorphismsInDispensation().Any(IsEdited);
        }

        /// <summary>
        /// Edits the quality of the polymorphisms of a variable region, counted among the variable
        /// regions (0 the first), as GT_1_0_Wrapper does; the original quality stays.
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality quality)
        {
            // regionIndex counts variable regions only. With constant 0, variable 1, constant 2
            // and variable 3, index 1 edits region 3. An index past the last variable region edits
            // nothing.
            CVariableRegion region = VariableRegions.ElementAtOrDefault(regionIndex);
            foreach (int nr in region == null ? new int[0] : GetIndexesForPolymorphismsInRegion(region.Position))
            {
                CPolymorphismResult result = Results[nr];
                result.EditedQuality = ToQuality(quality);
                // The editor's name and the time are stored with each edit; Quality keeps the
                // original.
                result.QualityEditedBy = PyroSmartUser.Instance().Name;
                result.QualityEditedDate = DateTime.Now;
            }
        }

        public DateTime? GetPolymorphismQualityEditedDate(int nr)
        {
            CPolymorphismResult result = Results[nr];
            // A date is returned only while an edited quality exists, so a date left from earlier
            // does not show on its own.
            return result.__EditedQualitySpecified && result.__QualityEditedDateSpecified ? result.QualityEditedDate : (DateTime?)null;
        }

        public string GetPolymorphismQualityEditedBy(int nr)
        {
            CPolymorphismResult result = Results[nr];
            return result.__EditedQualitySpecified ? result.QualityEditedBy : null;
        }

        /// <summary>
        /// A run file keeps Passed, Checked, Failed and Unknown; an error is kept as Failed, any
        /// other quality as Unknown.
        /// </summary>
        private static STResultQuality ToQuality(Quality quality)
        {
            switch (quality)
            {
                case Quality.Passed: return STResultQuality.Passed;
                case Quality.Checked: return STResultQuality.Checked;
                case Quality.Failed:
                case Quality.Error: return STResultQuality.Failed;
                default: return STResultQuality.Unknown;
            }
        }

        private static Quality ToQuality(STResultQuality quality)
        {
            // The parse goes by name. Passed, Checked, Failed and Unknown, the four values the
            // other conversion writes, all exist in Quality.
            return (Quality)Enum.Parse(typeof(Quality), quality.ToString());
        }

        #endregion Qualities

        #region Methylation

        /// <summary>
        /// Keeps the methylation of a site as the frequency of its methylated allele (C, or G on the
        /// reverse strand), the rest as the other allele's.
        /// </summary>
        public void SetMethylation(int nr, decimal methylation)
        {
            CPolymorphismResult result = Results[nr];
            // Earlier alleles are cleared, so a repeated call replaces the values instead of
            // adding to them.
            result.AlleleCollection.Clear();
            foreach (string pattern in GetPolymorphismAlleles(nr))
            {
                CAlleleResult allele = new CAlleleResult();
                allele.Pattern = pattern;
                allele.Nr = result.Count;
                // The value is read as a percentage. With alleles C and T and a methylation of 80,
                // C gets 80 and T gets 20.
                allele.Frequency = pattern == MethylatedAllele(nr) ? methylation : 100 - methylation;
                result.Add(allele);
            }
        }

        private string MethylatedAllele(int nr)
        {
            // A site with no "C" allele is read as methylated on G, so alleles G and A give "G".
            return GetPolymorphismAlleles(nr).Contains("C") ? "C" : "G";
        }

        /// <summary>
        /// The frequency of an allele of a polymorphism, in percent; null when none is kept.
        /// </summary>
        public decimal? GetAlleleFrequency(int nr, string pattern)
        {
            if (nr >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }
            // Returns the first allele result with that pattern. An allele whose frequency was
            // never specified gives null.
            CAlleleResult allele = Results[nr].AlleleCollection.Cast<CAlleleResult>().FirstOrDefault(a => a.Pattern == pattern);
            return allele != null && allele.__FrequencySpecified ? allele.Frequency : (decimal?)null;
        }

        public decimal? GetPolymorphismMethylation(int nr)
        {
            return GetAlleleFrequency(nr, MethylatedAllele(nr));
        }

        public decimal[] GetMethylationForAllAnalyzedCpGs()
        {
            return Methylations(null);
        }

        /// <summary>
        /// The methylations of the CpG sites that have one, of the given quality when one is given.
        /// </summary>
        private decimal[] Methylations(Quality? quality)
        {
            // Sites without a methylation are skipped, so counts, means and spreads cover only
            // measured sites. The quality filter compares the edited quality where there is one.
            return GetIndexesForCpGPolymorphismsInDispensation()
                .Where(nr => GetPolymorphismMethylation(nr).HasValue && (quality == null || GetPolymorphismQuality(nr) == quality))
                .Select(nr => GetPolymorphismMethylation(nr).Value).ToArray();
        }

        public decimal? GetMeanMethylation()
        {
            return Mean(Methylations(null));
        }

        public decimal? GetMeanMethylation(Quality quality)
        {
            return Mean(Methylations(quality));
        }

        /// <summary>
        /// Never null despite the nullable type: no matching site gives 0.
        /// </summary>
        public int? GetNumberOfItemsInMethylation(Quality quality)
        {
            return Methylations(quality).Length;
        }

        public decimal? GetStdValue()
        {
            return StandardDeviation(Methylations(null));
        }

        public decimal? GetStdValue(Quality quality)
        {
            return StandardDeviation(Methylations(quality));
        }

        public decimal? GetMaxValue(Quality quality)
        {
            decimal[] values = Methylations(quality);
            // No matching site gives null rather than throwing on an empty array.
            return values.Length > 0 ? values.Max() : (decimal?)null;
        }

        public decimal? GetMinValue(Quality quality)
        {
            decimal[] values = Methylations(quality);
            return values.Length > 0 ? values.Min() : (decimal?)null;
        }

        private static decimal? Mean(decimal[] values)
        {
            return values.Length > 0 ? values.Average() : (decimal?)null;
        }

        /// <summary>
        /// The sample standard deviation; null for fewer than two values.
        /// </summary>
        private static decimal? StandardDeviation(decimal[] values)
        {
            if (values.Length < 2)
            {
                return null;
            }
            decimal mean = values.Average();
            // Values 10, 20 and 30 have a mean of 20 and squared deviations summing to 200.
            // Dividing by 2 gives 100, so the result is 10. The root is taken in double, so
            // precision is that of double.
            return (decimal)Math.Sqrt((double)values.Sum(v => (v - mean) * (v - mean)) / (values.Length - 1));
        }

        /// <summary>
        /// The methylation of a site against its normal range.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel(int nr)
        {
            decimal? methylation = GetPolymorphismMethylation(nr);
            decimal? low = GetPolymorphismLowMethylationLimit(nr), high = GetPolymorphismHighMethylationLimit(nr);
            if (!methylation.HasValue)
            {
                return MetyhlationLevelFlag.Unknown;
            }
            // Comparing with a null limit is false, so a missing limit is never crossed, and a
            // site with no limits is Normal. With limits 20 and 80, a methylation of 85 is High.
            return methylation < low ? MetyhlationLevelFlag.Low : methylation > high ? MetyhlationLevelFlag.High : MetyhlationLevelFlag.Normal;
        }

        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            return GetIndexesForPolymorphismsInDispensation().Select(GetMethylationLevel).ToArray();
        }

        /// <summary>
        /// The well's level: High when a site is above its normal range, else Low when one is below
        /// it, else Normal when a site has a level, else Unknown.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel()
        {
            MetyhlationLevelFlag[] levels = GetMethylationLevels();
            // The order of the array sets precedence, so a single High site outweighs any number
            // of Low ones.
            foreach (MetyhlationLevelFlag level in new[] { MetyhlationLevelFlag.High, MetyhlationLevelFlag.Low, MetyhlationLevelFlag.Normal })
            {
                if (levels.Contains(level))
                {
                    return level;
                }
            }
            return MetyhlationLevelFlag.Unknown;
        }

        #endregion Methylation

        #region Warnings

        /// <summary>
        /// A region's warning; only variable regions hold them.
        /// </summary>
        public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            ((CVariableRegion)GetRegion(regionNr)).Warnings.WarningCollection.Add(ToWarning(message, severity, type));
        }

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            // The well's own warnings, kept on the regions object rather than on a region.
            Data.Regions.Warnings.WarningCollection.Add(ToWarning(message, severity, type));
        }

        /// <summary>
        /// A run file keeps the types General and Info: Information is kept as Info, any other
        /// type as General (read back as Normal).
        /// </summary>
        private static CWarning ToWarning(string message, WarningSeverity severity, WarningType type)
        {
            CWarning warning = new CWarning();
            warning.Message = message;
            // Severity is converted by name, so each WarningSeverity value needs a same-named
            // STWarningSeverity.
            warning.Severity = (STWarningSeverity)Enum.Parse(typeof(STWarningSeverity), severity.ToString());
            warning.Type = type == WarningType.Information ? STWarningType.Info : STWarningType.General;
            return warning;
        }

        private IEnumerable<CWarning> RegionWarnings(int regionNr)
        {
            CVariableRegion region = GetRegion(regionNr) as CVariableRegion;
            // Constant or missing regions report no warnings instead of failing.
            return region == null ? new CWarning[0] : region.Warnings.WarningCollection.Cast<CWarning>();
        }

        public int NrWarnings(int regionNr)
        {
            return RegionWarnings(regionNr).Count();
        }

        public int NrWarnings()
        {
            // Counts every region's warnings plus those of the whole well.
            return Enumerable.Range(0, GetNrRegions()).Sum(region => NrWarnings(region)) + Data.Regions.Warnings.Count;
        }

        public IRegionWarning[] GetWarnings(int regionNr)
        {
            // Each warning carries its region number, the same number GetRegion takes.
            return RegionWarnings(regionNr).Select(w => (IRegionWarning)new Warning(regionNr, w)).ToArray();
        }

        public IRegionWarning[] GetWarnings()
        {
            return Data.Regions.Warnings.WarningCollection.Cast<CWarning>().Select(w => (IRegionWarning)new Warning(null, w)).ToArray();
        }

        /// <summary>
        /// The regions' warnings in region order, then the well's.
        /// </summary>
        public IRegionWarning[] GetAllWarnings()
        {
            // Region warnings come first, in region order, and the well's warnings last with a
            // null region.
            return Enumerable.Range(0, GetNrRegions()).SelectMany(GetWarnings).Concat(GetWarnings()).ToArray();
        }

        /// <summary>
        /// The warnings of the region of a polymorphism; none past the polymorphisms the order reads.
        /// </summary>
        public IRegionWarning[] GetPolymorphismWarnings(int nr)
        {
            if (nr >= GetNrPolymorphismsInDispensation())
            {
                return new IRegionWarning[0];
            }
            CPolymorphismResult result = Results[nr];
            // The first variable region holding this result object gives the region whose warnings
            // apply.
            CVariableRegion region = VariableRegions.First(r => r.PolymorphismCollection.Contains(result));
            return GetWarnings(region.Position);
        }

        public IRegionWarning[] GetPolymorphismWarnings(int nr, STWarningType type)
        {
            // Info matches only Information warnings; any other type matches every warning that is
            // not Information. Asking for General therefore returns all Normal warnings.
            return GetPolymorphismWarnings(nr).Where(w => (w.Type == WarningType.Information) == (type == STWarningType.Info)).ToArray();
        }

        /// <summary>
        /// A stored warning; RegionIndex is null for a warning of the whole well.
        /// </summary>
        private class Warning : IRegionWarning
        {
            /// <summary>
            /// Null marks a warning of the whole well.
            /// </summary>
            private readonly int? _regionIndex;
            private readonly CWarning _warning;

            public Warning(int? regionIndex, CWarning warning)
            {
                _regionIndex = regionIndex;
                _warning = warning;
            }

            public int? RegionIndex
            {
                get { return _regionIndex; }
            }

            public string Message
            {
                get { return _warning.Message; }
            }

            public WarningSeverity Severity
            {
                // Severity is converted back by name, the reverse of ToWarning.
                get { return (WarningSeverity)Enum.Parse(typeof(WarningSeverity), _warning.Severity.ToString()); }
            }

            public WarningType Type
            {
                // Both General and any other stored type read back as Normal.
                get { return _warning.Type == STWarningType.Info ? WarningType.Information : WarningType.Normal; }
            }
        }

        #endregion Warnings

        #region Parameters

        private CParameters Parameters
        {
            // The nested parameter objects are read through here without null checks.
            get { return Data.Parameters; }
        }

        public string Note
        {
            get { return Data.Note; }
            set { Data.Note = value; }
        }

        public string SequenceBeforeBisulfiteTreatment
        {
            get { return Data.SequenceBeforeBisulfiteTreatment; }
            set { Data.SequenceBeforeBisulfiteTreatment = value; }
        }

        public decimal APeakReductionFactor
        {
            get { return Parameters.APeakReductionFactor; }
            set { Parameters.APeakReductionFactor = value; }
        }

        public decimal RLUCutOffCheckValue
        {
            // Check and failed limits are two fields of one nested object.
            get { return Parameters.RLUCutOff.CheckLimit; }
            set { Parameters.RLUCutOff.CheckLimit = value; }
        }

        public decimal RLUCutOffFailedValue
        {
            get { return Parameters.RLUCutOff.FailedLimit; }
            set { Parameters.RLUCutOff.FailedLimit = value; }
        }

        public decimal BisulfiteTreatmentControlCheckLevel
        {
            get { return Parameters.BisulfiteTreatmentControl.CheckLimit; }
            set { Parameters.BisulfiteTreatmentControl.CheckLimit = value; }
        }

        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get { return Parameters.BisulfiteTreatmentControl.FailedLimit; }
            set { Parameters.BisulfiteTreatmentControl.FailedLimit = value; }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get { return Parameters.SignalToNoise.TemplateLimit; }
            set { Parameters.SignalToNoise.TemplateLimit = value; }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get { return Parameters.SignalToNoise.PolymorphismCheckLimit; }
            set { Parameters.SignalToNoise.PolymorphismCheckLimit = value; }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get { return Parameters.SignalToNoise.PolymorphismFailedLimit; }
            set { Parameters.SignalToNoise.PolymorphismFailedLimit = value; }
        }

        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get { return Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality; }
            set { Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value; }
        }

        public int MaximalNrFailedForCheckedQuality
        {
            get { return Parameters.Quality.MaximumNrFailedForCheckedQuality; }
            set { Parameters.Quality.MaximumNrFailedForCheckedQuality = value; }
        }

        public StringencyLevel StringencyLevel
        {
            // Levels are converted by name in both directions, so a level missing in either enum
            // throws.
            get { return ToStringencyLevel(Parameters.StringencyLevel.Level); }
            set { Parameters.StringencyLevel.Level = ToStringencyLevel(value); }
        }

        public StringencyValue CpGPatternDistanceStringencyValue
        {
            get { return ToStringencyValue(Parameters.StringencyLevel.PatternStringency); }
            set { Parameters.StringencyLevel.PatternStringency = ToStringencyValue(value); }
        }

        public StringencyValue CpGSumDistanceStringencyValue
        {
            get { return ToStringencyValue(Parameters.StringencyLevel.SumStringency); }
            set { Parameters.StringencyLevel.SumStringency = ToStringencyValue(value); }
        }

        private CDispensationParameters DispensationParameters
        {
            get { return Parameters.DispensationParameters; }
        }

        public bool[] NormalizationPeaks
        {
            // The booleans are stored as one string and parsed again on each get, so changes to a
            // returned array are kept only when the array is assigned back.
            get { return ArrayAsString.ToBooleans(DispensationParameters.NormalizationPeaks); }
            set { DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value); }
        }

        public bool[] QualityPeak
        {
            get { return ArrayAsString.ToBooleans(DispensationParameters.QualityPeaks); }
            set { DispensationParameters.QualityPeaks = ArrayAsString.ToString(value); }
        }

        public bool[] BlankFail
        {
            get { return ArrayAsString.ToBooleans(DispensationParameters.BlankFail); }
            set { DispensationParameters.BlankFail = ArrayAsString.ToString(value); }
        }

        public bool[] BlankCheck
        {
            get { return ArrayAsString.ToBooleans(DispensationParameters.BlankCheck); }
            set { DispensationParameters.BlankCheck = ArrayAsString.ToString(value); }
        }

        public bool[] BisulfiteTreatmentControls
        {
            get { return ArrayAsString.ToBooleans(DispensationParameters.BisulfiteTreatmentControls); }
            set { DispensationParameters.BisulfiteTreatmentControls = ArrayAsString.ToString(value); }
        }

        public decimal[] NonSpecificSignalSubtraction
        {
            // Stored as a string like the boolean arrays, and parsed again on each get.
            get { return ArrayAsString.ToDecimals(DispensationParameters.NonSpecificSignalSubtraction); }
            set { DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value); }
        }

        #endregion Parameters

        #region Stringency conversions

        /// <summary>
        /// A run file keeps the levels Relaxed, Standard, Stringent and Custom; another throws.
        /// </summary>
        public static STStringencyLevel ToStringencyLevel(StringencyLevel level)
        {
            return (STStringencyLevel)Enum.Parse(typeof(STStringencyLevel), level.ToString());
        }

        private static StringencyLevel ToStringencyLevel(STStringencyLevel level)
        {
            return (StringencyLevel)Enum.Parse(typeof(StringencyLevel), level.ToString());
        }

        /// <summary>
        /// The stringency a level stands for: Relaxed is Low, Standard Medium, Stringent High;
        /// Custom stands for none and throws.
        /// </summary>
        public static STStringencyValue ToStringencyValue(STStringencyLevel level)
        {
            switch (level)
            {
                case STStringencyLevel.Relaxed: return STStringencyValue.Low;
                case STStringencyLevel.Standard: return STStringencyValue.Medium;
                case STStringencyLevel.Stringent: return STStringencyValue.High;
                // Custom, or any level not listed, has no value and throws an ArgumentException.
                default: throw new ArgumentException("The stringency level " + level + " stands for no stringency value");
            }
        }

        /// <summary>
        /// Medium is the Normal stringency.
        /// </summary>
        public static StringencyValue ToStringencyValue(STStringencyValue value)
        {
            // Medium maps to Normal. Any other value maps to the StringencyValue with the same
            // name, so Low and High keep their names.
            return value == STStringencyValue.Medium ? StringencyValue.Normal : (StringencyValue)Enum.Parse(typeof(StringencyValue), value.ToString());
        }

        private static STStringencyValue ToStringencyValue(StringencyValue value)
        {
            // The reverse of the mapping above: Normal is stored as Medium, and other values by
            // name.
            return value == StringencyValue.Normal ? STStringencyValue.Medium : (STStringencyValue)Enum.Parse(typeof(STStringencyValue), value.ToString());
        }

        #endregion Stringency conversions
    }
}
