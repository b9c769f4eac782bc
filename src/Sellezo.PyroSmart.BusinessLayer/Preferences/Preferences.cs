/*
 * Keeps instrument preferences (name, serial number, URL and system type) in a typed DataSet. The
 * constructor loads Preferences.xml from the given user folder first, then from the application
 * base directory, and otherwise starts from one empty row. Every property reads and writes row 0
 * of the InstrumentPreferences table. Save always writes to the user folder, so preferences loaded
 * from the base directory become a user copy on the first save.
 */
using System;
using System.IO;
using Sellezo.PyroSmart.Utils.Instrument;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.Messages;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    public class Preferences : IInstrumentPreferences
    {
        #region Public Constructors

        public Preferences(string path)
        {
            _user_path = path;

            // A user file wins and the base directory is not read at all. The base-directory path
            // is joined with no separator, relying on BaseDirectory ending in one.
            if (File.Exists(path + "\\" + _xmlFilename))
            {
                _preferences_ds.ReadXml(_user_path + "\\" + _xmlFilename);
                return;
            }

            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + _xmlFilename))
            {
                _preferences_ds.ReadXml(System.AppDomain.CurrentDomain.BaseDirectory + _xmlFilename);
                return;
            }

            // Without this row, each property would fail on row 0. Type reads back as
            // (SystemType)0.
            _preferences_ds.InstrumentPreferences.AddInstrumentPreferencesRow(string.Empty, string.Empty, string.Empty, 0);
        }

        #endregion

        #region Public Methods

        public void Save()
        {
            // Writes the whole DataSet, overwriting any existing user file. File errors reach the
            // caller.
            _preferences_ds.WriteXml(_user_path + "\\" + _xmlFilename);
        } 

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                // A loaded file whose table has no rows makes this index throw.
                return _preferences_ds.InstrumentPreferences[0].Name;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Name = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _preferences_ds.InstrumentPreferences[0].SerialNumber;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].SerialNumber = value;
            }
        }

        public string Url
        {
            get
            {
                return _preferences_ds.InstrumentPreferences[0].Url;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Url = value;
            }
        }

        public SystemType Type
        {
            get
            {
                // Stored as an int, and the cast doesn't check that the number is a defined
                // SystemType member.
                return (SystemType)_preferences_ds.InstrumentPreferences[0].Type;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Type = (int)value;
            }
        } 

        #endregion

        #region Private Attributes

        private const string _xmlFilename = "Preferences.xml";
        private PreferencesDS _preferences_ds = new PreferencesDS();
        private string _user_path = "";

        #endregion
    }
}
