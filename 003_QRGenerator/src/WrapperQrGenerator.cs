/*
 * Wraps the QRCoder library to turn plain text or a structured payload (a URL, an e-mail draft, a
 * map location or a phone number) into a QR code image. Every method follows the same path: build
 * the payload string, encode it at error-correction level Q, then render it with PixelsPerModule
 * pixels per module. GenerateQRCode returns the PNG as a base64 string. The other methods save a
 * PNG file and return its path, or a fixed French error message if anything fails.
 */
using System;
using System.Drawing;
using QRCoder;



namespace QRGenerator
{
    public class WrapperQrGenerator
    {

        /// <summary>
        /// A fixed text label exposed as a property; none of the generation methods read it.
        /// </summary>
        public string Version { get; set; } = "24.01.00-4";
        /// <summary>
        /// Side length in pixels of one QR module, read at each render, so a change only affects
        /// later calls; a 29-module matrix at the default 20 gives a 580-pixel-wide image.
        /// </summary>
        public int PixelsPerModule { get; set; } = 20;

        //Constructeur
        public WrapperQrGenerator()
        {
            this.PixelsPerModule = 20;
        }
        /// <summary>
        /// The value is stored without any range check and only reaches the library when an image
        /// is rendered.
        /// </summary>
        public WrapperQrGenerator(int PixelsPerModule)
        {
            this.PixelsPerModule = PixelsPerModule;
        }
        /// <summary>
        /// Convertir en String base64
        /// </summary>
        /// <param name="qrText"></param>
        /// <returns></returns>
        public string GenerateQRCode(string qrText)
        {
            using QRCodeGenerator qrGenerator = new QRCodeGenerator();
            using QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrText, QRCodeGenerator.ECCLevel.Q);
            using PngByteQRCode qrCode = new PngByteQRCode(qrCodeData);
            // GetGraphic returns PNG bytes, which are base64-encoded so the image can be passed
            // around as plain text; the quiet zone adds the blank margin scanners need around the
            // code.
            return Convert.ToBase64String(qrCode.GetGraphic(this.PixelsPerModule, drawQuietZones: true));
        }

        /// <summary>
        /// Generer un QRcode depuis un simple texte et le sauvegarder en tant qu'image
        /// </summary>
        /// <param name="qrText"></param>
        /// <param name="file">QRcode texte </param>
        /// <returns></returns>
        public string GenerateQRCodeAsFile(string qrText, string file)
        {
            // Any failure, from data too long for a QR code to an unwritable path, is caught
            // below; level Q, used by every method, lets a reader recover the data with roughly a
            // quarter of the codewords damaged, at the cost of a larger matrix.
            try
            {
                using QRCodeGenerator qrGenerator = new QRCodeGenerator();
                using QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrText, QRCodeGenerator.ECCLevel.Q);
                using QRCode qrCode = new QRCode(qrCodeData);
                using Image qrCodeImage = qrCode.GetGraphic(this.PixelsPerModule);
                // The file is written as PNG whatever extension its name carries; the using
                // declarations dispose the image and generator objects only after the save and the
                // return.
                qrCodeImage.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;
            }
            catch (Exception e)
            {

                // The exception detail is discarded, so a caller can only detect failure by
                // comparing the result with the path it passed.
                return "Erreur de generation de QRcode texte!";
            }

        }




        /// <summary>
        /// Générer un QRcode à partir d'une URL
        /// </summary>
        /// <param name="qrUrl"></param>
        /// <param name="file">Qrcode pour Web</param>
        /// <returns></returns>
        public string GenerateQrCodeWithUrl(string qrUrl, string file)
        {
            try
            {
                // The Url payload object formats the address as text a scanner opens as a web
                // link; the remaining steps match GenerateQRCodeAsFile.
                var url = new QRCoder.PayloadGenerator.Url(qrUrl);
                string payload = url.ToString();
                using QRCodeGenerator qrGenerator = new QRCodeGenerator();
                using QRCodeData qrCodeData = qrGenerator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q);
                using QRCode qrCode = new QRCode(qrCodeData);
                using Image qrCodeImage = qrCode.GetGraphic(this.PixelsPerModule);
                qrCodeImage.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;
            }
            catch (Exception e)
            {
                return "Erreur de generation du QRcode pour Web!";
            }
        }

        /// <summary>
        /// Générer un QRcode à partir d'un E-mail pour composer un mail
        /// </summary>
        /// <param name="email"></param>
        /// <param name="sujet"></param>
        /// <param name="message"></param>
        /// <param name="file">QRcode pour Mail</param>
        /// <returns></returns>
        public string GenerateQRcodeWithMail(string email, string sujet, string message, string file)
        {
            try
            {
                using QRCoder.QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // Address, subject and body are combined into one mail-composition string, so a
                // scanner can open a pre-filled message.
                var mailMsg = new QRCoder.PayloadGenerator.Mail(email, sujet, message);
                string payloadMail = mailMsg.ToString();
                using QRCodeData qrCodeData = qrGenerator.CreateQrCode(payloadMail, QRCodeGenerator.ECCLevel.Q);
                using QRCode qrCode = new QRCode(qrCodeData);
                using Image qrCodeImage = qrCode.GetGraphic(this.PixelsPerModule);
                qrCodeImage.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;

            }
            catch (Exception e)
            {

                return "Erreur de generation du QRcode Mail!";
            }
        }

        /// <summary>
        /// Générer un lieux sur Google Map
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="file">QRcode pour Google Map</param>
        /// <returns></returns>
        public string GenerateQRcodeToGoogleMap(string longitude, string latitude, string file)
        {
            try
            {
                using QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // The GEO encoding produces a geo:<latitude>,<longitude> URI, so the latitude goes first.
                QRCoder.PayloadGenerator.Geolocation geolocation = new QRCoder.PayloadGenerator.Geolocation(latitude, longitude, QRCoder.PayloadGenerator.Geolocation.GeolocationEncoding.GEO);
                // Coordinates arrive as strings, so this method does no numeric parsing or range
                // check of its own before encoding.
                string payload = geolocation.ToString();
                using QRCodeData qrCodeData = qrGenerator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q);
                using QRCode qrCode = new QRCode(qrCodeData);
                using Image qrCodeImage = qrCode.GetGraphic(this.PixelsPerModule);
                qrCodeImage.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;
            }
            catch (Exception e)
            {
                return "Erreur de generation du QRcode Google Map!";
            }
        }

        public string GenerateQRcodeToTel(string telephone, string file)
        {
            try
            {
                using QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // The number is wrapped in a phone payload that scanners offer to dial; as in the
                // other methods, a failure returns a message instead of the path.
                QRCoder.PayloadGenerator.PhoneNumber phoneNumber = new QRCoder.PayloadGenerator.PhoneNumber(telephone);
                string payload = phoneNumber.ToString();
                using QRCodeData qrCodeData = qrGenerator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.Q);
                using QRCode qrCode = new QRCode(qrCodeData);
                using Image qrCodeImage = qrCode.GetGraphic(this.PixelsPerModule);
                qrCodeImage.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;
            }
            catch (Exception e)
            {
                return "Erreur de generation du QRcode Google Map!";
            }
        }

    }
}
