/*
 * Splits one 96-well run into five run business objects that each use a 24-well plate layout. The
 * public entry point either copies a run from a file path or takes an IRun. It then calls
 * RemoveWellSetups five times, each time on a fresh factory copy, to keep a different group of
 * wells. RunServices moves each copy's kept wells into the 24-well format, and the copy's plate
 * layout is switched from 96 wells to 8 columns by 3 rows.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.BusinessLayer.Exceptions;
using Sellezo.PyroSmart.BusinessLayer.Properties;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class PyroSmartDataTransforms
    {
        public static IPyroSmartBO[] ConvertToPyretRunFile(string path)
        {
            // The factory copy is cast directly to IRun, so a file that does not hold a run object
            // throws InvalidCastException.
            IPyroSmartBO validationBO = PyroSmartBOFactory.Instance().Copy(path);
            IRun run = (IRun)validationBO;

            return ConvertToPyretRunFile(run);
        }

        public static IPyroSmartBO[] ConvertToPyretRunFile(IRun run)
        {
            // Result order is fixed: index 0 is the FirstQuarter selection, and 1 to 4 are the
            // four consecutive blocks of 24 wells.
            RunBO[] runBos = new RunBO[5];

            runBos[0] = (RunBO)PyroSmartDataTransforms.RemoveWellSetups(run, WellsToKeep.FirstQuarter);
            runBos[1] = (RunBO)PyroSmartDataTransforms.RemoveWellSetups(run, WellsToKeep.First24);
            runBos[2] = (RunBO)PyroSmartDataTransforms.RemoveWellSetups(run, WellsToKeep.Second24);
            runBos[3] = (RunBO)PyroSmartDataTransforms.RemoveWellSetups(run, WellsToKeep.Third24);
            runBos[4] = (RunBO)PyroSmartDataTransforms.RemoveWellSetups(run, WellsToKeep.Fourth24);

            // This will reset all the PlateLayouts and then set them to 24W stuff.

            for (int i = 0; i < 5; i++)
            {
                // Clearing the 96-well layout and setting 8 columns by 3 rows on the 24-well one
                // gives each copy 24 positions.
                runBos[i].PyroSmartDO.Run.PlateLayout.__PlateLayout_96Wells = null;
                runBos[i].PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Columns = 8;
                runBos[i].PyroSmartDO.Run.PlateLayout.PlateLayout_24Wells.Rows = 3;
            }

            return runBos;
        }

        private static IRun RemoveWellSetups(IRun run, WellsToKeep keepOption)
        {
            // Works on a factory copy, so the caller's run is not altered here; the same input run
            // is copied once per call.
            IRun newRun = (IRun)PyroSmartBOFactory.Instance().Copy(run);

            List<int> removeWells = new List<int>();
            List<int> removeRows = new List<int>();
            
            // Indices 0 to 95 cover the 96 wells, and each index lands in exactly one list: wells
            // the selection keeps go into removeRows and the rest into removeWells.
            for (int i = 0; i <= 95; i++)
            {
                switch (keepOption)
                {
                    case WellsToKeep.FirstQuarter:
                        // The && conditions bind before ||, so this drops 8–11, 20–23 and 32
                        // upward. It keeps 0–7, 12–19 and 24–31, which is 24 wells; for example,
                        // 10 is dropped, 15 is kept and 32 is dropped.
                        if (i < 12 && i > 7 || (i < 24 && i > 19 || i > 31))
                        {
                            removeWells.Add(i);
                        }
                        else
                        {
                            removeRows.Add(i);
                        }
                        break;
                    case WellsToKeep.First24:
                        // The block options each keep 24 consecutive indices: First24 keeps 0–23,
                        // Second24 24–47, Third24 48–71 and Fourth24 72–95.
                        if (i > 23)
                        {
                            removeWells.Add(i);
                        }
                        else
                        {
                            removeRows.Add(i);
                        }
                        break;
                    case WellsToKeep.Second24:
                        if (i < 24 || i > 47)
                        {
                            removeWells.Add(i);
                        }
                        else
                        {
                            removeRows.Add(i);
                        }
                        break;
                    case WellsToKeep.Third24:
                        if (i < 48 || i > 71)
                        {
                            removeWells.Add(i);
                        }
                        else
                        {
                            removeRows.Add(i);
                        }
                        break;
                    case WellsToKeep.Fourth24:
                        if (i < 72)
                        {
                            removeWells.Add(i);
                        }
                        else
                        {
                            removeRows.Add(i);
                        }
                        break;
                    default:
                        // Any other WellsToKeep value throws TransformPyroSmartDOException.
                        throw new TransformPyroSmartDOException(ExceptionMessages.InvalidTransformOption);
                }
            }

            CRun dORun = ((RunBO)newRun).PyroSmartDO.Run;
            removeRows.Sort();
            removeWells.Sort();
            // Passes the kept and dropped index arrays, with the source and target plate formats,
            // to RunServices, which edits the copy's CRun through the ref local.
            RunServices.RemoveWellsAndMoveRemainingWells(ref dORun, removeRows.ToArray(), removeWells.ToArray(), PlateFormats.Format_96Wells, PlateFormats.Format_24Wells);
            return newRun;
        }

        /// <summary>
        /// Selects which 24 of the 96 wells a converted run keeps; the member order matches the
        /// result array.
        /// </summary>
        private enum WellsToKeep : int
        {
            FirstQuarter, First24, Second24, Third24, Fourth24
        };
    }
}
