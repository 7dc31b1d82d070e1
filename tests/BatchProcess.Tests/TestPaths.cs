using System;
using System.IO;

namespace BatchProcess.Tests
{
    static class TestPaths
    {
        public static string Output = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The repository's root: the folder that holds the solution.
        /// </summary>
        public static string Root
        {
            get
            {
                string dir = Output;
                while (!File.Exists(Path.Combine(dir, "BatchProcess.slnx")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }
    }
}
