using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    /// <summary>
    /// The well setups and the instrument setup of a run setup. A well is active when it has a
    /// well setup; each well has its own copy, which names the well.
    /// </summary>
    public class RunSetupServices
    {
        /// <summary>
        /// Puts a copy of the document's well setup on the well, in place of the one it had.
        /// </summary>
        public static void AddWellSetup(ref PyroSmartDO run, PyroSmartDO wellSetupDO, string wellName)
        {
            CWellSetup wellSetup = PyroSmartDOServices.Copy(wellSetupDO.WellSetup);
            wellSetup.WellNr = wellName;
            CWellSetupCollection wellSetups = run.Run.RunSetup.WellSetups.WellSetupCollection;
            CWellSetup old = FindWellSetup(run.Run.RunSetup, wellName);
            if (old != null)
            {
                wellSetups[wellSetups.IndexOf(old)] = wellSetup;
            }
            else
            {
                wellSetups.Add(wellSetup);
            }
        }

        /// <summary>
        /// Whether a well other than wellNr has a well setup with this name and dispensation order.
        /// </summary>
        public static bool ExistsWellSetup(CRunSetup runSetup, string name, string dispensationOrder, int wellNr)
        {
            foreach (CWellSetup wellSetup in runSetup.WellSetups.WellSetupCollection)
            {
                if (!IsWell(wellSetup.WellNr, wellNr) && wellSetup.Name == name && wellSetup.DispensationOrder == dispensationOrder)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether a well other than wellNr has a well setup with this name and another
        /// dispensation order.
        /// </summary>
        public static bool ExistsWellSetupWithOtherDispensationOrder(CRunSetup runSetup, string name, string dispensationOrder, int? wellNr)
        {
            foreach (CWellSetup wellSetup in runSetup.WellSetups.WellSetupCollection)
            {
                if (!IsWell(wellSetup.WellNr, wellNr) && wellSetup.Name == name && wellSetup.DispensationOrder != dispensationOrder)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The numbers of the wells that have a well setup, in the given plate format, ascending.
        /// </summary>
        public static int[] GetActiveWells(CRunSetup runSetup, PlateFormats plateFormat)
        {
            List<int> wells = new List<int>();
            foreach (CWellSetup wellSetup in runSetup.WellSetups.WellSetupCollection)
            {
                wells.Add(PlateFormat.WellNumber(plateFormat, wellSetup.WellNr));
            }
            wells.Sort();
            return wells.ToArray();
        }

        public static bool IsActiveWell(CRunSetup runSetup, string wellName)
        {
            return FindWellSetup(runSetup, wellName) != null;
        }

        public static void RemoveWellSetup(ref CRunSetup runSetup, string wellName)
        {
            runSetup.WellSetups.WellSetupCollection.Remove(FindWellSetup(runSetup, wellName));
        }

        /// <summary>
        /// Puts a copy of the instrument setup in the run setup, in place of the one it had.
        /// </summary>
        public static void AddInstrumentSetup(ref CRunSetup runSetup, CInstrumentSetup instrumentSetup)
        {
            runSetup.InstrumentSetup = PyroSmartDOServices.Copy(instrumentSetup);
        }

        internal static CWellSetup FindWellSetup(CRunSetup runSetup, string wellName)
        {
            if (runSetup.__WellSetups == null)
            {
                return null;
            }
            foreach (CWellSetup wellSetup in runSetup.WellSetups.WellSetupCollection)
            {
                if (wellSetup.WellNr == wellName)
                {
                    return wellSetup;
                }
            }
            return null;
        }

        /// <summary>
        /// A run setup does not know its plate format, so a well number is taken as the well of
        /// that number on either plate.
        /// </summary>
        private static bool IsWell(string wellName, int? wellNr)
        {
            if (wellNr == null)
            {
                return false;
            }
            foreach (PlateFormats format in new PlateFormats[] { PlateFormats.Format_24Wells, PlateFormats.Format_96Wells })
            {
                if (wellNr < PlateFormat.NrRows(format) * PlateFormat.NrColumns(format) && PlateFormat.WellName(format, wellNr.Value) == wellName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
