/*
 * Formats the last Win32 error as readable text: FormatMessage fills a preallocated buffer with
 * the system message, which is then stripped of its line break and null padding and labelled with
 * the function name.
 */
using System;
using System.Runtime.InteropServices;

namespace U_HID
{
    public class Debugging
    {
        internal string ResultOfAPICall(string FunctionName)
        {
            int nBytes;
            int lastError;
            string outputBuffer = String.Empty;

            try
            {
                outputBuffer = new String('\0', 129);

                // Read before any other call, which could replace the last error code.
                lastError = Marshal.GetLastWin32Error();

                long n = 0;
                nBytes = DebuggingDeclarations.FormatMessage(
                    DebuggingDeclarations.FORMAT_MESSAGE_FROM_SYSTEM,
                    ref n,
                    lastError,
                    0,
                    outputBuffer,
                    (uint)(outputBuffer.Length - 1), 0);

                // Remove the end of line characters from the end of the outputBuffer entry.
                if (nBytes > 2)
                {
                    // Windows API calls terminate lines with CR + LF.
                    outputBuffer = outputBuffer.Remove(nBytes - 2, 2);
                }
                outputBuffer = "\n" + FunctionName + "\n  Result = " + outputBuffer.TrimEnd(new char[] { '\0' }) + "\n";
            }
            catch (Exception) { }

            // If anything threw, the caller gets the buffer as last assigned instead of an
            // exception.
            return outputBuffer;
        }
    }
}
