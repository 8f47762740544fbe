using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PasGen
{
    /// <summary>
    /// This is our application Splashscreen. It is used to provide the user with visual feedback while our app
    /// gets ready for prime-time! :)
    /// </summary>
    internal partial class SplashScreen : Window
    {
        Image _image = new Image();

        /// <summary>
        /// The constructor for the splash screen
        /// </summary>
        public SplashScreen()
        {
            // assign the handler when our window is created...
            this.Loaded += new RoutedEventHandler(Window_Loaded);
            // set the default appearance of our splash screen here...
            AllowsTransparency = true;
            // No window chrome plus AllowsTransparency lets only the logo show; WPF requires
            // WindowStyle.None whenever AllowsTransparency is true.
            WindowStyle = WindowStyle.None;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
            // we only show a 256x256 png, so we set the dimensions of our window here...
            Width = 256;
            // The image is sized from the window, so these two must be set before the image
            // dimensions are copied below.
            Height = 256;
            _image.Height = Height;
            _image.Width = Width;
            // gotta make it transparent, because we just want our app in here! :)
            SolidColorBrush bgbrush = new SolidColorBrush(Colors.White);
            Background = bgbrush;
            // Opacity 0 on the brush keeps the background invisible while the window still
            // receives a Background.
            bgbrush.Opacity = 0;
            // stick our image in our window...
            Content = _image;
        }

        /// <summary>
        /// Our Splashscreen's Loaded event...
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // some shinanigans just in case we cant even load our logo...
            try
            {
                // load the logo from the assembly's embedded resources...
                _image.Source = doGetImageSourceFromResource("PasGen", "Images/main-logo256.png");
            }
            catch (Exception) { }
        }
    }
}
