/*
 * Wraps one genotyping analysis data object and gives index-based reads and writes over its setup
 * polymorphisms, result regions, qualities, analysis parameters and warnings. A setup is built
 * from a sequence string, which is parsed into setup polymorphisms and conserved parts that share
 * one running Position. Regions do not exist until SetDispOrder is called; it reparses the stored
 * pattern with a dispensation order into a theoretical histogram, rebuilds constant and variable
 * regions, then copies names and types from the setup onto the new result polymorphisms. Most
 * lookups turn an integer into an object by ranking Position values, not by collection order, and
 * region numbers are region Positions that are assumed to run from 0 without gaps. Many parameter
 * getters write a start value into the data object on first read, and paired static mappers
 * convert between the stored enum types and the public ones. XmlSerializer round trips move the
 * whole object to and from an XmlElement.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.CodeDom.Compiler;
using System.IO;

using Sellezo.PyroSmart.Utils;
using Quality = Sellezo.PyroSmart.Utils.Quality;
using StringencyLevel = Sellezo.PyroSmart.Utils.StringencyLevel;
using Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils.Instrument;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

using Sellezo.PyroSmart.BusinessLayer.Analysis.GT.Properties;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Every public member reads or writes through dataObject; the constructors differ only in how
    /// that object is first obtained.
    /// </summary>
    internal class GT_1_0_Wrapper
    {
        /// <summary>
        /// All state lives in this object and nothing is cached in the wrapper, so every getter
        /// recomputes its answer from the current collections.
        /// </summary>
        private GTAnalysis dataObject;

        /// <summary>
        /// The setup is built first; default names need the setup polymorphisms to exist. No
        /// regions exist until SetDispOrder is called.
        /// </summary>
        public GT_1_0_Wrapper(string s2a)
        {
            // The string is parsed before anything else, because the parsed subsequences drive
            // both the stored pattern and the setup polymorphism list.
            Sequence seq = GenerateAndValidateS2A(s2a);
            BuildAnalysisSetup(seq);
            // Naming goes through SetPolymorphismName for each setup rank; the result side is
            // skipped here because no dispensed polymorphisms exist yet.
            GivePolymorphismsDefaultNames();
        }

        /// <summary>
        /// Creates an instance with no data object; only code inside this class can call it.
        /// </summary>
        private GT_1_0_Wrapper(){}

        public GT_1_0_Wrapper(GTAnalysis setup)
        {
            // The given object is used as it is; no regions, names or defaults are rebuilt.
            dataObject = setup;
        }

        public GT_1_0_Wrapper(XmlElement xmlElement)
        {
            // The element is turned into a fresh data object; see XMLElementToGT_DO for how
            // failures surface.
            dataObject = XMLElementToGT_DO(xmlElement);
        }

        #region Public Methods and Properties

        public void SetPolymorphismPattern(int polymorphismIndex, string polymorphismPattern)
        {
            // The index is a dispensed-polymorphism index, and only the result Pattern changes;
            // the setup Pattern read by GetPolymorphismPattern stays as it was.
            CPolymorphismResult polResult = GetPolymorphismResult(polymorphismIndex);
            polResult.Pattern = polymorphismPattern;
        }

        /// <summary>
        /// Only the first character of the result pattern is read and expanded from its IUPAC code
        /// to slashed form. The match is a substring test, so a short alleleStr can match part of a
        /// longer allele.
        /// </summary>
        public bool ExistsAllele(int polIdx, string alleleStr)
        {
            CPolymorphismResult polymorphism = GetPolymorphismResult(polIdx);
            if (polymorphism == null)
                return false;

            // ToCharArray(0, 1) copies only the first character, so an empty Pattern throws an
            // out-of-range exception here.
            char[] chars = polymorphism.Pattern.ToCharArray(0, 1);

            // ToSlashed expands the single IUPAC ambiguity character into the allele form that the
            // substring test below searches.
            string allele = IUPACCodes.ToSlashed(chars[0]).ToString();
            // string.Contains with a string argument is an ordinal, case-sensitive comparison, so
            // alleleStr must use the same letter case as the expanded form.
            return allele.Contains(alleleStr);
        }

        #region Polymorphism

        #region Name

        /// <summary>
        /// nr is a setup rank (0 = lowest setup Position), not a dispensed index, so names can be
        /// read before any regions exist.
        /// </summary>
        public string GetPolymorphismName(int nr)
        {
            // Only the upper bound is tested; a negative nr goes on to GetPolymorphismSetup, where
            // no rank matches and UnsupportedStateException is thrown.
            if (nr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return pol.Name;
        }
     

        #endregion

        #region Pattern

        /// <summary>
        /// Returns the setup Pattern produced from the parsed subsequence when the setup was built,
        /// not the result Pattern that SetPolymorphismPattern writes.
        /// </summary>
        public string GetPolymorphismPattern(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return pol.Pattern;
        }

        #endregion

        #region Alleles

        /// <summary>
        /// Alleles are returned in AlleleCollection order, which for a freshly built setup is the
        /// order the parsed subsequence listed them; an empty collection yields an empty array.
        /// </summary>
        public string[] GetPolymorphismAlleles(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            string[] toReturn = new string[pol.AlleleCollection.Count];
            for (int i = 0; i < pol.AlleleCollection.Count; i++)
                toReturn[i] = pol.AlleleCollection[i].Pattern;
            return toReturn;
        }

        #endregion

        #region Type

        /// <summary>
        /// The type is read from the setup, so it is known before regions exist; result types are
        /// copied from these values by UpdateResultPolymorphismTypeFromSetup.
        /// </summary>
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            switch(pol.Type)
            {
                case STPolymorphismType.SNP:
                    return PolymorphismType.SNP;

                case STPolymorphismType.InDel:
                    return PolymorphismType.InDel;

                // Any stored type other than SNP or InDel ends in an exception rather than a
                // default mapping.
                default:
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndInDels);
            }
        }

        #endregion

        #region Quality

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            // The indexes are 0..N-1 for N dispensed polymorphisms, so the result holds one
            // quality per dispensed polymorphism in index order and is empty before regions exist.
            int[] indexes = GetIndexesForPolymorphismsInDispensation();
            return GetQualityiesForAllDispensatedPolymorphisms(indexes);
        }

        /// <summary>
        /// The edited quality takes priority once it has been specified; Unknown is returned for
        /// indexes beyond the dispensed polymorphisms.
        /// </summary>
        public Quality GetPolymorphismQuality(int index)
        {
            // Null here means the index is at or past the dispensed count.
            CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                // The presence flag, not the EditedQuality value, decides which of the two stored
                // qualities is returned.
                if (pol.__EditedQualitySpecified)
                    return ToQuality(pol.EditedQuality);
                else
                    return ToQuality(pol.Quality);
            }
            return Quality.Unknown;
        }

        /// <summary>
        /// The date and editor are only reported while an edited quality is specified; otherwise
        /// null is returned even if values are stored.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int index)
        {
            CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedDate;
            }
            return null;
        }

        /// <summary>
        /// Follows the same rule as the edited date: the editor name is reported only while an
        /// edited quality is specified.
        /// </summary>
        public string GetPolymorphismQualityEditedBy(int index)
        {
            CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedBy;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Counts only the polymorphisms placed in variable regions, so it is 0 until a
        /// dispensation order has been applied.
        /// </summary>
        public int GetNrPolymorphismsInDispensation()
        {
            // Constant regions hold no polymorphisms, so only variable regions are summed.
            // Example: variable regions with 2 and 3 polymorphisms give 5.
            int toReturn = 0;

            foreach (CVariableRegion reg in dataObject.GT_1_0.Regions.VariableRegionCollection)
            {
                toReturn += reg.PolymorphismCollection.Count;
            }

            return toReturn;
        }

        /// <summary>
        /// Dispensed polymorphisms are always the first N indexes, so the result is simply 0..N-1,
        /// where N is the count held by the variable regions; setup polymorphisms past N are left
        /// out.
        /// </summary>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            int polymorphismsInDispensation = GetNrPolymorphismsInDispensation();
            int polyAdded = 0;

            int[] dispPolymorphisms = new int[polymorphismsInDispensation];
            // Example: 5 setup polymorphisms and 3 dispensed give [0, 1, 2]; once N entries are
            // stored the guard makes the remaining iterations do nothing.
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (polyAdded < polymorphismsInDispensation)
                {
                    dispPolymorphisms[polyAdded] = i;
                    polyAdded++;
                }
            }

            return dispPolymorphisms;
        }

        #region Region

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            // Numbers 0..count-1 are passed as region Positions, so entry i is the flag of the
            // region at Position i, and constant regions contribute flag value 0.
            int nrRegions = GetNrRegions();
            PolymorphismFlag[] flags = new PolymorphismFlag[nrRegions];
            for (int i = 0; i < nrRegions; i++)
                flags[i] = GetPolymorphismFlagForRegion(i);

            return flags;
        }
        
        /// <summary>
        /// Region numbers here are region Positions. The result lists dispensation-wide
        /// polymorphism indexes whose result object is in that region; constant or unknown regions
        /// give an empty array.
        /// </summary>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            // The array is sized from the region's own polymorphism count and filled by the
            // membership test below.
            int nrPols = GetNrPolymorphismsInRegion(regionNr);
            // GetRegion returns null for an unknown Position; null fails the type test below and
            // the count above is 0, so the result is an empty array.
            CRegion region = GetRegion(regionNr);

            int polyAdded = 0;
            int[] polymorphisms = new int[nrPols];

            if (region is CVariableRegion)
            {
                CVariableRegion varRegion = (CVariableRegion)region;

                // Each dispensed index is resolved back to its result object and tested against
                // the region, so the cost grows with the product of dispensed polymorphisms and
                // region size.
                for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
                {
                    CPolymorphism testPol = GetPolymorphismResult(i);
                    // Contains compares against the region's collection, so a polymorphism is
                    // matched to this region only if it is the same object or equal under the
                    // collection's comparison.
                    if (varRegion.PolymorphismCollection.Contains(testPol))
                    {
                        // Indexes are stored as found while i rises, so the output is in ascending
                        // order.
                        polymorphisms[polyAdded] = i;
                        polyAdded++;
                    }
                }
            }

            return polymorphisms;
        }

        /// <summary>
        /// Unknown Positions and constant regions both count as 0.
        /// </summary>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            CRegion region = GetRegion(regionNr);
            if (region is CVariableRegion)
            {
                return ((CVariableRegion)region).PolymorphismCollection.Count;
            }

            return 0;
        }

        #endregion

        public int GetTotalNrPolymorphisms()
        {
            // Counts setup polymorphisms, which is available before regions exist; the dispensed
            // count comes from the regions instead.
            return dataObject.GT_1_0.S2A.PolymorphismCollection.Count;
        }

        public string GetS2A()
        {
            // SetDispOrder reparses this string to rebuild regions, so whatever is stored here
            // must stay a valid sequence.
            return dataObject.GT_1_0.Regions.Pattern;
        }

        public XmlElement ToXMLElement()
        {
            // Serializes the current state, including any defaults that parameter getters have
            // already written back.
            return ToXMLElement(dataObject);
        }

        /// <summary>
        /// An edited genotype pattern takes priority whenever it is non-empty; otherwise the
        /// computed ResultPattern is returned.
        /// </summary>
        public string GetGenotype(int index)
        {
            // Null means the index is past the dispensed count; here that is reported as an
            // exception, whereas the quality getters return Unknown.
            CPolymorphismResult pol = GetPolymorphismResult(index);

            if (pol != null)
            {
                if (!string.IsNullOrEmpty(pol.EditedResultPattern))
                    return pol.EditedResultPattern;
                return pol.ResultPattern;
            }

            throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
        }

        /// <summary>
        /// Writes ResultPattern, not EditedResultPattern, so a non-empty edited pattern still hides
        /// this value in GetGenotype.
        /// </summary>
        public void SetGenotype(int index, string firstAllele, string secondAllele)
        {
            CPolymorphismResult pol = GetPolymorphismResult(index);

            if (pol != null)
                pol.ResultPattern = firstAllele + "/" + secondAllele;
            else
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
        }

        public bool IsEdited()
        {
            // Returns at the first edited polymorphism; with no regions the loop never runs and
            // the answer is false.
            for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
            {
                if (IsEdited(i))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A specified edit that equals the original quality does not count as an edit.
        /// </summary>
        public bool IsEdited(int index)
        {
            CPolymorphismResult pol = GetPolymorphismResult(index);

            if (pol != null)
            {
                if (pol.__EditedQualitySpecified && pol.EditedQuality != pol.Quality)
                    return true;
            }

            return false;
        }

        public Quality GetOriginalQuality(int index)
        {
            // Reads only the computed Quality and ignores any edit, with Unknown for indexes
            // beyond the dispensed polymorphisms.
            CPolymorphismResult pol = GetPolymorphismResult(index);

            if (pol != null)
                return ToQuality(pol.Quality);
            else
                return Quality.Unknown;
        }

        /// <summary>
        /// regionIndex is the rank among variable regions (0 = lowest Position), converted to a
        /// region Position before polymorphisms are looked up. An out-of-range rank yields -1 and
        /// so no region and no edits.
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // The rank is converted through GetVariableRegionIndex, so constant regions are not
            // counted when choosing which region to edit.
            int[] regionWellIndexes =
                GetIndexesForPolymorphismsInRegion(
                GetVariableRegionIndex(regionIndex));

            // The indexes are dispensed-polymorphism indexes, each resolved again to its result
            // object.
            foreach (int wellIndex in regionWellIndexes)
            {
                CPolymorphismResult pol = GetPolymorphismResult(wellIndex);
                if (pol != null)
                {
                    // The original Quality is kept untouched; only EditedQuality and the editor
                    // stamp change, so IsEdited can later compare both values.
                    pol.EditedQuality = ToQuality(q);
                    // The editor name comes from the current user singleton and the timestamp is
                    // local time from DateTime.Now.
                    pol.QualityEditedBy = PyroSmartUser.Instance().Name;
                    pol.QualityEditedDate = DateTime.Now;
                }
            }
        }
        #endregion

        /// <summary>
        /// Linear search by Name over all variable regions; the first match wins, and null is
        /// returned when no result has the name, which is always the case before regions exist.
        /// </summary>
        private CPolymorphismResult GetPolymorphismResult(string name)
        {
            foreach (CVariableRegion reg in dataObject.GT_1_0.Regions.VariableRegionCollection)
            {
                foreach(CPolymorphismResult pol in reg.PolymorphismCollection)
                {
                    if(pol.Name == name)
                        return pol;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a dispensation-wide polymorphism index to its result object. Regions are walked by
        /// Position from 0 upwards and each variable region's count is subtracted until the index
        /// falls inside one; within that region the polymorphism whose Position has exactly nr
        /// smaller Positions is returned. Example: regions with 2 and 3 polymorphisms, nr 3, gives
        /// the second-lowest Position in the second region.
        /// </summary>
        private CPolymorphismResult GetPolymorphismResult(int nr)
        {
            // Indexes past the dispensation count give null rather than an exception, and several
            // public callers rely on that null to report Unknown or throw their own message.
            if (nr >= GetNrPolymorphismsInDispensation())
                return null;

            int regionCount = GetNrRegions();

            for (int i = 0; i < regionCount; i++)
            {
                // Regions are fetched by Position i, so the walk follows Position order however
                // the two collections were filled.
                CRegion reg = GetRegion(i);
                if (reg is CVariableRegion)
                {
                    CVariableRegion vReg = (CVariableRegion)reg;

                    // Constant regions carry no polymorphisms and are skipped without changing nr;
                    // only variable regions consume index values.
                    if (nr >= vReg.PolymorphismCollection.Count)
                    {
                        nr -= vReg.PolymorphismCollection.Count;
                        continue;

                    }

                    // For each candidate, poscount counts the region's polymorphisms with a
                    // smaller Position; that count is the candidate's rank, which is compared with
                    // the remaining nr.
                    foreach (CPolymorphismResult pol in vReg.PolymorphismCollection)
                    {
                        int poscount = 0;

                        int subSeqPos = pol.Position;

                        // Rank is counted by Position, not by collection order, so two
                        // polymorphisms sharing a Position would both get the same rank and one
                        // index would never be found.
                        foreach (CPolymorphismResult polTest in vReg.PolymorphismCollection)
                        {
                            if (polTest.Position < subSeqPos)
                                poscount++;
                        }

                        if (poscount == nr)
                            return pol;
                    }
                }
            }
            // Reached only when no region holds the requested rank, which the earlier count check
            // should rule out unless regions are not numbered contiguously from 0.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Looks up a result by its region's Position and its own Position inside that region; null
        /// when either does not match.
        /// </summary>
        private CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
        {
            foreach (CVariableRegion reg in dataObject.GT_1_0.Regions.VariableRegionCollection)
            {
                if (reg.Position == regionPosition)
                {
                    foreach (CPolymorphismResult pol in reg.PolymorphismCollection)
                    {
                        if (pol.Position == subSequencePosition)
                            return pol;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Assumes that result index i and setup index i refer to the same polymorphism; both are
        /// ranked by Position.
        /// </summary>
        private void UpdateResultPolymorphismTypeFromSetup()
        {
            // BuildRegions types each result from its subsequence class; this loop overwrites
            // those types with the setup types at the same index.
            for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++ )
            {
                CPolymorphism setup = GetPolymorphismSetup(i);
                CPolymorphism result = GetPolymorphismResult(i);

                result.Type = setup.Type;
            }
        }

        /// <summary>
        /// Returns the first setup polymorphism with this Name, or null; SetPolymorphismSetupName
        /// uses it to keep setup names unique.
        /// </summary>
        private CPolymorphismSetup GetPolymorphismSetup(string name)
        {
            foreach (CPolymorphismSetup pol in dataObject.GT_1_0.S2A.PolymorphismCollection)
            {
                if (pol.Name == name)
                    return pol;
            }
            return null;
        }

        /// <summary>
        /// Returns the setup polymorphism whose Position ranks nr among all setup polymorphisms, so
        /// index 0 is always the lowest Position regardless of collection order.
        /// </summary>
        private CPolymorphismSetup GetPolymorphismSetup(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);

            // Each candidate's rank is the number of setup polymorphisms with a smaller Position.
            // Example: setup Positions 0, 2 and 5 (conserved parts took 1, 3 and 4) give Position
            // 2 the rank 1.
            foreach (CPolymorphismSetup pol in dataObject.GT_1_0.S2A.PolymorphismCollection)
            {
                int poscount = 0;

                int subSeqPos = pol.Position;

                foreach (CPolymorphismSetup polTest in dataObject.GT_1_0.S2A.PolymorphismCollection)
                {
                    if (polTest.Position < subSeqPos)
                        poscount++;
                }

                if (poscount == nr)
                    return pol;
            }

            // Reached when nr is negative, since no rank count can be below 0.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Regions pattern mirrors the S2A pattern; GetS2A reads it from here, so it must be set
        /// whenever regions are rebuilt.
        /// </summary>
        private void InitializeDO()
        {
            dataObject.GT_1_0.Regions.Pattern = dataObject.GT_1_0.S2A.Pattern;

           // Copy number is fixed at 2.
           dataObject.GT_1_0.Regions.CopyNumber = 2;
        }

        /// <summary>
        /// Builds a fresh setup from the parsed sequence. Polymorphisms and conserved parts share
        /// one Position counter in sequence order, so setup Positions interleave with
        /// conserved-sequence Positions.
        /// </summary>
        private void BuildAnalysisSetup(Sequence seq)
        {
            // A new data object replaces any previous one, so earlier regions, parameters and
            // notes are dropped.
            dataObject = new GTAnalysis();

            CS2A sequence = new CS2A();

            // The stored pattern is the Sequence's ToString form, which GetS2A returns and
            // SetDispOrder parses again.
            sequence.Pattern = seq.ToString();

            dataObject.GT_1_0.S2A = sequence;

            // Runs after S2A is assigned because it copies S2A.Pattern onto Regions.
            InitializeDO();

            //Build polymorphisms collection
            int position = 0;

            // Example: conserved, SNP, conserved, InDel gives Positions 0 to 3 with the SNP at 1
            // and the InDel at 3; setup ranking then makes the SNP index 0 and the InDel index 1.
            foreach (SubSequence sub in seq.SubSequences)
            {
                CSequence pol;

                // The SNP and InDel branches differ only in the Type they store; both copy every
                // allele string and give it an empty Name.
                if (sub is SNP)
                {
                    pol = new CPolymorphismSetup();
                    CPolymorphismSetup _pol = (CPolymorphismSetup)pol;
                    _pol.Type = STPolymorphismType.SNP;

                    foreach (string allele in sub.Alleles)
                    {
                        CAlleleSetup _all = new CAlleleSetup();
                        _all.Pattern = allele;
                        // Allele numbers follow insertion order, starting at the polymorphism's
                        // current Count.
                        _all.Nr = _pol.Count;
                        _all.Name = string.Empty;

                        _pol.Add(_all);

                    }
                }
                else if (sub is InDel)
                {
                    pol = new CPolymorphismSetup();
                    CPolymorphismSetup _pol = (CPolymorphismSetup)pol;
                    _pol.Type = STPolymorphismType.InDel;

                    foreach (string allele in sub.Alleles)
                    {
                        CAlleleSetup _all = new CAlleleSetup();
                        _all.Pattern = allele;
                        _all.Nr = _pol.Count;
                        _all.Name = string.Empty;

                        _pol.Add(_all);

                    }
                }
                else if (sub is ConservedSequence)
                {
                    // Conserved parts become plain CSequence entries with no alleles and no type.
                    pol = new CSequence();
                }
                else
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);

                // Position and Pattern are set on all three kinds through the shared CSequence
                // base.
                pol.Position = position;
                pol.Pattern = sub.ToString();

                // Polymorphisms go to PolymorphismCollection, which GetTotalNrPolymorphisms and
                // setup ranking read; conserved parts go to SequenceCollection, which no lookup
                // here ranks.
                if (pol is CPolymorphismSetup)
                {
                    sequence.PolymorphismCollection.Add(pol);
                    position++;
                }
                else if (pol != null)
                {
                    sequence.SequenceCollection.Add(pol);
                    position++;
                }
                else throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
            }
        }

        /// <summary>
        /// Rebuilds every region from the theoretical histogram. Region Positions count up from 0
        /// in histogram order; an undefined region must be last, and its dispensations are excluded
        /// from the analyzable length.
        /// </summary>
        private void BuildRegions(TheoreticalHistogram theoHist)
        {
            #region Build Regions

            // Regions are rebuilt from scratch, so warnings, qualities and quality edits on
            // earlier result polymorphisms are lost.
            ClearRegions();

            // Starts at -1 so the first region gets Position 0.
            int constRegionNo = -1; //so that first region gets number 0
            // Holds the undefined region's dispensation count; a nonzero value also marks that an
            // undefined region has already been seen.
            int ignoreRegions = 0;

            // The full order is stored, dispensations of any undefined region included.
            dataObject.GT_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();

            foreach (SubSequence sub in theoHist.Regions)
            {
                // Any region following an undefined region is rejected, because the undefined
                // region's dispensations are subtracted from the end of the order.
                if (ignoreRegions != 0)
                    throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);

                if (sub is SequenceRegion)
                {
                    // Every sequence region advances the counter, an undefined one too, but an
                    // undefined region stores nothing; because it must be last, the stored
                    // Positions stay contiguous from 0.
                    constRegionNo++;
                    SequenceRegion reg = (SequenceRegion)sub;
                    if (reg is InPhaseRegion)
                    {
                        InPhaseRegion _reg = (InPhaseRegion)reg;

                        // In-phase regions become constant regions, which carry a pattern and an
                        // order but no polymorphisms.
                        CRegion cons = new CRegion();
                        cons.Position = constRegionNo;
                        cons.Pattern = _reg.ToString();
                        cons.DispensationOrder = _reg.DispensationOrder;

                        dataObject.GT_1_0.Regions.ConstantRegionCollection.Add(cons);
                    }
                    else if (reg is InDelRegion)
                    {
                        InDelRegion _reg = (InDelRegion)reg;

                        CVariableRegion vReg = new CVariableRegion();
                        vReg.Position = constRegionNo;
                        vReg.Pattern = _reg.ToString();
                        vReg.DispensationOrder = _reg.DispensationOrder;
                        // Sub-sequence Positions restart at 0 in each region and count conserved
                        // parts too, so polymorphism Positions inside a region can have gaps.
                        int subSeqPos = 0;

                        // Example: conserved, InDel, conserved gives the InDel Position 1 and the
                        // conserved parts Positions 0 and 2.
                        foreach (SubSequence mer in _reg.Sequence.SubSequences)
                        {
                            if (mer is InDel)
                            {
                                // Results get a Pattern, Position and Type but no Name here; names
                                // are copied from the setup after all regions are built.
                                CPolymorphismResult cMer = GeneratePolymorphismResult(subSeqPos, mer, STPolymorphismType.InDel);
                                vReg.PolymorphismCollection.Add(cMer);
                            }
                            else if (mer is ConservedSequence)
                            {
                                CSequence cMer = new CSequence();
                                cMer.Pattern = mer.ToString();
                                cMer.Position = subSeqPos;
                                vReg.SequenceCollection.Add(cMer);
                            }
                            else
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);

                            subSeqPos++;
                        }

                        dataObject.GT_1_0.Regions.VariableRegionCollection.Add(vReg);
                    }
                    else if (reg is SNPRegion)
                    {
                        // SNP regions are built the same way as InDel regions, with SNP typing for
                        // their polymorphisms.
                        SNPRegion _reg = (SNPRegion)reg;

                        CVariableRegion vReg = new CVariableRegion();
                        vReg.Position = constRegionNo;
                        vReg.Pattern = _reg.ToString();
                        vReg.DispensationOrder = _reg.DispensationOrder;
                        int subSeqPos = 0;

                        foreach (SubSequence snp in _reg.Sequence.SubSequences)
                        {
                            if (snp is SNP)
                            {
                                CPolymorphismResult cSnp = GeneratePolymorphismResult(subSeqPos, snp, STPolymorphismType.SNP);
                                vReg.PolymorphismCollection.Add(cSnp);
                            }
                            else if (snp is ConservedSequence)
                            {
                                CSequence cSnp = new CSequence();
                                cSnp.Pattern = snp.ToString();
                                cSnp.Position = subSeqPos;
                                vReg.SequenceCollection.Add(cSnp);
                            }
                            else
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);

                            subSeqPos++;
                        }

                        dataObject.GT_1_0.Regions.VariableRegionCollection.Add(vReg);
                    }
                    else if (reg is MixedRegion)
                    {
                        // Mixed regions accept both SNPs and InDels, each typed from its own
                        // class.
                        MixedRegion _reg = (MixedRegion)reg;

                        CVariableRegion vReg = new CVariableRegion();
                        vReg.Position = constRegionNo;
                        vReg.Pattern = _reg.ToString();
                        vReg.DispensationOrder = _reg.DispensationOrder;
                        int subSeqPos = 0;

                        foreach (SubSequence mer in _reg.Sequence.SubSequences)
                        {
                            if (mer is InDel)
                            {
                                CPolymorphismResult cMer = GeneratePolymorphismResult(subSeqPos, mer, STPolymorphismType.InDel);
                                vReg.PolymorphismCollection.Add(cMer);
                            }
                            else if (mer is SNP)
                            {
                                CPolymorphismResult cMer = GeneratePolymorphismResult(subSeqPos, mer, STPolymorphismType.SNP);
                                vReg.PolymorphismCollection.Add(cMer);
                            }
                            else if (mer is ConservedSequence)
                            {
                                CSequence cMer = new CSequence();
                                cMer.Pattern = mer.ToString();
                                cMer.Position = subSeqPos;
                                vReg.SequenceCollection.Add(cMer);
                            }
                            else
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);

                            subSeqPos++;
                        }

                        dataObject.GT_1_0.Regions.VariableRegionCollection.Add(vReg);
                    }
                    else if (reg is UnDefinedRegion)
                        ignoreRegions = reg.DispensationOrder.Length;
                }
                else
                    throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
            }

            // Example: a dispensation order of 20 with a final undefined region of 4 gives an
            // analyzable length of 16.
            dataObject.GT_1_0.Regions.AnalyzableDispensationOrderLength = dataObject.GT_1_0.Regions.DispensationOrder.Length - ignoreRegions;

            #endregion
        }

        /// <summary>
        /// The type argument is stored as given rather than derived from sub; a subsequence that is
        /// neither SNP nor InDel yields an object with no Pattern, Position or Type set.
        /// </summary>
        private static CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, SubSequence sub, STPolymorphismType type)
        {
            CPolymorphismResult cMer = new CPolymorphismResult();

            if (sub is SNP)
            {
                SNP _mer = (SNP)sub;
                cMer.Pattern = _mer.ToString();

                cMer.Position = subSeqPos;
                cMer.Type = type;
            }
            else if (sub is InDel)
            {
                InDel _mer = (InDel)sub;
                cMer.Pattern = _mer.ToString();

                cMer.Position = subSeqPos;
                cMer.Type = type;
            }
            return cMer;
        }

        /// <summary>
        /// Returns null, not an empty array, when there are no polymorphisms.
        /// </summary>
        private string[] GetPolymorphismNames()
        {
            if (GetTotalNrPolymorphisms() == 0)
                return null;

            string[] toReturn = new string[GetTotalNrPolymorphisms()];

            // Names are read by setup rank, so names[i] belongs to setup index i.
            for (int i = 0; i < toReturn.Length; i++)
                toReturn[i] = GetPolymorphismName(i);

            return toReturn;
        }

        /// <summary>
        /// Names are 1-based. Example: three polymorphisms become "Pos 1", "Pos 2", "Pos 3".
        /// </summary>
        private void GivePolymorphismsDefaultNames()
        {
            string[] name = new string[GetTotalNrPolymorphisms()];

            for (int i = 0; i < name.Length; i++)
                name[i] = "Pos " + (i + 1).ToString();

            // Goes through SetPolymorphismName, so each default name is checked for uniqueness
            // among setup names before it is assigned.
            SetPolymorphismsNames(name);
        }

        /// <summary>
        /// Extra names beyond the polymorphism count are ignored, and a shorter array renames only
        /// the leading polymorphisms.
        /// </summary>
        private void SetPolymorphismsNames(string[] names)
        {
            for (int i = 0; i < GetTotalNrPolymorphisms() && i < names.Length; i++)
            {
                SetPolymorphismName(names[i], i);
            }
        }

        private string GetDispensationOrder()
        {
            string dispOrder = string.Empty;

            // Concatenates each stored region's order in Position order; an undefined trailing
            // region is not stored, so this can be shorter than the stored DispensationOrder.
            for (int i = 0; i < GetNrRegions(); i++)
            {
                CRegion reg = GetRegion(i);

                dispOrder += reg.DispensationOrder;
            }

            return dispOrder;
        }

        private Quality[] GetQualityiesForAllDispensatedPolymorphisms(int[] polyIndexes)
        {
            // Qualities follow the order of polyIndexes, one entry per index.
            Quality[] q = new Quality[polyIndexes.Length];

            int nr = 0;
            foreach (int i in polyIndexes)
            {
                q[nr] = GetPolymorphismQuality(i);
                nr++;
            }
            return q;
        }

        /// <summary>
        /// Replacing Regions drops dispensation order, regions, warnings and overall quality, then
        /// restores the pattern and copy number.
        /// </summary>
        private void ClearRegions()
        {
            dataObject.GT_1_0.Regions = new CRegions();
            InitializeDO();
        }

        /// <summary>
        /// Combines the flags of every polymorphism type present in the region. A region without
        /// polymorphisms gives flag value 0.
        /// </summary>
        private PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
        {
            // The indexes come from the region's result polymorphisms, but each type is read from
            // the setup at the same index.
            int[] pols = GetIndexesForPolymorphismsInRegion(regionNr);

            PolymorphismFlag type = (PolymorphismFlag)0;

            for (int i = 0; i < pols.Length; i++)
                type |= Polymorphism.ToPolymorphismFlag(GetPolymorphismType(pols[i]));

            return type;
        }

        #region static methods used by contructors
        private static Sequence GenerateAndValidateS2A(string s2a)
        {
            // Parsing is done by the Sequence constructor; whatever it rejects surfaces as its own
            // exception.
            Sequence toReturn = new Sequence(s2a);
            return toReturn;
        }

        private static TheoreticalHistogram GenerateTH(Sequence seq, string disp)
        {
            TheoreticalHistogram toReturn = new TheoreticalHistogram(seq, disp);
            return toReturn;
        }

        /// <summary>
        /// Round-trips through XmlSerializer: the element is written to a memory stream and read
        /// back as the data object. Any serialization failure becomes a FileOperationException
        /// without the inner exception.
        /// </summary>
        private static GTAnalysis XMLElementToGT_DO(XmlElement setupXML)
        {
            // The element is first written out as XML into a stream with a 10240-byte initial
            // capacity, which grows as needed.
            XmlSerializer xmlSer = new XmlSerializer(typeof(XmlElement));
            MemoryStream mss = null;
            int defCapacity = 1024 * 10;
            mss = new MemoryStream(defCapacity);
            // This call sits before the try, so a failure while writing the element is not turned
            // into FileOperationException.
            xmlSer.Serialize(mss, setupXML);

            XmlSerializer tsk;

            try
            {
                tsk = new XmlSerializer(typeof(GTAnalysis));
                // Rewinding is needed because Serialize leaves the stream positioned at the end of
                // the written data.
                mss.Position = 0;
                GTAnalysis toReturn = (GTAnalysis)tsk.Deserialize(mss);
                return toReturn;
            }
            catch (Exception)
            {
                throw new FileOperationException();
            }
            finally
            {
                // The finally block closes the stream whether or not deserialization succeeded.
                if (mss != null)
                {
                    mss.Close();
                    mss.Dispose();
                    mss = null;
                }

                tsk = null;
                xmlSer = null;
            }
        }

        /// <summary>
        /// The reverse round-trip, producing the whole data object as a detached XmlElement.
        /// </summary>
        private static XmlElement ToXMLElement(GTAnalysis SNPDO)
        {
            // The object is written with the GTAnalysis serializer and then read back as a raw
            // XmlElement, the inverse direction of XMLElementToGT_DO.
            XmlSerializer doSer = new XmlSerializer(typeof(GTAnalysis));
            MemoryStream mss = null;
            int defCapacity = 1024 * 10;
            mss = new MemoryStream(defCapacity);
            doSer.Serialize(mss, SNPDO);

            XmlSerializer elemSer = new XmlSerializer(typeof(XmlElement));
            mss.Position = 0;
            // Deserializing as XmlElement yields the root element of the written document.
            XmlElement toReturn = (XmlElement)elemSer.Deserialize(mss);

            if (mss != null)
            {
                mss.Close();
                mss.Dispose();
                mss = null;
            }

            doSer = null;
            elemSer = null;

            return toReturn;
        }

        /// <summary>
        /// Serializing and then deserializing yields an object graph that shares no references with
        /// the original.
        /// </summary>
        private static GTAnalysis DeepCopy(GTAnalysis original)
        {
            XmlElement setUpXML = ToXMLElement(original);
            return XMLElementToGT_DO(setUpXML);
        }

        #endregion
        #endregion

        #region Single allele

        /// <summary>
        /// The setup name is set first. It throws when another setup polymorphism already has the
        /// name, and in that case the result side is left unchanged.
        /// </summary>
        public void SetPolymorphismName(string name, int nr)
        {
            SetPolymorphismSetupName(name, nr);
            SetPolymorphismResultName(name, nr);
        }

        /// <summary>
        /// Silently does nothing when the index has no result, which happens before a dispensation
        /// order is set.
        /// </summary>
        private void SetPolymorphismResultName(string name, int nr)
        {
            CPolymorphism toChange = GetPolymorphismResult(nr);

            if (toChange == null)
                return;

            // Result names are searched across all variable regions, so uniqueness holds across
            // the whole dispensation, not per region.
            CPolymorphism change = GetPolymorphismResult(name);

            if (change != null)
            {
                // Reassigning a polymorphism's own name is a no-op rather than a uniqueness
                // violation.
                if (object.Equals(toChange, change))
                    return;
                else
                    throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            else
            {
                toChange.Name = name;
            }
        }

        private void SetPolymorphismSetupName(string name, int nr)
        {
            // An out-of-range nr throws inside GetPolymorphismSetup before the name search runs.
            CPolymorphism toChange = GetPolymorphismSetup(nr);
            CPolymorphism change = GetPolymorphismSetup(name);

            if (change != null)
            {
                // object.Equals covers the case where the name already belongs to this same
                // polymorphism, making the call a no-op.
                if (object.Equals(toChange, change))
                    return;
                else
                    throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            else
            {
                if (toChange == null)
                    throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
                else
                    toChange.Name = name;
            }
        }

        /// <summary>
        /// Overwrites the computed Quality, not EditedQuality, so an existing edit still wins in
        /// GetPolymorphismQuality, and IsEdited then compares the edit against the new value.
        /// </summary>
        public void SetPolymorphismQuality(int polymorphismNr, Quality q)
        {
            CPolymorphismResult reg = GetPolymorphismResult(polymorphismNr);

            if (reg == null)
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);

            reg.Quality = ToQuality(q);
        }

        #endregion

        public void SetOverallQuality(Quality q)
        {
            // Stored on Regions, so ClearRegions and any rebuild through SetDispOrder reset it.
            dataObject.GT_1_0.Regions.OverallQuality = ToQuality(q);
        }

        /// <summary>
        /// The seven public qualities map one-to-one onto stored values; any other value throws.
        /// </summary>
        private static STResultQuality ToQuality(Quality q)
        {
            switch (q)
            {
                case Quality.Passed:
                    return STResultQuality.Passed;

                case Quality.Checked:
                    return STResultQuality.Checked;

                case Quality.Failed:
                    return STResultQuality.Failed;

                case Quality.Unknown:
                    return STResultQuality.Unknown;

                case Quality.Invalid:
                    return STResultQuality.Invalid;

                case Quality.BadExcelData:
                    return STResultQuality.BadExcelData;

                case Quality.NoExcelData:
                    return STResultQuality.NoExcelData;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }

        public Quality GetOverallQuality()
        {
            return ToQuality(dataObject.GT_1_0.Regions.OverallQuality);
        }

        /// <summary>
        /// Inverse of the mapping above; the two switches list the same seven values.
        /// </summary>
        private static Quality ToQuality(STResultQuality quality)
        {
            switch (quality)
            {
                case STResultQuality.Passed:
                    return Quality.Passed;

                case STResultQuality.Checked:
                    return Quality.Checked;

                case STResultQuality.Failed:
                    return Quality.Failed;

                case STResultQuality.Unknown:
                    return Quality.Unknown;

                case STResultQuality.Invalid:
                    return Quality.Invalid;

                case STResultQuality.BadExcelData:
                    return Quality.BadExcelData;

                case STResultQuality.NoExcelData:
                    return Quality.NoExcelData;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }

        /// <summary>
        /// A null or empty order clears all regions. Otherwise the regions are rebuilt; if the
        /// histogram cannot be built, the previous regions are left as they are.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // The current pattern is reparsed each time, because only its string form is kept
                // in the data object.
                Sequence seq = GenerateAndValidateS2A(GetS2A());
                TheoreticalHistogram TH;
                try
                {
                    // Only AnalysisException is caught; any other exception type from the
                    // histogram or from BuildRegions reaches the caller.
                    TH = new TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(TH);
                }
                catch (AnalysisException)
                {
                    return;
                }
                
                //If the setup contains polymorphismNames they should be restored when the regions are built
                string[] names = GetPolymorphismNames();
                // When names is null because there are no polymorphisms, SetPolymorphismsNames is
                // skipped only if its loop ends before reading names.Length; with zero
                // polymorphisms the first test is false, so names.Length is never read.
                SetPolymorphismsNames(names);

                //Update the result polymorphism type
                UpdateResultPolymorphismTypeFromSetup();
                // Names and types are restored only on this path; the clearing path below leaves
                // no results to update.
                return;
            }

            ClearRegions();
        }

        /// <summary>
        /// Normalizes a null dispensation order to an empty string.
        /// </summary>
        public string GetDispOrder()
        {
            if (!string.IsNullOrEmpty(dataObject.GT_1_0.Regions.DispensationOrder))
                return dataObject.GT_1_0.Regions.DispensationOrder;
            return string.Empty;
        }

        private int NrDispensations()
        {
            // Length of the full stored order, undefined trailing dispensations included; 0 when
            // no order is set.
            if (!string.IsNullOrEmpty(dataObject.GT_1_0.Regions.DispensationOrder))
                return dataObject.GT_1_0.Regions.DispensationOrder.Length;
            return 0;
        }

        #region Note

        /// <summary>
        /// Note is stored on GT_1_0 directly, so clearing or rebuilding regions leaves it
        /// untouched.
        /// </summary>
        public string Note
        {
            set
            {
                dataObject.GT_1_0.Note = value;
            }
            get
            {
                return dataObject.GT_1_0.Note;
            }
        }

        #endregion


        /// <summary>
        /// Region numbers are Positions, not collection indexes. Variable regions are searched
        /// first, and null is returned when neither collection holds the Position.
        /// </summary>
        private CRegion GetRegion(int nr)
        {
            foreach (CVariableRegion varReg in dataObject.GT_1_0.Regions.VariableRegionCollection)
            {
                if (varReg.Position == nr)
                    return varReg;
            }

            foreach (CRegion constReg in dataObject.GT_1_0.Regions.ConstantRegionCollection)
            {
                if (constReg.Position == nr)
                    return constReg;
            }

            return null;
        }

        /// <summary>
        /// Converts a rank among variable regions into that region's Position by sorting all
        /// Positions. Example: Positions 4, 1, 2 sort to 1, 2, 4, so rank 2 gives 4. Out-of-range
        /// ranks return -1.
        /// </summary>
        private int GetVariableRegionIndex(int nr)
        {
            // Example: with 3 variable regions, ranks 0 to 2 are valid, while -1 or 3 return -1.
            if (nr < 0 || nr > dataObject.GT_1_0.Regions.VariableRegionCollection.Count - 1)
                return -1;

            int[] regionPositions = new int[dataObject.GT_1_0.Regions.VariableRegionCollection.Count];
            int i = 0;
            foreach (CRegion region in dataObject.GT_1_0.Regions.VariableRegionCollection)
            {
                regionPositions[i] = region.Position;
                i++;
            }

            Array.Sort(regionPositions);
            return regionPositions[nr];
        }

        /// <summary>
        /// Same walk as the index-based result lookup, but returns the region Position instead of
        /// the polymorphism; null means the index is beyond the dispensed polymorphisms.
        /// </summary>
        private int? GetRegionIndex(int polymorphismIndex)
        {
            // Uses the same null-on-overflow rule as the index-based result lookup;
            // GetPolymorphismWarnings turns that null into an empty array.
            if (polymorphismIndex >= GetNrPolymorphismsInDispensation())
                return null;

            int regionCount = GetNrRegions();

            for (int i = 0; i < regionCount; i++)
            {
                CRegion reg = GetRegion(i);
                if (reg is CVariableRegion)
                {
                    CVariableRegion vReg = (CVariableRegion)reg;

                    if (polymorphismIndex >= vReg.PolymorphismCollection.Count)
                    {
                        polymorphismIndex -= vReg.PolymorphismCollection.Count;
                        continue;

                    }

                    foreach (CPolymorphismResult pol in vReg.PolymorphismCollection)
                    {
                        int poscount = 0;

                        int subSeqPos = pol.Position;

                        foreach (CPolymorphismResult polTest in vReg.PolymorphismCollection)
                        {
                            if (polTest.Position < subSeqPos)
                                poscount++;
                        }

                        // Returns the loop counter i, which equals the region's Position because
                        // regions were fetched by Position.
                        if (poscount == polymorphismIndex)
                            return i;
                    }
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Maps a dispensation index to its region by walking regions in Position order and
        /// subtracting each region's dispensation length. Example: lengths 3, 5, 2 and nr 6 give
        /// the second region. Indexes at or past the analyzable length throw.
        /// </summary>
        private CRegion GetRegionAtDispensation(int nr)
        {
            // Example: an analyzable length of 16 rejects nr 16 and above, even when the stored
            // order is longer.
            if (AnalyzableDispensationOrderLength() <= nr)
                throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);

            int regNr = GetNrRegions();


            for (int i = 0; i < regNr; i++)
            {
                // Regions are taken by Position, so the walk follows dispensation order as
                // BuildRegions laid it out.
                CRegion reg = GetRegion(i);

                if (nr < reg.DispensationOrder.Length)
                    return reg;
                else
                    nr -= reg.DispensationOrder.Length;
            }

            // Reached only when the region orders sum to less than the analyzable length.
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
        }

        private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
        {
            CRegion reg = GetRegion(nr);
            // Returns the raw stored text, which is null or empty when nothing has been stored.
            string heights = reg.CompensatedTheoreticalHeights;
            return heights;
        }

        /// <summary>
        /// Joins each region's stored heights, in Position order, into one array as long as the
        /// whole dispensation order. If any region's count differs from its dispensation length,
        /// including a region with nothing stored, the whole result is an empty array.
        /// </summary>
        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            // Sized from the joined region orders, so undefined trailing dispensations have no
            // slot.
            decimal[] toReturn = new decimal[GetDispensationOrder().Length];

            int nrRegions = GetNrRegions();

            int next = 0;

            for (int i = 0; i < nrRegions; i++)
            {
                string vals = GetCompensatedTheoreticalPeakHaightsInRegion(i);
                decimal[] regDeterminedHeights;
                if (!string.IsNullOrEmpty(vals))
                {
                    // string.TrimEnd returns a new string and its result is discarded here, so
                    // vals is parsed with any trailing ';' still present.
                    vals.TrimEnd(';');
                    regDeterminedHeights = ArrayAsString.ToDecimals(vals);
                }
                else
                    regDeterminedHeights = ArrayAsString.ToDecimals(string.Empty);

                if (regDeterminedHeights.Length != GetRegion(i).DispensationOrder.Length)
                {
                    return new decimal[0];
                }
                // next is the running offset. Example: region lengths 3 and 5 put the second
                // region's heights at indexes 3 to 7.
                Array.Copy(regDeterminedHeights, 0, toReturn, next, regDeterminedHeights.Length);

                next += regDeterminedHeights.Length;
            }

            return toReturn;
        }

        public void SetCompensatedTheoreticalPeakHeightsInRegion(int nr, decimal[] heights)
        {
            CRegion reg = GetRegion(nr);
            // Stores the heights as text on the region at this Position; their count is compared
            // with the region's order only when heights are read back.
            reg.CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// Other methods loop 0..count-1 through GetRegion, which assumes region Positions run
        /// contiguously from 0.
        /// </summary>
        public int GetNrRegions()
        {
            return dataObject.GT_1_0.Regions.VariableRegionCollection.Count + dataObject.GT_1_0.Regions.ConstantRegionCollection.Count;
        }

        /// <summary>
        /// Dispensations past the analyzable length are marked Ignore; the rest take the type of
        /// the region that owns them.
        /// </summary>
        public DispensationRegionType[] RegionTypes()
        {
            // Sized from the full stored order, so trailing undefined dispensations get entries
            // and are marked Ignore.
            DispensationRegionType[] toRet = new DispensationRegionType[NrDispensations()];

            for (int i = 0; i < toRet.Length; i++)
            {
                if (i >= AnalyzableDispensationOrderLength())
                    toRet[i] = DispensationRegionType.Ignore;
                else
                    toRet[i] = GetRegionTypeAtDispensation(i);
            }

            return toRet;
        }

        private DispensationRegionType GetRegionTypeAtDispensation(int nr)
        {
            CRegion reg = GetRegionAtDispensation(nr);

            if (reg == null)
                throw new PyroSmartException(ExceptionMessages.NoRegionMatchedTheRegionNumber);

            // Variable is tested first because CVariableRegion is also a CRegion; with the tests
            // swapped every region would be classed as Constant.
            if (reg is CVariableRegion)
                return DispensationRegionType.Variable;
            else if (reg is CRegion)
                return DispensationRegionType.Constant;
            else
                throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);

        }

        public int AnalyzableDispensationOrderLength()
        {
            // BuildRegions sets this to the full order length minus the undefined region's length.
            return dataObject.GT_1_0.Regions.AnalyzableDispensationOrderLength;
        }

        /// <summary>
        /// Dispensations past the analyzable length get -1; the rest get the Position of their
        /// owning region.
        /// </summary>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // Example: order length 20 with analyzable length 16 gives region Positions for
            // entries 0 to 15 and -1 for 16 to 19.
            int[] regions = new int[NrDispensations()];

            for (int i = 0; i < regions.Length; i++)
            {
                if (i >= AnalyzableDispensationOrderLength())
                {
                    regions[i] = -1;
                    continue;
                }

                CRegion reg = GetRegionAtDispensation(i);
                if (reg == null)
                    throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);

                regions[i] = reg.Position;
            }
            return regions;
        }

        /// <summary>
        /// Returns the dispensation indexes covered by the region at this Position, or null when no
        /// such region exists. The array is sized from the region's own order length.
        /// </summary>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            // An unknown Position gives null, unlike the dispensation lookups, which throw.
            CRegion searchForReg = GetRegion(regionNr);
            if (searchForReg == null)
                return null;
            int[] disp = new int[searchForReg.DispensationOrder.Length];

            int count = 0;

            // Keeps each analyzable dispensation owned by this region, so indexes come out
            // ascending. Example: lengths 3, 5 and 2 with region Position 1 give 3 to 7.
            for (int i = 0; i < AnalyzableDispensationOrderLength(); i++)
            {
                CRegion reg = GetRegionAtDispensation(i);

                if (object.Equals(searchForReg, reg))
                {
                    disp[count] = i;
                    count++;
                }
            }

            return disp;
        }

        public bool[] NormalizationPeaks
        {
            get
            {
                // Stored as one string through ArrayAsString and parsed on every read, so changing
                // elements of a returned array changes nothing stored until the array is assigned
                // back.
                return ArrayAsString.ToBooleans(dataObject.GT_1_0.Parameters.DispensationParameters.NormalizationPeaks);
            }
            set
            {
                dataObject.GT_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
            }
        }

        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                // Same string storage as the other per-dispensation arrays.
                return ArrayAsString.ToDecimals(dataObject.GT_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
            }
            set
            {
                dataObject.GT_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
            }
        }

        public bool[] BlankFail
        {
            get
            {
                // Same string storage as the other per-dispensation arrays.
                return ArrayAsString.ToBooleans(dataObject.GT_1_0.Parameters.DispensationParameters.BlankFail);
            }
            set
            {
                dataObject.GT_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
            }
        }

        public bool[] BlankCheck
        {
            get
            {
                return ArrayAsString.ToBooleans(dataObject.GT_1_0.Parameters.DispensationParameters.BlankCheck);
            }
            set
            {
                dataObject.GT_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
            }
        }

        public bool[] QualityPeak
        {
            get
            {
                // Stored under QualityPeaks on the data object.
                return ArrayAsString.ToBooleans(dataObject.GT_1_0.Parameters.DispensationParameters.QualityPeaks);
            }
            set
            {
                dataObject.GT_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
            }
        }

        /// <summary>
        /// Getters of this form write the system-specific start value into the data object on first
        /// read, so reading a property changes what ToXMLElement later emits.
        /// </summary>
        public decimal APeakReductionFactor
        {
            get
            {
                // The start value depends on the configured system type from SystemSettings.
                SystemType type = SystemSettings.Value.SystemType;
                if (!dataObject.GT_1_0.Parameters.__APeakReductionFactorSpecified)
                {
                    dataObject.GT_1_0.Parameters.APeakReductionFactor =
                        Analysis.GetApeakReductionFactorStartValue(type);
                }
                return dataObject.GT_1_0.Parameters.APeakReductionFactor;
            }
            set
            {
                dataObject.GT_1_0.Parameters.APeakReductionFactor = value;
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                // An older single cut-off value, when specified, seeds the check limit before the
                // system default is used.
                if (!dataObject.GT_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
                {
                    SystemType type = SystemSettings.Value.SystemType;
                    if(dataObject.GT_1_0.Parameters.__RLUCutOffValueSpecified)
                        dataObject.GT_1_0.Parameters.RLUCutOff.CheckLimit =
                            dataObject.GT_1_0.Parameters.RLUCutOffValue;
                    else
                        dataObject.GT_1_0.Parameters.RLUCutOff.CheckLimit =
                            Analysis.GetRLUCutOffCheckValueStartValue(type);
                }
                return dataObject.GT_1_0.Parameters.RLUCutOff.CheckLimit;
            }
            set
            {
                dataObject.GT_1_0.Parameters.RLUCutOff.CheckLimit = value;
            }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                // The failed limit has no fallback to the single cut-off value; it goes straight
                // to the system-type start value.
                SystemType type = SystemSettings.Value.SystemType;
                if (!dataObject.GT_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
                {
                    dataObject.GT_1_0.Parameters.RLUCutOff.FailedLimit =
                        Analysis.GetRLUCutOffFailedValueStartValue(type);
                }
                return dataObject.GT_1_0.Parameters.RLUCutOff.FailedLimit;
            }
            set
            {
                dataObject.GT_1_0.Parameters.RLUCutOff.FailedLimit = value;
            }
        }

        /// <summary>
        /// The default depends on the current number of dispensed polymorphisms, so it is fixed by
        /// whichever regions exist at the first read.
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                if (!dataObject.GT_1_0.Parameters.Quality.
                    __MaximumNrCheckedOrFailedForPassedQualitySpecified)
                {
                    // Example: the default is computed from the dispensed count, so a first read
                    // before SetDispOrder uses a count of 0.
                    dataObject.GT_1_0.Parameters.Quality.
                        MaximumNrCheckedOrFailedForPassedQuality =
                        Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(
                        GetNrPolymorphismsInDispensation());
                }
                return dataObject.GT_1_0.Parameters.Quality.
                    MaximumNrCheckedOrFailedForPassedQuality;
            }
            set
            {
                dataObject.GT_1_0.Parameters.Quality.
                    MaximumNrCheckedOrFailedForPassedQuality = value;
            }
        }

        public int MaximalNrFailedForCheckedQuality
        {
            get
            {

                // Same first-read rule as above: the default is derived from the dispensed count
                // at that moment.
                if (!dataObject.GT_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
                {
                    dataObject.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality =
                        Analysis.MaximalNrFailedForCheckQualityStartValue(
                        GetNrPolymorphismsInDispensation());
                }
                return dataObject.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
            }
            set
            {
                dataObject.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
            }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                // The signal-to-noise start values are fixed and do not depend on system type or
                // regions.
                if (!dataObject.GT_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
                {
                    dataObject.GT_1_0.Parameters.SignalToNoise.TemplateLimit =
                        Analysis.TemplateLimitSignalToNoiseStartValue;
                }
                return dataObject.GT_1_0.Parameters.SignalToNoise.TemplateLimit;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SignalToNoise.TemplateLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                // The stored check limit takes its default from
                // PolymorphismPassedLimitSignalToNoiseStartValue.
                if (!dataObject.GT_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
                {
                    dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit =
                        Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
                }
                return dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                // The stored failed limit takes its default from
                // PolymorphismCheckedSignalToNoiseStartValue.
                if (!dataObject.GT_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
                {
                    dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit =
                        Analysis.PolymorphismCheckedSignalToNoiseStartValue;
                }
                return dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
            }
        }

        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            // The index is a setup rank, so the flag can be set before any dispensation order
            // exists.
            if (polymorphismNr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.
                    PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            pol.Analyze = analyze;

        }

        public int[] GetAnalyzePolymorphisms()
        {
            // Reading each flag writes true into any unspecified one, so this call can change what
            // ToXMLElement later emits.
            List<int> IndexAnalyzed = new List<int>();

            // max holds the total once, so the count is not recomputed on every iteration.
            for (int i = 0, max = GetTotalNrPolymorphisms(); i < max; i++)
            {
                if (GetAnalyzePolymorphism(i))
                    IndexAnalyzed.Add(i);
            }

            return IndexAnalyzed.ToArray();
        }

        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.
                    PolymorphismIndexoutOfBounds);

            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

            // An unspecified Analyze flag defaults to true and is written back on first read.
            if (!pol.__AnalyzeSpecified)
                pol.Analyze = true;

            return pol.Analyze;
        }
    

        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                // Each warning-suppression flag follows the same rule: its start value is written
                // on first read while the field is unspecified.
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal =
                        Analysis.IgnoreHighPreSequencingSignalStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
            }
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings =
                        Analysis.SaveIgnoredWarningsStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
            }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio =
                        Analysis.IgnoreLowSignalToNoiseRatioStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
            }
        }

        public bool IgnoreInitialBaselineDrift
        {

            get
            {
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift =
                        Analysis.IgnoreInitialBaselineDriftStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
            }
        }

        public bool IgnorePossibleDispensationErrors
        {

            get
            {
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors =
                        Analysis.IgnorePossibleDispensationErrorsStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
            }
        }

        public bool IgnoreWidePeaks
        {
            get
            {
                if (!dataObject.GT_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
                {
                    dataObject.GT_1_0.Parameters.SupressWarnings.
                        IgnoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
                }
                return dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
            }
            set
            {
                dataObject.GT_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
            }
        }

        public StringencyLevel StringencyLevel
        {
            get
            {
                if (!dataObject.GT_1_0.Parameters.StringencyLevel.__LevelSpecified)
                {
                    // The start value is converted to the stored enum form before it is written.
                    dataObject.GT_1_0.Parameters.StringencyLevel.Level =
                        ToStringencyLevel(Analysis.StringencyLevelStartValue);
                }

                return ToStringencyLevel(dataObject.GT_1_0.Parameters.StringencyLevel.Level);
            }
            set
            {
                dataObject.GT_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
            }
        }

        /// <summary>
        /// Unless the level is Custom, the stored per-test value is overwritten from the level on
        /// every read: Relaxed gives Low, Standard gives Medium, Stringent gives High.
        /// </summary>
        public StringencyValue GenotypingStringencyValue
        {
            get
            {
                // The default is applied first and is then replaced by the level's implied value
                // whenever a non-Custom level is set.
                if (!dataObject.GT_1_0.Parameters.StringencyLevel.__GenotypeStringencySpecified)
                {
                    dataObject.GT_1_0.Parameters.StringencyLevel.GenotypeStringency =
                        ToStringencyValue(Analysis.GenotypeStringencyStartValue);
                }
                // Only a specified level overrides the stored value; an unspecified level leaves
                // it as it is.
                if (dataObject.GT_1_0.Parameters.StringencyLevel.__LevelSpecified)
                {
                    if (dataObject.GT_1_0.Parameters.StringencyLevel.Level !=
                        STStringencyLevel.Custom)
                    {
                        dataObject.GT_1_0.Parameters.StringencyLevel.GenotypeStringency =
                            ToStringencyValue(dataObject.GT_1_0.Parameters.StringencyLevel.Level);
                    }
                }

                return ToStringencyValue(
                    dataObject.GT_1_0.Parameters.StringencyLevel.GenotypeStringency);
            }
            set
            {
                // Setting a value that differs from the level's implied value switches the level
                // to Custom first, so the getter does not overwrite the value afterwards.
                if (StringencyLevel != StringencyLevel.Custom
                    && AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
                {
                    StringencyLevel = StringencyLevel.Custom;
                }
                // Reading StringencyLevel in the condition above can first write the level's start
                // value into the data object.
                dataObject.GT_1_0.Parameters.StringencyLevel.GenotypeStringency =
                    ToStringencyValue(value);
            }
        }

        public StringencyValue SNPSumDistanceStringencyValue
        {
            get
            {
                // Follows the same rules as the genotype stringency, on its own stored field.
                if (!dataObject.GT_1_0.Parameters.StringencyLevel.__SumStringencySpecified)
                {
                    dataObject.GT_1_0.Parameters.StringencyLevel.SumStringency =
                        ToStringencyValue(Analysis.SNPSumStringencyStartValue);
                }
                if (dataObject.GT_1_0.Parameters.StringencyLevel.__LevelSpecified)
                {
                    if (dataObject.GT_1_0.Parameters.StringencyLevel.Level !=
                        STStringencyLevel.Custom)
                    {
                        dataObject.GT_1_0.Parameters.StringencyLevel.SumStringency =
                            ToStringencyValue(dataObject.GT_1_0.Parameters.StringencyLevel.Level);
                    }
                }
                return ToStringencyValue(
                    dataObject.GT_1_0.Parameters.StringencyLevel.SumStringency);
            }
            set
            {
                if (StringencyLevel != StringencyLevel.Custom
                    && AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
                {
                    StringencyLevel = StringencyLevel.Custom;
                }
                dataObject.GT_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(value);
            }
        }

        private static Sellezo.PyroSmart.Utils.StringencyLevel
            ToStringencyLevel(STStringencyLevel level)
        {
            // The four levels map by name in both directions; any other value throws.
            switch (level)
            {
                case STStringencyLevel.Relaxed:
                    return StringencyLevel.Relaxed;

                case STStringencyLevel.Standard:
                    return StringencyLevel.Standard;

                case STStringencyLevel.Stringent:
                    return StringencyLevel.Stringent;

                case STStringencyLevel.Custom:
                    return StringencyLevel.Custom;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static STStringencyLevel
            ToStringencyLevel(Sellezo.PyroSmart.Utils.StringencyLevel level)
        {
            switch (level)
            {
                case StringencyLevel.Relaxed:
                    return STStringencyLevel.Relaxed;

                case StringencyLevel.Standard:
                    return STStringencyLevel.Standard;

                case StringencyLevel.Stringent:
                    return STStringencyLevel.Stringent;

                case StringencyLevel.Custom:
                    return STStringencyLevel.Custom;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static Sellezo.PyroSmart.Utils.StringencyValue
            ToStringencyValue(STStringencyValue value)
        {
            switch (value)
            {
                case STStringencyValue.Low:
                    return StringencyValue.Low;

                // Medium in the stored form corresponds to Normal in the public form.
                case STStringencyValue.Medium:
                    return StringencyValue.Normal;

                case STStringencyValue.High:
                    return StringencyValue.High;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        private static STStringencyValue
            ToStringencyValue(Sellezo.PyroSmart.Utils.StringencyValue value)
        {
            // Reverse of the mapping above, so Normal is stored as Medium.
            switch (value)
            {
                case StringencyValue.Low:
                    return STStringencyValue.Low;

                case StringencyValue.Normal:
                    return STStringencyValue.Medium;

                case StringencyValue.High:
                    return STStringencyValue.High;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// Custom has no implied value and throws here, so callers must check for Custom before
        /// using this mapping.
        /// </summary>
        public static STStringencyValue ToStringencyValue(STStringencyLevel level)
        {
            switch (level)
            {
                case STStringencyLevel.Relaxed:
                    return STStringencyValue.Low;

                case STStringencyLevel.Standard:
                    return STStringencyValue.Medium;

                case STStringencyLevel.Stringent:
                    return STStringencyValue.High;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        #region Region Warnings

        /// <summary>
        /// Region warnings attach only to variable regions; a constant or missing region Position
        /// throws.
        /// </summary>
        public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            // The warning is built before the region is looked up, so a bad Position throws
            // without storing anything.
            CWarning warn = new CWarning();
            warn.Message = message;
            warn.Severity = ToWarningSeverity(severity);
            warn.Type = ToWarningType(type);

            
            CRegion reg = GetRegion(regionNr);

            // A null region from an unknown Position also fails this test and ends in the same
            // exception.
            if (reg is CVariableRegion)
            {
                CVariableRegion vReg = (CVariableRegion)reg;
                vReg.Warnings.WarningCollection.Add(warn);
            }
            else
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
                
        }

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            CWarning warn = new CWarning();
            warn.Message = message;
            warn.Severity = ToWarningSeverity(severity);
            warn.Type = ToWarningType(type);


            // Setup-wide warnings live on Regions, so they are lost when regions are cleared or
            // rebuilt.
            dataObject.GT_1_0.Regions.Warnings.WarningCollection.Add(warn);
        }

        public int NrWarnings(int regionIndex)
        {
            // Constant or unknown Positions count 0.
            CRegion reg = GetRegion(regionIndex);

            if (reg is CVariableRegion)
                return ((CVariableRegion)reg).Warnings.WarningCollection.Count;

            return 0;
        }

        public int NrWarnings()
        {
            // Example: regions holding 2 and 1 warnings plus 3 setup-wide warnings give 6.
            int NrRegions = GetNrRegions();
            int Nrwarnings = 0;
            for (int i = 0; i < NrRegions; i++)
            {
                Nrwarnings += NrWarnings(i);
            }
            return Nrwarnings + dataObject.GT_1_0.Regions.Warnings.WarningCollection.Count;

        }

        /// <summary>
        /// Region warnings come first, in region Position order, followed by the setup-wide
        /// warnings; the array size comes from NrWarnings, which counts the same sets.
        /// </summary>
        public IRegionWarning[] GetAllWarnings()
        {
            int nrWarnings = NrWarnings();

            IRegionWarning[] toRet = new IRegionWarning[nrWarnings];

            int NrRegions = GetNrRegions();

            int i = 0;

            for (int n = 0; n < NrRegions; n++)
            {
                // Each region's array length equals its NrWarnings, so the offsets line up with
                // the total sized above.
                IRegionWarning[] regWarn = GetWarnings(n);

                Array.Copy(regWarn, 0, toRet, i, regWarn.Length);

                i += regWarn.Length;
            }

            IRegionWarning[] warn = GetWarnings();

            Array.Copy(warn, 0, toRet, i, warn.Length);

            i += warn.Length;

            return toRet;
        }

        public IRegionWarning[] GetWarnings()
        {
            // Setup-wide warnings are built without a region index, so their RegionIndex is null.
            int nrWarnings = dataObject.GT_1_0.Regions.Warnings.WarningCollection.Count;

            IRegionWarning[] toRet = new IRegionWarning[nrWarnings];


            for (int i = 0; i < nrWarnings; i++)
            {
                Warning warn =
                    new Warning(dataObject.GT_1_0.Regions.Warnings.WarningCollection[i].Message,
                                dataObject.GT_1_0.Regions.Warnings.WarningCollection[i].Type,
                                dataObject.GT_1_0.Regions.Warnings.WarningCollection[i].Severity);
                toRet[i] = warn;
            }

            return toRet;
        }

        /// <summary>
        /// The filter compares stored types, so Regenotyping and Stringency stay distinct here
        /// although both read back as Stringency; the returned warnings carry no region index.
        /// </summary>
        private IRegionWarning[] GetWarnings(int regionIndex, STWarningType warningType)
        {
            CRegion reg = GetRegion(regionIndex);

            if (!(reg is CVariableRegion))
                return new IRegionWarning[0];

            int nrWarnings = NrWarnings(regionIndex);

            List<IRegionWarning> regionWarnings = new List<IRegionWarning>();

            for (int i = 0; i < nrWarnings; i++)
            {
                CWarning warn = ((CVariableRegion)reg).Warnings.WarningCollection[i];

                if (warn.Type == warningType)
                    regionWarnings.Add(new Warning(warn.Message, warn.Type, warn.Severity));
            }
            return regionWarnings.ToArray();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            CRegion reg = GetRegion(regionIndex);

            if (!(reg is CVariableRegion))
                return new IRegionWarning[0];

            int nrWarnings = NrWarnings(regionIndex);

            // Unlike the filtered overload, each warning here carries the region Position as its
            // RegionIndex.
            IRegionWarning[] toRet = new IRegionWarning[nrWarnings];

            for (int i = 0; i < nrWarnings; i++)
            {
                Warning warn = new Warning(regionIndex,
                    ((CVariableRegion)reg).Warnings.WarningCollection[i].Message,
                    ((CVariableRegion)reg).Warnings.WarningCollection[i].Type,
                    ((CVariableRegion)reg).Warnings.WarningCollection[i].Severity);

                toRet[i] = warn;
            }
            return toRet;
        }

        /// <summary>
        /// An index beyond the dispensed polymorphisms gives no warnings rather than an error.
        /// </summary>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            // Resolves the polymorphism to its region Position and returns all of that region's
            // warnings, so polymorphisms in one region share the same warnings.
            int? regionIndex = GetRegionIndex(polymorphismIndex);

            if (!regionIndex.HasValue)
                return new IRegionWarning[0];

            int reg = (int)regionIndex;

            return GetWarnings(reg);
        }

        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, STWarningType warningType)
        {
            // Same resolution as above, then filtered by stored warning type.
            int? regionIndex = GetRegionIndex(polymorphismIndex);

            if (!regionIndex.HasValue)
                return new IRegionWarning[0];

            int reg = (int)regionIndex;

            return GetWarnings(reg, warningType);
        }

        #endregion

        /// <summary>
        /// Immutable view of one stored warning. RegionIndex is null for setup-wide warnings.
        /// </summary>
        private class Warning : IRegionWarning
        {
            /// <summary>
            /// Starts null and is set only by the region-index constructors.
            /// </summary>
            private int? _regionIndex = null;
            private WarningSeverity _severity;
            private string _message = string.Empty;
            private WarningType _type;

            public Warning(string message, WarningType type, WarningSeverity severity)
            {
                _message = message;
                _type = type;
                _severity = severity;
            }

            /// <summary>
            /// Stored enum values are converted on construction, so the properties return public
            /// values without further mapping.
            /// </summary>
            public Warning(string message, STWarningType type, STWarningSeverity severity)
            {
                _message = message;
                _type = ToWarningType(type);
                _severity = ToWarningSeverity(severity);
            }
            

            public Warning(int regionIndex, string message, WarningType type, WarningSeverity severity)
                :
                this(message, type, severity)
            {
                // Runs after the chained constructor, so the region Position is added on top of
                // message, type and severity.
                _regionIndex = regionIndex;
            }

            public Warning(int regionIndex, string message, STWarningType type, STWarningSeverity severity)
                :
                this(message, type, severity)
            {
                _regionIndex = regionIndex;
            }

            #region IRegionWarning Members

            public int? RegionIndex
            {
                get { return _regionIndex; }
            }

            public string Message
            {
                get { return _message; }
            }

            public WarningSeverity Severity
            {
                get { return _severity; }
            }

            public WarningType Type
            {
                get { return _type; }
            }
            #endregion
        }

        private static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
        {
            // The four stored severities map one-to-one; any other value throws.
            switch (severity)
            {
                case STWarningSeverity.Error:
                    return WarningSeverity.Error;
                case STWarningSeverity.Normal:
                    return WarningSeverity.Normal;
                case STWarningSeverity.Warning:
                    return WarningSeverity.Warning;
                case STWarningSeverity.Information:
                    return WarningSeverity.Information;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        private static WarningType ToWarningType(STWarningType type)
        {
            switch (type)
            {
                case STWarningType.SignalToNoise:
                    return WarningType.SignalToNoise;
                case STWarningType.Pass:
                    return WarningType.Pass;
                case STWarningType.Normal:
                    return WarningType.Normal;
                case STWarningType.Information:
                    return WarningType.Information;
                case STWarningType.ExcelData:
                    return WarningType.ExcelData;
                case STWarningType.Stringency:
                    return WarningType.Stringency;
                // Regenotyping maps to Stringency when read back, so a warning stored as
                // Regenotyping comes back as Stringency.
                case STWarningType.Regenotyping:
                    return WarningType.Stringency;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        private static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.Error:
                    return STWarningSeverity.Error;
                case WarningSeverity.Normal:
                    return STWarningSeverity.Normal;
                case WarningSeverity.Warning:
                    return STWarningSeverity.Warning;
                case WarningSeverity.Information:
                    return STWarningSeverity.Information;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        private static STWarningType ToWarningType(WarningType type)
        {
            // Regenotyping is written as its own stored value, so it stays distinct in the data
            // object and in type filtering.
            switch (type)
            {
                case WarningType.SignalToNoise:
                    return STWarningType.SignalToNoise;
                case WarningType.Pass:
                    return STWarningType.Pass;
                case WarningType.Normal:
                    return STWarningType.Normal;
                case WarningType.Information:
                    return STWarningType.Information;
                case WarningType.ExcelData:
                    return STWarningType.ExcelData;
                case WarningType.Regenotyping:
                    return STWarningType.Regenotyping;
                case WarningType.Stringency:
                    return STWarningType.Stringency;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }
    }
}
