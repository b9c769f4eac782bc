/*
 * Dispatches on the argument list to one of two jobs and turns the outcome into the process exit
 * code. For "analyze", the run is loaded through the business-object factory and its pyrograms are
 * characterised once. Then each active well is analysed according to the assay type in its setup
 * and gets one printed line, and finally the run is written back and disposed. SQA and CpG wells
 * use the business-layer analysis entry points. AQ and GT wells run the analysis method directly
 * on the well's raw data, using only the sequence to analyse from the stored setup. For
 * "dispensation-order", an order is generated and then checked by the same assay's validator.
 */
using System;
using System.Linq;

using Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;
using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using CpG_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using GT_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

namespace Examples.Analyze
{
    /// <summary>
    /// Does the host's part of the library jobs: "analyze run-file" characterises the pyrograms of
    /// a run, analyses each well by its analysis setup, prints the results and saves the run;
    /// "dispensation-order CpG|GT|AQ sequence" makes and validates a dispensation order.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Exit codes: 0 once Analyze returns or for a valid order; 1 for an invalid order, an
        /// unknown assay name or a library exception while making the order; 2 for any other
        /// argument list, after the usage text goes to standard error.
        /// </summary>
        public static int Main(string[] args)
        {
            // Exactly two arguments are required, so an extra argument falls through to the usage
            // message instead of being ignored.
            if (args.Length == 2 && args[0] == "analyze")
            {
                Analyze(args[1]);
                return 0;
            }
            if (args.Length == 3 && args[0] == "dispensation-order")
            {
                // Only the library's own exception type is caught and turned into exit code 1. Any
                // other exception, and any exception from Analyze, leaves Main uncaught.
                try
                {
                    return DispensationOrder(args[1], args[2]) ? 0 : 1;
                }
                catch (Sellezo.PyroSmart.Exceptions.PyroSmartException ex)
                {
                    Console.WriteLine("no dispensation order: " + ex.Message);
                    return 1;
                }
            }
            Console.Error.WriteLine("usage: analyze <run file> | dispensation-order <CpG|GT|AQ> <sequence to analyse>");
            return 2;
        }

