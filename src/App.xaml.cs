/*
 * Declares the application class and the version string read by the about window and the support
 * e-mail.
 */
using System.Windows;

namespace PasGen
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Fixed text returned on every call; change it here by hand.
        /// </summary>
        public static string Version
        {
            get
            {
                return "5.43";
            }
        }
    }
}
