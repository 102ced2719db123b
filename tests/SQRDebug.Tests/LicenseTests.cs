/*
 * Checks that validating the licence leaves this expired evaluation invalid with its matching form
 * text, and that SetLicenseKey refuses a malformed key, leaving both the stored key and the
 * invalid state unchanged.
 */
using Xunit;

namespace SQRDebug.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void ExpiredEvaluationStaysInvalidAndAWrongKeyIsRefused()
        {
            string oldKey = RegistrySettings.LicenseKey;

            License.ValidateLicense();
            Assert.False(License.IsValid);
            Assert.Equal("Expired evaluation version", License.FormText2);

            MessageBoxes.Answer(() => Assert.False(License.SetLicenseKey("not a key")));
            Assert.Equal(oldKey, RegistrySettings.LicenseKey);
            Assert.False(License.IsValid);
        }
    }
}
