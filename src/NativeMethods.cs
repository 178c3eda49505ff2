/*
 * Wraps user32 message calls and registers a named window message that another copy of the program
 * sends to the running one.
 */
namespace EPOD
{
    using System;
    using System.Runtime.InteropServices;

    internal class NativeMethods
    {
        public const int HWND_BROADCAST = 65535;
        private const int WM_SHOWWINDOW = 24;

        [DllImport("user32", EntryPoint="PostMessage")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32", EntryPoint="RegisterWindowMessage")]
        public static extern int RegisterWindowMessage(string message);
        [DllImport("user32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Registering by name gives every process the same message id.
        /// </summary>
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
    }
}
