using System;
using System.Collections;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    /// <summary>
    /// The state of a run, new runs made from a run, and moving wells within a run.
    /// </summary>
    public class RunServices
    {
        /// <summary>
        /// A new run document with copies of the run's setup, info and plate layout and the run's
        /// assay type; it has no run data and no results.
        /// </summary>
        public static PyroSmartDO CopyRunSetupAndRunInfoFromRunToNewRun(CRun run)
        {
            PyroSmartDO pyroSmartDO = new PyroSmartDO();
            pyroSmartDO.Run.Type = run.Type;
            pyroSmartDO.Run.RunSetup = PyroSmartDOServices.Copy(run.RunSetup);
            pyroSmartDO.Run.RunInfo = PyroSmartDOServices.Copy(run.RunInfo);
            pyroSmartDO.Run.PlateLayout = PyroSmartDOServices.Copy(run.PlateLayout);
            return pyroSmartDO;
        }

        /// <summary>
        /// The state stored in the run; a run that has none is still being set up.
        /// </summary>
        public static RunState GetState(ref CRun run)
        {
            if (string.IsNullOrEmpty(run.Status))
            {
                return RunState.DoingSetup;
            }
            if (!Enum.IsDefined(typeof(RunState), run.Status))
            {
                throw new UnsupportedStateException(ExceptionMessages.UnsupportedRunStatus);
            }
            return (RunState)Enum.Parse(typeof(RunState), run.Status);
        }

        public static void SetStatus(ref CRun run, RunState state)
        {
            run.Status = state.ToString();
        }

        /// <summary>
        /// Drops everything the run holds for the removed wells and renames the kept wells: the
        /// i-th kept well (a well number in the from format) becomes well i in the to format. Well
        /// setups, well info, well data, analysis results and current analysis setups all follow.
        /// The plate layout is left to the caller.
        /// </summary>
        public static void RemoveWellsAndMoveRemainingWells(ref CRun run, int[] keptWells, int[] removedWells, PlateFormats from, PlateFormats to)
        {
            Dictionary<string, string> newNames = new Dictionary<string, string>();
            for (int i = 0; i < keptWells.Length; i++)
            {
                newNames[PlateFormat.WellName(from, keptWells[i])] = PlateFormat.WellName(to, i);
            }
            List<string> removed = new List<string>();
            foreach (int well in removedWells)
            {
                removed.Add(PlateFormat.WellName(from, well));
            }

            MoveWells(run.RunSetup.WellSetups.WellSetupCollection, newNames, removed, delegate(object o) { return ((CWellSetup)o).WellNr; }, delegate(object o, string name) { ((CWellSetup)o).WellNr = name; });
            MoveWells(run.RunInfo.WellInfoCollection, newNames, removed, delegate(object o) { return ((CWellInfo)o).WellNr; }, delegate(object o, string name) { ((CWellInfo)o).WellNr = name; });
            MoveWells(run.RunData.WellDataCollection, newNames, removed, delegate(object o) { return ((CWellData)o).WellNr; }, delegate(object o, string name) { ((CWellData)o).WellNr = name; });
            MoveWells(run.RunAnalysis.WellAnalysis.WellAnalysisMethodResultsCollection, newNames, removed, delegate(object o) { return ((WellAnalysisMethodResults)o).WellNr; }, delegate(object o, string name) { ((WellAnalysisMethodResults)o).WellNr = name; });
            MoveWells(run.RunAnalysis.CurrentWellSetup.CurrentWellAnalysisSetupCollection, newNames, removed, delegate(object o) { return ((CurrentWellAnalysisSetup)o).WellNr; }, delegate(object o, string name) { ((CurrentWellAnalysisSetup)o).WellNr = name; });
        }

        /// <summary>
        /// Each record is renamed or removed once, from its old name, so a new name that equals
        /// another kept well's old name is not moved twice.
        /// </summary>
        private static void MoveWells(ArrayList records, Dictionary<string, string> newNames, List<string> removed, Func<object, string> getWell, Action<object, string> setWell)
        {
            for (int i = records.Count - 1; i >= 0; i--)
            {
                string well = getWell(records[i]);
                if (removed.Contains(well))
                {
                    records.RemoveAt(i);
                }
                else if (newNames.ContainsKey(well))
                {
                    setWell(records[i], newNames[well]);
                }
            }
        }
    }
}
