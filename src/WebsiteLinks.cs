/*
 * Opens vendor web pages and a support e-mail through the shell's default handlers. Each web link
 * carries the fixed PasgenId plus a source string from the caller in its query, such as "reminder"
 * or "pasgen-about".
 */
using System;
using System.Diagnostics;

namespace PasGen
{
    /// <summary>
    /// This class includes static method to generate correct
    /// https addresses of the product web-site
    /// </summary>
    internal partial class WebsiteLinks
    {
        private static string PasgenId = "pasgen5";

        public static void PasgenHomepage(string source)
        {
            Process.Start("https://www.vendor.example/pasgen.html?utm_source=" + PasgenId + "&utm_medium=website&utm_content=" + source);
        }

        public static void BelvoLiaHomepage(string source)
        {
            Process.Start("https://www.vendor.example/?utm_source=" + PasgenId + "&utm_medium=website&utm_content=" + source);
        }

        public static void SupportEmail(string message, string additional)
        {
            // Only the body is escaped. The subject embeds App.Version, for example "v.5.43".
            Process.Start("mailto:support@vendor.example?subject=Password Generator [v." + App.Version + "]&body=" + Uri.EscapeDataString(message + " // " + additional));
        }
    }
}
