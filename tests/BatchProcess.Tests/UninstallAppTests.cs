/*
 * Runs UninstallApp.exe under mono with three switches after copying an msiexec program to
 * /msiexec.exe, then checks the captured standard output for which packages reached msiexec.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BatchProcess.Tests
{
    public class UninstallAppTests
    {
        [Fact]
        public void EachUninstallArgumentStartsTheInstaller()
        {
            // The installer stand-in goes where the program looks for it under Mono.
            File.Copy(Path.Combine(TestPaths.Root, "stubs", "msiexec", "msiexec"), "/msiexec.exe", true);
            // GetTempFileName creates the file, so this path exists on disk, unlike missing.msi.
            string package = Path.GetTempFileName();
            // The /u and /U switches differ in case, and the assertions expect the /x=other switch
            // to leave no trace.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Output, "UninstallApp.exe") + "\" /u=\"" + package + "\" /x=other /U=missing.msi")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // ReadToEnd returns only once the process closes its output, so every line is present
            // before the assertions.
            string output = Process.Start(start).StandardOutput.ReadToEnd();

            Assert.Contains("msiexec arguments: /x " + package, output);
            Assert.Contains("package exists: " + package, output);
            Assert.Contains("package not found: missing.msi", output);
            Assert.DoesNotContain("other", output);
        }
    }
}
