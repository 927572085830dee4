/*
 * Stand-in for the Wacom STU signature pad SDK (the wgssSTU COM library), which is not served
 * here. One plain pad with a 320 x 200 screen is always attached; it has only the members that
 * DradaTec's WacomIo calls. The SDK's interfaces are plain classes here, and its coclasses keep
 * their CLSIDs. A test plays the pen with Tablet.connected.penData, and reads what the pad shows
 * from Tablet.image.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace wgssSTU
{
    public enum encodingMode : byte { EncodingMode_1bit = 0 }
    public enum Scale { Scale_Fit = 1 }

    public class IUsbDevice { }
    public class IInformation { }
    public class IErrorCode { public int value; public string message = ""; }

    public class ICapability
    {
        public ushort screenWidth = 320, screenHeight = 200;
        public ushort tabletMaxX = 9600, tabletMaxY = 6000, tabletMaxPressure = 1023;
    }

    /// <summary>One pen sample; sw is 1 while the pen touches the pad.</summary>
    public class IPenData { public byte sw; public ushort x, y, pressure; }

    public delegate void ITabletEvents2_onPenDataEventHandler(IPenData pPenData);

    [Guid("2000D7A5-64F7-4826-B56E-85ACC618E4D6")]
    public class UsbDevices
    {
        static readonly IUsbDevice pad = new IUsbDevice();
        public int Count => 1;
        public IUsbDevice this[object index] => (int)index == 0 ? pad : throw new ArgumentOutOfRangeException(nameof(index));
    }

    [Guid("20002178-1165-4D38-A7F5-B169DE2045C1")]
    public class Tablet
    {
        /// <summary>The tablet that last connected to the pad.</summary>
        public static Tablet connected;
        /// <summary>The screen data last written, one bit a pixel, row by row.</summary>
        public byte[] image;
        public byte inkingMode;
        public event ITabletEvents2_onPenDataEventHandler onPenData;

        public IErrorCode usbConnect(IUsbDevice device, bool exclusiveLock)
        {
            if (device == null) return new IErrorCode { value = 1, message = "no device" };
            connected = this;
            return new IErrorCode();
        }

        public ICapability getCapability() => new ICapability();
        public IInformation getInformation() => new IInformation();
        public void writeImage(byte encodingMode, object data) => image = (byte[])data;
        public void setInkingMode(byte mode) => inkingMode = mode;

        /// <summary>The pad reports a pen sample.</summary>
        public void penData(byte sw, ushort x, ushort y, ushort pressure) =>
            onPenData?.Invoke(new IPenData { sw = sw, x = x, y = y, pressure = pressure });
    }

    [Guid("2000CF89-E182-40AD-A8C2-5694987EA5DF")]
    public class ProtocolHelper
    {
        /// <summary>
        /// Fits the image (PNG bytes) into a white screen of scrW x scrH, centred, and packs it one
        /// bit a pixel, dark pixels set, each row padded to whole bytes.
        /// </summary>
        public object resizeAndFlatten(object image, uint offX, uint offY, uint bmpW, uint bmpH,
            ushort scrW, ushort scrH, byte encodingMode, Scale scale, object background, uint clip)
        {
            using (var source = new Bitmap(new MemoryStream((byte[])image)))
            using (var screen = new Bitmap(scrW, scrH))
            {
                float f = Math.Min((float)scrW / bmpW, (float)scrH / bmpH);
                using (var g = Graphics.FromImage(screen))
                {
                    g.Clear(Color.White);
                    g.DrawImage(source, (scrW - bmpW * f) / 2 + offX, (scrH - bmpH * f) / 2 + offY, bmpW * f, bmpH * f);
                }
                int stride = (scrW + 7) / 8;
                var data = new byte[stride * scrH];
                for (int y = 0; y < scrH; y++)
                    for (int x = 0; x < scrW; x++)
                        if (screen.GetPixel(x, y).GetBrightness() < 0.5f)
                            data[y * stride + x / 8] |= (byte)(0x80 >> (x % 8));
                return data;
            }
        }
    }
}
