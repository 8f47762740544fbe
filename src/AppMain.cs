/*
 * Starts the program: Main shows the splash window, then creates the WPF App, loads its XAML and
 * runs it until the application exits. The splash window is kept in a static field so that
 * CloseSplashScreen can close it later.
 */
namespace PasGen
{
    public static class AppMain
    {
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main()
        {
            ShowSplashScreen();
            StartApplication();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void StartApplication()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }

        private static SplashScreen _splashScreen;
        static void ShowSplashScreen()
        {
            _splashScreen = new SplashScreen();
            _splashScreen.Show();
        }

        /// <summary>
        /// Calling this more than once is harmless, because the field is nulled after the first
        /// close.
        /// </summary>
        internal static void CloseSplashScreen()
        {
            if (_splashScreen != null)
            {
                _splashScreen.Close();
                _splashScreen = null;
            }
        }
    }
}
