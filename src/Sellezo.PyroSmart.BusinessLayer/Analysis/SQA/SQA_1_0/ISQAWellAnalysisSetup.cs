/*
 * Joins the well setup and SQA parameter contracts, and adds a get and a set for the short disp
 * order string.
 */
using System;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	public interface ISQAWellAnalysisSetup: IWellAnalysisSetup, ISQAWellAnalysisSetupParameters
	{
		void SetShortDispOrder(string shortDispOrder);
		String GetShortDispOrder();
	}
}
