/*
 * Reads and writes the two notes kept for each well in a run's info, matching well records by
 * their WellNr string. Both getters return string.Empty when no record matches or the matching
 * note is null, so callers never get null. Both setters go through GetOrAddWellInfo, which adds a
 * record named for the well only when no record matches.
 */
using System;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    /// <summary>
    /// The info note and the sample note of each well; a well with none has empty notes.
    /// </summary>
    public class RunInfoServices
    {
        public static string GetWellInfoNote(CRunInfo runInfo, string wellName)
        {
            CWellInfo wellInfo = FindWellInfo(runInfo, wellName);
            // A missing record and a record whose Note is null give the same result, so an empty
            // note cannot be told apart from an absent one.
            return wellInfo == null || wellInfo.Note == null ? string.Empty : wellInfo.Note;
        }

        public static string GetWellSampleNote(CRunInfo runInfo, string wellName)
        {
            CWellInfo wellInfo = FindWellInfo(runInfo, wellName);
            return wellInfo == null || wellInfo.SampleNote == null ? string.Empty : wellInfo.SampleNote;
        }

        public static void SetWellInfoNote(ref CRunInfo runInfo, string note, string wellName)
        {
            // The ref parameter is never reassigned; the note is written into the record held by
            // runInfo's collection.
            GetOrAddWellInfo(runInfo, wellName).Note = note;
        }

        public static void SetWellInfoSampleNote(ref CRunInfo runInfo, string sampleNote, string wellName)
        {
            GetOrAddWellInfo(runInfo, wellName).SampleNote = sampleNote;
        }

        private static CWellInfo FindWellInfo(CRunInfo runInfo, string wellName)
        {
            foreach (CWellInfo wellInfo in runInfo.WellInfoCollection)
            {
                // Ordinal, case-sensitive comparison; if several records share a name, the first
                // one in the collection wins.
                if (wellInfo.WellNr == wellName)
                {
                    return wellInfo;
                }
            }
            return null;
        }

        private static CWellInfo GetOrAddWellInfo(CRunInfo runInfo, string wellName)
        {
            CWellInfo wellInfo = FindWellInfo(runInfo, wellName);
            if (wellInfo == null)
            {
                // The new record is named only after it has been added.
                wellInfo = runInfo.WellInfoCollection.Add(new CWellInfo());
                wellInfo.WellNr = wellName;
            }
            return wellInfo;
        }
    }
}
