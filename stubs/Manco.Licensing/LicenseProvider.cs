// Stand-in for the Manco.Licensing library: it refuses every key.
using System;
using System.ComponentModel;

namespace Manco.Licensing
{
    /// <summary>
    /// Gives the licensed type a licence built from its ILicenseKeyProvider's key; that licence is never valid.
    /// </summary>
    public class LicenseProvider : System.ComponentModel.LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            ILicenseKeyProvider provider = instance as ILicenseKeyProvider;
            return new License(provider != null ? provider.LicenseKey : string.Empty);
        }
    }

    /// <summary>
    /// What the licensed program tells the library about its licence.
    /// </summary>
    public interface ILicenseKeyProvider
    {
        string LicenseParameters { get; }
        string LicenseKey { get; }
        string LicenseFileName { get; }
        System.Web.HttpServerUtility HttpServer { get; set; }
        bool BypassExpirationCheck { get; }
        bool UseMachineKeyStore { get; }
        bool EmbeddedOnly { get; }
        bool BypassSignatureForEmbedded { get; }
        int ServiceIndex { get; }
        int ProtectedStorage { get; }
        System.Reflection.Assembly EmbeddedLicenseAssembly { get; }
        bool UseMachineProtectedStorage { get; }
    }
}
