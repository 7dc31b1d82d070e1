using System;
using System.Runtime.InteropServices;

namespace BatchProcess.Windows32
{
    public class User32
    {
        /// <summary>
        /// Resolves a local path on a mapped drive to its UNC form; 0 when the buffer holds the result.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        public static extern int WNetGetUniversalName(string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize);

        /// <summary>
        /// The start of the structure that info level 2 writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class MyUNC
        {
            public string UniversalName;
        }
    }
}
