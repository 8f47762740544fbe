using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using PasGen.Settings;

namespace PasGen
{
    /// <summary>
    /// Interaction logic for RegistrationReminder.xaml
    /// </summary>
    public partial class RegistrationReminder : Window
    {
        private bool _contentRendered;

        public string Version
        {
            get
            {
                return "4.0";
            }
        }

        private string _copyright;
        public string Copyright
        {
            get
            {
                // Built on the first read; later reads reuse the cached string.
                if (String.IsNullOrEmpty(_copyright))
                    BuildCopyright();
                return _copyright;
            }
        }

        public RegistrationReminder()
        {
            InitializeComponent();
            CommandBinding cbClose = new CommandBinding(ApplicationCommands.Close);

            cbClose.CanExecute += delegate(object sender, CanExecuteRoutedEventArgs args)
            {
                args.CanExecute = true;
            };

            cbClose.Executed += delegate(object sender, ExecutedRoutedEventArgs args)
            {
                Close();
            };

            // Escape raises the Close command, whose handler above closes the window.
            InputBindings.Add(new KeyBinding(ApplicationCommands.Close, Key.Escape, ModifierKeys.None));
            CommandBindings.Add(cbClose);

            DataContext = this;
        }

        private void BtnWebsite_OnClick(object sender, RoutedEventArgs e)
        {
            WebsiteLinks.PasgenHomepage("reminder");
        }

        /// <summary>
        /// The end year never goes below 2015, so a clock set to 2012 still yields a range ending
        /// in 2015.
        /// </summary>
        private void BuildCopyright()
        {
            int y = DateTime.Now.Year;
            if (y < 2015) y = 2015;
            _copyright = "© TalraRex Software, LLC. 2000-" + Convert.ToString(y);
        }

        private void btnEnterKey_OnClick(object sender, RoutedEventArgs e)
        {
            new RegKeyWindow() { Owner = this }.ShowDialog();
            // Settings are read back after the dialog closes. The reminder stays open if the user
            // cancelled or entered an invalid key.
            if ((PasgenSettings.Default.RegKey.Length > 0) && Protection.CheckKey(PasgenSettings.Default.RegKey))
                this.Close();
        }

        private void btnBuyNow_OnClick(object sender, RoutedEventArgs e)
        {
            WebsiteLinks.PurchaseLicense("reminder");
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Setting each direct child of mainGrid to Hidden and then Visible makes it be laid
            // out and drawn again. Any child that was Collapsed or Hidden ends up Visible.
            InvalidateVisual();

            int iChildCount = VisualTreeHelper.GetChildrenCount(mainGrid);

            for (int i = 0; i < iChildCount; i++)
            {
                UIElement element = VisualTreeHelper.GetChild(mainGrid, i) as UIElement;
                if (null != element)
                {
                    element.Visibility = Visibility.Hidden;
                    element.Visibility = Visibility.Visible;
                }
            }
            _contentRendered = true;
        }
    }
}
