/*
 * The capture half of WacomIo. StartCapture shows the signing background with its button strip
 * and lets pen samples reach penComplete; StopCapture shows the logo again but keeps the strokes,
 * which GenerateDigitizerBitmap draws afterwards. Both may be called more than once.
 */
namespace DradaTec.Wacom
{
    public partial class WacomIo
    {
        public void StartCapture()
        {
            captureMode = true;
            tablet.setInkingMode(1);
            resetData(true);
        }

        public void StopCapture()
        {
            captureMode = false;
            tablet.setInkingMode(0);
            resetData(false);
        }
    }
}
