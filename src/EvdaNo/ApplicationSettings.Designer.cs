namespace EvdaNo {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ApplicationSettings : global::System.Configuration.ApplicationSettingsBase {
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost/orcl")]
        public string Server {
            get {
                return ((string)(this["Server"]));
            }
            set {
                this["Server"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sample_user")]
        public string User {
            get {
                string usr = string.Empty;
                try {
                    usr = ((string)(this["User"]));
                    string usrClearText = global::DataExporter.Utils.Decrypt(usr);
                    return usrClearText;
                }
                catch (global::System.Exception) {
                    usr = ((string)(this["User"]));
                }
                return usr;
            }
            set {
                string usrClearText = value;
                string usr = global::DataExporter.Utils.Encrypt(usrClearText);
                this["User"] = usr;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PASSWORD_PLACEHOLDER")]
        public string Password {
            get {
                string pwd = string.Empty;
                try {
                    pwd = ((string)(this["Password"]));
                    string pwdClearText = global::DataExporter.Utils.Decrypt(pwd);
                    return pwdClearText;
                }
                catch (global::System.Exception) {
                    pwd = ((string)(this["Password"]));
                }
                return pwd;
            }
            set {
                string pwdClearText = value;
                string pwd = global::DataExporter.Utils.Encrypt(pwdClearText);
                this["Password"] = pwd;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Path {
            get {
                return ((string)(this["Path"]));
            }
            set {
                this["Path"] = value;
            }
        }
        
        public ApplicationSettings() {
        }
    }
}
