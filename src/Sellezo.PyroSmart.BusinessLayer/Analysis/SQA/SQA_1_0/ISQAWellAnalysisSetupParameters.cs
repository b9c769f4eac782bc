/*
 * Adds SQA settings to the general setup parameters: an integer QualityControlWindow, three
 * boolean switches and a KnownDisps integer array, each readable and writable.
 */
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	public interface ISQAWellAnalysisSetupParameters : IWellAnalysisSetupParameters
	{
		int QualityControlWindow { get; set; }

		bool Homopolymer { get; set; }

		bool MinusShiftCompensation { get; set; }

		bool PlusShiftCompensation { get; set; }

		int[] KnownDisps { get; set; }
	}
}
