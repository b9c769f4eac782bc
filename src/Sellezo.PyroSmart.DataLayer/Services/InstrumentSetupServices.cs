/*
 * Static helpers that build a CInstrumentSetup, choose which of its three instrument parameter
 * sets (PririRaID, PririRaMD or Pyret) it carries, and read or write single values in that set.
 * The order the code needs is CreateInstrumentSetup, then SetDataToInstrumentSetup or
 * SetSystemType to create the chosen set, then either a bulk setter or the per-field Set methods,
 * and finally the Get methods. Every per-field setter and getter first asks GetSystemType which
 * set is present and then touches only that set, throwing UnsupportedStateException when the set
 * it needs is absent. Time values arrive as Single, are stored as Decimal through
 * Convert.ToDecimal, and are cast back to Single when read. The class keeps no state of its own;
 * everything lives in the setup object passed in.
 */
using System;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.DataLayer.Services
{
  using Exceptions = Sellezo.PyroSmart.Exceptions;
  /// <summary>
  /// All members are static and there are no fields, so the class is only a home for the helpers;
  /// the Exceptions alias above is how each method reaches UnsupportedStateException.
  /// </summary>
  public class InstrumentSetupServices
  {
    /// <summary>
    /// Get the SystemType from an instrument setup
    /// </summary>
    public static SystemType GetSystemType(CInstrumentSetup instrumentSetup)
    {
      // None is returned only when all three members are null. This method reads the members whose
      // names start with two underscores, while every other method in the class reads and writes
      // the properties without that prefix.
      if (instrumentSetup.__PririRaIDInstrumentParameters == null &&
        instrumentSetup.__PririRaMDInstrumentParameters == null &&
        instrumentSetup.__PyretInstrumentParameters == null)
      {
        // A None result is what makes every per-field setter and getter below throw
        // UnsupportedStateException, so a setup fresh from CreateInstrumentSetup needs
        // SetSystemType before those are used.
        return SystemType.None;
      }
      else
      {
        // When more than one set is present the first match wins, in the order ID, MD, Pyret; for
        // example a setup holding both an ID and a Pyret set is reported as PririRaID, and the
        // per-field methods then read and write only the ID set.
        if (instrumentSetup.__PririRaIDInstrumentParameters != null)
          return SystemType.PririRaID;
        else if (instrumentSetup.__PririRaMDInstrumentParameters != null)
          return SystemType.PririRaMD;
        else if (instrumentSetup.__PyretInstrumentParameters != null)
          return SystemType.Pyret;
        else
          throw new Exceptions.UnsupportedStateException("The only allowed supported instrument types are ID, MD, and Pyret.");
      }
    }

    /// <summary>
    /// Create an instance of an instrument setup.
    /// </summary>
    public static CInstrumentSetup CreateInstrumentSetup()
    {
      // The setup is created here and only stamped with a date; its name, creator, note and system
      // type come later from SetDataToInstrumentSetup.
      var instrumentSetup = new CInstrumentSetup();
      // DateTime.Now is the local clock, not UTC, so the stored date depends on the machine's time
      // zone.
      instrumentSetup.CreatedDate = DateTime.Now;
      return instrumentSetup;
    }

    /// <summary>
    /// Set data to an instrument setup.
    /// </summary>
    public static void SetDataToInstrumentSetup(
      ref CInstrumentSetup instrumentSetup,
      SystemType type,
      string name,
      string createdBy,
      string note)
    {
      // Set the created by, name, and note to the Instrument Setup.
      instrumentSetup.CreatedBy = createdBy;
      // Name, creator and note are stored exactly as passed; null or empty strings are accepted
      // without any check.
      instrumentSetup.Name = name;
      instrumentSetup.Note = note;

      // Init the Instrument Parameter corresponding to the system type
      SetSystemType(ref instrumentSetup, type);
    }

    /// <summary>
    /// Set the SystemType parameter for an instrument setup
    /// </summary>
    public static void SetSystemType(ref CInstrumentSetup instrumentSetup, SystemType type)
    {
      // Init the Instrument Parameter corresponding to the system type
      switch (type)
      {
        // The switch has no default branch. SystemType.None, or any other value, leaves the setup
        // unchanged and raises no error. Each call replaces the chosen parameter set with a fresh
        // instance holding that class's default values. Any values set earlier for that type are
        // lost. The other two sets are cleared, so calling this again with a different type
        // replaces the previous one.
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters = new CPririRaMDInstrumentParameters();
          instrumentSetup.PririRaIDInstrumentParameters = null;
          instrumentSetup.PyretInstrumentParameters = null;
          break;
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters = new CPririRaIDInstrumentParameters();
          instrumentSetup.PririRaMDInstrumentParameters = null;
          instrumentSetup.PyretInstrumentParameters = null;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters = new CPyretInstrumentParameters();
          instrumentSetup.PririRaIDInstrumentParameters = null;
          instrumentSetup.PririRaMDInstrumentParameters = null;
          break;
      }
    }

    /// <summary>
    /// Set Pyret parameters to an instrument setup
    /// </summary>
    public static void SetPyretInstrumentParameters(
      ref CInstrumentSetup instrumentSetup,
      Int32 blockTemperature,
      Int32 blockTemperatureDiff,
      Int32 cycleTime,
      Single enzymemixPulseTime,
      Int32 mixerSpeed,
      Int32 mixerSpeedDiff,
      Int32 nucleotidePressure,
      Int32 nucleotidePressureDiff,
      Single nucleotidePrimingTime,
      Int32 nucleotidePrimingPressure,
      Int32 nucleotidePrimingPressureDiff,
      Single nucleotidePulseTime,
      Int32 reagentPressure,
      Int32 reagentPressureDiff,
      Single reagentPrimingTime,
      Int32 reagentPrimingPressure,
      Int32 reagentPrimingPressureDiff,
      Single substratePulseTime,
      Boolean eSFlag)
    {
      // Unlike the per-field setters below, this method returns quietly on a null setup instead of
      // throwing, so the caller cannot tell from the call whether anything was written.
      if(instrumentSetup == null)
      {
        return;
      }
      // The Pyret set must already exist, normally from SetSystemType(Pyret); this method never
      // creates it. Only this property is tested, not GetSystemType, so the values go into the
      // Pyret set whenever it is present.
      if(instrumentSetup.PyretInstrumentParameters == null)
      {
        return;
      }

      // The nineteen values written below are the same nineteen, in the same order, as in the MD
      // and ID versions, and each has its own per-field setter and getter further down. The lid,
      // cooling and fan values that the Pyret-only getters read are not written here and keep
      // whatever the set already held.
      CPyretInstrumentParameters pyret = instrumentSetup.PyretInstrumentParameters;
      pyret.BlockTemperature = blockTemperature;
      pyret.BlockTemperatureDiff = blockTemperatureDiff;
      pyret.CycleTime = cycleTime;
      // Convert.ToDecimal on a Single keeps at most seven significant digits, so 0.1f is stored as
      // exactly 0.1 rather than the float's longer binary value. NaN, infinity or a value beyond
      // the Decimal range throws OverflowException, and by then the three fields above have
      // already been written.
      pyret.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
      pyret.MixerSpeed = mixerSpeed;
      pyret.MixerSpeedDiff = mixerSpeedDiff;
      pyret.NucleotidePressure = nucleotidePressure;
      pyret.NucleotidePressureDiff = nucleotidePressureDiff;
      pyret.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
      pyret.NucleotidePrimingPressure = nucleotidePrimingPressure;
      pyret.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
      pyret.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
      pyret.ReagentPressure = reagentPressure;
      pyret.ReagentPressureDiff = reagentPressureDiff;
      pyret.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
      pyret.ReagentPrimingPressure = reagentPrimingPressure;
      pyret.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
      pyret.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
      // ESFlag is written last, so any conversion failure in an earlier line leaves it, and every
      // field after the failing one, with its previous value.
      pyret.ESFlag = eSFlag;
    }

    /// <summary>
    /// Set MD parameters to an instrument setup
    /// </summary>
    public static void SetMDInstrumentParameters(
      ref CInstrumentSetup instrumentSetup,
      Int32 blockTemperature,
      Int32 blockTemperatureDiff,
      Int32 cycleTime,
      Single enzymemixPulseTime,
      Int32 mixerSpeed,
      Int32 mixerSpeedDiff,
      Int32 nucleotidePressure,
      Int32 nucleotidePressureDiff,
      Single nucleotidePrimingTime,
      Int32 nucleotidePrimingPressure,
      Int32 nucleotidePrimingPressureDiff,
      Single nucleotidePulseTime,
      Int32 reagentPressure,
      Int32 reagentPressureDiff,
      Single reagentPrimingTime,
      Int32 reagentPrimingPressure,
      Int32 reagentPrimingPressureDiff,
      Single substratePulseTime,
      Boolean eSFlag)
    {
      // Same rules as SetPyretInstrumentParameters: a null setup or a missing MD set makes the
      // call return without writing and without raising an error.
      if (instrumentSetup == null)
      {
        return;
      }
      // SetSystemType(PririRaMD) is what creates this set with default values; this method only
      // overwrites the fields of an existing set.
      if (instrumentSetup.PririRaMDInstrumentParameters == null)
      {
        return;
      }

      CPririRaMDInstrumentParameters pririRa = instrumentSetup.PririRaMDInstrumentParameters;
      pririRa.BlockTemperature = blockTemperature;
      pririRa.BlockTemperatureDiff = blockTemperatureDiff;
      pririRa.CycleTime = cycleTime;
      // Example: an argument of 2.5f becomes 2.5m here, and GetEnzymemixPulseTime later casts it
      // back to 2.5f; arguments with more than seven significant digits are rounded on the way in.
      pririRa.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
      pririRa.MixerSpeed = mixerSpeed;
      pririRa.MixerSpeedDiff = mixerSpeedDiff;
      pririRa.NucleotidePressure = nucleotidePressure;
      pririRa.NucleotidePressureDiff = nucleotidePressureDiff;
      pririRa.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
      pririRa.NucleotidePrimingPressure = nucleotidePrimingPressure;
      pririRa.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
      pririRa.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
      pririRa.ReagentPressure = reagentPressure;
      pririRa.ReagentPressureDiff = reagentPressureDiff;
      pririRa.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
      pririRa.ReagentPrimingPressure = reagentPrimingPressure;
      pririRa.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
      // As in the Pyret version, the five Single arguments are the only ones converted; the Int32
      // and Boolean arguments are assigned unchanged.
      pririRa.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
      pririRa.ESFlag = eSFlag;
    }

    /// <summary>
    /// Set ID parameters to an instrument setup
    /// </summary>
    public static void SetIDInstrumentparameters(
      ref CInstrumentSetup instrumentSetup,
      Int32 blockTemperature,
      Int32 blockTemperatureDiff,
      Int32 cycleTime,
      Single enzymemixPulseTime,
      Int32 mixerSpeed,
      Int32 mixerSpeedDiff,
      Int32 nucleotidePressure,
      Int32 nucleotidePressureDiff,
      Single nucleotidePrimingTime,
      Int32 nucleotidePrimingPressure,
      Int32 nucleotidePrimingPressureDiff,
      Single nucleotidePulseTime,
      Int32 reagentPressure,
      Int32 reagentPressureDiff,
      Single reagentPrimingTime,
      Int32 reagentPrimingPressure,
      Int32 reagentPrimingPressureDiff,
      Single substratePulseTime,
      Boolean eSFlag)
    {
      // Same rules as the MD and Pyret versions: a null setup or a missing ID set ends the call
      // silently, with nothing written.
      if (instrumentSetup == null)
      {
        return;
      }
      // Only the ID set is tested here, so this works whenever that set exists, which
      // SetSystemType(PririRaID) guarantees by creating it.
      if (instrumentSetup.PririRaIDInstrumentParameters == null)
      {
        return;
      }

      CPririRaIDInstrumentParameters pririRa = instrumentSetup.PririRaIDInstrumentParameters;
      pririRa.BlockTemperature = blockTemperature;
      pririRa.BlockTemperatureDiff = blockTemperatureDiff;
      pririRa.CycleTime = cycleTime;
      // Each Single conversion can throw OverflowException for NaN, infinity or out-of-range
      // input, leaving the fields before it already updated and the ones after it untouched.
      pririRa.EnzymemixPulseTime = Convert.ToDecimal(enzymemixPulseTime);
      pririRa.MixerSpeed = mixerSpeed;
      pririRa.MixerSpeedDiff = mixerSpeedDiff;
      pririRa.NucleotidePressure = nucleotidePressure;
      pririRa.NucleotidePressureDiff = nucleotidePressureDiff;
      pririRa.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
      pririRa.NucleotidePrimingPressure = nucleotidePrimingPressure;
      pririRa.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
      pririRa.NucleotidePulseTime = Convert.ToDecimal(nucleotidePulseTime);
      pririRa.ReagentPressure = reagentPressure;
      pririRa.ReagentPressureDiff = reagentPressureDiff;
      pririRa.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
      pririRa.ReagentPrimingPressure = reagentPrimingPressure;
      pririRa.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
      pririRa.SubstratePulseTime = Convert.ToDecimal(substratePulseTime);
      pririRa.ESFlag = eSFlag;
    }

    /// <summary>
    /// Set block temperature to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetBlockTemperature(ref CInstrumentSetup instrumentSetup, Decimal blockTemperature)
    {
      // GetSystemType is called again for each test, up to three times, and the matching branch
      // writes through the non-prefixed property. A null setup throws NullReferenceException
      // inside the first GetSystemType call, unlike the bulk setters, which just return.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        // The argument is Decimal, while the bulk setters pass Int32 for this property, so a
        // fractional value such as 36.5 can be set through this method but not through them.
        instrumentSetup.PririRaIDInstrumentParameters.BlockTemperature = blockTemperature;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.BlockTemperature = blockTemperature;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.BlockTemperature = blockTemperature;
        return;
      }

      // Reached only when GetSystemType returns None. This method throws with its own literal
      // text, whereas the other per-field methods use the shared
      // Properties.ExceptionMessages.SupportedSystemTypes resource.
      throw new Exceptions.UnsupportedStateException("The only supported system types are ID, MD and Pyret.");
    }

    /// <summary>
    /// Set block temperature diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetBlockTemperatureDiff(ref CInstrumentSetup instrumentSetup, Decimal blockTemperatureDiff)
    {
      // Same dispatch as SetBlockTemperature; the Diff value is stored as given and is written
      // independently of BlockTemperature.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.BlockTemperatureDiff = blockTemperatureDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set cycle time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetCycleTime(ref CInstrumentSetup instrumentSetup, Int32 cycleTime)
    {
      // Cycle time is Int32 here, in the bulk setters and in GetCycleTime, so a value round-trips
      // with no conversion or rounding.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.CycleTime = cycleTime;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.CycleTime = cycleTime;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.CycleTime = cycleTime;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Enzymemix Pulse Time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetEnzymemixPulseTime(ref CInstrumentSetup instrumentSetup, Single enzymemixPulseTime)
    {
      // The Single is converted once, before the switch, so an OverflowException for NaN, infinity
      // or an out-of-range value is raised even for a setup with no parameter set, ahead of the
      // type check.
      var converted = Convert.ToDecimal(enzymemixPulseTime);
      // The switch asks for the system type once, where the if-chains in the other setters may
      // call GetSystemType up to three times; both forms choose the same set.
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.EnzymemixPulseTime = converted;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.EnzymemixPulseTime = converted;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.EnzymemixPulseTime = converted;
          break;
        default:
          // Only SystemType.None reaches this branch, since the three other values are all handled
          // above.
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Mixer Speed to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetMixerSpeed(ref CInstrumentSetup instrumentSetup, Decimal mixerSpeed)
    {
      // One of the four per-field setters that take Decimal, with SetBlockTemperature,
      // SetBlockTemperatureDiff and SetMixerSpeedDiff; GetMixerSpeed returns the value as Decimal
      // too.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.MixerSpeed = mixerSpeed;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.MixerSpeed = mixerSpeed;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.MixerSpeed = mixerSpeed;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Mixer Speed Diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetMixerSpeedDiff(ref CInstrumentSetup instrumentSetup, Decimal mixerSpeedDiff)
    {
      // Stored as given; like the other Diff setters, it is written independently of the matching
      // non-Diff value.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.MixerSpeedDiff = mixerSpeedDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Nucleotide Pressure to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePressure(ref CInstrumentSetup instrumentSetup, Int32 nucleotidePressure)
    {
      // temp is a plain copy of the argument; the switch below writes it into whichever set
      // GetSystemType reports.
      var temp = nucleotidePressure;
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.NucleotidePressure = temp;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.NucleotidePressure = temp;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.NucleotidePressure = temp;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Nucleotide Pressure Diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePressureDiff(ref CInstrumentSetup instrumentSetup, Int32 nucleotidePressureDiff)
    {
      // Int32 in and Int32 out through GetNucleotidePressureDiff, so the value round-trips
      // exactly.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.NucleotidePressureDiff = nucleotidePressureDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Nucleotide Priming Time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePrimingTime(ref CInstrumentSetup instrumentSetup, Single nucleotidePrimingTime)
    {
      // The conversion happens inside each branch, so unlike SetEnzymemixPulseTime, a setup with
      // no parameter set throws UnsupportedStateException before any conversion is attempted.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.NucleotidePrimingTime = Convert.ToDecimal(nucleotidePrimingTime);
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Nucleotide Priming Pressure to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePrimingPressure(ref CInstrumentSetup instrumentSetup, Int32 nucleotidePrimingPressure)
    {
      // Same switch form as SetReagentPressure and SetReagentPrimingPressure; only the target
      // property differs.
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressure = nucleotidePrimingPressure;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Nucleotide Priming Pressure Diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePrimingPressureDiff(ref CInstrumentSetup instrumentSetup, Int32 nucleotidePrimingPressureDiff)
    {
      // The Diff is written on its own and does not change NucleotidePrimingPressure or any other
      // field.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressureDiff = nucleotidePrimingPressureDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Nucleotide Pulse Time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetNucleotidePulseTime(ref CInstrumentSetup instrumentSetup, Single nucleotidePulseTime)
    {
      // Example: 0.35f becomes 0.35m before the switch; as in SetEnzymemixPulseTime, a conversion
      // failure is raised before the system type is checked.
      var converted = Convert.ToDecimal(nucleotidePulseTime);
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.NucleotidePulseTime = converted;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.NucleotidePulseTime = converted;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.NucleotidePulseTime = converted;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Reagent Pressure to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetReagentPressure(ref CInstrumentSetup instrumentSetup, Int32 reagentPressure)
    {
      // A single GetSystemType call chooses the set; a None setup throws and leaves all sets
      // unchanged.
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.ReagentPressure = reagentPressure;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.ReagentPressure = reagentPressure;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.ReagentPressure = reagentPressure;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Reagent Pressure Diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetReagentPressureDiff(ref CInstrumentSetup instrumentSetup, Int32 reagentPressureDiff)
    {
      // Int32 in and Int32 out through GetReagentPressureDiff, with no range or sign check on the
      // value.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.ReagentPressureDiff = reagentPressureDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Reagent Priming Time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetReagentPrimingTime(ref CInstrumentSetup instrumentSetup, Single reagentPrimingTime)
    {
      // As in SetNucleotidePrimingTime, the Single is converted only inside the chosen branch, so
      // a None setup throws UnsupportedStateException rather than an OverflowException.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.ReagentPrimingTime = Convert.ToDecimal(reagentPrimingTime);
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Reagent Priming Pressure to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetReagentPrimingPressure(ref CInstrumentSetup instrumentSetup, Int32 reagentPrimingPressure)
    {
      // The value is stored unchanged in the chosen set; GetReagentPrimingPressure returns it as
      // the same Int32.
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressure = reagentPrimingPressure;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set Reagent Priming Pressure Diff to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetReagentPrimingPressureDiff(ref CInstrumentSetup instrumentSetup, Int32 reagentPrimingPressureDiff)
    {
      // Written independently of ReagentPrimingPressure; setting one never changes the other.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressureDiff = reagentPrimingPressureDiff;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    /// <summary>
    /// Set Substrate Pulse Time to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetSubstratePulseTime(ref CInstrumentSetup instrumentSetup, Single substratePulseTime)
    {
      // Converted before the switch, so NaN or infinity throws OverflowException even when the
      // setup has no parameter set.
      var converted = Convert.ToDecimal(substratePulseTime);
      switch (GetSystemType(instrumentSetup))
      {
        case SystemType.PririRaID:
          instrumentSetup.PririRaIDInstrumentParameters.SubstratePulseTime = converted;
          break;
        case SystemType.PririRaMD:
          instrumentSetup.PririRaMDInstrumentParameters.SubstratePulseTime = converted;
          break;
        case SystemType.Pyret:
          instrumentSetup.PyretInstrumentParameters.SubstratePulseTime = converted;
          break;
        default:
          throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
      }
    }

    /// <summary>
    /// Set ESFlag to PririRa ID, PririRa MD, or Pyret.
    /// </summary>
    public static void SetESFlag(ref CInstrumentSetup instrumentSetup, Boolean eSFlag)
    {
      // Boolean needs no conversion; the same three-way dispatch as the other if-chain setters
      // chooses the set.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        instrumentSetup.PririRaIDInstrumentParameters.ESFlag = eSFlag;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        instrumentSetup.PririRaMDInstrumentParameters.ESFlag = eSFlag;
        return;
      }

      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        instrumentSetup.PyretInstrumentParameters.ESFlag = eSFlag;
        return;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    #region Operation methods

    // Get block temperature
    public static Decimal GetBlockTemperature(CInstrumentSetup instrumentSetup)
    {
      // Each getter in this region mirrors a setter above: it asks GetSystemType, reads the same
      // property from the matching set, and throws UnsupportedStateException when the type is
      // None. A null setup fails inside GetSystemType.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.BlockTemperature;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.BlockTemperature;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.BlockTemperature;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get block temperature diff
    public static Decimal GetBlockTemperatureDiff(CInstrumentSetup instrumentSetup)
    {
      // Returns the stored Diff as Decimal; when it was last written by a bulk setter it holds a
      // whole number, because those pass Int32.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.BlockTemperatureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.BlockTemperatureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.BlockTemperatureDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get cycle time
    public static Int32 GetCycleTime(CInstrumentSetup instrumentSetup)
    {
      // Returns the Int32 cycle time with no conversion, exactly as SetCycleTime or a bulk setter
      // stored it.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.CycleTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.CycleTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.CycleTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get enzyme mix pulse time
    public static Single GetEnzymemixPulseTime(CInstrumentSetup instrumentSetup)
    {
      // The stored Decimal is cast to Single, which rounds to the nearest float; a value set from
      // 2.5f comes back as 2.5f, while a Decimal such as 1.23456789 would come back as about
      // 1.234568f.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return (Single)instrumentSetup.PririRaIDInstrumentParameters.EnzymemixPulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return (Single)instrumentSetup.PririRaMDInstrumentParameters.EnzymemixPulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return (Single)instrumentSetup.PyretInstrumentParameters.EnzymemixPulseTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get mixer speed
    public static Decimal GetMixerSpeed(CInstrumentSetup instrumentSetup)
    {
      // Decimal out, matching the Decimal argument of SetMixerSpeed, so values written through
      // that setter come back unchanged.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.MixerSpeed;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.MixerSpeed;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.MixerSpeed;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get mixer speed diff
    public static Decimal GetMixerSpeedDiff(CInstrumentSetup instrumentSetup)
    {
      // Same dispatch as GetMixerSpeed; the Diff is read from the same set that GetSystemType
      // reports.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.MixerSpeedDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.MixerSpeedDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.MixerSpeedDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide pressure
    public static Int32 GetNucleotidePressure(CInstrumentSetup instrumentSetup)
    {
      // Int32 out with no conversion; the set is chosen by the same ID, MD, Pyret order as every
      // other method here.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.NucleotidePressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.NucleotidePressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.NucleotidePressure;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide pressure diff
    public static Int32 GetNucleotidePressureDiff(CInstrumentSetup instrumentSetup)
    {
      // Each GetSystemType call inside the chain re-checks the setup, so the branch taken always
      // matches the type seen at that moment.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.NucleotidePressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.NucleotidePressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.NucleotidePressureDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide priming time
    public static Single GetNucleotidePrimingTime(CInstrumentSetup instrumentSetup)
    {
      // Narrows the stored Decimal to Single; a value first written through
      // SetNucleotidePrimingTime with 0.2f comes back as 0.2f.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return (Single)instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return (Single)instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return (Single)instrumentSetup.PyretInstrumentParameters.NucleotidePrimingTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide priming pressure
    public static Int32 GetNucleotidePrimingPressure(CInstrumentSetup instrumentSetup)
    {
      // Returns the Int32 priming pressure unchanged from the chosen set.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressure;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide priming prssure diff
    public static Int32 GetNucleotidePrimingPressureDiff(CInstrumentSetup instrumentSetup)
    {
      // Reads the Diff from the same set as GetNucleotidePrimingPressure, so the two values always
      // come from one instrument type.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.NucleotidePrimingPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.NucleotidePrimingPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.NucleotidePrimingPressureDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get nucleotide pulse time
    public static Single GetNucleotidePulseTime(CInstrumentSetup instrumentSetup)
    {
      // Like the other time getters, the Decimal is cast to Single, so precision beyond what a
      // float holds is lost on the way out.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return (Single)instrumentSetup.PririRaIDInstrumentParameters.NucleotidePulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return (Single)instrumentSetup.PririRaMDInstrumentParameters.NucleotidePulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return (Single)instrumentSetup.PyretInstrumentParameters.NucleotidePulseTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get reagent pressure
    public static Int32 GetReagentPressure(CInstrumentSetup instrumentSetup)
    {
      // Int32 out; a None setup throws UnsupportedStateException instead of returning a default
      // such as zero.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.ReagentPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.ReagentPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ReagentPressure;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get reagent pressure diff
    public static Int32 GetReagentPressureDiff(CInstrumentSetup instrumentSetup)
    {
      // Same dispatch as GetReagentPressure; only the property read differs.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.ReagentPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.ReagentPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ReagentPressureDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get reagent prime time
    public static Single GetReagentPrimingTime(CInstrumentSetup instrumentSetup)
    {
      // Narrows the stored Decimal to Single, so a value set from 1.5f comes back as 1.5f.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return (Single)instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return (Single)instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return (Single)instrumentSetup.PyretInstrumentParameters.ReagentPrimingTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get reagent prime pressure
    public static Int32 GetReagentPrimingPressure(CInstrumentSetup instrumentSetup)
    {
      // Returns the Int32 priming pressure from the set GetSystemType reports.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingPressure;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressure;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get reagent prime pressure diff
    public static Int32 GetReagentPrimingPressureDiff(CInstrumentSetup instrumentSetup)
    {
      // Reads the Diff independently of GetReagentPrimingPressure, from the same chosen set.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.ReagentPrimingPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.ReagentPrimingPressureDiff;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ReagentPrimingPressureDiff;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get substrate pulse time
    public static Single GetSubstratePulseTime(CInstrumentSetup instrumentSetup)
    {
      // Narrows the stored Decimal to Single, the same round trip as the other pulse-time getters.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return (Single)instrumentSetup.PririRaIDInstrumentParameters.SubstratePulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return (Single)instrumentSetup.PririRaMDInstrumentParameters.SubstratePulseTime;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return (Single)instrumentSetup.PyretInstrumentParameters.SubstratePulseTime;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get ESFlag
    public static Boolean GetESFlag(CInstrumentSetup instrumentSetup)
    {
      // Boolean needs no conversion; a None setup throws rather than returning false.
      if (GetSystemType(instrumentSetup) == SystemType.PririRaID)
      {
        return instrumentSetup.PririRaIDInstrumentParameters.ESFlag;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.PririRaMD)
      {
        return instrumentSetup.PririRaMDInstrumentParameters.ESFlag;
      }
      else if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ESFlag;
      }

      throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.SupportedSystemTypes);
    }

    // Get ProcessChamberLidTemperature
    public static Decimal ProcessChamberLidTemperature(CInstrumentSetup instrumentSetup)
    {
      // This getter and the six after it read values that only the Pyret set is read for here; no
      // Set method in this class writes them, so they return whatever the set holds, such as the
      // defaults of a set made by SetSystemType.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ProcessChamberLidTemperature;
      }

      // Thrown for PririRaID, PririRaMD and None alike; the message is an inline literal, not the
      // shared resource text.
      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get ProcessChamberLidTemperatureDiff
    public static Decimal ProcessChamberLidTemperatureDiff(CInstrumentSetup instrumentSetup)
    {
      // Same Pyret-only rule as ProcessChamberLidTemperature: any other system type throws.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.ProcessChamberLidTemperatureDiff;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get StopProcessChamberLidTemperature
    public static Decimal StopProcessChamberLidTemperature(CInstrumentSetup instrumentSetup)
    {
      // Returns the Decimal as stored in the Pyret set, with no conversion.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.StopProcessChamberLidTemperature;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get StartCoolingTemperature
    public static Decimal StartCoolingTemperature(CInstrumentSetup instrumentSetup)
    {
      // Only the Pyret set is consulted; ID and MD setups throw even if their sets hold data.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.StartCoolingTemperature;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get CoolingTemperature
    public static Decimal CoolingTemperature(CInstrumentSetup instrumentSetup)
    {
      // Same Pyret-only check; the value comes straight from the Pyret set.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.CoolingTemperature;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get CoolingTemperatureDiff
    public static Decimal CoolingTemperatureDiff(CInstrumentSetup instrumentSetup)
    {
      // Same Pyret-only check as CoolingTemperature; the Diff is read on its own.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.CoolingTemperatureDiff;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    // Get FanSpeed
    public static Int32 FanSpeed(CInstrumentSetup instrumentSetup)
    {
      // Returns Int32 rather than Decimal, unlike the other six Pyret-only getters.
      if (GetSystemType(instrumentSetup) == SystemType.Pyret)
      {
        return instrumentSetup.PyretInstrumentParameters.FanSpeed;
      }

      throw new Exceptions.UnsupportedStateException("This parameter is only supported by PririRa Q 24");
    }

    #endregion Operation methods

  }
}
