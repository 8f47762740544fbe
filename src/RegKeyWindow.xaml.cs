/*
 * Collects a registration name and key. The Register command is enabled only while both text boxes
 * are non-empty. When run, it validates the key: if valid, it saves the name and key, thanks the
 * user and closes; otherwise it shows an error and leaves the dialog open. Escape closes without
 * saving.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Security.Cryptography;
using PasGen.Settings;

namespace PasGen
{
    /// <summary>
    /// Interaction logic for RegKeyWindow.xaml
    /// </summary>
    public partial class RegKeyWindow : Window
    {
        /// <summary>
        /// One shared command object; each window instance attaches its own handlers through the
        /// binding added in the constructor.
        /// </summary>
        public static readonly RoutedUICommand RegisterCommand = new RoutedUICommand(
            "Register", "Register", typeof(RegKeyWindow));

        public RegKeyWindow()
        {
            InitializeComponent();
            CommandBinding cmdClose = new CommandBinding(ApplicationCommands.Close);

            cmdClose.CanExecute += delegate(object sender, CanExecuteRoutedEventArgs args)
            {
                args.CanExecute = true;
            };

            cmdClose.Executed += delegate(object sender, ExecutedRoutedEventArgs args)
            {
                Close();
            };

            InputBindings.Add(new KeyBinding(ApplicationCommands.Close, Key.Escape, ModifierKeys.None));
            CommandBindings.Add(cmdClose);

            CommandBinding cmdRegister = new CommandBinding(RegisterCommand);

            cmdRegister.Executed += delegate(object sender, ExecutedRoutedEventArgs args)
            {
                // The trimmed text is used only for the check, and the raw text is what gets
                // stored. The stored key still passes later because CheckKey trims the same
                // characters again.
                if (Protection.CheckKey(tbRegKey.Text.Trim(new char[] { ' ', '.', ',', '!', '?', ';', '"', '\'', '`' })))
                {
                    PasgenSettings.Default.RegName = tbName.Text;
                    PasgenSettings.Default.RegKey = tbRegKey.Text;
                    // Saved before the message and close, so code that reads the settings after
                    // ShowDialog returns sees the new key.
                    PasgenSettings.Default.Save();
                    MessageBox.Show(this, "Your registration key accepted, thank you for your support!", "Thank you", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Close();
                    // Brings the owner window, if there is one, to the front once this dialog has
                    // closed.
                    if (this.Owner != null)
                        this.Owner.Activate();
                }
                else
                {
                    MessageBox.Show(this, "The registration key you entered is incorrect.\nPlease chek it and try again.", "Incorrect registration key", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            };

            cmdRegister.CanExecute += delegate(object sender, CanExecuteRoutedEventArgs args)
            {
                // WPF re-queries this as the user types, which disables Register while either box
                // is empty.
                args.CanExecute = (tbRegKey.Text.Length > 0) && (tbName.Text.Length > 0);
            };

            CommandBindings.Add(cmdRegister);

            // Prefills the name with the Windows user name when none is stored, and prefills the
            // key box with any stored key.
            tbName.Text = String.IsNullOrWhiteSpace(PasgenSettings.Default.RegName) 
                        ? Environment.UserName : PasgenSettings.Default.RegName;
            tbRegKey.Text = PasgenSettings.Default.RegKey;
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
        }
    }
}
