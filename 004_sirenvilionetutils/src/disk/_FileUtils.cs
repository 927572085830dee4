/*
 * Declares disk helpers for COM clients. They cover saving text with named source and destination
 * code pages, reading and writing UTF-8 text, listing files, copying and deleting. Code pages are
 * passed as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.disk
{
    [ComVisible(true)]
    [Guid("F3208998-995F-46E2-B329-9F3C5875B92F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _FileUtils
    {
        [DispId(10)]
        bool FileSaveWithSrcEncoding(string file, string data, string srcCP);

        [DispId(11)]
        bool FileSaveWithSrcDstEncoding(string file, string data, string srcCP, string dstCP);

        [DispId(20)]
        bool FileSaveAsWithSrcEncoding(string fileIn, string fileOut, string srcCP);

        [DispId(21)]
        bool FileSaveAsWithSrcDstEncoding(string fileIn, string fileOut, string srcCP, string dstCP);

        [DispId(100)]
        string FileReadUtf8Vb6(string file);

        [DispId(110)]
        bool FileWriteUtf8Vb6(string file, string data);

        [DispId(1000)]
        String [] FileList(string path);
        
        [DispId(1010)]
        bool FileCopy(string source, string destination);
        
        [DispId(1020)]
        bool FileDelete(string path);
    }
}
