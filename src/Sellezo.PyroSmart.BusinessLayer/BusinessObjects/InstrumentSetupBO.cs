/*
 * Exposes the instrument setup section of a PyroSmart data object as typed properties, reading and
 * writing the CInstrumentSetup held by the file accessor's data object. Name, Note and the
 * creation fields are stored directly. Temperatures, mixer speeds, pressures, pulse and priming
 * times and the ES flag go through InstrumentSetupServices getters and ref setters. The instrument
 * type, lid and cooling temperatures and fan speed are only read here, and the type can be changed
 * only through the two ClearAllValues methods.
 */
using System;
using Sellezo.PyroSmart.BusinessLayer.Exceptions;
using Sellezo.PyroSmart.BusinessLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils.Instrument;


namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// No setup values are cached: every property goes back to FA.PyroSmartDO.InstrumentSetup on
    /// each call, so it acts on whichever data object the file accessor holds at that moment.
    /// </summary>
    public class InstrumentSetupBO : PyroSmartBO, IInstrumentSetup
    {
        #region Constructers
        /// <summary>
        /// The base parameterless constructor runs first and creates a fresh file accessor, and the
        /// base constructor also registers this instance in PyroSmartBoPool.
        /// </summary>
        public InstrumentSetupBO()
        {
            // Only this constructor stamps the creation date; the file-accessor and data-object
            // constructors keep whatever CreatedDate the data already holds.
            PyroSmartDO.InstrumentSetup.CreatedDate = System.DateTime.Now;
        }

        /// <summary>
        /// Wraps an accessor the caller already holds and leaves every setup value as it is.
        /// </summary>
        public InstrumentSetupBO(PyroSmartFA fa)
            : base(fa)
        {
        }
        /// <summary>
        /// Hands the current setup to InstrumentSetupServices.SetSystemType with PririRaID; any
        /// values reset besides the type are decided inside that service, not here.
        /// </summary>
        public void ClearAllValuesAndSetTypeToID()
        {
            // A property cannot be passed by ref in C#, so the setup reference is first copied
            // into a local; every setter below repeats this step.
            CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref instrumentSetup, SystemType.PririRaID);
        }

        /// <summary>
        /// Same as the ID variant but selects PririRaMD; these two methods are the only members of
        /// this class that change InstrumentType.
        /// </summary>
        public void ClearAllValuesAndSetTypeToMD()
        {
            CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
            InstrumentSetupServices.SetSystemType(ref instrumentSetup, SystemType.PririRaMD);
        }

        /// <summary>
        /// This is used by the template function CreateFromDataObject.
        /// </summary>
        /// <param name="smartObj"></param>
        public InstrumentSetupBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }
        #endregion

        #region implements PyroSmartBO abstract functions
        /// <summary>
        /// Builds the business object through the data-object constructor, which does not touch
        /// CreatedDate, so a setup built this way keeps its stored date.
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO newObj = new InstrumentSetupBO(smartObj);
            return newObj;
        }

        #endregion
        #region Instrument Setup
        /// <summary>
        /// CreatedBy, CreatedDate, Name and Note are the only members that read and write the data
        /// object's fields directly, with no service call or checks in between.
        /// </summary>
        public string CreatedBy
        {
            get { return FA.PyroSmartDO.InstrumentSetup.CreatedBy; }
            set { FA.PyroSmartDO.InstrumentSetup.CreatedBy = value; }
        }

        public System.DateTime CreatedDate
        {
            get { return FA.PyroSmartDO.InstrumentSetup.CreatedDate; }
            set { FA.PyroSmartDO.InstrumentSetup.CreatedDate = value; }
        }

        public string Name
        {
            get { return FA.PyroSmartDO.InstrumentSetup.Name; }
            set { FA.PyroSmartDO.InstrumentSetup.Name = value; }
        }

        public string Note
        {
            get { return FA.PyroSmartDO.InstrumentSetup.Note; }
            set { FA.PyroSmartDO.InstrumentSetup.Note = value; }
        }

        /// <summary>
        /// From here on the settable values go through InstrumentSetupServices: the getter passes
        /// the setup by value and the setter by ref, so any conversion or range handling is done by
        /// the service rather than by this class.
        /// </summary>
        public decimal BlockTemperature
        {
            get { return InstrumentSetupServices.GetBlockTemperature(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetBlockTemperature(ref instrumentSetup, value);
            }
        }

        /// <summary>
        /// Each Diff property is a separate value with its own service getter and setter; setting
        /// BlockTemperature does not change it in this class.
        /// </summary>
        public decimal BlockTemperatureDiff
        {
            get { return InstrumentSetupServices.GetBlockTemperatureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetBlockTemperatureDiff(ref instrumentSetup, value);
            }
        }

        /// <summary>
        /// Cycle time and the pressures are int, pulse and priming times are float, and
        /// temperatures and mixer speeds are decimal, matching the service methods each property
        /// calls.
        /// </summary>
        public int CycleTime
        {
            get { return InstrumentSetupServices.GetCycleTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetCycleTime(ref instrumentSetup, value);
            }
        }

        public float EnzymemixPulseTime
        {
            get { return InstrumentSetupServices.GetEnzymemixPulseTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetEnzymemixPulseTime(ref instrumentSetup, value);
            }
        }

        public decimal MixerSpeed
        {
            get { return InstrumentSetupServices.GetMixerSpeed(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetMixerSpeed(ref instrumentSetup, value);
            }
        }

        public decimal MixerSpeedDiff
        {
            get { return InstrumentSetupServices.GetMixerSpeedDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetMixerSpeedDiff(ref instrumentSetup, value);
            }
        }

        public int NucleotidePressure
        {
            get { return InstrumentSetupServices.GetNucleotidePressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePressure(ref instrumentSetup, value);
            }
        }

        public int NucleotidePressureDiff
        {
            get { return InstrumentSetupServices.GetNucleotidePressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePressureDiff(ref instrumentSetup, value);
            }
        }

        public float NucleotidePrimingTime
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingTime(ref instrumentSetup, value);
            }
        }

        public int NucleotidePrimingPressure
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingPressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingPressure(ref instrumentSetup, value);
            }
        }

        public int NucleotidePrimingPressureDiff
        {
            get { return InstrumentSetupServices.GetNucleotidePrimingPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePrimingPressureDiff(ref instrumentSetup, value);
            }
        }

        public float NucleotidePulseTime
        {
            get { return InstrumentSetupServices.GetNucleotidePulseTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetNucleotidePulseTime(ref instrumentSetup, value);
            }
        }

        /// <summary>
        /// The reagent pressure and priming values mirror the nucleotide ones above, each with its
        /// own pair of service calls.
        /// </summary>
        public int ReagentPressure
        {
            get { return InstrumentSetupServices.GetReagentPressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPressure(ref instrumentSetup, value);
            }
        }

        public int ReagentPressureDiff
        {
            get { return InstrumentSetupServices.GetReagentPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPressureDiff(ref instrumentSetup, value);
            }
        }

        public float ReagentPrimingTime
        {
            get { return InstrumentSetupServices.GetReagentPrimingTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingTime(ref instrumentSetup, value);
            }
        }

        public int ReagentPrimingPressure
        {
            get { return InstrumentSetupServices.GetReagentPrimingPressure(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingPressure(ref instrumentSetup, value);
            }
        }

        public int ReagentPrimingPressureDiff
        {
            get { return InstrumentSetupServices.GetReagentPrimingPressureDiff(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetReagentPrimingPressureDiff(ref instrumentSetup, value);
            }
        }

        public float SubstratePulseTime
        {
            get { return InstrumentSetupServices.GetSubstratePulseTime(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetSubstratePulseTime(ref instrumentSetup, value);
            }
        }

        /// <summary>
        /// The only boolean setting; like the others it is held on the data object through the
        /// service, not on this business object.
        /// </summary>
        public bool ESFlag
        {
            get { return InstrumentSetupServices.GetESFlag(FA.PyroSmartDO.InstrumentSetup); }
            set
            {
                CInstrumentSetup instrumentSetup = FA.PyroSmartDO.InstrumentSetup;
                InstrumentSetupServices.SetESFlag(ref instrumentSetup, value);
            }
        }

        /// <summary>
        /// Has no setter: to change the type, call ClearAllValuesAndSetTypeToID or
        /// ClearAllValuesAndSetTypeToMD.
        /// </summary>
        public SystemType InstrumentType
        {
            get { return InstrumentSetupServices.GetSystemType(FA.PyroSmartDO.InstrumentSetup); }
        }

        /// <summary>
        /// This and the following cooling and fan properties come straight from
        /// InstrumentSetupServices on each read, and no member of this class writes them.
        /// </summary>
        public decimal ProcessChamberLidTemperature
        {
            get { return InstrumentSetupServices.ProcessChamberLidTemperature(FA.PyroSmartDO.InstrumentSetup); }
        }

        public decimal ProcessChamberLidTemperatureDiff
        {
            get { return InstrumentSetupServices.ProcessChamberLidTemperatureDiff(FA.PyroSmartDO.InstrumentSetup); }
        }

        public decimal StopProcessChamberLidTemperature
        {
            get { return InstrumentSetupServices.StopProcessChamberLidTemperature(FA.PyroSmartDO.InstrumentSetup); }
        }

        public decimal StartCoolingTemperature
        {
            get { return InstrumentSetupServices.StartCoolingTemperature(FA.PyroSmartDO.InstrumentSetup); }
        }

        public decimal CoolingTemperature
        {
            get { return InstrumentSetupServices.CoolingTemperature(FA.PyroSmartDO.InstrumentSetup); }
        }

        public decimal CoolingTemperatureDiff
        {
            get { return InstrumentSetupServices.CoolingTemperatureDiff(FA.PyroSmartDO.InstrumentSetup); }
        }

        /// <summary>
        /// Returns an int from the service, unlike the decimal temperatures above it.
        /// </summary>
        public int FanSpeed
        {
            get { return InstrumentSetupServices.FanSpeed(FA.PyroSmartDO.InstrumentSetup); }
        }
        #endregion
    }
}
