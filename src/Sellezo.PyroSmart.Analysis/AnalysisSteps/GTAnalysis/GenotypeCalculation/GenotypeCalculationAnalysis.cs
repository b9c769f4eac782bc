/*
 * Calls genotypes for the out of phase regions of a theoretical histogram by scoring two-allele
 * combinations of each region's theoretical alternatives against the measured signal. Calculate
 * walks the regions, copies dispensation scale factors onto the alternatives, slices the region's
 * signal and signal-to-noise values, and sends constant sum and variable sum regions down their
 * own single-region paths. Both paths end in FindBestMatchingGenotypes, which builds candidates
 * with GetAllGenotypes, ranks them with EvaluateGenotypeAgainstMeasuredValues and turns the best
 * and second best scores into a quality ratio. The best pattern is added to the region's
 * RegionResults, and its genotype strings go to the region's polymorphisms in order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// Contains a class validating of GenotypeCalculationInData, calculating genotype and return GenotypeCalculationResult.
    /// </summary>
    public class GenotypeCalculationAnalysis : PolymorphismCalculationAnalysis
    {
        #region Public Methods
        /// <summary>
        /// Validates inData then calculates genotype.
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters">Calculation parameters.</param>
        /// <returns>Returns the result of the analysis.</returns>
        public static GenotypeCalculationResult Calculate(GenotypeCalculationInData inData, GenotypeCalculationParameters parameters)
        {
            // Only inData is checked; parameters is passed on to the per-region calculation
            // without a check.
            if (inData == null)
                throw new ArgumentNullException("inData");

            // CalculateGenotypes changes the histogram it is given and returns that same object,
            // so the result wraps the histogram read from inData.
            TheoreticalHistogram result = CalculateGenotypes(inData.TheoreticalHistogram, inData.SignalValues, inData.SignalToNoiseValues, inData.RealPeaks, inData.RealPeakLevel, parameters);

            return new GenotypeCalculationResult(result);
        }
        /// <summary>
        /// Calculates genotype and sets result only in the region level.
        /// </summary>
        /// <param name="polyRegion">It is a polymorphism or poly + indel region.</param>
        /// <param name="signalValues">Signal values.</param>
        /// <param name="signalToNoiseValues">Signal to noise histogram. It should be aligned to signalValues.</param>
        /// <param name="parameters">Genotype calculation parameters.</param>
        /// <returns></returns>
        public static List<GTAnalysisResult> CalculateGenotypesOnSingleRegion(ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, GenotypeCalculationParameters parameters)
        {
            // The constant sum path yields one GenotypeResult per polymorphic position plus one
            // region-wide scale factor, and every GTAnalysisResult gets that same factor.
            List<GenotypeResult> results;
            double scaleFactor = CalculateConstantSumGenotypeOnSingleRegion(polyRegion, signalValues, signalToNoiseValues, parameters, out results);
            List<GTAnalysisResult> outResults = new List<GTAnalysisResult>();

            foreach (GenotypeResult result in results)
            {
                outResults.Add(new GTAnalysisResult(result, scaleFactor));
            }

            return outResults;
        }

        /// <summary>
        /// Variable sum regions have no single region-wide scale factor, so each result is built
        /// with -1 in its place; their scaling comes per dispensation from the alternatives' own
        /// scale factors.
        /// </summary>
        public static List<GTAnalysisResult> CalculateGenotypeOnSingleRegion(VariableSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, GenotypeCalculationParameters parameters)
        {
            List<GenotypeResult> geneotypeResults = CalculateInDelGenotypeOnSingleRegion(polyRegion, signalValues, signalToNoiseValues, parameters);
            List<GTAnalysisResult> outResults = new List<GTAnalysisResult>();

            foreach (GenotypeResult genotypeResult in geneotypeResults)
            {
                outResults.Add(new GTAnalysisResult(genotypeResult, -1));
            }

            return outResults;
        }
        #endregion

        /// <summary>
        /// Calculates and sets histogram variable peaks and returns genotype.
        /// </summary>
        /// <param name="polyRegion">It is a polymorphism or poly + indel region.</param>
        /// <param name="signalValues">Signal values.</param>
        /// <param name="signalToNoiseValues">Signal to noise histogram. It should be aligned to signalValues.</param>
        /// <param name="parameters">Genotype calculation parameters.</param>
        /// <param name="genotypeResult"></param>
        /// <returns>Returns genotype.</returns>
        protected static double CalculateConstantSumGenotypeOnSingleRegion(ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters, out List<GenotypeResult> genotypeResult)
        {
            // The pattern and distance parts of the score are weighted equally; parameters is used
            // here only for the signal-to-noise adjustment.
            double patternWeight = 0.5;
            double distanceWeight = 0.5;
            
            double realPeakSum = polyRegion.GetPeakSum();

            double snAdjustedRealPeakSum;
            // The adjusted signal sum comes back through the out argument and is the reference
            // total that candidates are scaled against.
            PolymorphismCalculationAnalysis.GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out snAdjustedRealPeakSum);

            // Ratio of adjusted measured sum to the region's own peak sum, e.g. 18 / 12 = 1.5; it
            // is returned only when no best genotype is found.
            double scaleFactor = snAdjustedRealPeakSum / realPeakSum;

            // A zero ratio means no adjusted signal at all, so nothing can be scaled and the
            // analysis stops with an AnalysisException.
            if (scaleFactor == 0.0)
            {
                throw new AnalysisException(ExceptionMessages.ScaleFactorZero);
            }
            double calculatedScaleFactor;
            genotypeResult = FindBestMatchingGenotypes(signalValues,
                polyRegion, snAdjustedRealPeakSum, patternWeight, distanceWeight, polyRegion.TheoreticalAlternatives, out calculatedScaleFactor);

            // FindBestMatchingGenotypes leaves -1 when it finds no best genotype, and the ratio
            // computed above is returned instead.
            if (calculatedScaleFactor < 0)
                calculatedScaleFactor = scaleFactor;

            return calculatedScaleFactor;
        }

        protected static List<GenotypeResult> CalculateInDelGenotypeOnSingleRegion(VariableSumRegion inDelRegion, Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters)
        {
            double patternWeight = 0.5;
            double distanceWeight = 0.5;
            inDelRegion.GetPeakSum();

            double snAdjustedRealPeakSum;
            PolymorphismCalculationAnalysis.GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out snAdjustedRealPeakSum);

            TheoreticalAlternative[] theoreticalAlternatives=inDelRegion.TheoreticalAlternatives;
            GetCompensatedAndScaledTheoreticalAlternatives(theoreticalAlternatives);

            double calculatedScaleFactor;           

            // No region-wide ratio is formed on this path; only the genotype results are passed
            // back to the caller.
            List<GenotypeResult> genotypeResult = 
                FindBestMatchingGenotypes(signalValues, inDelRegion, snAdjustedRealPeakSum, patternWeight, distanceWeight, inDelRegion.TheoreticalAlternatives, out calculatedScaleFactor);

            return genotypeResult;
        }

        /// <summary>
        /// Calculates the genotype of every out of phase region that holds a polymorphism to
        /// analyze, from the region's part of the measured peaks, and sets the results on the
        /// region's polymorphisms. Works on the histogram given, which is returned.
        /// </summary>
        private static TheoreticalHistogram CalculateGenotypes(TheoreticalHistogram theoreticalHistogram, Histogram signalValues,
            Histogram signalToNoiseValues, int[] realPeaks, double realPeakLevel, GenotypeCalculationParameters parameters)
        {
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                OutOfPhaseRegion polyRegion = region as OutOfPhaseRegion;
                if (polyRegion == null)
                    continue;
                // The polymorphisms are collected in subsequence order, which is the order
                // SetResults later hands the genotype results to them.
                List<Polymorphism> polysOfTheRegion = new List<Polymorphism>();
                bool analyze = false;
                foreach (SubSequence subSequence in region.Sequence.SubSequences)
                {
                    Polymorphism polymorphism = subSequence as Polymorphism;
                    if (polymorphism != null)
                    {
                        polysOfTheRegion.Add(polymorphism);
                        analyze |= polymorphism.Analyze;
                    }
                }
                // One polymorphism with Analyze set is enough for the whole region to be
                // calculated.
                if (!analyze)
                    continue;

                // The scale of each dispensation (set on the dispensations by the scale and
                // drop-off step) becomes the scale of the alternatives there.
                foreach (TheoreticalAlternative alternative in polyRegion.TheoreticalAlternatives)
                {
                    // Position i of an alternative is taken to line up with dispensation i of the
                    // region.
                    for (int i = 0; i < alternative.Length; i++)
                        alternative.SetScaleFactor(i, polyRegion[i].GetScaleFactor());
                }

                // The region's slice of the run-wide histograms starts at its first dispensation,
                // so index 0 in every later method is that dispensation and lines up with
                // polyRegion[0].
                int start = polyRegion.GetDispensationStartPosition();
                Histogram regionSignalValues = signalValues.GetRange(start, polyRegion.Length);
                Histogram regionSignalToNoiseValues = signalToNoiseValues.GetRange(start, polyRegion.Length);
                // Any out of phase region that is not a ConstantSumRegion is cast to
                // VariableSumRegion; any other subtype would throw InvalidCastException here.
                List<GTAnalysisResult> results = polyRegion is ConstantSumRegion
                    ? CalculateGenotypesOnSingleRegion((ConstantSumRegion)polyRegion, regionSignalValues, regionSignalToNoiseValues, parameters)
                    : CalculateGenotypeOnSingleRegion((VariableSumRegion)polyRegion, regionSignalValues, regionSignalToNoiseValues, parameters);
                SetResults(results, polysOfTheRegion);
            }
            return theoreticalHistogram;
        }

        private static void SetResults(List<GTAnalysisResult> results, List<Polymorphism> polysOfTheRegion)
        {
            // Results and polymorphisms are paired by index; when the counts differ, the extra
            // entries on the longer side get no result.
            for (int i = 0; i < Math.Min(polysOfTheRegion.Count, results.Count); i++)
            {
                SetResult(polysOfTheRegion[i], results[i]);
            }
        }

        /// <summary>
        /// Finds the most matching genotype.
        /// </summary>
        /// <param name="polyRegion">It is a polymorphism or poly + indel region.</param>
        /// <param name="signalValues"></param>
        /// <param name="realPeakSum"></param>
        /// <param name="patternWeight"></param>
        /// <param name="distanceWeight"></param>
        /// <param name="calculatedScaleFactor">Output variable(out modifier).</param>
        /// <param name="theoreticalAlternatives"></param>
        /// <returns>Returns the most probable genotype.</returns>
        protected static List<GenotypeResult> FindBestMatchingGenotypes(Histogram signalValues, OutOfPhaseRegion polyRegion, double realPeakSum, double patternWeight, double distanceWeight, TheoreticalAlternative[] theoreticalAlternatives, out double calculatedScaleFactor)
        {
            // -1 stands for "no best genotype" and is replaced only once a best genotype is found
            // below.
            calculatedScaleFactor = -1.0;

            double localScaleFactor;
            int histogramLength = signalValues.Length;

            // One flag per dispensation of the region; a true flag marks a position that is
            // constant for the region and is left out of every score. It must have at least
            // signalValues.Length entries.
            List<bool> constantPeaksInRegion = polyRegion.GetConstantPeaksInRegion();

            KeyValuePair<string, TheoreticalAlternative> bestGenotype =
                new KeyValuePair<string, TheoreticalAlternative>();
            KeyValuePair<string, TheoreticalAlternative> secondBestGenotype =
                new KeyValuePair<string, TheoreticalAlternative>();

            double qDiff1stRound = 0.0; // Not to get blame by the code analyser
            double qDiff2ndRound = 0.0; // Not to get blame by the code analyser

            double bestScore = double.MaxValue;     // Not to get blame by the code analyser
            double secondBestScore = double.MaxValue;   // Not to get blame by the code analyser

            Dictionary<string, List<string>> genotypeAmbiguousPatternDict = new Dictionary<string, List<string>>();
            // Candidates built from the alternatives as given; they supply the normalizing peak
            // heights, and only this call records patterns shared by several allele pairs.
            Dictionary<string, TheoreticalAlternative> genotypes = GetAllGenotypes(ref genotypeAmbiguousPatternDict,
                polyRegion, theoreticalAlternatives);   

            TheoreticalAlternative[] compensatedAndNormalisedTheoreticalAlternatives = null;
            // The candidates that are actually scored come from the compensated and normalized
            // alternatives, so best and second best are taken from this set; the null dictionary
            // turns off ambiguity bookkeeping for this call.
            compensatedAndNormalisedTheoreticalAlternatives =
                PolymorphismCalculationAnalysis.GetCompensatedAndNormalizedTheoreticalAlternatives(theoreticalAlternatives);
           
            Dictionary<string, List<string>> dummy = null;

            Dictionary<string, TheoreticalAlternative> genotypesWithNormalizedSumPeakHight = GetAllGenotypes(ref dummy,
               polyRegion, compensatedAndNormalisedTheoreticalAlternatives);

            // For each variable position, the largest height any candidate reaches, floored at
            // 1.0: candidates at 0.5 and 2.0 give 2.0, candidates at 0.5 and 0.8 give 1.0.
            // Constant positions stay 0.
            double[] maxIdealPeakHeights = new double[histogramLength];

            // Normalize peaks the matches has been performed on, and update peak height 
            // details on the regionresults
            foreach (KeyValuePair<string, TheoreticalAlternative> genotype in genotypes)
            {
                for (int i = 0; i < histogramLength; i++)
                {
                    if (!constantPeaksInRegion[i])
                    {
                        maxIdealPeakHeights[i] = Math.Max(maxIdealPeakHeights[i], Math.Max(genotype.Value[i], 1.0));
                    }
                }
            }

            List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>> scoresAndGenotypes =
                new List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>>();

            foreach (KeyValuePair<string, TheoreticalAlternative> genotype in genotypesWithNormalizedSumPeakHight)
            {
                // Constant sum regions scale the signal by one ratio per candidate, e.g. adjusted
                // sum 12 over candidate peak sum 4 gives 3; NaN tells the evaluator to use the
                // candidate's per-dispensation scale factors instead.
                localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / genotype.Value.GetPeakSum() : double.NaN;
                double score = EvaluateGenotypeAgainstMeasuredValues(genotype.Value, signalValues,
                    constantPeaksInRegion, maxIdealPeakHeights,
                    patternWeight, distanceWeight, localScaleFactor);
                scoresAndGenotypes.Add(new ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>(score, genotype));
            }
            // Ascending order puts the lowest score, the closest match, first.
            scoresAndGenotypes.Sort(new ScoresAndGenotypesComparer());

            // With no candidates, both scores stay double.MaxValue and both genotypes stay default
            // with a null Value.
            if (scoresAndGenotypes.Count > 0)
            {
                bestScore = scoresAndGenotypes[0].Value1;
                bestGenotype = scoresAndGenotypes[0].Value2;

                // The runner-up is the first later entry whose genotype still differs from the
                // best once allele phase is ignored. If there is none, secondBestScore stays
                // double.MaxValue and the quality ratio becomes very large.
                ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> secondBest = GetSecondBestGenotype(scoresAndGenotypes);

                if (secondBest != null)
                {
                    secondBestScore = secondBest.Value1;
                    secondBestGenotype = secondBest.Value2;
                }
            }
            // Quality is second best score over best score, e.g. 0.10 / 0.02 = 5; a higher value
            // means a clearer call.
            qDiff1stRound = GetQDiff(bestScore, secondBestScore);

            // Per-position flags that GetConstantPeaks derives from the best and second best
            // candidates.
            List<bool> constantPeaksInSecondBestGenotype = PolymorphismCalculationAnalysis.GetConstantPeaks(
                bestGenotype.Value, secondBestGenotype.Value);

            bool newVariablePositionsAdded = false;
            // The position-by-position check runs only when both flag lists have the same length.
            // A region-variable position flagged constant for the pair triggers a rescoring, while
            // a region-constant position that is not flagged constant for the pair stops the
            // analysis with an AnalysisException.
            if (constantPeaksInRegion.Count == constantPeaksInSecondBestGenotype.Count)
            {// In case of InDel the 2 vectors are not equal
                for (int i = 0; i < constantPeaksInRegion.Count; i++)
                {
                    // Conversion of constant -> variable can not happen!
                    if (!constantPeaksInRegion[i] && constantPeaksInSecondBestGenotype[i])
                    {
                        newVariablePositionsAdded = true;
                    }
                    else if (constantPeaksInRegion[i] && !constantPeaksInSecondBestGenotype[i])
                    {// check InDel plus InDel not 'constant'
                        throw new AnalysisException(ExceptionMessages.NewVarPeaksInSecondRound);
                    }
                }
            }
            if (newVariablePositionsAdded)
            {
                // Both leading candidates are rescored using the pair's flags, which leaves out
                // the positions the pair flags as constant and can change the ratio between them.
                localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / bestGenotype.Value.GetPeakSum() : double.NaN; 
                bestScore = EvaluateGenotypeAgainstMeasuredValues(bestGenotype.Value, signalValues,
                    constantPeaksInSecondBestGenotype, maxIdealPeakHeights,
                    patternWeight, distanceWeight, localScaleFactor);

                localScaleFactor = polyRegion is ConstantSumRegion ? realPeakSum / secondBestGenotype.Value.GetPeakSum() : double.NaN;
                secondBestScore = EvaluateGenotypeAgainstMeasuredValues(secondBestGenotype.Value, signalValues,
                    constantPeaksInSecondBestGenotype, maxIdealPeakHeights,
                    patternWeight, distanceWeight, localScaleFactor);

                qDiff2ndRound = GetQDiff(bestScore, secondBestScore);
            }
            string genotypes1 = bestGenotype.Key;

            // The clearer of the two rounds counts, e.g. 1.5 from the first and 4.0 from the
            // second gives 4.0; without a second round its 0 never wins.
            double qDiff = Math.Max(qDiff1stRound, qDiff2ndRound);

            // Stays null unless the best candidate's string is a key in the ambiguity dictionary
            // filled by the first GetAllGenotypes call.
            List<string> ambiguousPatternsOfTheSecondSequence = null;
            if (bestGenotype.Value != null)
            {
                // A clone is scaled back to measured units by each dispensation's scale factor
                // (intensity 0.5 at scale 2.4 becomes 1.2) and is stored next to the unscaled best
                // candidate in the region results.
                TheoreticalAlternative clonedTA = (TheoreticalAlternative)bestGenotype.Value.Clone();

                for (int i = 0; i < clonedTA.Length; i++)
                {                    
                    clonedTA.SetIntensity(i, clonedTA.GetIntensity(i) * polyRegion[i].GetScaleFactor());
                }

                string key = bestGenotype.Value.ToString();
                if (genotypeAmbiguousPatternDict.ContainsKey(key))
                {
                    ambiguousPatternsOfTheSecondSequence = genotypeAmbiguousPatternDict[key];
                }

                polyRegion.RegionResults.Add(new VariablePositionRegionResult(bestGenotype.Value, clonedTA));

                // The reported scale factor relates the adjusted measured sum to the best
                // candidate's peak sum, e.g. 12 / 4 = 3.
                calculatedScaleFactor = realPeakSum / bestGenotype.Value.GetPeakSum();
            }
            // The best key holds one genotype per polymorphic position, joined with ", "; each
            // becomes its own GenotypeResult that shares the same quality, best score and
            // ambiguity list.
            List<string> genotypesList = GetGenotypeList(genotypes1);
            List<GenotypeResult> resultList = new List<GenotypeResult>();
            foreach (string genotype in genotypesList)
            {
                resultList.Add(new GenotypeResult(ambiguousPatternsOfTheSecondSequence, genotype, qDiff, bestScore));
            }
            
            return resultList;
        }
        
        /// <summary>
        /// Evaluates how well a theoretical alternative matches the measured signal.
        /// </summary>
        /// <param name="theoreticalAlternative">The theoretical alternative.</param>
        /// <param name="signalValues">The measured signal.</param>
        /// <param name="constantPeaksInRegion">Flags of the constant peaks; these are skipped.</param>
        /// <param name="maxIdealPeakHeights">The maximal ideal peak heights used for normalization.</param>
        /// <param name="patternWeight">The pattern weight to use on the match.</param>
        /// <param name="distanceWeight">The distance weight to use on the match.</param>
        /// <param name="localScaleFactor">The scale factor adjustment, or NaN to use the alternative's own scale factors.</param>
        /// <returns>Returns how well a theoretical alternative matches the measured signal.</returns>
        protected static double EvaluateGenotypeAgainstMeasuredValues(
            TheoreticalAlternative theoreticalAlternative,
            Histogram signalValues,

            List<bool> constantPeaksInRegion,
            double[] maxIdealPeakHeights,

            double patternWeight,
            double distanceWeight,
            double localScaleFactor)
        {
            int histogramLength = signalValues.Length;
            int actualHistogramLength = 0;
            double Sum = 0;
            double distance;
            double localScale;
            List<double> distances = new List<double>();
            List<double> maxHeights = new List<double>();

            // localScale converts the signal into theoretical units, using either the single
            // per-candidate ratio or, when that is NaN, the candidate's own factor at this
            // dispensation.
            for (int i = 0; i < histogramLength; i++)
            {
                localScale = double.IsNaN(localScaleFactor) ? theoreticalAlternative.GetScaleFactor(i)
                                                            : localScaleFactor;

                // Constant positions are skipped, so the distance and height lists hold only
                // variable positions; they stay aligned with each other but not with the histogram
                // index.
                if (!constantPeaksInRegion[i])
                {
                    // Heights are floored at 1 so that small peaks do not inflate the normalized
                    // error.
                    maxHeights.Add(Math.Max(maxIdealPeakHeights[i], 1));

                    distance = theoreticalAlternative[i] - (signalValues[i] / localScale);

                    distances.Add(distance);

                    Sum += distance;

                    actualHistogramLength++;
                }
            }

            // With no variable position this is 0/0 = NaN, but both scores below are guarded and
            // stay 0, so the final score is 0.
            double avgError = Sum / actualHistogramLength;     
            double distanceScore = 0;
            int j;

            // The distance score is the mean squared normalized error, so it penalizes any offset
            // between candidate and signal.
            if (distanceWeight > 0 && actualHistogramLength > 0)
            {
                for (j = 0; j < actualHistogramLength; j++)
                {
                    distanceScore += Math.Pow(distances[j] / maxHeights[j], 2);
                }

                distanceScore /= actualHistogramLength;
            }            

            double patternScore = 0;

            // The pattern score is the mean squared normalized deviation from the average error,
            // so a uniform offset cancels out and only the shape counts; it needs at least two
            // positions. With heights of 1, distances 0.2 and 0 give an average of 0.1, a distance
            // score of 0.02, a pattern score of 0.01 and, with both weights at 0.5, a final score
            // of 0.015.
            if (patternWeight > 0 && actualHistogramLength > 1)
            {
                for (j = 0; j < actualHistogramLength; j++)
                {
                    patternScore += Math.Pow((distances[j] - avgError) / maxHeights[j], 2);
                }
                patternScore /= (actualHistogramLength);
            }

            // Lower is better; a candidate that matches exactly scores 0.
            double finalScore = (patternScore * patternWeight) + (distanceScore * distanceWeight);

            return finalScore;
        }/* EvaluateGenotypeAgainstMeasuredValues */

        /// <summary>
        /// Builds every unordered allele pair, homozygous pairs included, as a 50/50 combination
        /// keyed by its genotype string; n alleles give n(n+1)/2 pairs, e.g. 3 alleles give 6.
        /// </summary>
        protected static Dictionary<string, TheoreticalAlternative> GetAllGenotypes(
            ref Dictionary<string, List<string>> genotypeAmbiguousPatternDict,
            OutOfPhaseRegion polyRegion,
            TheoreticalAlternative[] compensatedTheoreticalAlternatives)
        {
            Dictionary<string, TheoreticalAlternative> genotypes = new Dictionary<string, TheoreticalAlternative>();
            Dictionary<string, string> genotypePatternDict = new Dictionary<string, string>();
            int polyPositionsOfTheSequence = 0;

            List<TheoreticalAlternative> allelPeaks = new List<TheoreticalAlternative>();
            List<string> variablePositionsOfPatterns = new List<string>();
            List<Sequence> allelSequences = new List<Sequence>();

            foreach (TheoreticalAlternative theoreticalAlternative in compensatedTheoreticalAlternatives)
            {
                variablePositionsOfPatterns.Add(theoreticalAlternative.VariablePositions);
                allelSequences.Add(theoreticalAlternative.AlleleSequence);
                allelPeaks.Add(theoreticalAlternative);
                polyPositionsOfTheSequence = theoreticalAlternative.VariablePositions.Length > polyPositionsOfTheSequence
                    ? theoreticalAlternative.VariablePositions.Length : polyPositionsOfTheSequence;
            }


            int count = allelPeaks.Count;
            for (int i = 0; i < count; i++)
            {
                // j starts at i, so each pair is visited once and i == j gives the homozygous
                // genotype.
                for (int j = i; j < count; j++)
                {
                    bool unambiguousPattern = true;
                    TheoreticalAlternative theoreticalAlternative = new TheoreticalCombination(
                        allelPeaks[i], allelPeaks[j],
                        0.5,
                        0.5);

                    // The combination takes the first allele's scale factors, over
                    // allelPeaks[i].Length positions.
                    for (int k = 0; k < allelPeaks[i].Length; k++)
                    {
                        theoreticalAlternative.SetScaleFactor(k, allelPeaks[i].GetScaleFactor(k));
                    }

                    // Ambiguity is judged on this phase-free genotype: two pairs with the same
                    // pattern string but different genotypes cannot be told apart from the signal.
                    string rawGenotype = GenerateGenotype(allelSequences[i],
                        allelSequences[j],
                        false);

                    string str = theoreticalAlternative.ToString();
                    // A pattern seen before drops the current pair from the candidates, so only
                    // the first pair that produced the pattern is scored. When ambiguity is
                    // tracked and the genotypes differ, entries are added to the list kept under
                    // that pattern; the first time, that list is created holding the current
                    // genotype.
                    if (genotypePatternDict.ContainsKey(str))
                    {
                        if (genotypeAmbiguousPatternDict != null && genotypePatternDict[str] != rawGenotype)
                        {
                            if (!genotypeAmbiguousPatternDict.ContainsKey(str))
                            {
                                genotypeAmbiguousPatternDict.Add(str, new List<string>());
                                genotypeAmbiguousPatternDict[str].Add(rawGenotype);
                            }
                            genotypeAmbiguousPatternDict[str].Add(genotypePatternDict[str]);
                        }
                        unambiguousPattern = false;
                    }
                    else
                    {
                        genotypePatternDict.Add(str, rawGenotype);
                    }
                    if (unambiguousPattern)
                    {
                        // Keys keep allele phase across positions; Dictionary.Add throws if two
                        // distinct patterns ever yield the same key.
                        string sortedMutationPositions = GenerateGenotype(allelSequences[i], allelSequences[j], true);
                        genotypes.Add(sortedMutationPositions, theoreticalAlternative);
                    }                   
                }
            }
            return genotypes;
        }/* GetAllGenotypes */

        private static string GenerateGenotype(Sequence firstAllele, Sequence secondAllele, bool keepAlleleInfo)
        {
            // Positions are paired by index, so both alleles must have the same number of
            // subsequences.
            if (firstAllele.SubSequences.Count != secondAllele.SubSequences.Count)
            {
                throw new AnalysisException(ExceptionMessages.UnequalAlleles);
            }

            List<string> genotypes = new List<string>();

            string sequence1 = firstAllele.ToString();
            string sequence2 = secondAllele.ToString();

            // get the allele letter(s) one by one
            for (int i = 0; i < firstAllele.SubSequences.Count; i++)
            {
                SubSequence subSequenceAllele1 = firstAllele.SubSequences[i];
                SubSequence subSequenceAllele2 = secondAllele.SubSequences[i];

                // Analysing SNP 
                if (subSequenceAllele1 is SNP)
                {
                    // A SNP position becomes the two subsequences' text joined by "/", e.g. "A/G".
                    string geno = subSequenceAllele1.ToString() + "/" + subSequenceAllele2.ToString();
                    genotypes.Add(geno);
                }

                // Analysing Ins/Del
                else if (subSequenceAllele1 is InDel)
                {
                    // Each side of an InDel is written relative to the other side; subsequences
                    // that are neither SNP nor InDel add nothing to the genotype.
                    string geno = GetAlleleRepresentation(subSequenceAllele1.ToString(), subSequenceAllele2.ToString());
                    geno += '/';
                    geno += GetAlleleRepresentation(subSequenceAllele2.ToString(), subSequenceAllele1.ToString());

                    genotypes.Add(geno);
                }
            }

            // The positions are joined with ", ", and keepAlleleInfo decides whether allele phase
            // is kept while sorting.
            string sortedGenotypes = GetSortedGenotypes(genotypes, keepAlleleInfo);

            return sortedGenotypes;
        }

        /// <summary>
        /// Round trip through the ", " separated form that genotype keys use.
        /// </summary>
        private static string GetSortedGenotypes(string genotypes, bool keepAlleleConnection)
        {
            List<string> list = GetGenotypeList(genotypes);
          
            return GetSortedGenotypes(list, keepAlleleConnection);
        }

        private static string GetSortedGenotypes(List<string> genotypes, bool keepAlleleConnection)
        {

            StringBuilder result = new StringBuilder();

            if (genotypes.Count > 0)
            {
                bool alleleOrderHasBeenBroke = false;
                bool isFirstSNPPosition = false;

                // Each entry must look like "x/y" with both sides non-empty, because subs[1] and
                // the first characters are read.
                for (int i = 0; i < genotypes.Count; i++)
                {
                    string s = genotypes[i];
                    string[] subs = genotypes[i].Split('/');

                    // Homozygous entries are kept as they are.
                    if (subs[0] != subs[1])
                    {
                        // When phase is kept, only the first heterozygous entry whose alleles
                        // differ in their first character is sorted; whether that swapped it is
                        // remembered, and every later heterozygous entry is flipped the same way.
                        // "G/A, C/T" becomes "A/G, T/C", while without phase it becomes "A/G,
                        // C/T".
                        if (keepAlleleConnection)
                        {
                            if (!isFirstSNPPosition)
                            {
                                if (subs[0][0] != subs[1][0])
                                {
                                    s = SortGenotype(s, subs);
                                    alleleOrderHasBeenBroke = (genotypes[i] != s);
                                    isFirstSNPPosition = true;
                                }
                            }
                            else
                            {
                                s = alleleOrderHasBeenBroke ? (subs[1] + "/" + subs[0]) : (subs[0] + "/" + subs[1]);
                            }

                        }
                        else
                        {
                            s = SortGenotype(s, subs);
                        }
                    }

                    if (i > 0)
                    {
                        result.Append(", ");
                    }
                    result.Append(s);/* sortedGenotype */
                }/* for (...) */
            }

            return result.ToString();
        }

        private static string SortGenotype(string genotype, string[] alleleList)
        {
            // An allele starting with '-' moves after one that does not. Two alleles without '-'
            // are ordered by the culture-sensitive string.Compare and keep their order when equal.
            // Two '-' alleles, or a '-' only on the right, are left unchanged.
            if ((alleleList[0][0] == '-') && (alleleList[1][0] != '-'))
            {
                genotype = alleleList[1] + "/" + alleleList[0];
            }
            else if ((alleleList[0][0] != '-') && (alleleList[1][0] != '-'))
            {
                genotype = string.Compare(alleleList[0], alleleList[1]) < 1 ? (alleleList[0] + "/" + alleleList[1]) : (alleleList[1] + "/" + alleleList[0]);
            }
            return genotype;
        }

        /// <summary>
        /// An empty first allele is shown as a deletion string as long as the second allele, at
        /// least 1, so empty against "TT" uses GetDeletionString(2); otherwise the first allele is
        /// returned as it is.
        /// </summary>
        private static string GetAlleleRepresentation(string allele1, string allele2)
        {
            string subSeq = string.Empty;

            // Insertion!
            if (allele1.Length == 0)
            {
                int referenceLength = allele2.Length == 0 ? 0 : allele2.Length;
                subSeq += AnalysisUtils.GetDeletionString(Math.Max(1, referenceLength));
            }
            // Deletion or normal case!
            else if ((allele1.Length > 0))
            {
                subSeq += allele1;
            }
            return subSeq;
        }

        /// <summary>
        /// Scores from the equal positive weights used here are never negative. A positive best
        /// score gives the ratio, a perfect best with an imperfect runner-up gives double.MaxValue,
        /// and both zero gives 0, meaning no distinction.
        /// </summary>
        protected static double GetQDiff(double bestScore, double secondBestScore)
        {
            if (bestScore > 0)
            {
                return secondBestScore / bestScore;
            }
            else if ((bestScore == 0) && (secondBestScore > 0))
            {
                return double.MaxValue;
            }

            return 0;
        }

        /// <summary>
        /// Returns the second best, unambiguous genotype. If the second best is an
        /// ambiguous genotype, it is skipped. 
        /// </summary>
        /// <param name="sortedScoresAndGenotypes">
        /// A list of score-genotype value pairs sorted in ascending order based on score
        /// </param>
        /// <returns>The second best, unambiguous genotype</returns>
        private static ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> GetSecondBestGenotype(List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>> sortedScoresAndGenotypes)
        {
            // Keys are compared after each position is sorted on its own, so candidates that
            // differ only in allele phase count as the same genotype and are passed over; null is
            // returned when no other genotype exists.
            if (sortedScoresAndGenotypes.Count > 1)
            {
                KeyValuePair<string, TheoreticalAlternative> bestGenotype = sortedScoresAndGenotypes[0].Value2;

                string bestSortedGenotypes = GetSortedGenotypes(bestGenotype.Key, false);

                for (int i = 1; i < sortedScoresAndGenotypes.Count; i++)
                {
                    string iteratedSortedGenotypes = GetSortedGenotypes(sortedScoresAndGenotypes[i].Value2.Key, false);

                    if (iteratedSortedGenotypes != bestSortedGenotypes)
                    {
                        return sortedScoresAndGenotypes[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Splits on the exact ", " separator that GetSortedGenotypes writes; a string without it
        /// gives a one-element list.
        /// </summary>
        protected static List<string> GetGenotypeList(string genotypeString)
        {
            string[] list = genotypeString.Split(new string[] { ", " }, StringSplitOptions.None);
            return new List<string>(list);
        }
    }
}
