/*
 * The main window: generates passwords from the options, lists them one a line, and copies or
 * saves that list. The options and the window placement are read from PasgenSettings when the
 * window opens and stored back, then saved, when it closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using PasGen.Settings;

namespace PasGen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // The named controls are created by InitializeComponent, so every read and write of
            // them below has to come after it.
            InitializeComponent();
            PasgenSettings settings = PasgenSettings.Default;

            // The stored placement is applied as it is; Window_Closing writes it back from
            // RestoreBounds, so a window closed while maximized reopens at its normal size and
            // place.
            Width = settings.MainWindowWidth;
            Height = settings.MainWindowHeight;
            Left = settings.MainWindowLeft;
            Top = settings.MainWindowTop;
            // Only a stored Maximized is restored; any other value opens a normal window.
            WindowState = (settings.MainWindowState == (int)WindowState.Maximized)
                ? WindowState.Maximized : WindowState.Normal;

            cbCompact.IsChecked = settings.IsViewCompact;
            cbUpper.IsChecked = settings.GenAlphaUpper;
            cbLower.IsChecked = settings.GenAlphaLower;
            cbNumbers.IsChecked = settings.GenNumbers;
            cbSpecial.IsChecked = settings.GenAlphaSpecial;
            cbCustom.IsChecked = settings.GenAlphaCustom;
            tbCustomSet.Text = settings.GetAlphaCustomSet;
            cbExcludeDubious.IsChecked = settings.GenExcludeDubious;
            cbPronouncing.IsChecked = settings.GetUsePronouncing;
            tbPronouncingValue.Text = Convert.ToString(settings.GenPronouncingValue);
            tbLength.Text = Convert.ToString(settings.GenLength);
            tbQuantity.Text = Convert.ToString(settings.GenQuantity);
            // This is called directly so the options panel matches the restored compact setting
            // before the window shows; the handler uses neither argument, so null is harmless.
            cbCompact_Click(this, null);
        }

        /// <summary>
        /// Text that is no whole number reads as 0, which the generator refuses as a length or
        /// quantity.
        /// </summary>
        private static int ReadInt(TextBox textBox)
        {
            int value;
            // Surrounding spaces are dropped first, so " 16 " reads as 16, while an empty box or a
            // value past Int32.MaxValue such as 3000000000 makes TryParse fail and reads as 0.
            return Int32.TryParse(textBox.Text.Trim(), out value) ? value : 0;
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            AppMain.CloseSplashScreen();

            PasgenSettings settings = PasgenSettings.Default;
            // The reminder needs all three conditions. FirstRun is cleared right after, but it
            // reaches storage only through the Save in Window_Closing, so the reminder can first
            // appear on a later start.
            if (!Protection.CheckKey(settings.RegKey) && !settings.DoNotShowAdRemover && !settings.FirstRun)
                new RegistrationReminder() { Owner = this }.ShowDialog();
            settings.FirstRun = false;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            PasgenSettings settings = PasgenSettings.Default;

            // RestoreBounds holds the normal-state placement, also while maximized.
            settings.MainWindowWidth = (int)RestoreBounds.Width;
            settings.MainWindowHeight = (int)RestoreBounds.Height;
            settings.MainWindowLeft = (int)RestoreBounds.Left;
            settings.MainWindowTop = (int)RestoreBounds.Top;
            // WindowState is stored as a number, and the constructor restores only Maximized, so a
            // window closed while minimized reopens as Normal.
            settings.MainWindowState = (int)WindowState;

            settings.IsViewCompact = cbCompact.IsChecked == true;
            settings.GenAlphaUpper = cbUpper.IsChecked == true;
            settings.GenAlphaLower = cbLower.IsChecked == true;
            settings.GenNumbers = cbNumbers.IsChecked == true;
            settings.GenAlphaSpecial = cbSpecial.IsChecked == true;
            settings.GenAlphaCustom = cbCustom.IsChecked == true;
            settings.GetAlphaCustomSet = tbCustomSet.Text;
            settings.GenExcludeDubious = cbExcludeDubious.IsChecked == true;
            settings.GetUsePronouncing = cbPronouncing.IsChecked == true;
            // Unreadable text is stored as 0 and shows as "0" on the next start.
            settings.GenPronouncingValue = ReadInt(tbPronouncingValue);
            settings.GenLength = ReadInt(tbLength);
            settings.GenQuantity = ReadInt(tbQuantity);
            // This is the window's only Save, so the FirstRun and LastSaveFilename changes made
            // during the session are stored only when this runs.
            settings.Save();
        }

        private void cbCompact_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool; comparing with true treats both false and null as
            // unchecked, which leaves the panel visible.
            optionsPanel.Visibility = (cbCompact.IsChecked == true) ? Visibility.Collapsed : Visibility.Visible;
        }

        private void btnGenerate_Click(object sender, RoutedEventArgs e)
        {
            // A new generator is filled from the controls on every click, so edits to the options
            // apply to the next generation with no other syncing.
            var generator = new PasswordGenerator
            {
                UseUpper = cbUpper.IsChecked == true,
                UseLower = cbLower.IsChecked == true,
                UseNumbers = cbNumbers.IsChecked == true,
                UseSpecial = cbSpecial.IsChecked == true,
                UseCustom = cbCustom.IsChecked == true,
                CustomSet = tbCustomSet.Text,
                ExcludeDubious = cbExcludeDubious.IsChecked == true,
                UsePronouncing = cbPronouncing.IsChecked == true,
                PronouncingValue = ReadInt(tbPronouncingValue)
            };

            try
            {
                // The using block disposes the WaitCursor on leaving, also when Generate throws.
                using (new WaitCursor())
                {
                    // When Generate throws, this assignment never happens and the previous list
                    // stays in the box; for example, a length box holding "abc" reads as 0 and
                    // brings up the length message.
                    tbPasswords.Text = String.Join(Environment.NewLine, generator.Generate(ReadInt(tbLength), ReadInt(tbQuantity)));
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(this, ex.Message, "Cannot generate passwords", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            if (!ClipboardNative.CopyTextToClipboard(tbPasswords.Text, this))
                MessageBox.Show(this, "The passwords could not be copied to the clipboard.", "Copy failed", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog
            {
                FileName = PasgenSettings.Default.LastSaveFilename,
                Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*"
            };
            // ShowDialog returns a nullable bool, so comparing with true treats both a cancel and
            // a null result as no choice.
            if (dialog.ShowDialog(this) != true)
                return;

            using (new WaitCursor())
            {
                File.WriteAllText(dialog.FileName, tbPasswords.Text);
            }
            // The name is remembered only after the write returns, so a write that throws leaves
            // the previous name in place.
            PasgenSettings.Default.LastSaveFilename = dialog.FileName;
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            new About() { Owner = this }.ShowDialog();
        }
    }
}
