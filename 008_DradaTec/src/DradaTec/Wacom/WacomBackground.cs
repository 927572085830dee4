/*
 * Draws the image shown on the pad screen: a white field with a three-button strip along the
 * bottom, plus header and footer text. It also maps pen positions back onto those buttons.
 * GetBitmap and IsOnButton both use screenX, screenY, buttonWidth and buttonHeight, so the hit
 * test matches the drawing only while those values stay unchanged between the two calls.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Drawing.Text;

namespace DradaTec.Wacom
{
  public class WacomBackground
  {
    float fontSize = 15;
    string[] fontFamily = { "Segoe UI", "Arial", "Tahoma" };

    string BTN_CANCEL = "PREKLIČI";
    string BTN_RESET = "ZBRIŠI";
    string BTN_OK = "PODPIŠI";

    int screenX = 0;
    int screenY = 0;

    /// <summary>
    /// The defaults give a 320 by 200 screen with buttons 106 wide (320 / 3 truncated) and 30 high.
    /// </summary>
    public WacomBackground( int width = 320, int height = 200 )
    {
      screenX = width;
      screenY = height;
      buttonWidth = screenX / 3;
      buttonHeight = 30;
      header = "";
      footer = "Renvilio";
    }

    public string header { get; set; }
    public string footer { get; set; }
    public int buttonHeight { get; set; }
    public int buttonWidth { get; set; }

    public Bitmap GetLogo()
    {
      Assembly myAssembly = Assembly.GetExecutingAssembly();
      // The stream stays open because a Bitmap built from a stream needs it for the image's
      // lifetime.
      Stream myStream = myAssembly.GetManifestResourceStream( "DradaTec.resources.melnono_waclog.png" );
      Bitmap b = new Bitmap( myStream );
      return b;
    }

    public Bitmap GetBitmap()
    {
      Bitmap bitMap = new Bitmap( screenX, screenY );
      Graphics g = Graphics.FromImage( bitMap );

      g.Clear( Color.White );

      Pen pen = new Pen( Color.Black, 2 );
      // With the defaults, the strip line is at y 170, the dividers at x 106 and 212, and the
      // labels centre at x 53, 159 and 265, y 185. The header sits at y 12 (15 / 2 + 5) and the
      // footer at 158.
      g.DrawLine( pen, new PointF( 0, screenY - buttonHeight ), new PointF( screenX - 1, screenY - buttonHeight ) );
      g.DrawLine( pen, new PointF( buttonWidth, screenY - buttonHeight ), new PointF( buttonWidth, screenY ) );
      g.DrawLine( pen, new PointF( buttonWidth * 2, screenY - buttonHeight ), new PointF( buttonWidth * 2, screenY ) );

      Font f = getFont();
      StringFormat format = new StringFormat();

      format.Alignment = StringAlignment.Center;
      format.LineAlignment = StringAlignment.Center;
      // Text is drawn without antialiasing, so every text pixel is either fully on or off.
      g.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
      g.DrawString( BTN_CANCEL, f, Brushes.Black, new Point( buttonWidth / 2, screenY - buttonHeight / 2 ), format );
      g.DrawString( BTN_RESET, f, Brushes.Black, new Point( buttonWidth + buttonWidth / 2, screenY - buttonHeight / 2 ), format );
      g.DrawString( BTN_OK, f, Brushes.Black, new Point( (buttonWidth) * 2 + buttonWidth / 2, screenY - buttonHeight / 2 ), format );

      format.Alignment = StringAlignment.Near;
      g.DrawString( header, f, Brushes.Black, new Point( 5, (int)fontSize / 2 + 5 ), format );
      g.DrawString( footer, f, Brushes.Black, new Point( 5, screenY - buttonHeight - ( (int)fontSize / 2 + 5 ) ), format );

      format.Dispose();
      f.Dispose();
      pen.Dispose();
      g.Dispose();
      return bitMap;
    }

    public int IsOnButton( wgssSTU.IPenData data, float maxX, float maxY )
    {
      // Pen coordinates are scaled from the tablet range to screen pixels. Anything above the
      // strip returns 0; otherwise the result is the third that was hit plus one, so 1, 2 and 3
      // follow the drawn order Cancel, Reset, OK. On 320 by 200, a pen at 90% of maxY and half of
      // maxX gives y 180 and x 160, then 160 / 320 * 3 = 1.5 truncates to 1, so the result is 2.
      int y = (int)( (float)screenY * data.y / maxY );
      if ( y < ( screenY - buttonHeight ) ) return 0;

      int x = (int)( (float)screenX * data.x / maxX );
      int button = (int)( ( (float)x / (float)screenX ) * 3 );
      if ( button > 2 ) button = 2;

      return button + 1;
    }

    private Font getFont()
    {
      Font f = null;
      int index = 0;

      while ( f == null )
      {
        f = new Font( fontFamily[index], fontSize, GraphicsUnit.Pixel );
      }

      if ( f == null ) f = new Font( FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel );
      return f;
    }
  }
}
