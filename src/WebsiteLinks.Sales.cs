/*
 * Opens vendor web pages by handing a built link to Process.Start, tagging each link's query with
 * PasgenId and a caller-given source value appended as given.
 */
using System.Diagnostics;

namespace PasGen
{
    partial class WebsiteLinks
    {
        public static void PurchaseLicense(string source)
        {
            Process.Start("https://www.vendor.example/checkout.html?product=pasgen&utm_source=" + PasgenId + "&utm_medium=buy-now&utm_content=" + source);
        }

        public static void QuateMexProHomepage(string source)
        {
            Process.Start("https://www.vendor.example/password-manager.html?utm_source=" + PasgenId + "&utm_medium=website&utm_content=" + source);
        }
    }
}
