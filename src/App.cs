namespace PasGen {
    using System;
    using System.Windows;

    public partial class App : Application {
        /// <summary>
        /// Fixed text returned on every call; change it here by hand.
        /// </summary>
        public static string Version {
            get {
                return "5.4";
            }
        }
    }
}
