using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// This Method result should be returned from analysis methods where the number 
    /// of sites that should be analyzed vary.
    /// </summary>
    public abstract class VariablePositionAnalysisMethodResult: BaseAnalysisMethodResult
    {
        /// <summary>
        /// Gets the calculated site qualities.
        /// </summary>
        public abstract List<Quality> GetSiteQualites();
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public VariablePositionAnalysisMethodResult()
        {
        }
        
        /// <summary>
        /// Calculates a total quality.
        /// </summary>
        /// <param name="overallQuality">The overall quality</param>
        /// <param name="qualities">The qualities of the analyzed sites.</param>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The
        /// maximum number of checked or failed sites allowed if the total
        /// quality should be passed.</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximum
        /// number of failed sites allowed if the total quality should be
        /// checked but not failed.</param>
        /// <returns>The total quality.</returns>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality,
                                              List<Quality> qualities,
                                              int maximalNrCheckedOrFailedForPassedQuality,
                                              int maximalNrFailedForCheckedQuality)
        {
            // Combines site qualities into one verdict; a non-null overall quality overrides all
            // sites.
            AnalysisQuality totalQuality = new AnalysisQuality();
            
            if (overallQuality != null)
            {
                 return overallQuality.Quality;
            }
            
            int nrOfPassedQualities = 0;
            int nrOfCheckedQualities = 0;
            int nrOfFailedQualities = 0;
            int nrOfNANQualities = 0;
            
            foreach (Quality qual in qualities)
            {
                switch (qual)
                {
                    case Quality.Passed:
                        nrOfPassedQualities++;
                        break;
                    case Quality.Checked:
                        nrOfCheckedQualities++;
                        break;
                    case Quality.Error:
                    case Quality.Failed:
                        nrOfFailedQualities++;
                        break;
                    case Quality.NotAnalyzed:
                        nrOfNANQualities++;
                        break;
                    case Quality.Aborted:
                        // One Aborted site aborts the total at once, even after others have been
                        // counted.
                        return Quality.Aborted;
                }
            }
            // NotAnalyzed sites are ignored when deciding Passed, Checked or Failed; Error counts
            // as Failed.
            if (nrOfPassedQualities + nrOfCheckedQualities + nrOfFailedQualities > 0)
            {
                // Example with limits 1 and 0: one Checked site passes; two Checked give Checked;
                // one Failed plus one Checked give Failed.
                if (nrOfCheckedQualities + nrOfFailedQualities > maximalNrCheckedOrFailedForPassedQuality)
                {
                    if( nrOfFailedQualities > maximalNrFailedForCheckedQuality )
                    {
                        totalQuality.AddQuality(Quality.Failed);
                    }
                    else
                    {
                        totalQuality.AddQuality(Quality.Checked);    
                    }
                }
                else
                {
                    totalQuality.AddQuality(Quality.Passed);
                }
            }
            else
            {
                // With no counted sites, all NotAnalyzed (including an empty list) gives
                // NotAnalyzed; anything else, such as unlisted quality values, gives NoResult.
                if (nrOfNANQualities == qualities.Count)
                {
                    totalQuality = new AnalysisQuality(Quality.NotAnalyzed);
                }
                else
                {
                    totalQuality = new AnalysisQuality(Quality.NoResult);
                }
            }
            return totalQuality.Quality;
        }
        
        /// <summary>
        /// Calculates a total quality.
        /// </summary>
        /// <param name="maximalNrCheckedOrFailedForPassedQuality">The
        /// maximum number of checked or failed sites allowed if the total
        /// quality should be passed.</param>
        /// <param name="maximalNrFailedForCheckedQuality">The maximum
        /// number of failed sites allowed if the total quality should be
        /// checked but not failed.</param>
        /// <returns>The total quality.</returns>
        public Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality,
                                       int maximalNrFailedForCheckedQuality)
        {
            // Uses this result's overall quality, so a set overall quality overrides the per-site
            // ratings.
            List<Quality> qualities = GetSiteQualites();
            return GetTotalQuality(this.m_overallQuality, qualities, 
                maximalNrCheckedOrFailedForPassedQuality, 
                maximalNrFailedForCheckedQuality);
        }
    }
}
