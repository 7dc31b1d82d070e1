// Stand-in for the Manco.Licensing library: it refuses every key.
using System.Reflection;
using System.Web;

namespace Manco.Licensing
{
    /// <summary>
    /// A licence that is never valid, whatever key is set; neither expired nor an evaluation.
    /// </summary>
    public class License : System.ComponentModel.License
    {
        private string licenseKey;

        public License(string licenseKey)
        {
            this.licenseKey = licenseKey;
            UnlockKey = string.Empty;
            ActivationKey = string.Empty;
        }

        public override string LicenseKey { get { return licenseKey; } }
        public bool IsValid { get { return false; } }
        public bool IsExpired { get { return false; } }
        public bool IsEvaluation { get { return false; } }
        public bool IsActivationKeyMode { get { return false; } }
        public string InvalidValidator
        {
            get { return UnlockKey == string.Empty ? "No unlock key has been entered." : "The unlock key is not valid."; }
        }
        public string UnlockKey { get; set; }
        public string ActivationKey { get; set; }
        public Assembly CallingAssembly { get; set; }
        public Assembly LicensedAssembly { get; set; }
        public HttpServerUtility HttpServer { get; set; }

        public void ClearUnlockKeys()
        {
            UnlockKey = string.Empty;
            ActivationKey = string.Empty;
        }

        public override void Dispose()
        {
        }
    }
}
