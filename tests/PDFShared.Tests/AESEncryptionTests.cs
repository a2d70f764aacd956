/*
 * Checks that AESEncryption.Encrypt turns the text into something else and that Decrypt with the
 * same password gives the original text back.
 */
using PDFShared.Classes;
using Xunit;

namespace PDFShared.Tests
{
    public class AESEncryptionTests
    {
        [Fact]
        public void AESEncryption_RoundTrips()
        {
            string cipher = AESEncryption.Encrypt("secret text", "pass");
            Assert.NotEqual("secret text", cipher);
            Assert.Equal("secret text", AESEncryption.Decrypt(cipher, "pass"));
        }
    }
}
