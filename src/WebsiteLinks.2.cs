using System.Diagnostics;

namespace PasGen
{
    class WebsiteLinks
    {
        static string PasgenId = "pasgen5";

        public static void PurchaseLicense(string source)
        {
            // source is appended unescaped, so it should not contain &, # or spaces.
            Process.Start("https://www.vendor.example/checkout.html?product=pasgen&utm_source=" + PasgenId + "&utm_medium=buy-now&utm_content=" + source);
        }

        public static void PasgenHomepage(string source)
        {
            Process.Start("https://www.vendor.example/pasgen.html?utm_source=" + PasgenId + "&utm_medium=website&utm_content=" + source);
        }

        public static void QuateMexProHomepage(string source)
        {
            Process.Start("https://www.vendor.example/password-manager.html?utm_source=" + PasgenId + "&utm_medium=website&utm_content=" + source);
        }

        public static void SupportEmail(string message, string additional)
        {
            // message and additional are placed into the mailto body unescaped; characters such as
            // & or ? would split or cut the body.
            Process.Start("mailto:support@vendor.example?subject=Password Generator [v." + App.Version + "]&body=" + message + " // " + additional);
        }
    }
}
