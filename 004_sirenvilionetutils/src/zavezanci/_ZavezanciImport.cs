/*
 * Dispatch interface in which Setup stores a file name and SQL connection details. Run takes no
 * arguments, so it depends on Setup being called first.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.zavezanci
{
    [ComVisible(true)]
    [Guid("18D15978-125F-4DAF-B6D4-11C243853915")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ZavezanciImport
    {
        /// <summary>
        /// By default the database is "Renvilio" with integrated security, and the user and
        /// password are empty.
        /// </summary>
        [DispId(100)]
        void Setup(string fileName, string sqlName, string sqlDatabase = "Renvilio", bool sqlIntegrated = true, string sqlUser = "", string sqlPass = "");
        [DispId(110)]
        void Run();
    }
}
