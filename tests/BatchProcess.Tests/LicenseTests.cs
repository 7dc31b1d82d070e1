/*
 * Checks that the licence validated for the main form starts neither valid nor expired, and that
 * setting an unlock key by itself does not make it valid.
 */
using System.ComponentModel;
using Xunit;

namespace BatchProcess.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheLicenceStaysInvalidAfterAnUnlockKey()
        {
            MainForm form = Ui.Run(() => new MainForm());
            Manco.Licensing.License license = (Manco.Licensing.License)LicenseManager.Validate(typeof(MainForm), form);
            Assert.False(license.IsValid);
            Assert.False(license.IsExpired);
            license.UnlockKey = "ABCD-EFGH-IJKL";
            Assert.False(license.IsValid);
            App.Close(form);
        }
    }
}
