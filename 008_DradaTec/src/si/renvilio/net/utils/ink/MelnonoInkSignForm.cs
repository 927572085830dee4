/*
 * Shows a signing dialog that collects ink either on screen with a WPF InkCanvas (mode 0) or from
 * a Wacom pad (mode 1), and writes the signature to the JPEG path given to Start. Start must run
 * before ShowDialog, because it sets the mode, path and button states and fills pnlInk. In pad
 * mode, capture runs on a Task that blocks on its own STA thread; on OK it saves the file and
 * marshals back to the UI thread to show it. If the file exists and locking is on, the saved image
 * is shown read-only and only Cancel works.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;
using System.Threading;

using DradaTec.Wacom;

namespace si.renvilio.net.utils.ink
{
  public class MelnonoInkSignForm : Form
  {
    ElementHost _elementHost = new System.Windows.Forms.Integration.ElementHost();
    InkCanvas _inkCanvas = new InkCanvas();
    PictureBox _pictureBox = new PictureBox();

    private string _jpgFileNameAndPath = string.Empty;
    private int _mode = 0;

    Boolean _wacomInOperation = false;
    Boolean _wacomIsOk = false;
    Task _wacomSignTask;
    WacomIo _wacomIo;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlControls;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Panel pnlInk;
    private System.Windows.Forms.Button btnSign;
    private System.Windows.Forms.Button btnReset;

    public MelnonoInkSignForm()
    {
      InitializeComponent();
    }

    private void btnCancel_Click( object sender, EventArgs e )
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btnReset_Click( object sender, EventArgs e )
    {
      // Clearing the local Strokes value returns the canvas to an empty stroke collection. In pad
      // mode the saved file is deleted and capture restarts with the buttons disabled again.
      if ( _mode == 0 ) _inkCanvas.ClearValue( InkCanvas.StrokesProperty );
      else
      {
        if ( System.IO.File.Exists( _jpgFileNameAndPath ) ) System.IO.File.Delete( _jpgFileNameAndPath );
        startWacomSign( _jpgFileNameAndPath );
      }
    }

    private void btnSign_Click( object sender, EventArgs e )
    {
      if ( _mode == 0 )
      {
        // Renders the canvas at its current size truncated to whole pixels at 96 DPI, so a canvas
        // 780.6 wide gives a 780 pixel image; File.Create overwrites any earlier file. In pad mode
        // wacomSign has already saved the file, so only the result is set.
        RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap( (int)_inkCanvas.ActualWidth, (int)_inkCanvas.ActualHeight, 96, 96, PixelFormats.Default );
        renderTargetBitmap.Render( _inkCanvas );
        JpegBitmapEncoder jpegBitmapEncoder = new JpegBitmapEncoder();
        jpegBitmapEncoder.Frames.Add( BitmapFrame.Create( renderTargetBitmap ) );
        using ( FileStream fs = File.Create( _jpgFileNameAndPath ) )
        {
          jpegBitmapEncoder.Save( fs );
        }
      }
      DialogResult = DialogResult.OK;
      Close();
    }

    public void Start( bool lockIfExists, string jpgFileNameAndPath, int mode = 0 )
    {
      _mode = mode;
      bool fileExists = System.IO.File.Exists( jpgFileNameAndPath );
      _jpgFileNameAndPath = jpgFileNameAndPath;

      // When locked, Sign is disabled, so the dialog can only end with Cancel and RunSignature
      // returns false while the existing file stays. Modes other than 0 and 1 set up neither
      // panel.
      if ( fileExists & lockIfExists )
      {
        btnReset.Enabled = false;
        btnSign.Enabled = false;
        loadSignatureToPictureBox( jpgFileNameAndPath );
      }
      else
      {
        switch ( mode )
        {
          case 0:
            startFormSign( lockIfExists, jpgFileNameAndPath );
            break;

          case 1:
            startWacomSign( jpgFileNameAndPath );
            break;
        }
      }
    }

    private void loadSignatureToPictureBox( string jpgFileNameAndPath )
    {
      bool fileExists = System.IO.File.Exists( jpgFileNameAndPath );
      _jpgFileNameAndPath = jpgFileNameAndPath;
      if ( fileExists )
      {
        using ( FileStream fs = System.IO.File.OpenRead( _jpgFileNameAndPath ) )
        {
          JpegBitmapDecoder jpegDecoder = new JpegBitmapDecoder( fs, BitmapCreateOptions.None, BitmapCacheOption.Default );
          BitmapFrame frameFirst = jpegDecoder.Frames[0];
          System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap( frameFirst.PixelWidth, frameFirst.PixelHeight );
          var bitmapRectangle = new System.Drawing.Rectangle( 0, 0, bitmap.Width, bitmap.Height );
          // The lock format follows the frame's bit depth so the copied rows get the layout the
          // frame writes: 24 bit frames use 24bpp RGB, and every other depth is treated as 32 bit
          // ARGB.
          System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits( bitmapRectangle, System.Drawing.Imaging.ImageLockMode.WriteOnly,
  frameFirst.Format.BitsPerPixel == 24 ? System.Drawing.Imaging.PixelFormat.Format24bppRgb : System.Drawing.Imaging.PixelFormat.Format32bppArgb );
          // Int32Rect.Empty copies the whole frame into a buffer of height times stride bytes. The
          // copy happens while the stream is still open and the Bitmap keeps its own memory, so
          // reset can later delete the file.
          frameFirst.CopyPixels( Int32Rect.Empty, bitmapData.Scan0, bitmapData.Height * bitmapData.Stride, bitmapData.Stride );
          bitmap.UnlockBits( bitmapData );
          pnlInk.Controls.Clear();
          _pictureBox.Image = bitmap;
          _pictureBox.Dock = DockStyle.Fill;
          _pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
          pnlInk.Controls.Add( _pictureBox );
        }
      }
    }

    private void startFormSign( bool lockIfExists, string jpgFileNameAndPath )
    {
      btnReset.Enabled = true;
      btnSign.Enabled = true;
      _jpgFileNameAndPath = jpgFileNameAndPath;

      _elementHost.Dock = DockStyle.Fill;

      _inkCanvas.Background = new SolidColorBrush( System.Windows.Media.Colors.White );
      DrawingAttributes drawingAttributes = new DrawingAttributes();
      drawingAttributes.Color = System.Windows.Media.Colors.Black;
      drawingAttributes.Height = 3;
      drawingAttributes.Width = 3;
      drawingAttributes.FitToCurve = false;
      _inkCanvas.DefaultDrawingAttributes = drawingAttributes;

      _elementHost.Child = _inkCanvas;
      pnlInk.Controls.Add( _elementHost );
    }

    private void startWacomSign( string jpgFileNameAndPath )
    {
      btnReset.Enabled = false;
      btnSign.Enabled = false;
      _jpgFileNameAndPath = jpgFileNameAndPath;

      pnlInk.Controls.Clear();
      _pictureBox.Image = null;
      _pictureBox.Dock = DockStyle.Fill;
      _pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
      pnlInk.Controls.Add( _pictureBox );

      // The Task keeps the UI thread free while wacomSign blocks on its capture thread.
      _wacomSignTask = new Task( () =>
      {
        wacomSign( jpgFileNameAndPath );
      } );

      _wacomSignTask.Start();
    }

    private bool wacomSign( string jpgFileNameAndPath )
    {
      // The device and its event handlers are set up once per WacomIo instance, so a reset does
      // not subscribe the handlers again. After a pad cancel the instance is null, and a new one
      // is made.
      if ( _wacomIo == null )
      {
        _wacomIo = new WacomIo();
        int pixHeight = _wacomIo.FindDevice();
        _wacomIo.StartDevice( 0 );

        _wacomIo.eCancel += wacomIoOnCancel;
        _wacomIo.eReset += wacomIoOnReset;
        _wacomIo.eOk += wacomIoOnOk;
      }

      _wacomIo.ResetDevice();

      _wacomInOperation = true;
      _wacomIsOk = false;
      System.Threading.Thread thread = new System.Threading.Thread(
        () =>
        {
          _wacomIo.StartCapture();
          while ( _wacomInOperation )
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep( 100 );
          }
        } );
      thread.SetApartmentState( System.Threading.ApartmentState.STA );
      thread.Start();
      thread.Join();

      if ( _wacomIsOk )
      {
        _wacomIo.StopCapture();
        System.Drawing.Bitmap bitMap = _wacomIo.GenerateDigitizerBitmap();
        bitMap.Save( jpgFileNameAndPath, ImageFormat.Jpeg );

        // This code runs on the Task's thread, so UI updates go through Invoke; the else branch
        // covers a call made on the UI thread.
        if ( pnlControls.InvokeRequired )
        {
          pnlControls.Invoke( new MethodInvoker
          (
            delegate
            {
              loadSignatureToPictureBox( jpgFileNameAndPath );
              btnSign.Enabled = true;
              btnReset.Enabled = true;
            }
          ) );
        }
        else
        {
          loadSignatureToPictureBox( jpgFileNameAndPath );
          btnSign.Enabled = true;
          btnReset.Enabled = true;
        }
      }
      else if ( _wacomIo != null )
      {
        _wacomIo.StopCapture();
        _wacomIo.ResetDevice();
      }

      return _wacomIsOk;
    }

    /// <summary>
    /// Pad cancel leaves _wacomIsOk false, so the buttons stay disabled and the dialog can only be
    /// left with its Cancel button.
    /// </summary>
    private void wacomIoOnCancel( object sender, EventArgs e )
    {
      _wacomIo.ResetDevice();
      _wacomIo = null;
      _wacomInOperation = false;
    }

    private void wacomIoOnReset( object sender, EventArgs e )
    {
      _wacomIo.ResetDevice();
    }

    private void wacomIoOnOk( object sender, EventArgs e )
    {
      _wacomInOperation = false;
      _wacomIsOk = true;
    }

    /// <summary>
    /// However the dialog closes, by Cancel or by the window's close box, the pad capture loop ends.
    /// </summary>
    protected override void OnFormClosed( FormClosedEventArgs e )
    {
      _wacomInOperation = false;
      base.OnFormClosed( e );
    }

    protected override void Dispose( bool disposing )
    {
      _wacomInOperation = false;
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Docking is laid out starting from the last added control, so pnlControls takes the bottom
    /// strip before pnlInk fills the rest. In the same way Cancel docks leftmost, Reset beside it,
    /// and Sign fills what remains.
    /// </summary>
    private void InitializeComponent()
    {
      this.pnlControls = new System.Windows.Forms.Panel();
      this.pnlInk = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnReset = new System.Windows.Forms.Button();
      this.btnSign = new System.Windows.Forms.Button();
      this.pnlControls.SuspendLayout();
      this.SuspendLayout();

      // pnlControls
      this.pnlControls.Controls.Add( this.btnSign );
      this.pnlControls.Controls.Add( this.btnReset );
      this.pnlControls.Controls.Add( this.btnCancel );
      this.pnlControls.Dock = DockStyle.Bottom;
      this.pnlControls.Location = new System.Drawing.Point( 0, 400 );
      this.pnlControls.Name = "pnlControls";
      this.pnlControls.Size = new System.Drawing.Size( 800, 50 );
      this.pnlControls.TabIndex = 0;

      // pnlInk
      this.pnlInk.Dock = DockStyle.Fill;
      this.pnlInk.Location = new System.Drawing.Point( 0, 0 );
      this.pnlInk.Name = "pnlInk";
      this.pnlInk.Size = new System.Drawing.Size( 800, 400 );
      this.pnlInk.TabIndex = 0;

      // btnCancel
      this.btnCancel.BackColor = System.Drawing.Color.Coral;
      this.btnCancel.Dock = DockStyle.Left;
      this.btnCancel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238 );
      this.btnCancel.Location = new System.Drawing.Point( 0, 0 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size( 150, 50 );
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Prekliči";
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += this.btnCancel_Click;

      // btnReset
      this.btnReset.BackColor = System.Drawing.Color.Moccasin;
      this.btnReset.Dock = DockStyle.Left;
      this.btnReset.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238 );
      this.btnReset.Location = new System.Drawing.Point( 150, 0 );
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size( 150, 50 );
      this.btnReset.TabIndex = 2;
      this.btnReset.Text = "Izbriši";
      this.btnReset.UseVisualStyleBackColor = false;
      this.btnReset.Click += this.btnReset_Click;

      // btnSign
      this.btnSign.BackColor = System.Drawing.Color.PaleGreen;
      this.btnSign.Dock = DockStyle.Fill;
      this.btnSign.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238 );
      this.btnSign.Location = new System.Drawing.Point( 300, 0 );
      this.btnSign.Name = "btnSign";
      this.btnSign.Size = new System.Drawing.Size( 500, 50 );
      this.btnSign.TabIndex = 0;
      this.btnSign.Text = "Podpiši";
      this.btnSign.UseVisualStyleBackColor = false;
      this.btnSign.Click += this.btnSign_Click;

      // MelnonoInkSignForm
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 800, 450 );
      this.Controls.Add( this.pnlInk );
      this.Controls.Add( this.pnlControls );
      this.Name = "MelnonoInkSignForm";
      this.Text = "Podpis";
      this.pnlControls.ResumeLayout( false );
      this.ResumeLayout( false );
    }
  }
}
