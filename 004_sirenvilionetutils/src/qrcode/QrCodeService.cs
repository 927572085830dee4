/*
 * Renders text as QR code bitmaps through QRCoder for COM callers, either returning the Bitmap or
 * saving it as a BMP file. Every public method goes through generateQrCode with error correction
 * level Q. The methods differ only in the QR version: none (the library chooses), a fixed version
 * from 1 to 10, or one the caller supplies. The File variants dispose their bitmap after saving
 * and return true, so failures surface as exceptions. Callers of the Bitmap variants own the
 * returned image.
 */
using si.renvilio.net.utils.other;
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.qrcode
{
    [ComVisible(true)]
    [Guid("A3987649-1A44-432A-8F42-FA69754C7AE9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class QrCodeService : AssemblyResourceLoaderBase, _QrCodeService
    {
        /// <summary>
        /// A null version lets QRCoder pick it. Otherwise the long overload fixes the version,
        /// without forcing UTF-8, without a BOM and with the default ECI mode. Data too long for
        /// that version at level Q makes QRCoder throw.
        /// </summary>
        private System.Drawing.Bitmap generateQrCode(string data, int? version = null)
        {
            QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrCodeData = version == null 
                ? qrGenerator.CreateQrCode(data, QRCoder.QRCodeGenerator.ECCLevel.Q)
                : qrGenerator.CreateQrCode(data, QRCoder.QRCodeGenerator.ECCLevel.Q, false, false, QRCoder.QRCodeGenerator.EciMode.Default, version.Value);
            QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
            // Each module is drawn 20 pixels wide. Under the QR standard, version n has 17 + 4n
            // modules per side, so version 1 has 21 and version 10 has 57.
            System.Drawing.Bitmap qrCodeImage = qrCode.GetGraphic(20);
            return qrCodeImage;
        }

        public System.Drawing.Bitmap QrBitmapAuto(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, null);
            return qrCodeImage;
        }

        /// <summary>
        /// The using disposes the bitmap once it is saved. A bad path or an encoding error reaches
        /// the caller as an exception instead of false.
        /// </summary>
        public bool QrFileAuto(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmapAuto(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        /// <summary>
        /// Fixed version 1. In each fixed method name, the leading number equals the version's
        /// modules per side, 17 + 4 × version.
        /// </summary>
        public System.Drawing.Bitmap QrBitmap21x11(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 1);
            return qrCodeImage;
        }

        public bool QrFile21x11(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap21x11(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap25x20(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 2);
            return qrCodeImage;
        }

        public bool QrFile25x20(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap25x20(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap29x32(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 3);
            return qrCodeImage;
        }

        public bool QrFile29x32(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap29x32(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap33x46(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 4);
            return qrCodeImage;
        }

        public bool QrFile33x46(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap33x46(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap37x60(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 5);
            return qrCodeImage;
        }

        public bool QrFile37x60(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap37x60(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap41x74(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 6);
            return qrCodeImage;
        }

        public bool QrFile41x74(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap41x74(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap45x86(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 7);
            return qrCodeImage;
        }

        public bool QrFile45x86(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap45x86(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap49x108(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 8);
            return qrCodeImage;
        }

        public bool QrFile49x108(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap49x108(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        public System.Drawing.Bitmap QrBitmap53x130(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 9);
            return qrCodeImage;
        }

        public bool QrFile53x130(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap53x130(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        /// <summary>
        /// Version 10 is the largest fixed size offered. Anything beyond it goes through the Custom
        /// methods.
        /// </summary>
        public System.Drawing.Bitmap QrBitmap57x151(string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, 10);
            return qrCodeImage;
        }

        public bool QrFile57x151(string path, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmap57x151(data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }

        /// <summary>
        /// The version is passed to QRCoder unchecked. The standard defines versions 1 to 40.
        /// </summary>
        public System.Drawing.Bitmap QrBitmapCustom(int version, string data)
        {
            System.Drawing.Bitmap qrCodeImage = generateQrCode(data, version);
            return qrCodeImage;
        }

        public bool QrFileCustom(string path, int version, string data)
        {
            using (System.Drawing.Bitmap qrCodeImage = QrBitmapCustom(version, data))
                qrCodeImage.Save(path, ImageFormat.Bmp);
            return true;
        }
    }
}
