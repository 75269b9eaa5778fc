/*
 * Checks the Chilkat wrapper types from outside. A key made by RSACryptoServiceProvider is
 * imported as XML and used to sign text, and the same .NET key then verifies the signature. The
 * tests also cover bad keys, unlock calls and the lifetime of shared underlying objects, and each
 * test builds its own objects.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Security.Tests
{
    /// <summary>001_Chilkat's wrappers over the native-core stand-in.</summary>
    public class CoreTests
    {
        static byte[] FromBase64Url(string s)
        {
            // Turns base64url text back into bytes: '-' and '_' become '+' and '/', and '=' is
            // added up to a multiple of four. For example, 342 characters get 2 pads and become
            // 344.
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }

        [Fact]
        public void Rsa_SignsTheTextInItsCharset_InItsEncoding_AndByteOrder()
        {
            using (var key = new RSACryptoServiceProvider(2048))
            using (var rsa = new Chilkat.Rsa())
            {
                Assert.True(rsa.ImportPrivateKey(key.ToXmlString(true)));
                Assert.Equal(2048, rsa.NumBits);
                rsa.EncodingMode = "base64url";
                rsa.Charset = "utf-8";
                string sig = rsa.SignStringENC("mot de passe é", "sha256");
                // A 2048-bit signature is 256 bytes, which is 85 full base64 groups (340
                // characters) plus 2 characters for the last byte, so 342 shows that base64url
                // output has no padding.
                Assert.Equal(342, sig.Length);
                // VerifyData with SHA256 checks a PKCS#1 v1.5 signature over the UTF-8 bytes, so
                // this passes only if Charset made the wrapper sign those same bytes.
                Assert.True(key.VerifyData(Encoding.UTF8.GetBytes("mot de passe é"), "SHA256", FromBase64Url(sig)));

                rsa.LittleEndian = true;
                rsa.EncodingMode = "base64";
                byte[] reversed = Convert.FromBase64String(rsa.SignStringENC("mot de passe é", "sha256"));
                Array.Reverse(reversed);
                // PKCS#1 v1.5 signing gives the same bytes every time, so with LittleEndian set
                // the plain base64 signature must be the earlier one in reverse byte order.
                Assert.Equal(FromBase64Url(sig), reversed);
            }
        }

        [Fact]
        public void Rsa_RefusesTextThatIsNoPrivateKey_AndThenSignsNothing()
        {
            using (var key = new RSACryptoServiceProvider(1024))
            using (var rsa = new Chilkat.Rsa())
            {
                Assert.False(rsa.ImportPrivateKey("RSA_PRIVATE_KEY_XML_PLACEHOLDER"));
                // Public-only XML from ToXmlString(false) is refused just like text that is not
                // key XML at all.
                Assert.False(rsa.ImportPrivateKey(key.ToXmlString(false)));
                // No key is held after both refusals, so signing returns null instead of throwing.
                Assert.Null(rsa.SignStringENC("text", "sha256"));
            }
        }

        [Fact]
        public void Unlock_IsAlwaysRefused()
        {
            using (var glob = new Chilkat.Global())
            using (var rsa = new Chilkat.Rsa())
            {
                Assert.False(glob.UnlockBundle("any code"));
                Assert.Equal(0, glob.UnlockStatus);
                // The refusal also leaves UnlockStatus at 0 and puts its reason in LastErrorText.
                Assert.Contains("not accepted", glob.LastErrorText);
                Assert.False(rsa.UnlockComponent("any code"));
            }
        }

        [Fact]
        public unsafe void Objects_LiveWhileAWrapperHoldsAReference_AndKeepTheirValuesApart()
        {
            var first = new Chilkat.Rsa();
            var other = new Chilkat.Rsa();
            first.Charset = "utf-16";
            other.Charset = "windows-1252";
            // second wraps the same underlying object as first through getImpl, so both read one
            // Charset.
            var second = new Chilkat.Rsa(first.getImpl());
            first.Dispose();
            first.Dispose();
            // A second Dispose must be harmless, and first then reads null. second still reads
            // utf-16, so the object lives on while second holds it.
            Assert.Null(first.Charset);
            Assert.Equal("utf-16", second.Charset);
            Assert.Equal("windows-1252", other.Charset);
            second.Dispose();
            other.Dispose();
        }
    }
}
