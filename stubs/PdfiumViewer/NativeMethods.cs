// Stand-in for the PdfiumViewer library (not served by NuGet): the native pdfium calls it needs,
// over native pdfium from the served package bblanchon.PDFium.Linux (bblanchon.PDFium.Win32 on Windows).
using System;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    internal static class NativeMethods
    {
        // Mono maps this name through PdfiumViewer.dll.config to the package's libpdfium.so for the
        // running CPU; on Windows si.renvilio.net.utils writes the package's pdfium.dll for the
        // build machine's CPU beside itself from its resources.
        private const string Lib = "pdfium.dll";
        private static readonly object initLock = new object();
        private static bool initialized;

        public static void EnsureInitialized()
        {
            lock (initLock)
            {
                if (!initialized)
                    FPDF_InitLibrary();
                initialized = true;
            }
        }

        [DllImport(Lib)] public static extern void FPDF_InitLibrary();
        [DllImport(Lib)] public static extern uint FPDF_GetLastError();
        [DllImport(Lib)] public static extern IntPtr FPDF_LoadDocument([MarshalAs(UnmanagedType.LPStr)] string path, [MarshalAs(UnmanagedType.LPStr)] string password);
        [DllImport(Lib)] public static extern void FPDF_CloseDocument(IntPtr document);
        [DllImport(Lib)] public static extern int FPDF_GetPageCount(IntPtr document);
        [DllImport(Lib)] public static extern uint FPDF_GetMetaText(IntPtr document, [MarshalAs(UnmanagedType.LPStr)] string tag, byte[] buffer, uint length);
        [DllImport(Lib)] public static extern int FPDF_SaveAsCopy(IntPtr document, ref FileWrite fileWrite, uint flags);
        [DllImport(Lib)] public static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
        [DllImport(Lib)] public static extern void FPDF_ClosePage(IntPtr page);
        [DllImport(Lib)] public static extern double FPDF_GetPageWidth(IntPtr page);
        [DllImport(Lib)] public static extern double FPDF_GetPageHeight(IntPtr page);
        [DllImport(Lib)] public static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);
        [DllImport(Lib)] public static extern IntPtr FPDFBitmap_Create(int width, int height, int alpha);
        [DllImport(Lib)] public static extern int FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, uint color);
        [DllImport(Lib)] public static extern IntPtr FPDFBitmap_GetBuffer(IntPtr bitmap);
        [DllImport(Lib)] public static extern int FPDFBitmap_GetStride(IntPtr bitmap);
        [DllImport(Lib)] public static extern void FPDFBitmap_Destroy(IntPtr bitmap);

        /// <summary>pdfium's FPDF_FILEWRITE: a version and a block-writing callback.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FileWrite
        {
            public int version;
            public IntPtr writeBlock;
        }

        /// <summary>Size is a C unsigned long: pointer-sized on Linux.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int WriteBlock(IntPtr self, IntPtr data, UIntPtr size);
    }
}
