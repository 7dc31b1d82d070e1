// Stand-in for Windows' named mutex (System.Threading.Mutex held across processes): Mono keeps named
// mutexes within one process, so this one is a file in the temporary folder naming its owner's process.
using System;
using System.Diagnostics;
using System.IO;

namespace BatchProcess
{
    public class Mutex
    {
        private string path;

        public Mutex(bool initiallyOwned, string name)
        {
            path = Path.Combine(Path.GetTempPath(), name + ".mutex");
            if (initiallyOwned)
                WaitOne(0, false);
        }

        /// <summary>
        /// Takes the mutex unless another running process holds it; does not wait.
        /// </summary>
        public bool WaitOne(int millisecondsTimeout, bool exitContext)
        {
            int owner;
            int self = Process.GetCurrentProcess().Id;
            if (File.Exists(path) && int.TryParse(File.ReadAllText(path), out owner) && owner != self)
            {
                try
                {
                    Process.GetProcessById(owner);
                    return false;
                }
                catch (ArgumentException)
                {
                    // The owner has exited.
                }
            }
            File.WriteAllText(path, self.ToString());
            return true;
        }

        public void ReleaseMutex()
        {
            File.Delete(path);
        }
    }
}
