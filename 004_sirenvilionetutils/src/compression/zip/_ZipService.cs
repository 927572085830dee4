/*
 * Declares ZIP writing and reading for COM clients. It uses fully qualified attribute names
 * because it imports only System. None of the calls takes an archive handle, so the archive being
 * built or read is held by the implementing object between calls. The Out group uses DispIds 100
 * to 130 and the In group uses 200 to 260.
 */
using System;

namespace si.renvilio.net.utils.compression.zip
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("AE9D05F0-19C9-4CA5-999E-D3570B416A69")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ZipService
    {
        #region Out ZIP Methods
        [System.Runtime.InteropServices.DispId(100)]
        bool OutZipCreate(string path, string file, int zipLevel, bool buffered = false);
        
        [System.Runtime.InteropServices.DispId(110)]
        bool OutZipCreateWithPassword(string path, string file, int zipLevel, string password, bool buffered = false);

        [System.Runtime.InteropServices.DispId(120)]
        string OutZipAddFile(string rootPath, string relativePath, string fileName);
        
        [System.Runtime.InteropServices.DispId(130)]
        bool OutZipSaveToFile();
        #endregion
        #region In ZIP Methods
        [System.Runtime.InteropServices.DispId(200)]
        bool InZipOpenFromFile(string path, string file);

        [System.Runtime.InteropServices.DispId(210)]
        bool InZipOpenFromFileWithPassword(string path, string file, string password);

        [System.Runtime.InteropServices.DispId(220)]
        String[] InZipArrayDirectories();

        [System.Runtime.InteropServices.DispId(230)]
        String[] InZipArrayFiles();

        [System.Runtime.InteropServices.DispId(240)]
        String[] InZipArrayExtractAllDisk (String rootPath);

        [System.Runtime.InteropServices.DispId(250)]
        string InZipExtractFileToDisk(string rootPath, string zipFileName);

        [System.Runtime.InteropServices.DispId(260)]
        bool InZipClose();
        #endregion
    }
}
