/*
 * Covers three jobs: a VAT check against the server that ViesServer starts on the configured port,
 * the version string, and signature capture through WacomIo on the wgssSTU Tablet. The pad tests
 * push pen samples through Tablet.connected, which usbConnect sets, and read the pad screen back
 * from Tablet.image.
 */
using System.Drawing;
using DradaTec.Wacom;
using si.renvilio.net.utils.vies;
using Xunit;

namespace DradaTec.Tests
{
    public class ViesTests : IClassFixture<ViesServer>
    {
        /// <summary>
        /// The fixture is not used directly: ViesServer starts the server on the port of
        /// VIESCheckVatUrl, where VIESSvc is expected to call.
        /// </summary>
        public ViesTests(ViesServer server) { }

        [Fact]
        public void CheckVatReturnsTheServiceAnswer()
        {
            var vies = new VIESSvc();
            var valid = vies.CheckVAT(new VIESRequest { countryCode = "SI", vatNumber = "12345678" });
            Assert.True(valid.valid);
            Assert.Equal("RENVILIO D.O.O.", valid.name);
            var invalid = vies.CheckVAT(new VIESRequest { countryCode = "SI", vatNumber = "11111111" });
            Assert.False(invalid.valid);
            Assert.False(invalid.isError);
            // An unknown country code must come back flagged as an error, not merely as an invalid
            // number.
            var error = vies.CheckVAT(new VIESRequest { countryCode = "XX", vatNumber = "1" });
            Assert.True(error.isError);
            Assert.Contains("INVALID_INPUT", error.errorMessage);
        }
    }

    public class OtherJobsTests
    {
        [Fact]
        public void VersionIsTheAssemblyVersion()
        {
            Assert.Equal("1.0.0.0", new Version48Svc().GetVersion());
        }

        [Fact]
        public void PadCaptureIsDrawnToBitmap()
        {
            var wacom = new WacomIo();
            Assert.Equal(1, wacom.FindDevice());
            Assert.True(wacom.StartDevice(0));
            bool ok = false;
            wacom.eOk += (s, e) => ok = true;
            wacom.StartCapture();
            // Tablet.connected is set by usbConnect, so a value here means WacomIo connected the
            // pad.
            var pad = wgssSTU.Tablet.connected;
            Assert.Contains(pad.image, b => b != 0); // the button strip
            // Forty-one touching samples at y 2000, with x running from 1000 to 5000, draw a
            // horizontal stroke before the pen lifts.
            for (int i = 0; i <= 40; i++) pad.penData(1, (ushort)(1000 + i * 100), 2000, 1023);
            pad.penData(0, 5000, 2000, 0);
            pad.penData(1, 9000, 5800, 500); // on PODPIŠI
            Assert.True(ok);
            Assert.All(pad.image, b => Assert.Equal(0, b)); // the blank logo again
            Bitmap signature = wacom.GenerateDigitizerBitmap();
            // The bitmap is 4800 x 3000, half the tablet range of 9600 x 6000. Tablet point (3000,
            // 2000) on the stroke therefore lands at pixel (1500, 1000) and is blue, while (1500,
            // 1500) lies below the line and stays white.
            Assert.Equal(new Size(4800, 3000), signature.Size);
            Assert.Equal(Color.Blue.ToArgb(), signature.GetPixel(1500, 1000).ToArgb());
            Assert.Equal(Color.White.ToArgb(), signature.GetPixel(1500, 1500).ToArgb());
        }

        [Fact]
        public void PadRightEdgeOfTheStripIsOk()
        {
            var wacom = new WacomIo();
            Assert.True(wacom.StartDevice(0));
            bool ok = false;
            wacom.eOk += (s, e) => ok = true;
            wacom.StartCapture();
            wgssSTU.Tablet.connected.penData(1, 9600, 5800, 500); // x at tabletMaxX
            // The button hit test must include the edge value tabletMaxX itself.
            Assert.True(ok);
        }
    }
}
