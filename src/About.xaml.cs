/*
 * Shows program details and registration state, and lets the user buy, enter or clear a licence
 * key. Every registration check re-runs Protection.CheckKey on the stored key instead of caching a
 * result. As a result, the displayed name and the Enter and Clear buttons follow whatever the key
 * dialog or the clear action saved. ShowButtons syncs those controls and runs after the first
 * render, after the key dialog closes and after a clear.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Net.NetworkInformation;
using PasGen.Settings;

namespace PasGen
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        private bool _contentRendered;

        public string Version
        {
            get
            {
                return App.Version;
            }
        }

        private string _copyright;
        public string Copyright
        {
            get
            {
                if (String.IsNullOrEmpty(_copyright))
                    BuildCopyright();
                return _copyright;
            }
        }

        /// <summary>
        /// Shows the stored name, or the Windows user name when that is blank, but only while the
        /// stored key passes the check. Otherwise it shows the fixed free-with-advertisement label.
        /// </summary>
        public string RegistrationName
        {
            get
            {
                return (Protection.CheckKey(PasgenSettings.Default.RegKey))
                    ? ((String.IsNullOrWhiteSpace(PasgenSettings.Default.RegName)) 
                        ? Environment.UserName : PasgenSettings.Default.RegName)
                    : "Free with advertisement";
            }
            
        }

        public bool IsRegistered
        {
            get
            {
                return Protection.CheckKey(PasgenSettings.Default.RegKey);
            }
        }
        
        public About()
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

            InputBindings.Add(new KeyBinding(ApplicationCommands.Close, Key.Escape, ModifierKeys.None));
            CommandBindings.Add(cbClose);

            // Bindings in the XAML resolve against this window's own properties.
            DataContext = this;
        }

        private void BtnWebsite_OnClick(object sender, RoutedEventArgs e)
        {
            WebsiteLinks.PasgenHomepage("pasgen-about");
        }

        private void BuildCopyright()
        {
            int y = DateTime.Now.Year;
            if (y < 2015) y = 2015;
            _copyright = "© TalraRex Software, LLC. 2000-" + Convert.ToString(y);
        }

        /// <summary>
        /// Exactly one of the Clear and Enter buttons is visible: Clear when the stored key is
        /// valid, Enter when it is not.
        /// </summary>
        private void ShowButtons()
        {
            bool registred = Protection.CheckKey(PasgenSettings.Default.RegKey);
            btnClearKey.Visibility = registred ? Visibility.Visible : Visibility.Collapsed;
            btnEnterKey.Visibility = registred ? Visibility.Collapsed : Visibility.Visible;
            tbRegName.Text = RegistrationName;
        }

        private void btnEnterKey_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the key dialog closes, so ShowButtons sees whatever that
            // dialog saved.
            new RegKeyWindow() { Owner = this }.ShowDialog();
            ShowButtons();
        }

        private void btnClearKey_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBoxResult.Yes == MessageBox.Show(this,
                    "Are you sure you want to erase the registration info for the current installation of the program?",
                    "Clear Registration Info",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question))
            {
                // Both values are blanked and saved together, so the next CheckKey sees an empty
                // key and returns false.
                PasgenSettings.Default.RegKey = String.Empty;
                PasgenSettings.Default.RegName = String.Empty;
                PasgenSettings.Default.Save();
                ShowButtons();
            }
        }

        private void btnBuyNow_Click(object sender, RoutedEventArgs e)
        {
            WebsiteLinks.PurchaseLicense("pasgen-about");
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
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
            // This must follow the loop, which has just made every child Visible, including both
            // key buttons. ShowButtons then collapses the button that does not apply.
            ShowButtons();
            _contentRendered = true;
        }
    }
}
