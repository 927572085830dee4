/*
 * Drives a USB signature tablet through the wgssSTU COM objects. StartDevice connects to one
 * tablet, reads its screen size, coordinate range and pressure range, and shows the idle logo.
 * While capture mode is on, pen samples reaching tablet_onPenData are checked against the
 * on-screen buttons and otherwise collected as strokes in penComplete. GenerateDigitizerBitmap
 * later redraws those strokes at half the tablet's coordinate resolution. Every image goes to the
 * tablet through resetData and pushToTablet, so StartDevice must run before any other member.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using wgssSTU;

namespace DradaTec.Wacom
{
    public partial class WacomIo : DradaTec.Other.AssemblyResourceLoaderBase
    {
        private wgssSTU.IUsbDevice device;
        private wgssSTU.ICapability capability;
        private wgssSTU.IInformation information;
        private wgssSTU.IErrorCode errorCode;
        private wgssSTU.Tablet tablet;
        private wgssSTU.ProtocolHelper protocolHelper;
        private wgssSTU.encodingMode encodingMode;
        public event EventHandler eCancel;
        public event EventHandler eReset;
        public event EventHandler eOk;

        /// <summary>
        /// Filled in by StartDevice from the tablet capability; all stay zero until then.
        /// </summary>
        private ushort displayMaxX = 0;
        private ushort displayMaxY = 0;
        private ushort digitizerMaxX = 0;
        private ushort digitizerMaxY = 0;
        private ushort digitizerMaxZ = 0;
        /// <summary>
        /// Half the tablet coordinate range, used as the stroke bitmap size; scaleX and scaleY
        /// convert tablet coordinates into this space.
        /// </summary>
        private int digitizerBitmapX = 0;
        private int digitizerBitmapY = 0;
        private float scaleX = 0;
        private float scaleY = 0;
        /// <summary>
        /// When false, pen data is ignored and resetData shows the logo instead of the capture
        /// background.
        /// </summary>
        private bool captureMode = false;

        private Bitmap displayBitmap = null;
        private WacomPenComplete penComplete = null;
        private WacomBackground background = null;

        /// <summary>
        /// The empty constructor still runs the base loader constructor, which registers the
        /// assembly resolver and loads embedded DLLs before any wgssSTU member is used.
        /// </summary>
        public WacomIo() { }
        
        public int FindDevice()
        {
            // A new COM device collection is built on each call, so the count reflects the tablets
            // attached at that moment.
            var usbDevices = new wgssSTU.UsbDevices();
            return usbDevices.Count;
        }

        public bool StartDevice(int id)
        {
            var usbDevices = new wgssSTU.UsbDevices();
            if (id >= usbDevices.Count) return false;

            device = usbDevices[id];
            tablet = new wgssSTU.Tablet();
            protocolHelper = new wgssSTU.ProtocolHelper();
            tablet.onPenData += tablet_onPenData;
            // A non-zero error value aborts start-up with the SDK's own message, before the
            // capability is read.
            errorCode = tablet.usbConnect(device, true);
            if (errorCode.value == 0)
            {
                capability = tablet.getCapability();
                information = tablet.getInformation();
            }
            else
            {
                throw new Exception(errorCode.message);
            }
            encodingMode = wgssSTU.encodingMode.EncodingMode_1bit;
            displayMaxX = capability.screenWidth;
            displayMaxY = capability.screenHeight;
            digitizerMaxX = capability.tabletMaxX;
            digitizerMaxY = capability.tabletMaxY;
            digitizerMaxZ = capability.tabletMaxPressure;
            // Integer halving: a tabletMaxX of 9600 gives 4800 and scaleX 0.5, so a pen x of 3000
            // maps to 1500; an odd maximum such as 9599 gives 4799 and a scale just under 0.5.
            digitizerBitmapX = digitizerMaxX / 2;
            digitizerBitmapY = digitizerMaxY / 2;
            scaleX = (float)digitizerBitmapX / (float)digitizerMaxX;
            scaleY = (float)digitizerBitmapY / (float)digitizerMaxY;

            // The background is sized to the tablet screen; resetData then pushes the logo while
            // captureMode is false.
            background = new WacomBackground(displayMaxX, displayMaxY);
            resetData(true);
            return true;
        }

        public void ResetDevice()
        {
            resetData(true);
        }

        /// <summary>
        /// Needs StartDevice first, because penComplete is created by resetData. Each segment is
        /// drawn as lines between consecutive samples, but the loop stops early, so the final nine
        /// samples of a segment are never drawn and a segment of ten or fewer samples draws
        /// nothing.
        /// </summary>
        public Bitmap GenerateDigitizerBitmap()
        {
            Bitmap temp = new Bitmap(digitizerBitmapX, digitizerBitmapY);
            Graphics gtemp = Graphics.FromImage(temp);
            gtemp.Clear(Color.White);
            foreach (WacomPenSegment penData in penComplete.segments)
            {
                for (int x = 1; x < penData.penData.Count() - 9; x++)
                {
                    PointF last = digitizerToImage(new PointF(
                        penData.penData[x - 1].x,
                        penData.penData[x - 1].y));
                    PointF current = digitizerToImage(new PointF(
                        penData.penData[x].x,
                        penData.penData[x].y));
                    // Full pressure (equal to digitizerMaxZ) gives width 30; anything computing
                    // below 1 is drawn at width 2.
                    float width = penData.penData[x].pressure * 30 / digitizerMaxZ;
                    if (width < 1) width = 2;
                    using (Pen pen = new Pen(Color.Blue, width))
                        gtemp.DrawLine(pen, last, current);
                }
            }
            // Only the Graphics is disposed; the caller owns the returned bitmap.
            gtemp.Dispose();
            return temp;
        }


        private void tablet_onPenData(wgssSTU.IPenData pPenData)
        {
            // the pen is only processed in capture mode
            if (!captureMode) return;

            // Buttons are tested only on the pen-down transition, so dragging an ongoing stroke
            // over a button does not press it.
            if (!penComplete.isPenDown && pPenData.sw == 1)
            {
                int buttonHit = background.IsOnButton(pPenData, digitizerMaxX, digitizerMaxY);
                switch (buttonHit)
                {
                    // Cancel and OK stop capture and return before AddPenPoint, so the tap is not
                    // stored as ink. Reset raises its event but falls through, so its tap is
                    // recorded as the start of a stroke.
                    case 1:
                        eCancel?.Invoke(null, EventArgs.Empty);
                        StopCapture();
                        return;
                    case 2:
                        eReset?.Invoke(null, EventArgs.Empty);
                        break;
                    case 3:
                        eOk?.Invoke(null, EventArgs.Empty);
                        StopCapture();
                        return;
                }
            }

            penComplete.AddPenPoint(pPenData);
        }

        private Bitmap createWhiteBitmap(int x, int y)
        {
            Bitmap temp = new Bitmap(x, y);
            Graphics gtemp = Graphics.FromImage(temp);
            gtemp.Clear(Color.White);
            gtemp.Dispose();
            return temp;
        }

        private void resetData(bool erasePen = true)
        {
            // The previous bitmap is disposed before it is replaced, so displayBitmap is owned
            // here.
            if (displayBitmap != null) displayBitmap.Dispose();

            if (captureMode) displayBitmap = background.GetBitmap();
            else displayBitmap = background.GetLogo();
            // Passing false keeps the collected strokes and only redraws the screen.
            if (erasePen) penComplete = new WacomPenComplete();
            
            pushToTablet();
        }

        private void pushToTablet()
        {
            // The bitmap is sent as PNG bytes. resizeAndFlatten fits it to the tablet screen and
            // converts it to the 1-bit encoding chosen in StartDevice before writeImage sends it.
            MemoryStream pngOut = new MemoryStream();
            displayBitmap.Save(pngOut, System.Drawing.Imaging.ImageFormat.Png);

            byte[] resizedImage = (byte[])protocolHelper.resizeAndFlatten(
            pngOut.ToArray(),
            0,
            0,
            (uint)displayBitmap.Width,
            (uint)displayBitmap.Height,
            displayMaxX,
            displayMaxY,
            (byte)encodingMode,
            wgssSTU.Scale.Scale_Fit,
            0,
            0);
            pngOut.Dispose();

            tablet.writeImage((byte)encodingMode, resizedImage);
        }
        private PointF digitizerToImage(PointF point)
        {
            return new PointF(point.X * scaleX, point.Y * scaleY);
        }
    }
}
