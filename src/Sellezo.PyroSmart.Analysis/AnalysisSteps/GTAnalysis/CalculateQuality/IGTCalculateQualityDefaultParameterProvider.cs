using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    /// <summary>
    /// Supplies the default thresholds that turn qDiff and best-score values into genotype quality
    /// calls.
    /// </summary>
    public interface IGTCalculateQualityDefaultParameterProvider : IVariablePositionCalculateQualityDefaultParameterProvider
    {
		/// <summary>
		///  Q-diff: Declare Q-Value ranges, for genotyping stringency, in the 2 following dimensions:
		///  Stringency
		///  ScoreQ
		///  DiffQ
		/// </summary>
		/// <remarks>
		/// The following table shows the linear interpolation between Stringency limit factors and Q-Values
		/// 
		///		................................|.....................	StringencyLevel
		///	Q-score	Lo   		from	to		LimitFactor		100 / LimitFactor	Step
		///					0.0		0.4		0.0   			infinite/noSolution
		///					0.0		0.4		0.1   			1000 / 10000K       
		///					2.0		2.5		0.2						500 			
		///					2.0		2.5		0.3						333 
		///					2.0		2.5		0.4						250 
		///					2.0		2.5		0.5						200 
		///					2.0		2.5		0.6						167 			
		///					2.0		2.5		0.7						143 			
		///					2.0		2.5		0.8						125 
		///					2.0		2.5		0.9						111 
		///					2.0		2.5		1.0						100 
		///					2.9		3.7		1.1						 91 
		///					3.3		4.5		1.2						 83 
		///					3.7		5.3		1.3						 77 
		///	Q-score	Up   		4.1		6.1		1.4						 71 
		///					4.5		7.0		1.5						 67 
		///					4.9		7.8		1.6						 63 
		///					5.3		8.6		1.7						 59 
		///					5.7		9.4		1.8						 56 
		///					6.0	   10.2		1.9						 53 
		///					6.3	   11.0		2.0						 50 
		///					6.6	   11.8		2.1						 48 
		///					6.9	   12.6		2.2						 46 			
		///					7.2	   13.4		2.3						 44 
		///					7.5	   14.2		2.4						 43 			
		///					7.8	   15.0		2.5						 42 
		///					8.1	   15.8		2.6						 38 			
		///					8.4	   16.6		2.7						 37 
		/// </remarks>
		ValuePair<double, double> QDiffLimits { get; }

		/// <summary>
		///  Q-score: Declare Q-Value ranges, for genotyping stringency, in the 2 following dimensions:
		///  Stringency
		///  ScoreQ
		///  DiffQ
		/// </summary>
		/// <remarks>
		/// The following table shows the linear interpolation between Stringency limit factors and Q-Values
		/// 
		///		................................|.....................	StringencyLevel
		///	Q-score	Lo   		from	to		LimitFactor		100 / LimitFactor	Step
		///					0.0	    0.4		0.0   			infinite/noSolution 		
		///					0.0	    0.4		0.1   			1000 / 10000K       
		///					2.0	    2.5		0.2						500 			
		///					2.0	    2.5		0.3						333 
		///					2.0	    2.5		0.4						250 
		///					2.0	    2.5		0.5						200 
		///					2.0	    2.5		0.6						167 			
		///					2.0	    2.5		0.7						143 			
		///					2.0	    2.5		0.8						125 
		///					2.0	    2.5		0.9						111 
		///					2.0	    2.5		1.0						100 
		///					2.1	    3.1		1.1						 91 
		///					2.2	    3.7		1.2						 83 
		///					2.3	    4.3		1.3						 77 
		///	Q-score	Up   		2.4	    4.9		1.4						 71 
		///					2.5		5.5		1.5						 67 
		///					2.6		6.1		1.6						 63 
		///					2.7		6.7		1.7						 59 
		///					2.8		7.3		1.8						 56 
		///					2.9		7.9		1.9						 53 
		///					3.0		8.5		2.0						 50 
		///					3.1		9.1		2.1						 48 
		///					3.2		9.7		2.2						 46 			
		///					3.3		10.3	2.3					 	 44 
		///					3.4		10.9	2.4						 43 			
		///					3.5		11.5	2.5						 42 
		///					3.6		12.1	2.6						 38 			
		///					3.7		12.7	2.7						 37 
		/// </remarks>
		ValuePair<double, double> QScoreLimits { get; }

		/// <remarks>
		/// The following table shows the linear interpolation between Stringency limit factors and Q-Values
		/// 
		/// Named values are: Q-diff ScoreLimit Q-Value ; BoundaryLimitFactor ; 
		/// </remarks>
        List<double> GenotypingStringencyFactors { get; }

        /// <summary>
        /// Control of the strictness of the genotype quality calfulation. 
        ///     Lenient,
        ///     Balanced,
        ///     Stringent,
        ///     ToughAsNails,
        /// </summary>
        StringencyValue GenotypeQualityStringencyLevel {get;}
    }
}
