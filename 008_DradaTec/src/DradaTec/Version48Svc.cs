/*
 * Returns the library assembly's version number, read from its metadata through reflection, as a
 * four-part dotted string.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace DradaTec
{
  [ComVisible( true )]
  [Guid( "4F1EF35E-628D-4FC1-89A2-7CDE9B80C54B" )]
  [ClassInterface( ClassInterfaceType.None )]
  public class Version48Svc : _Version48Svc
  {
    public string GetVersion()
    {
      Assembly myAssembly = typeof( Version48Svc ).Assembly;
      string v = myAssembly.GetName().Version.ToString();
      return v;
    }
  }
}
