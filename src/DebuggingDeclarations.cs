using System;
using System.Runtime.InteropServices;

namespace U_HID
{
    /// <summary>
    /// The Win32 call that Debugging.ResultOfAPICall uses to turn an error code into its text.
    /// </summary>
    internal static class DebuggingDeclarations
    {
        internal const int FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern int FormatMessage(uint dwFlags, ref long lpSource, int dwMessageId, int dwLanguageId, string lpBuffer, uint nSize, int Arguments);
    }
}
