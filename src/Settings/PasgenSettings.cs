/*
 * Holds the program's saved preferences as typed properties over string keys kept by the
 * LocalSettings base class. The constructor writes a default for every key with SetValue and then
 * calls Load, and one shared instance is reached through Default. Each property reads through
 * GetInt, GetBool or GetString and writes through SetValue with the same key. The window size and
 * position getters replace out-of-range stored numbers when read, while their setters store any
 * value as given.
 */
namespace PasGen.Settings {
    internal class PasgenSettings : PasGen.Settings.LocalSettings {
        /// <summary>
        /// Returns the one instance built by the static field initializer, whose constructor has
        /// already run Load; other code can still build separate instances through the public
        /// constructor.
        /// </summary>
        public static PasGen.Settings.PasgenSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Supplies a fixed application name to the LocalSettings base through this override.
        /// </summary>
        protected override string AppName {
            get {
                return "QuateMex Pro Password Generator";
            }
        }

        public int MainWindowWidth {
            get {
                var stored = GetInt("MainWindowWidth");
                // Stored widths below 100 read as 650, so 0 gives 650 while 100 is returned as is;
                // the setter stores the raw value, so an out-of-range value stays stored until it
                // is overwritten.
                if (stored < 100) {
                    return 650;
                }
                return stored;
            }
            set {
                this.SetValue("MainWindowWidth", value);
            }
        }
        
        public int MainWindowLeft {
            get {
                var stored = GetInt("MainWindowLeft");
                // Positions below -2000 read as 0, so -2001 gives 0 and -2000 is kept; this
                // fallback differs from the constructor default of 400.
                if (stored < -2000) {
                    return 0;
                }
                return stored;
            }
            set {
                this.SetValue("MainWindowLeft", value);
            }
        }

        public int MainWindowTop {
            get {
                var stored = GetInt("MainWindowTop");
                // Same rule as MainWindowLeft: below -2000 reads as 0, not the constructor default
                // of 300.
                if (stored < -2000) {
                    return 0;
                }
                return stored;
            }
            set {
                this.SetValue("MainWindowTop", value);
            }
        }

        public int MainWindowHeight {
            get {
                var stored = GetInt("MainWindowHeight");
                // Heights below 100 read as 560, matching the constructor default, so 50 gives
                // 560.
                if (stored < 100) {
                    return 560;
                }
                return stored;
            }
            set {
                this.SetValue("MainWindowHeight", value);
            }
        }
        
        /// <summary>
        /// Returned unchecked, with no range test unlike the size and position properties.
        /// </summary>
        public int MainWindowState {
            get {
                return GetInt("MainWindowState");
            }
            set {
                this.SetValue("MainWindowState", value);
            }
        }
        
        public bool FirstRun {
            get {
                return GetBool("FirstRun");
            }
            set {
                this.SetValue("FirstRun", value);
            }
        }

        public bool IsViewCompact {
            get {
                return GetBool("IsViewCompact");
            }
            set {
                this.SetValue("IsViewCompact", value);
            }
        }
        public bool GenAlphaUpper {
            get {
                return GetBool("GenAlphaUpper");
            }
            set {
                this.SetValue("GenAlphaUpper", value);
            }
        }
        
        public bool GenAlphaLower {
            get {
                return GetBool("GenAlphaLower");
            }
            set {
                this.SetValue("GenAlphaLower", value);
            }
        }
        
        public bool GenNumbers {
            get {
                return GetBool("GenNumbers");
            }
            set {
                this.SetValue("GenNumbers", value);
            }
        }
        
        /// <summary>
        /// No range check here; the constructor default is 12, and any stored value, including 0 or
        /// negatives, is returned as is.
        /// </summary>
        public int GenLength {
            get {
                return GetInt("GenLength");
            }
            set {
                this.SetValue("GenLength", value);
            }
        }
        
        public int GenQuantity {
            get {
                return GetInt("GenQuantity");
            }
            set {
                this.SetValue("GenQuantity", value);
            }
        }
        
        public bool GenExcludeDubious {
            get {
                return GetBool("GenExcludeDubious");
            }
            set {
                this.SetValue("GenExcludeDubious", value);
            }
        }
        
        public bool GenAlphaSpecial {
            get {
                return GetBool("GenAlphaSpecial");
            }
            set {
                this.SetValue("GenAlphaSpecial", value);
            }
        }
        
        public bool GenAlphaCustom {
            get {
                return GetBool("GenAlphaCustom");
            }
            set {
                this.SetValue("GenAlphaCustom", value);
            }
        }
        
        /// <summary>
        /// The key string must stay identical in the getter, setter and constructor, since each
        /// names the stored value separately; this key and GetUsePronouncing start with Get, unlike
        /// the Gen keys around them.
        /// </summary>
        public string GetAlphaCustomSet {
            get {
                return GetString("GetAlphaCustomSet");
            }
            set {
                this.SetValue("GetAlphaCustomSet", value);
            }
        }
        
        public bool GetUsePronouncing {
            get {
                return GetBool("GetUsePronouncing");
            }
            set {
                this.SetValue("GetUsePronouncing", value);
            }
        }
        
        public int GenPronouncingValue {
            get {
                return GetInt("GenPronouncingValue");
            }
            set {
                this.SetValue("GenPronouncingValue", value);
            }
        }
        
        public string LastSaveFilename {
            get {
                return GetString("LastSaveFilename");
            }
            set {
                this.SetValue("LastSaveFilename", value);
            }
        }

        public string RegName {
            get {
                return GetString("RegName");
            }
            set {
                this.SetValue("RegName", value);
            }
        }

        public string RegKey {
            get {
                return GetString("RegKey");
            }
            set {
                this.SetValue("RegKey", value);
            }
        }
        
        public bool DoNotShowAdRemover {
            get {
                return GetBool("DoNotShowAdRemover");
            }
            set {
                this.SetValue("DoNotShowAdRemover", value);
            }
        }
        
        /// <summary>
        /// Every key gets a default with SetValue before Load is called, so the typed getters have
        /// a value for each key from the start; Load comes last so it runs after all defaults are
        /// in place.
        /// </summary>
        public PasgenSettings() {
            SetValue("MainWindowWidth", 650);
            SetValue("MainWindowHeight", 560);
            SetValue("MainWindowLeft", 400);
            SetValue("MainWindowTop", 300);
            SetValue("MainWindowState", 0);
            SetValue("FirstRun", true);
            SetValue("IsViewCompact", false);
            SetValue("GenAlphaUpper", true);
            SetValue("GenAlphaLower", true);
            SetValue("GenNumbers", true);
            SetValue("GenLength", 12);
            SetValue("GenQuantity", 10);
            SetValue("GenExcludeDubious", false);
            SetValue("GenAlphaSpecial", false);
            SetValue("GenAlphaCustom", false);
            SetValue("GetAlphaCustomSet", "");
            SetValue("GetUsePronouncing", false);
            SetValue("GenPronouncingValue", 0);
            SetValue("LastSaveFilename", "Passwords.txt");
            SetValue("RegName", "");
            SetValue("RegKey", "");
            SetValue("DoNotShowAdRemover", false);
            Load();
        }
        
        /// <summary>
        /// Initialised once for the type by the static field initializer, which runs the
        /// constructor and so Load for the shared instance.
        /// </summary>
        private static PasGen.Settings.PasgenSettings defaultInstance = new PasGen.Settings.PasgenSettings();
    }
}
