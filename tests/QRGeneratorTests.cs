/*
 * Generates QR codes through WrapperQrGenerator and reads the output back as images. The checks
 * cover size and module scale, and for the geo payload every pixel is compared with a code built
 * directly with QRCoder. One shared list of file jobs is run twice: once against a writable temp
 * path and once against a path whose folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using QRCoder;
using QRGenerator;
using Xunit;

namespace Security.Tests
{
    /// <summary>003_QRGenerator's WrapperQrGenerator, read back as images.</summary>
    public class QRGeneratorTests
    {
        /// <summary>
        /// Each row pairs a label, used in the file name and to pick the geo check, with a call
        /// that writes to the given path and returns a string.
        /// </summary>
        public static IEnumerable<object[]> FileJobs()
        {
            yield return new object[] { "text", (Func<WrapperQrGenerator, string, string>)((q, f) => q.GenerateQRCodeAsFile("hello", f)) };
            yield return new object[] { "url", (Func<WrapperQrGenerator, string, string>)((q, f) => q.GenerateQrCodeWithUrl("https://example.org", f)) };
            yield return new object[] { "mail", (Func<WrapperQrGenerator, string, string>)((q, f) => q.GenerateQRcodeWithMail("a@example.org", "Sujet", "Message", f)) };
            yield return new object[] { "geo", (Func<WrapperQrGenerator, string, string>)((q, f) => q.GenerateQRcodeToGoogleMap("10.75", "59.91", f)) };
            yield return new object[] { "tel", (Func<WrapperQrGenerator, string, string>)((q, f) => q.GenerateQRcodeToTel("+4712345678", f)) };
        }

        [Fact]
        public void GenerateQRCode_GivesTheBase64OfAPng_WithQuietZones_ScaledByPixelsPerModule()
        {
            // "hello" fits a version 1 code of 21 modules, and 4 quiet modules per side make 29.
            // So 580 pixels means 20 per module by default, and the constructor's 4 gives 116.
            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String(new WrapperQrGenerator().GenerateQRCode("hello")))))
                Assert.Equal(new Size(580, 580), image.Size);
            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String(new WrapperQrGenerator(4).GenerateQRCode("hello")))))
                Assert.Equal(new Size(116, 116), image.Size);
        }

        [Theory]
        [MemberData(nameof(FileJobs))]
        public void FileMethods_WriteAPngOfTheirPayload_AndReturnItsPath(string kind, Func<WrapperQrGenerator, string, string> job)
        {
            string file = Path.Combine(Path.GetTempPath(), "qr-" + kind + "-" + Guid.NewGuid() + ".png");
            try
            {
                Assert.Equal(file, job(new WrapperQrGenerator(5), file));
                using (var image = Image.FromFile(file))
                {
                    Assert.Equal(image.Width, image.Height);
                    Assert.Equal(0, image.Width % 5);
                    // The width must be a whole number of 5-pixel modules. It ranges from 29
                    // (version 1 plus quiet zones) to 185 (version 40's 177 plus 8).
                    Assert.InRange(image.Width / 5, 29, 177 + 8);
                    if (kind == "geo") // a geo: URI is latitude first
                        using (var expected = new QRCode(new QRCodeGenerator().CreateQrCode("geo:59.91,10.75", QRCodeGenerator.ECCLevel.Q)).GetGraphic(5))
                        {
                            // Identical pixels show that the wrapper puts its second argument
                            // first in the URI and uses level Q, as QRCoder does here at 5 pixels
                            // per module.
                            Assert.Equal(expected.Size, image.Size);
                            for (int x = 0; x < expected.Width; x++)
                                for (int y = 0; y < expected.Height; y++)
                                    Assert.Equal(expected.GetPixel(x, y).ToArgb(), ((Bitmap)image).GetPixel(x, y).ToArgb());
                        }
                }
            }
            finally { File.Delete(file); }
        }

        [Theory]
        [MemberData(nameof(FileJobs))]
        public void FileMethods_ReturnTheirErrorText_WhenTheFolderIsMissing(string kind, Func<WrapperQrGenerator, string, string> job)
        {
            // A fresh Guid folder name ensures the folder does not exist. The method must return
            // error text instead of throwing and leave no file behind.
            string file = Path.Combine(Path.GetTempPath(), "no-such-folder-" + Guid.NewGuid(), kind + ".png");
            string result = job(new WrapperQrGenerator(), file);
            Assert.StartsWith("Erreur de generation", result);
            Assert.False(File.Exists(file));
        }
    }
}
