/*
 * Saves text and recodes files between code pages for COM callers, and reports failure through the
 * return value rather than through exceptions. The save methods encode a string with a named
 * source code page. Unless a destination code page is given, they then convert those bytes to
 * UTF-8 before writing. The SaveAs methods do the same for the bytes of an existing file. The Vb6
 * pair uses code page 1250 for the string and UTF-8 for the file on disk. Every method catches all
 * exceptions and yields false or null.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.disk
{
    /// <summary>
    /// Exposed to COM under a fixed GUID. With ClassInterfaceType.None no class interface is
    /// generated, so COM clients reach the members through the implemented _FileUtils interface.
    /// </summary>
    [ComVisible(true), Guid("B1A3038D-B2B4-47F3-83FB-14D82AE39D92"), ClassInterface(ClassInterfaceType.None)]
    public class FileUtils : _FileUtils
    {
        public bool FileSaveWithSrcEncoding(string file, string data, string srcCP)
        {
            try
            {
                // GetEncoding throws for an unknown code page name, which lands in the catch and
                // gives false.
                Encoding srcEncoding = System.Text.Encoding.GetEncoding(srcCP);
                Encoding dstEncoding = System.Text.Encoding.UTF8;
                // Characters that srcCP cannot represent are replaced by that encoding's fallback
                // during GetBytes, so the UTF-8 output holds the substitute and not the original
                // character.
                byte[] newData = System.Text.Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(data) );
                // WriteAllBytes creates or overwrites the file. No byte order mark is added,
                // because Encoding.Convert returns only the converted bytes.
                File.WriteAllBytes(file, newData);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool FileSaveWithSrcDstEncoding(string file, string data, string srcCP, string dstCP)
        {
            try
            {
                Encoding srcEncoding = System.Text.Encoding.GetEncoding(srcCP);
                Encoding dstEncoding = System.Text.Encoding.GetEncoding(dstCP);
                byte[] newData = System.Text.Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(data) );
                File.WriteAllBytes(file, newData);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool FileSaveAsWithSrcEncoding(string fileIn, string fileOut, string srcCP)
        {
            try
            {
                Encoding srcEncoding = System.Text.Encoding.GetEncoding(srcCP);
                Encoding dstEncoding = System.Text.Encoding.UTF8;
                // The whole input file is read into memory, and its bytes are taken to be in srcCP
                // without any check.
                byte[] dataIn = System.IO.File.ReadAllBytes(fileIn);
                byte[] dataOut = System.Text.Encoding.Convert(srcEncoding, dstEncoding, dataIn);
                File.WriteAllBytes(fileOut, dataOut);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool FileSaveAsWithSrcDstEncoding(string fileIn, string fileOut, string srcCP, string dstCP)
        {
            try
            {
                Encoding srcEncoding = System.Text.Encoding.GetEncoding(srcCP);
                Encoding dstEncoding = System.Text.Encoding.GetEncoding(dstCP);
                byte[] dataIn = System.IO.File.ReadAllBytes(fileIn);
                // Decoding and then re-encoding gives the same bytes as the Encoding.Convert call
                // used by the other methods.
                string dataStr = srcEncoding.GetString(dataIn);
                byte[] dataOut = dstEncoding.GetBytes(dataStr);
                File.WriteAllBytes(fileOut, dataOut);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public string FileReadUtf8Vb6(string file)
        {
            string data = "";
            try
            {
                byte[] dataIn = System.IO.File.ReadAllBytes(file);
                // The file is decoded as UTF-8, re-encoded to code page 1250 and decoded back. Any
                // character outside that code page therefore returns as the encoding's fallback
                // character, not unchanged.
                string str = Encoding.UTF8.GetString(dataIn);
                Encoding dstEncoding = Encoding.GetEncoding(1250);
                byte[] utfBytes = Encoding.Convert(Encoding.UTF8, dstEncoding, Encoding.UTF8.GetBytes(str));
                data = dstEncoding.GetString(utfBytes);
            }
            catch
            {
                // Failure returns null, which callers can tell apart from an empty file, since
                // that returns an empty string.
                return null;
            }
            return data;
        }
        public bool FileWriteUtf8Vb6(string file, string data)
        {
            try
            {
                // Inverse of FileReadUtf8Vb6: the string is first narrowed to code page 1250, then
                // converted to UTF-8 for disk.
                Encoding srcEncoding = Encoding.GetEncoding(1250);
                Encoding dstEncoding = Encoding.UTF8;
                byte[] newData = Encoding.Convert(srcEncoding, dstEncoding, srcEncoding.GetBytes(data) );
                File.WriteAllBytes(file, newData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public string[] FileList(string path)
        {
            // Stays null when GetFiles throws, for example on a missing directory, a bad path or
            // denied access, so callers must test for null rather than for an empty array.
            string[] files = null;
            try
            {
                files = System.IO.Directory.GetFiles(path);
            }
            catch
            {
                // ignore
            }

            return files;
        }
        public bool FileCopy(string source, string destination)
        {
            try
            {
                // A missing source skips the copy, yet true is still returned.
                if (System.IO.File.Exists(source))
                {
                    // File.Copy without the overwrite flag throws if the destination exists, so
                    // the destination is deleted first.
                    if (System.IO.File.Exists(destination))
                        System.IO.File.Delete(destination);
                    System.IO.File.Copy(source, destination);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool FileDelete(string path)
        {
            try
            {
                // A missing file counts as success; only an exception from Delete gives false.
                if (System.IO.File.Exists(path))
                    System.IO.File.Delete(path);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
