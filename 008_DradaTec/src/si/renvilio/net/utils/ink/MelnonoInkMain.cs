/*
 * Exposes signature capture to COM callers: RunSignature opens the signing form on its own STA
 * thread, waits for it, and reports whether the user confirmed. Mode and LockIfExists set state
 * that later RunSignature calls read. The private pad path drives a Wacom device directly, pumping
 * messages on an STA thread until the pad's OK or Cancel event clears wacomInOperation.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Threading;

using DradaTec.Wacom;

namespace si.renvilio.net.utils.ink
{
  [ComVisible( true )]
  [Guid( "5C9334AA-F680-472E-99D4-558807DCEF25" )]
  [ClassInterface( ClassInterfaceType.None )]
  public class MelnonoInkMain : _MelnonoInkMain
  {
    int _mode = 0;
    bool enableLockIfExists = true;

    Boolean wacomInOperation = false;
    Boolean wacomIsOk = false;
    WacomIo _wacomIo;

    /// <summary>
    /// Passing 0, or nothing, only reads the mode; any other value stores it. Mode(1) sets pad
    /// capture and returns 1, and a later Mode() still returns 1.
    /// </summary>
    public int Mode( int mode = 0 )
    {
      if ( mode != 0 ) _mode = mode;
      return _mode;
    }

    public bool RunSignature( string jpgFileNameAndPath )
    {
      bool result = false;

      Thread thread = new Thread( () =>
      {
        MelnonoInkSignForm signForm = new MelnonoInkSignForm();
        signForm.Start( enableLockIfExists, jpgFileNameAndPath, _mode );
        DialogResult sRes = signForm.ShowDialog();
        if ( sRes == DialogResult.OK ) result = true;
      } );
      // WPF ink controls need a single-threaded apartment, which the calling COM thread may not
      // have. Join blocks the caller until the dialog closes, so result is read only after the
      // thread has written it.
      thread.SetApartmentState( ApartmentState.STA );
      thread.Start();
      thread.Join();
      return result;
    }

    public void LockIfExists( bool locked )
    {
      enableLockIfExists = locked;
    }

    private bool runSignatureNative( string jpgFileNameAndPath )
    {
      bool result = false;

      Thread thread = new Thread( () =>
      {
        MelnonoInkSignForm signForm = new MelnonoInkSignForm();
        signForm.Start( enableLockIfExists, jpgFileNameAndPath );
        DialogResult sRes = signForm.ShowDialog();
        if ( sRes == DialogResult.OK ) result = true;
      } );
      thread.SetApartmentState( ApartmentState.STA );
      thread.Start();
      thread.Join();
      return result;
    }

    private bool wacomSign( string jpgFileNameAndPath )
    {
      _wacomIo = new WacomIo();
      int pixHeight = _wacomIo.FindDevice();
      _wacomIo.StartDevice( 0 );

      _wacomIo.eCancel += wacomIoOnCancel;
      _wacomIo.eReset += wacomIoOnReset;
      _wacomIo.eOk += wacomIoOnOk;

      wacomInOperation = true;
      wacomIsOk = false;
      System.Threading.Thread thread = new System.Threading.Thread(
        () =>
        {
          _wacomIo.StartCapture();
          while ( wacomInOperation )
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep( 100 );
          }
        } );
      thread.SetApartmentState( System.Threading.ApartmentState.STA );
      thread.Start();
      thread.Join();

      if ( wacomIsOk )
      {
        _wacomIo.StopCapture();
        Bitmap bitMap = _wacomIo.GenerateDigitizerBitmap();
        bitMap.Save( jpgFileNameAndPath, ImageFormat.Jpeg );
      }

      return wacomIsOk;
    }

    /// <summary>
    /// wacomIsOk stays false on cancel, so wacomSign never touches the cleared _wacomIo after its
    /// loop ends.
    /// </summary>
    private void wacomIoOnCancel( object sender, EventArgs e )
    {
      _wacomIo.ResetDevice();
      _wacomIo = null;
      wacomInOperation = false;
    }

    private void wacomIoOnReset( object sender, EventArgs e )
    {
      _wacomIo.ResetDevice();
    }

    private void wacomIoOnOk( object sender, EventArgs e )
    {
      wacomInOperation = false;
      wacomIsOk = true;
    }
  }
}
