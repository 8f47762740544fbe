/*
 * Puts Unicode text on the Windows clipboard through user32 calls rather than the WPF Clipboard
 * class. GetSafeHwnd turns an optional WPF window into the handle that OpenClipboard takes as the
 * clipboard owner.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace PasGen
{
    /// <summary>
    /// See http://www.pinvoke.net/default.aspx/user32.OpenClipboard
    /// </summary>
    public static class ClipboardNative
    {
        [DllImport("user32.dll")]
        static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll")]
        static extern bool EmptyClipboard();

        [DllImport("user32.dll")]
        static extern bool CloseClipboard();

        [DllImport("user32.dll")]
        static extern IntPtr SetClipboardData(uint uFormat, IntPtr data);

        [DllImport("kernel32.dll")]
        static extern uint GetLastError();

        private const uint CF_UNICODETEXT = 13;

        /// <summary>
        /// A null window gives IntPtr.Zero, which OpenClipboard accepts as no owner. A window whose
        /// handle has not been created yet also yields zero.
        /// </summary>
        public static IntPtr GetSafeHwnd(Window window)
        {
            if (window == null)
                return IntPtr.Zero;

            return new WindowInteropHelper(window).Handle;
        }

        public static bool CopyTextToClipboard(string text, Window wndOwner = null)
        {
            var opened = false;
            try
            {
                if (!(opened = OpenClipboard(GetSafeHwnd(wndOwner))))
                    return false;

                // The existing clipboard contents are cleared only when an owner window was given.
                if (wndOwner != null)
                    EmptyClipboard();

                // The string is copied into global memory as UTF-16 with a terminating null, the
                // layout that CF_UNICODETEXT expects.
                var global = Marshal.StringToHGlobalUni(text);
                var rtnval = SetClipboardData(CF_UNICODETEXT, global);

                if (rtnval == IntPtr.Zero)
                {
                    var err = GetLastError();
                    Marshal.FreeHGlobal(global);
                }

                // Returns true only when SetClipboardData returned a handle; a failed open or any
                // exception gives false.
                return rtnval != IntPtr.Zero;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (opened)
                    CloseClipboard();
            }
        }
    }
}
