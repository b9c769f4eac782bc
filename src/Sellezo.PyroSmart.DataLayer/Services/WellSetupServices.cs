/*
 * Static helpers that create a well setup, fill its descriptive text fields and report whether it
 * holds an analysis setup of a given type and, optionally, a given version.
 */
using System;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    public class WellSetupServices
    {
        public WellSetupServices()
        {
        }

        /// <summary>
        /// CreatedDate is stamped with local time from DateTime.Now. Every other member keeps what
        /// the CWellSetup constructor gives it.
        /// </summary>
        public static CWellSetup CreateWellSetup()
        {
            CWellSetup newWellSetup = new CWellSetup();
            newWellSetup.CreatedDate = DateTime.Now;
            return (newWellSetup);
        }

        /// <summary>
        /// Overwrites four members of the passed object, and the reference itself is never
        /// reassigned. A null wellSetup throws NullReferenceException at the first assignment.
        /// </summary>
        public static void SetDataToWellSetup(ref CWellSetup wellSetup, string name, string createdBy, string dispensationOrder, string note)
        {
            wellSetup.CreatedBy = createdBy;
            wellSetup.DispensationOrder = dispensationOrder;
            wellSetup.Name = name;
            wellSetup.Note = note;
        }

        /// <summary>
        /// A linear scan that returns true at the first entry whose Major, Minor and Type all
        /// match. Type uses string ==, which is ordinal and case-sensitive, and an empty collection
        /// yields false.
        /// </summary>
        public static bool HasTheWellSetupAWellAnalysisSetup(CWellSetup wellSetup, string type, int majorVersion, int minorVersion)
        {
            bool ret = false;

            for (int i = 0; i < wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++)
            {
                if (wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Major == majorVersion &&
                    wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Minor == minorVersion &&
                    wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Type == type)
                {
                    ret = true;
                    return (ret);
                }
            }
            return (ret);
        }

        /// <summary>
        /// Matches on Type alone, so any version counts. Entries of type "X" at 1.0 and at 2.0 both
        /// satisfy a query for "X".
        /// </summary>
        public static bool HasTheWellSetupAWellAnalysisSetup(CWellSetup wellSetup, string type)
        {
            bool ret = false;

            for (int i = 0; i < wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection.Count; i++)
            {
                if (wellSetup.WellAnalysisSetups.WellAnalysisSetupCollection[i].Type == type)
                {
                    ret = true;
                    return (ret);
                }
            }
            return (ret);
        }
    }
}
