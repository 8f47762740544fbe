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
    internal partial class SplashScreen : System.Windows.Window
    {
        internal static ImageSource doGetImageSourceFromResource(string psAssemblyName, string psResourceName)
        {
            // Builds a pack URI from the assembly name and the path of a resource compiled into
            // that assembly.
            Uri uriImageSource = new Uri("pack://application:,,,/" + psAssemblyName + ";component/" + psResourceName, UriKind.RelativeOrAbsolute);

            return BitmapFrame.Create(uriImageSource);
        }
    }
}
