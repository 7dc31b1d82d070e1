/*
 * Scans the command line for arguments shaped like /u=value and, for each one, launches msiexec
 * from the system folder with /x and that value.
 */
namespace UninstallApp
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach (string s in System.Environment.GetCommandLineArgs())
            {
                string[] words = s.Split('=');
                // Split always returns at least one element, so words[0] exists; the prefix test
                // ignores case.
                if (words[0].ToLower() == "/u" && words.Length > 1)
                {
                    string cmd = words[1].Replace("\"", "");
                    string systemFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);


                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = systemFolder + "\\msiexec.exe";
                    p.StartInfo.Arguments = " /x \"" + cmd + "\"";
                    // The process is not waited on, so several /u arguments start overlapping
                    // uninstalls.
                    p.Start();
 
                }
            }
        }
    }
}
