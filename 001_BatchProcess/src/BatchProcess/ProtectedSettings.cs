namespace BatchProcess
{
    public class ProtectedSettings
    {
        public string[] ProtectedPaths { get; set; }
        public string[] ProtectedFiles { get; set; }

        public ProtectedSettings()
        {
        }

        public ProtectedSettings(string[] paths, string[] files)
        {
            ProtectedPaths = paths;
            ProtectedFiles = files;
        }
    }
}
