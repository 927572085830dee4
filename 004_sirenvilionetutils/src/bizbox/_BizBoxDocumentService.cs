/*
 * Declares BizBox document transformation calls for COM clients. Every call returns a
 * BizBoxResponseStringModel. Two calls take a body string and two read an inputFile and write an
 * outputFile. The CP variants add a code page value. BaseUrl and UserGuid are settable, and three
 * document-type strings are get-only.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bizbox
{
    [ComVisible(true)]
    [Guid("6A9C6E1A-7F1F-43FD-8941-33502A3A8800")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BizBoxDocumentService
    {
        [DispId(10)]
        string BaseUrl { get; set; }
        [DispId(20)]
        string UserGuid { get; set; }

        [DispId(100)]
        BizBoxResponseStringModel TransformEslog(string emailAddress, string documentFormat, string body);
        /// <summary>
        /// The code page here is an int.
        /// </summary>
        [DispId(110)]
        BizBoxResponseStringModel TransformEslogCP(int codePage, string emailAddress, string documentFormat, string body);
        [DispId(120)]
        BizBoxResponseStringModel TransformEslogFile(string emailAddress, string documentFormat, string inputFile, string outputFile);
        /// <summary>
        /// Here codePage is a string, not an int as in TransformEslogCP, so callers must pass a
        /// different type for each.
        /// </summary>
        [DispId(130)]
        BizBoxResponseStringModel TransformEslogFileCP(string codePage, string emailAddress, string documentFormat, string inputFile, string outputFile);

        /// <summary>
        /// These three get-only strings sit at 5000 and above, apart from the call methods.
        /// </summary>
        [DispId(5000)]
        string DocumentTypeEslog20 { get; }
        [DispId(5010)]
        string DocumentTypeEslog16 { get; }
        [DispId(5020)]
        string DocumentTypeUbl21 { get; }
    }
}
