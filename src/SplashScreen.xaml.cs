/*
 * A borderless, always-on-top, 256-pixel square window that shows the logo image centred on screen
 * over a fully transparent background.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace PasGen
{
    internal class SplashScreen : System.Windows.Window
    {
        Image _image = new System.Windows.Controls.Image();
        public SplashScreen()
        {
            this.Loaded += new System.Windows.RoutedEventHandler(Window_Loaded);
            AllowsTransparency = true;
            WindowStyle = System.Windows.WindowStyle.None;
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            Topmost = true;
            Width = 256;
            Height = 256;
            _image.Height = Height;
            _image.Width = Width;
            SolidColorBrush colorGc = new SolidColorBrush(Colors.White);
            Background = colorGc;
            // The brush is already assigned but not frozen, so setting its opacity to zero
            // afterwards still makes the background transparent.
            colorGc.Opacity = 0.0;
            this.Content = _image;
        }

        void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The image loads only once the window is Loaded. Any failure, such as a missing
                // resource, is swallowed and leaves the window empty.
                _image.Source = doGetImageSourceFromResource("PasGen", "Images/main-logo256.png");
            }
            catch (Exception)
            {
            }
        }

        internal static ImageSource doGetImageSourceFromResource(string psAssemblyName, string psResourceName)
        {
            // Builds a pack URI from the assembly name and the path of a resource compiled into
            // that assembly.
            Uri uriImageSource = new Uri("pack://application:,,,/" + psAssemblyName + ";component/" + psResourceName, UriKind.RelativeOrAbsolute);

            return BitmapFrame.Create(uriImageSource);
        }
    }
}
