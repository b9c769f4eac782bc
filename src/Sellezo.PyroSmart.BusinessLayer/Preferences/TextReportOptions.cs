/*
 * Holds the choices for which columns and headers a text report includes, as eleven boolean
 * user-scoped settings kept through .NET's ApplicationSettingsBase and the local file settings
 * provider. A shared instance is reached through Value, created lazily under a lock, while the
 * public constructor still allows separate instances. Each property reads the base indexer with a
 * key equal to its own name and falls back to true when the stored value is null. Setters write
 * into the indexer in memory, and nothing is persisted until Save on the base class is called.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{

    /// <summary>
    /// Summary: Class for determining Text Report settings
    /// </summary>
    [System.Configuration.SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class TextReportOptions : System.Configuration.ApplicationSettingsBase, PyroSmart.BusinessLayer.Preferences.ITextReportOptions
    {
        #region Static members
        
        /// <summary>
        /// This is the shared settings instance, created lazily on the first read of Value.
        /// </summary>
        private static TextReportOptions _value;
        /// <summary>
        /// This is a dedicated lock object for creating Value, needed because _value itself is null
        /// before creation and cannot be locked on.
        /// </summary>
        private static object _syncObject = new object();
        
        /// <summary>
        /// Double-checked creation: the second null check under the lock keeps two threads from
        /// both constructing an instance.
        /// </summary>
        public static TextReportOptions Value
        {
            get
            {
                // The unlocked first check lets every read after creation return without taking
                // the lock.
                if (_value == null)
                {
                    // Monitor.Enter and Exit are paired by hand, so each path below must release
                    // the lock exactly once.
                    System.Threading.Monitor.Enter(_syncObject);
                    if (_value == null)
                    {
                        try
                        {
                            // If the constructor throws, _value stays null and the finally block
                            // still releases the lock, so the next read tries the creation again.
                            _value = new TextReportOptions();
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        // Another thread created the instance between the two checks, and this
                        // path does not pass through the finally block, so the lock has to be
                        // released here.
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                
                return _value;
            }
        }
        #endregion

        /// <summary>
        /// An instance built here is separate from the one returned by Value.
        /// </summary>
        public TextReportOptions()
        {
        }
        
        /// <summary>
        /// This is a user-scoped setting, stored per Windows user by the local file settings
        /// provider once Save is called on the base class.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeAssayNameColumn {
            get {
                // When the setting is absent, the column defaults to included. The same rule
                // applies to every option in this class.
                if (this["IncludeAssayNameColumn"] == null)
                {
                    return true;
                }
                else
                {
                    // The stored value is unboxed directly, so anything other than a bool under
                    // this key throws InvalidCastException.
                    return ((bool)(this["IncludeAssayNameColumn"]));
                }
            }
            set {
                // The value is held in memory and read back by the getter at once; it reaches the
                // settings file only when Save is called.
                this["IncludeAssayNameColumn"] = value;
            }
        }
        
        /// <summary>
        /// The indexer key has to match the property name exactly, because the settings base finds
        /// the setting by that name and an unknown key throws.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        public bool IncludeWellNoteColumn
        {
            get
            {
                if (this["IncludeWellNoteColumn"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeWellNoteColumn"]));
                }
            }
            set
            {
                this["IncludeWellNoteColumn"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeSampleIDColumn {
            get {
                if (this["IncludeSampleIDColumn"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeSampleIDColumn"]));
                }
            }
            set {
                this["IncludeSampleIDColumn"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludePositionNameColumns {
            get {
                // Each getter repeats the same null check and cast, so changing the default means
                // changing it in every property.
                if (this["IncludePositionNameColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludePositionNameColumns"]));
                }
            }
            set {
                this["IncludePositionNameColumns"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeWarningColumns {
            get {
                if (this["IncludeWarningColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeWarningColumns"]));
                }
            }
            set {
                this["IncludeWarningColumns"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeQualityColumns {
            get {
                // With no stored settings at all, this and every other option in the class read as
                // true.
                if (this["IncludeQualityColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeQualityColumns"]));
                }
            }
            set {
                this["IncludeQualityColumns"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeOriginalQualityColumns {
            get {
                if (this["IncludeOriginalQualityColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeOriginalQualityColumns"]));
                }
            }
            set {
                this["IncludeOriginalQualityColumns"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeEditedColumns {
            get {
                if (this["IncludeEditedColumns"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeEditedColumns"]));
                }
            }
            set {
                this["IncludeEditedColumns"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool UseCompleteHeaderNames {
            get {
                // The header options follow the same default as the column options, so a fresh
                // settings file turns both header behaviours on.
                if (this["UseCompleteHeaderNames"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["UseCompleteHeaderNames"]));
                }
            }
            set {
                this["UseCompleteHeaderNames"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool UseAdditionalPositionHeader {
            get {
                if (this["UseAdditionalPositionHeader"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["UseAdditionalPositionHeader"]));
                }
            }
            set {
                this["UseAdditionalPositionHeader"] = value;
            }
        }
        
        [System.Configuration.UserScopedSetting()]
        public bool IncludeAnalysisVersionNumber
        {
            get
            {
                // This is the last of the eleven settings, and it uses the same key-equals-name
                // and default-true rules as the rest.
                if (this["IncludeAnalysisVersionNumber"] == null)
                {
                    return true;
                }
                else
                {
                    return ((bool)(this["IncludeAnalysisVersionNumber"]));
                }
            }
            set
            {
                // Assigning false here is stored as a real value, so later reads return false
                // instead of falling back to the default.
                this["IncludeAnalysisVersionNumber"] = value;
            }
        }
    }
}
