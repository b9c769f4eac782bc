/*
 * Offers static helpers that write and read a CRunData as a run goes on. Each environment series
 * keeps its values and its timestamps in two parallel arrays. Append grows both arrays by one
 * element per sample, so index i of both arrays belongs to the same sample. Well data is found by
 * a linear search on WellNr. Writers create a well's data on first use through GetOrAddWellData,
 * while readers use FindWellData and test the double-underscore fields, so reading adds nothing. A
 * well's dispensations are a string of substance letters plus a parallel array of moments, and the
 * readers filter both the same way to keep them aligned.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.Exceptions;
using Sellezo.PyroSmart.DataLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.DataLayer.Services
{
    /// <summary>
    /// The data recorded during a run: instrument, events, environment series, the picture
    /// timestamps and per well the dispensations, intensities and peak characteristics. Readers
    /// give empty arrays for a well without data, except the peak characteristics, which are null
    /// (arrays) or NaN (single values) until the pyrogram is characterised.
    /// </summary>
    public class RunDataServices
    {
        /// <summary>
        /// The substances a well can be dispensed: the four nucleotides, enzyme (E) and substrate (S).
        /// </summary>
        private const string Substances = "ACGTES";

        #region Run

        /// <summary>
        /// Starts new run data on the run: the instrument and the start date.
        /// </summary>
        public static void CreateNewRunData(ref CRun run, string instrumentName, string serialNumber, string ipNumber, SystemType instrumentType, DateTime startDate)
        {
            // Replaces any run data the run already had, so call this before adding events,
            // samples or dispensations.
            run.RunData = new CRunData();
            run.RunData.Instrument.Name = instrumentName;
            run.RunData.Instrument.SerialNumber = serialNumber;
            run.RunData.Instrument.IPNumber = ipNumber;
            run.RunData.Instrument.InstrumentType = ToInstrumentType(instrumentType);
            // The start date is stored as text made by StringDate, not as a DateTime.
            run.RunData.StartDate = StringDate.ToString(startDate);
        }

        /// <summary>
        /// How a run ended; a run with no termination stored ended normally.
        /// </summary>
        public static RunTerminated ToRunTerminated(string termination)
        {
            // Null or empty text maps to Normal.
            if (string.IsNullOrEmpty(termination))
            {
                return RunTerminated.Normal;
            }
            // Enum.Parse is case-sensitive and throws ArgumentException for text that is neither a
            // member name nor a number.
            return (RunTerminated)Enum.Parse(typeof(RunTerminated), termination);
        }

        public static SystemType ToInstrumentType(string instrumentType)
        {
            if (string.IsNullOrEmpty(instrumentType))
            {
                return SystemType.None;
            }
            // IsDefined with a string matches member names only, exactly as written. Numeric text
            // and names in a different case therefore throw UnsupportedStateException here.
            if (!Enum.IsDefined(typeof(SystemType), instrumentType))
            {
                throw new UnsupportedStateException(ExceptionMessages.UnsupportedInstrumentType);
            }
            return (SystemType)Enum.Parse(typeof(SystemType), instrumentType);
        }

        public static string ToInstrumentType(SystemType instrumentType)
        {
            // Gives the member name, which is the form the string overload reads back.
            return instrumentType.ToString();
        }

        #endregion

        #region Environment data

        public static void AddBlockTemperature(ref CRunData runData, double value, long timeStamp)
        {
            // Each Add method appends one sample to the values and the timestamps together. The
            // two arrays keep equal lengths as long as samples are only added through these
            // methods.
            AddEnvironmentData(runData.BlockTemperature, value, timeStamp);
        }

        public static void AddEnvironmentTemperature(ref CRunData runData, double value, long timeStamp)
        {
            AddEnvironmentData(runData.EnvironmentTemperature, value, timeStamp);
        }

        public static void AddMixerSpeed(ref CRunData runData, double value, long timeStamp)
        {
            AddEnvironmentData(runData.MixerSpeed, value, timeStamp);
        }

        public static void AddPressure(ref CRunData runData, double value, long timeStamp)
        {
            AddEnvironmentData(runData.Pressure, value, timeStamp);
        }

        /// <summary>
        /// Adds a process chamber lid temperature.
        /// </summary>
        public static void AddChamberLidTemperatureTemperature(ref CRunData runData, double value, long timeStamp)
        {
            // Stores the sample in the ProcessChamberLidTemperature series, which
            // GetProcessChamberLidTemperature reads.
            AddEnvironmentData(runData.ProcessChamberLidTemperature, value, timeStamp);
        }

        public static void AddCoolerTemperature(ref CRunData runData, double value, long timeStamp)
        {
            AddEnvironmentData(runData.CoolerTemperature, value, timeStamp);
        }

        public static void GetBlockTemperature(CRunData runData, out double[] values, out long[] timeStamps)
        {
            // Each Get method reads the field, so a series that was never recorded gives two empty
            // arrays and stays absent.
            GetEnvironmentData(runData.__BlockTemperature, out values, out timeStamps);
        }

        public static void GetEnvironmentTemperature(CRunData runData, out double[] values, out long[] timeStamps)
        {
            GetEnvironmentData(runData.__EnvironmentTemperature, out values, out timeStamps);
        }

        public static void GetMixerSpeed(CRunData runData, out double[] values, out long[] timeStamps)
        {
            GetEnvironmentData(runData.__MixerSpeed, out values, out timeStamps);
        }

        public static void GetPressure(CRunData runData, out double[] values, out long[] timeStamps)
        {
            GetEnvironmentData(runData.__Pressure, out values, out timeStamps);
        }

        public static void GetCoolerTemperature(CRunData runData, out double[] values, out long[] timeStamps)
        {
            GetEnvironmentData(runData.__CoolerTemperature, out values, out timeStamps);
        }

        public static void GetProcessChamberLidTemperature(CRunData runData, out double[] values, out long[] timeStamps)
        {
            GetEnvironmentData(runData.__ProcessChamberLidTemperature, out values, out timeStamps);
        }

        private static void AddEnvironmentData(CEnvironmentData data, double value, long timeStamp)
        {
            // Each call copies the whole array into a new one, so recording n samples copies on
            // the order of n squared elements in total.
            data.Values = Append(data.Values, value);
            data.TimeStamps = Append(data.TimeStamps, timeStamp);
        }

        private static void GetEnvironmentData(CEnvironmentData data, out double[] values, out long[] timeStamps)
        {
            // The stored arrays are returned as they are, not copied, so writing into them changes
            // the run data.
            values = data == null || data.Values == null ? new double[0] : data.Values;
            timeStamps = data == null || data.TimeStamps == null ? new long[0] : data.TimeStamps;
        }

        #endregion

        #region Events

        /// <summary>
        /// Stores an event. Only the event types and severities a run file knows can be stored; a
        /// warning is stored with severity Error, which reads back as a warning.
        /// </summary>
        public static void AddEvent(ref CRunData runData, string message, long timeStamp, EventType type, EventSeverity severity)
        {
            RunEvent runEvent = new RunEvent();
            runEvent.Message = message;
            runEvent.Timestamp = timeStamp;
            // The event is filled in fully before it is added. An unsupported type or severity
            // therefore throws without storing anything.
            switch (type)
            {
                case EventType.Assay: runEvent.Type = RunEventTypeST.Assay; break;
                case EventType.Error: runEvent.Type = RunEventTypeST.Error; break;
                case EventType.UserAction: runEvent.Type = RunEventTypeST.UserAction; break;
                case EventType.Info: runEvent.Type = RunEventTypeST.Info; break;
                case EventType.Warning: runEvent.Type = RunEventTypeST.Warning; break;
                default: throw new AddRunDataException(ExceptionMessages.AttemptToAddUnsupportedEvents);
            }
            switch (severity)
            {
                case EventSeverity.Warning: runEvent.Severity = RunEventSeverityST.Error; break;
                case EventSeverity.HighPriority: runEvent.Severity = RunEventSeverityST.High; break;
                case EventSeverity.Informational: runEvent.Severity = RunEventSeverityST.Info; break;
                case EventSeverity.LowPriority: runEvent.Severity = RunEventSeverityST.Low; break;
                default: throw new AddRunDataException(ExceptionMessages.UnsupportedSeverityValue);
            }
            // Appended at the end, so events keep the order in which they were added.
            runData.RunEvents.RunEventCollection.Add(runEvent);
        }

        #endregion

        #region Dispensations

        public static void AddDispensation(ref CRunData runData, long timeStamp, char substance, string well)
        {
            // The test is case-sensitive. 'A' passes, while 'a' or 'N' throws before any well data
            // is created.
            if (Substances.IndexOf(substance) < 0)
            {
                throw new AddRunDataException(ExceptionMessages.UnsupportedDispensationCharacter);
            }
            CWellData wellData = GetOrAddWellData(runData, well);
            // Appending to a null order gives a string of just this letter. Character i of
            // DispensationOrder was dispensed at DispensationMoments[i].
            wellData.DispensationOrder += substance;
            wellData.DispensationMoments = Append(wellData.DispensationMoments, timeStamp);
        }

        /// <summary>
        /// Removes, in every well, the dispensations made after endTime.
        /// </summary>
        public static void RemoveDispensations(ref CRunData runData, long endTime)
        {
            // Rebuilds every well keeping only the dispensations at or before endTime. For
            // example, order "ESAC" with moments {10,20,30,40} and endTime 30 becomes "ESA" with
            // {10,20,30}.
            foreach (CWellData wellData in runData.WellDataCollection)
            {
                string order = string.Empty;
                List<long> moments = new List<long>();
                // The loop length comes from the moments array, and the same index is used to read
                // DispensationOrder.
                for (int i = 0; i < Length(wellData.DispensationMoments); i++)
                {
                    if (wellData.DispensationMoments[i] <= endTime)
                    {
                        order += wellData.DispensationOrder[i];
                        moments.Add(wellData.DispensationMoments[i]);
                    }
                }
                // A well left with no dispensations gets an empty string and an empty array, not
                // null.
                wellData.DispensationOrder = order;
                wellData.DispensationMoments = moments.ToArray();
            }
        }

        /// <summary>
        /// The nucleotides dispensed in the well, in order, without enzyme and substrate.
        /// </summary>
        public static char[] GetDispensationOrder(CRunData runData, string well)
        {
            List<char> order = new List<char>();
            CWellData wellData = FindWellData(runData, well);
            // The null test sits in the loop condition, so a well that has no data gives an empty
            // array.
            for (int i = 0; wellData != null && i < Length(wellData.DispensationMoments); i++)
            {
                // Drops E and S. For example, order "ESACG" gives {'A','C','G'}.
                if (IsNucleotide(wellData.DispensationOrder[i]))
                {
                    order.Add(wellData.DispensationOrder[i]);
                }
            }
            return order.ToArray();
        }

        /// <summary>
        /// When each nucleotide of GetDispensationOrder was dispensed.
        /// </summary>
        public static long[] GetDispensationMoments(CRunData runData, string well)
        {
            List<long> moments = new List<long>();
            CWellData wellData = FindWellData(runData, well);
            for (int i = 0; wellData != null && i < Length(wellData.DispensationMoments); i++)
            {
                // Uses the same filter as GetDispensationOrder, so element i here is the moment of
                // nucleotide i there.
                if (IsNucleotide(wellData.DispensationOrder[i]))
                {
                    moments.Add(wellData.DispensationMoments[i]);
                }
            }
            return moments.ToArray();
        }

        /// <summary>
        /// When the enzyme was dispensed in the well, or null.
        /// </summary>
        public static long? GetEDispensationMoment(CRunData runData, string well)
        {
            // Finds only the first E in the order. Any later E dispensation is not reported.
            return GetMoment(runData, well, 'E');
        }

        /// <summary>
        /// When the substrate was dispensed in the well, or null.
        /// </summary>
        public static long? GetSDispensationMoment(CRunData runData, string well)
        {
            return GetMoment(runData, well, 'S');
        }

        public static int[] GetDispensationMomentsInt(CRunData runData, string well)
        {
            // Convert.ToInt32 throws OverflowException for any moment above int.MaxValue.
            return Array.ConvertAll(GetDispensationMoments(runData, well), Convert.ToInt32);
        }

        public static int? GetEDispensationMomentInt(CRunData runData, string well)
        {
            long? moment = GetEDispensationMoment(runData, well);
            // Keeps null as null and converts only a found moment.
            return moment == null ? (int?)null : Convert.ToInt32(moment.Value);
        }

        public static int? GetSDispensationMomentInt(CRunData runData, string well)
        {
            long? moment = GetSDispensationMoment(runData, well);
            return moment == null ? (int?)null : Convert.ToInt32(moment.Value);
        }

        private static long? GetMoment(CRunData runData, string well, char substance)
        {
            CWellData wellData = FindWellData(runData, well);
            // IndexOf gives the first position of the letter, and -1 when the well, its order or
            // the letter is missing.
            int i = wellData == null || wellData.DispensationOrder == null ? -1 : wellData.DispensationOrder.IndexOf(substance);
            // The position found in the order string is used to index the moments, relying on the
            // two staying aligned.
            return i < 0 ? (long?)null : wellData.DispensationMoments[i];
        }

        private static bool IsNucleotide(char substance)
        {
            // Anything other than E or S counts as a nucleotide. AddDispensation only ever stores
            // the letters in Substances.
            return substance != 'E' && substance != 'S';
        }

        #endregion

        #region Intensities

        /// <summary>
        /// Adds one picture of the plate: its timestamp, and one intensity for each named well.
        /// </summary>
        public static void AddPictureData(ref CRunData runData, decimal[] intensities, string[] wellNames, long timeStamp)
        {
            // Checked before anything is appended, so a length mismatch leaves the run data
            // unchanged.
            if (intensities.Length != wellNames.Length)
            {
                throw new AddRunDataException(ExceptionMessages.TheNumberOfIntensitiesDoesntmatchTheNumberOfWells);
            }
            // One timestamp per picture is shared by all wells. A well missing from some pictures
            // ends up with fewer intensities than there are timestamps.
            runData.TimeStamps = Append(runData.TimeStamps, timeStamp);
            for (int i = 0; i < wellNames.Length; i++)
            {
                // A well named for the first time gets new well data whose intensities start with
                // this picture.
                CWellData wellData = GetOrAddWellData(runData, wellNames[i]);
                wellData.Intensities = Append(wellData.Intensities, intensities[i]);
            }
        }

        /// <summary>
        /// Adds one picture of the plate with an intensity for every well of the plate, in well
        /// number order.
        /// </summary>
        public static void AddPictureData(ref CRunData runData, decimal[] intensities, long timeStamp, PlateFormats plateFormat)
        {
            // One name per well of the plate, so a plate with 8 rows and 12 columns gives 96 names
            // for indices 0 to 95. The intensities must have that same length, or the other
            // overload throws.
            string[] wellNames = new string[PlateFormat.NrRows(plateFormat) * PlateFormat.NrColumns(plateFormat)];
            for (int i = 0; i < wellNames.Length; i++)
            {
                wellNames[i] = PlateFormat.WellName(plateFormat, i);
            }
            AddPictureData(ref runData, intensities, wellNames, timeStamp);
        }

        public static void SetTimeStampData(ref CRunData runData, long[] timeStamps)
        {
            // Replaces the timestamps as given, without checking them against any well's
            // intensities.
            runData.TimeStamps = timeStamps;
        }

        public static void SetIntensityData(ref CRunData runData, decimal[] intensities, string well)
        {
            // Replaces the well's whole intensity array, creating the well data if needed.
            GetOrAddWellData(runData, well).Intensities = intensities;
        }

        public static long[] GetTimeStampData(CRunData runData)
        {
            // Null becomes an empty array. Otherwise the stored array itself is returned.
            return runData.TimeStamps ?? new long[0];
        }

        public static int[] GetTimeStampDataInt(CRunData runData)
        {
            // Throws OverflowException for any timestamp above int.MaxValue.
            return Array.ConvertAll(GetTimeStampData(runData), Convert.ToInt32);
        }

        public static decimal[] GetIntensityData(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData == null || wellData.Intensities == null ? new decimal[0] : wellData.Intensities;
        }

        public static double[] GetIntensityDataDouble(CRunData runData, string well)
        {
            // Each decimal is converted to the nearest double, so values with many digits can lose
            // precision.
            return Array.ConvertAll(GetIntensityData(runData, well), Convert.ToDouble);
        }

        #endregion

        #region Peak characteristics

        /// <summary>
        /// Stores the characteristics of the well's pyrogram, one value per nucleotide dispensation,
        /// and the noise of the enzyme and substrate dispensations.
        /// </summary>
        public static void SetPyrogramCharacteristics(ref CRunData runData, string well, double[] signalValues, double[] peakAreas, double[] peakWidths, double[] signalToNoise, double[] baselineOffset, double esNoise)
        {
            // The arrays are stored as given, with no check that their lengths match the well's
            // nucleotide dispensations.
            CWellData wellData = GetOrAddWellData(runData, well);
            wellData.SignalValues = signalValues;
            wellData.PeakAreas = peakAreas;
            wellData.PeakWidths = peakWidths;
            wellData.SignalToNoise = signalToNoise;
            wellData.BaselineOffset = baselineOffset;
            // GetESNoise returns this value only when __ESNoiseSpecified is set on the well data,
            // and NaN otherwise.
            wellData.ESNoise = esNoise;
        }

        /// <summary>
        /// Stores the characteristics of the substrate (S) peak.
        /// </summary>
        public static void SetSPeakCharacteristics(ref CRunData runData, string well, double signalValue, double peakArea, double peakWidth, double signalToNoise)
        {
            // The S getters return each of these values only when its Specified field is set.
            CWellData wellData = GetOrAddWellData(runData, well);
            wellData.SSignalValue = signalValue;
            wellData.SPeakArea = peakArea;
            wellData.SPeakWidth = peakWidth;
            wellData.SSignalToNoise = signalToNoise;
        }

        public static double[] GetSignalValues(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            // Returns null rather than an empty array, which tells an uncharacterised well apart
            // from an empty result. The other array getters follow the same rule.
            return wellData == null ? null : wellData.SignalValues;
        }

        public static double[] GetPeakAreas(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData == null ? null : wellData.PeakAreas;
        }

        public static double[] GetPeakWidth(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData == null ? null : wellData.PeakWidths;
        }

        public static double[] GetSignalToNoise(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData == null ? null : wellData.SignalToNoise;
        }

        public static double[] GetBaselineOffset(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData == null ? null : wellData.BaselineOffset;
        }

        public static double GetESNoise(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            // Gives NaN when the well has no data or the value was never specified.
            return wellData != null && wellData.__ESNoiseSpecified ? wellData.ESNoise : double.NaN;
        }

        public static double GetSSignalValue(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData != null && wellData.__SSignalValueSpecified ? wellData.SSignalValue : double.NaN;
        }

        public static double GetSPeakArea(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData != null && wellData.__SPeakAreaSpecified ? wellData.SPeakArea : double.NaN;
        }

        public static double GetSPeakWidth(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData != null && wellData.__SPeakWidthSpecified ? wellData.SPeakWidth : double.NaN;
        }

        public static double GetSSignalToNoise(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            return wellData != null && wellData.__SSignalToNoiseSpecified ? wellData.SSignalToNoise : double.NaN;
        }

        #endregion

        private static CWellData FindWellData(CRunData runData, string well)
        {
            // Tests the field, so looking up a well never creates the collection.
            if (runData.__WellDataCollection == null)
            {
                return null;
            }
            // Linear search in which the first match wins. The == comparison is ordinal and
            // case-sensitive, so "a1" does not find "A1".
            foreach (CWellData wellData in runData.WellDataCollection)
            {
                if (wellData.WellNr == well)
                {
                    return wellData;
                }
            }
            return null;
        }

        private static CWellData GetOrAddWellData(CRunData runData, string well)
        {
            CWellData wellData = FindWellData(runData, well);
            if (wellData == null)
            {
                // The new well data is added at the end of the collection, and its name is set
                // right after.
                wellData = runData.WellDataCollection.Add(new CWellData());
                wellData.WellNr = well;
            }
            return wellData;
        }

        private static T[] Append<T>(T[] array, T item)
        {
            // For example, an array of 3 becomes a new array of 4 with the item at index 3. A null
            // array becomes an array holding only the item.
            T[] longer = new T[Length(array) + 1];
            if (array != null)
            {
                array.CopyTo(longer, 0);
            }
            longer[longer.Length - 1] = item;
            return longer;
        }

        private static int Length(Array array)
        {
            // Treats a null array as empty, which lets Append and the loops accept arrays that
            // were never set.
            return array == null ? 0 : array.Length;
        }
    }
}
