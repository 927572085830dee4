/*
 * Dispatch interface for QR code output. Each size comes as a pair of calls: a Bitmap call that
 * returns the image and a File call that takes a target path first and the data second. The calls
 * are Auto, a fixed set of sizes named in the method names, and Custom, where the caller passes
 * the version.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.qrcode
{
    /// <summary>
    /// QrFile* write a BMP to path; QrBitmap* return the image.
    /// </summary>
    [ComVisible(true)]
    [Guid("1015CB64-AF7A-40E0-A404-A6131C1DDD84")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _QrCodeService
    {
        /// <summary>
        /// The Auto pair takes only the data, so the size is left to the implementation.
        /// </summary>
        [DispId(100)]
        System.Drawing.Bitmap QrBitmapAuto(string data);
        [DispId(110)]
        bool QrFileAuto(string path, string data);
        /// <summary>
        /// In each fixed-size pair the Bitmap call has the lower DispId and the File call has the
        /// next one, ten higher. For example 120 is QrBitmap21x11 and 130 is QrFile21x11. The pairs
        /// run up to 300/310.
        /// </summary>
        [DispId(120)]
        System.Drawing.Bitmap QrBitmap21x11(string data);
        [DispId(130)]
        bool QrFile21x11(string path, string data);
        [DispId(140)]
        System.Drawing.Bitmap QrBitmap25x20(string data);
        [DispId(150)]
        bool QrFile25x20(string path, string data);
        [DispId(160)]
        System.Drawing.Bitmap QrBitmap29x32(string data);
        [DispId(170)]
        bool QrFile29x32(string path, string data);
        [DispId(180)]
        System.Drawing.Bitmap QrBitmap33x46(string data);
        [DispId(190)]
        bool QrFile33x46(string path, string data);
        [DispId(200)]
        System.Drawing.Bitmap QrBitmap37x60(string data);
        [DispId(210)]
        bool QrFile37x60(string path, string data);
        [DispId(220)]
        System.Drawing.Bitmap QrBitmap41x74(string data);
        [DispId(230)]
        bool QrFile41x74(string path, string data);
        [DispId(240)]
        System.Drawing.Bitmap QrBitmap45x86(string data);
        [DispId(250)]
        bool QrFile45x86(string path, string data);
        [DispId(260)]
        System.Drawing.Bitmap QrBitmap49x108(string data);
        [DispId(270)]
        bool QrFile49x108(string path, string data);
        [DispId(280)]
        System.Drawing.Bitmap QrBitmap53x130(string data);
        [DispId(290)]
        bool QrFile53x130(string path, string data);
        [DispId(300)]
        System.Drawing.Bitmap QrBitmap57x151(string data);
        [DispId(310)]
        bool QrFile57x151(string path, string data);
        /// <summary>
        /// The Custom pair takes the version as an int argument instead of fixing it in the method
        /// name. In QrFileCustom the order is path, then version, then data.
        /// </summary>
        [DispId(320)]
        System.Drawing.Bitmap QrBitmapCustom(int version, string data);
        [DispId(330)]
        bool QrFileCustom(string path, int version, string data);
    }
}
