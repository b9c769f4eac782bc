/*
 * Settings describing one instrument: its name, serial number, URL and system type, all readable
 * and writable.
 */
using System;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    public interface IInstrumentPreferences
    {
        String Name { get; set; }
        String SerialNumber { get; set; }
        String Url { get; set; }
        Sellezo.PyroSmart.Utils.Instrument.SystemType Type { get; set; }

    }
}
