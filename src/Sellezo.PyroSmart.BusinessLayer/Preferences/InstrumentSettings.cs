using System;
using System.Xml.Serialization;
using IInstrumentPreferences = Sellezo.PyroSmart.BusinessLayer.Preferences.IInstrumentPreferences;
using SystemType = Sellezo.PyroSmart.Utils.Instrument.SystemType;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
	[System.Configuration.SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
	public class InstrumentSettings : System.Configuration.ApplicationSettingsBase, IInstrumentPreferences
	{
		private static object _syncObject = new object();
		private static InstrumentSettings _value;

		/// <summary>
		/// Lazy singleton using double-checked locking. The outer null check skips the lock once
		/// the instance exists.
		/// </summary>
		public static InstrumentSettings Value
		{
			get 
			{
				// the lock statement will ensure that only one thread can access this code at a time
				// it's basically a shorthand for the built in C# synchronization class
				if ( _value == null ) 
				{ 
					lock( _syncObject ) 
					{ 
						if( _value == null )
						{
							_value = new InstrumentSettings( );
						}
					} 
				}
				return InstrumentSettings._value; 
			}
		}

		/// <summary>
		/// User-scoped, so each Windows user keeps their own value, stored by the local file
		/// settings provider.
		/// </summary>
		[System.Configuration.UserScopedSetting]
		public string Name
		{
			get{ return (string)this["Name"];}
			set{ this["Name"] = value; }
		}

		[System.Configuration.UserScopedSetting]
		public string SerialNumber
		{
			get{ return (string)this["SerialNumber"];}
			set{ this["SerialNumber"] = value; }
		}

		[System.Configuration.UserScopedSetting]
		public string Url
		{
			get{ return (string)this["Url"];}
			set{ this["Url"] = value; }
		}

		[System.Configuration.UserScopedSetting]
		public SystemType Type
		{
			// A setting that was never stored reads as PririRaID instead of failing the cast from
			// null.
			get { return this["Type"] == null ? SystemType.PririRaID : (SystemType)this["Type"]; }
			set { this["Type"] = value; }
		}
	}
}