        private static void Analyze(string path)
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IRun run = (IRun)factory.Load(path);
            // Characterisation runs once for the whole run, before any well is analysed in the
            // loop below.
            BaseAnalysis.CharacterizePyrograms(run);
            // Only active wells are visited; inactive wells get no printed line and no analysis.
            foreach (int well in run.GetActiveWells())
            {
                IWellSetup setup = run.GetWellSetup(well);
                // The cast to RunBO throws InvalidCastException if the factory returned another
                // IRun implementation. It is used only to print the well name instead of the well
                // number.
                Console.Write("{0} {1} ({2}): ", ((RunBO)run).WellNrToWellName(well), setup.Name, setup.Type);
                switch (setup.Type)
                {
                    case AssayType.SQA:
                        // The well is analysed with its default setup first, and the newest stored
                        // result is then read back for printing.
                        SQA_1_0.Analysis.AnalyzeWellWithDefaultSetup(run, well);
                        SQA_1_0.ISQAWellAnalysisResult sqa = SQA_1_0.Analysis.GetLatestResult(run, well);
                        Console.WriteLine("{0} ({1} good, {2} uncertain, {3} failed bases), {4}", sqa.GetCurrentBaseCalledSequence(),
                            sqa.GetCurrentGoodBases(), sqa.GetCurrentUncertainBases(), sqa.GetCurrentFailedBases(), sqa.GetOverallQuality());
                        break;
                    case AssayType.CpG:
                        CpG_1_0.Analysis.AnalyzeWellWithDefaultSetup(run, well);
                        CpG_1_0.ICpGWellAnalysisResult cpg = CpG_1_0.Analysis.GetLatestResult(run, well);
                        // One entry per CpG site index in the dispensation: name, methylation with
                        // one decimal (12.345 prints as 12.3 %), level and quality. The entries
                        // are joined by commas and followed by the overall quality.
                        Console.WriteLine("{0}, {1}", string.Join(", ", cpg.GetIndexesForCpGpolymorphismsInDispensation().Select(i =>
                            string.Format("{0} {1:0.0} % methylated ({2}, {3})", cpg.GetPolymorphismName(i), cpg.GetPolymorphismMethylation(i),
                                cpg.GetMethylationLevel(i), cpg.GetPolymorphismQuality(i)))), cpg.GetOverallQuality());
                        break;
                    case AssayType.AQ:
                        // Only the sequence to analyse is taken from the stored AQ setup; the
                        // analysis itself runs below with instrument defaults.
                        AnalyzeAQ(run, well, AQ_1_0.Analysis.GetWellAnalysisSetup(run, well).GetS2A());
                        break;
                    case AssayType.Genotyping:
                        AnalyzeGT(run, well, GT_1_0.Analysis.GetWellAnalysisSetup(run, well).GetS2A());
                        break;
                    // Assay types without a case here are listed with "no analysis" and left
                    // unanalysed.
                    default:
                        Console.WriteLine("no analysis");
                        break;
                }
            }
            // The run is written back to the path it was loaded from, then disposed; nothing reads
            // it after Dispose.
            factory.Save(run, path);
            run.Dispose();
            Console.WriteLine("saved {0}", path);
        }

        /// <summary>
        /// The allele frequencies of each polymorphism of the well's sequence to analyse.
        /// </summary>
        private static void AnalyzeAQ(IRun run, int well, string s2a)
        {
            // The raw intensities, their timestamps, the dispensation moments and the dispensation
            // order go straight into the method's in-data, together with the sequence to analyse.
            IWellData data = run.GetWellData(well);
            AQAnalysisMethodResult result = new AQAnalysisMethodResult();
            // Defaults follow the instrument type: the Q24 set for the Q24 system type and the ID
            // set for every other type. The cast on the first branch gives the conditional
            // operator a common type.
            IAQDefaultParameterProvider defaults = run.InstrumentType == SystemType.PririRaQ24 ? (IAQDefaultParameterProvider)new AQDefaultParametersQ24() : new AQDefaultParametersID();
            // Run fills the result object passed in instead of returning one, so the output below
            // reads result after this call.
            new AQAnalysisMethod().Run(new AQAnalysisInData(data.GetInstensities(), data.GetIntensityTimestamps(), data.GetDispensationMoments(),
                data.GetDispensationOrder(), s2a), new AQAnalysisParameters(defaults), result);
            // Only the polymorphism sub-sequences of the parsed sequence are printed. Each one's
            // AnalysisResult is cast to AQAnalysisResult, and the cast throws if it holds another
            // type.
            Console.WriteLine(string.Join(", ", result.ParseSequenceAnalysisResult.ParsedS2A.SubSequences.OfType<Polymorphism>().Select(polymorphism =>
            {
                AQAnalysisResult frequencies = (AQAnalysisResult)polymorphism.AnalysisResult;
                // Frequencies are scaled by 100, so 0.253 prints as 25.3 %. The alleles of one
                // polymorphism are separated by spaces and followed by its quality in parentheses.
                return string.Join(" ", polymorphism.Alleles.Cast<string>().Select(allele =>
                    string.Format("{0} {1:0.0} %", allele, 100 * frequencies.FrequencyResult.GetAlleleFrequency(allele)))) + " (" + frequencies.Quality.Quality + ")";
            })));
        }

        /// <summary>
        /// The genotype of each polymorphism of the well's sequence to analyse.
        /// </summary>
        private static void AnalyzeGT(IRun run, int well, string s2a)
        {
            IWellData data = run.GetWellData(well);
            GTAnalysisMethodResult result = new GTAnalysisMethodResult();
            // The same instrument rule as for AQ applies: Q24 defaults for the Q24 system type, ID
            // defaults otherwise.
            IGTDefaultParameterProvider defaults = run.InstrumentType == SystemType.PririRaQ24 ? (IGTDefaultParameterProvider)new GTDefaultParametersQ24() : new GTDefaultParametersID();
            new GTAnalysisMethod().Run(new GTAnalysisInData(data.GetInstensities(), data.GetIntensityTimestamps(), data.GetDispensationMoments(),
                data.GetDispensationOrder(), s2a), new GTAnalysisParameters(defaults), result);
            // One entry per analysed SNP index, giving the genotype and then the site quality in
            // parentheses, separated by commas.
            Console.WriteLine(string.Join(", ", result.GetAnalyzedSNPIndices().Select(i =>
                string.Format("{0} ({1})", result.GetSiteGenotypeResult(i).Genotype, result.GetSiteQuality(i)))));
        }

        /// <summary>
        /// Returns the validator's verdict, or false for an unknown assay name. Assay names are
        /// matched case-sensitively by the string switch, so "cpg" is rejected.
        /// </summary>
        private static bool DispensationOrder(string assay, string s2a)
        {
            string order;
            bool valid;
            ConstraintError error = null;
            switch (assay)
            {
                case "CpG":
                    // CpG goes through the business-layer generator and validator, which take the
                    // sequence text directly.
                    order = CpG_1_0.Analysis.GenerateDispensationOrder(s2a);
                    valid = CpG_1_0.Analysis.ValidateDispensationOrder(s2a, order, out error);
                    break;
                case "AQ":
                    // The AQ and GT branches always use the Q24 defaults, because no run or
                    // instrument is involved here. The same parameters object is given to the
                    // validator, so the order is checked against the settings it was made with.
                    AQDispensationOrderGenerationParameters aqParameters = new AQDispensationOrderGenerationParameters(new AQDefaultParametersQ24());
                    AQDispensationOrderGenerationAnalysis aq = new AQDispensationOrderGenerationAnalysis();
                    order = aq.Calculate(new AQDispensationOrderGenerationInData(new Sequence(s2a)), aqParameters).DispensationOrder;
                    valid = aq.ValidateDispOrder(s2a, order, aqParameters, out error);
                    break;
                case "GT":
                    GTDispensationOrderGenerationParameters gtParameters = new GTDispensationOrderGenerationParameters(new GTDefaultParametersQ24());
                    GTDispensationOrderGenerationAnalysis gt = new GTDispensationOrderGenerationAnalysis();
                    order = gt.Calculate(new GTDispensationOrderGenerationInData(new Sequence(s2a)), gtParameters).DispensationOrder;
                    valid = gt.ValidateDispOrder(s2a, order, gtParameters, out error);
                    break;
                default:
                    Console.Error.WriteLine("no dispensation orders for " + assay);
                    return false;
            }
            // The error message is read only when validation failed; a valid order prints just
            // "valid".
            Console.WriteLine("{0} ({1})", order, valid ? "valid" : "not valid: " + error.Message);
            return valid;
        }
    }
}
