// Stand-in for the PdfiumViewer library (not served by NuGet): only the members PrinterService
// calls (Load, GetInformation().Producer, Save, CreatePrintDocument), doing the work in native
// pdfium from the served package bblanchon.PDFium.Linux (bblanchon.PDFium.Win32 on Windows).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PdfiumViewer
{
    /// <summary>
    /// Carries only Producer, which GetInformation reads from the document's metadata;
    /// PdfiumViewer's PdfInformation also has Title, Author, Subject, Keywords, Creator and the
    /// creation and modification dates, which this stub neither declares nor fills.
    /// </summary>
    public class PdfInformation
    {
        public string Producer { get; set; }
    }

    public class PdfDocument : IDisposable
    {
        private IntPtr document;

        private PdfDocument(IntPtr document)
        {
            this.document = document;
        }

        public int PageCount => NativeMethods.FPDF_GetPageCount(document);

        public static PdfDocument Load(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("PDF file not found", path);
            NativeMethods.EnsureInitialized();
            IntPtr handle = NativeMethods.FPDF_LoadDocument(path, null);
            if (handle == IntPtr.Zero)
                throw new IOException("pdfium cannot open " + path + " (error " + NativeMethods.FPDF_GetLastError() + ")");
            return new PdfDocument(handle);
        }

        public PdfInformation GetInformation()
        {
            return new PdfInformation { Producer = metaText("Producer") };
        }

        private string metaText(string tag)
        {
            uint length = NativeMethods.FPDF_GetMetaText(document, tag, null, 0);
            if (length <= 2)
                return null;
            var buffer = new byte[length];
            NativeMethods.FPDF_GetMetaText(document, tag, buffer, length);
            return Encoding.Unicode.GetString(buffer, 0, (int)length - 2);
        }

        public void Save(string path)
        {
            using (var stream = File.Create(path))
                Save(stream);
        }

        public void Save(Stream stream)
        {
            NativeMethods.WriteBlock write = (self, data, size) =>
            {
                var block = new byte[(int)size.ToUInt64()];
                Marshal.Copy(data, block, 0, block.Length);
                stream.Write(block, 0, block.Length);
                return 1;
            };
            var fileWrite = new NativeMethods.FileWrite { version = 1, writeBlock = Marshal.GetFunctionPointerForDelegate(write) };
            int ok = NativeMethods.FPDF_SaveAsCopy(document, ref fileWrite, 0);
            GC.KeepAlive(write);
            if (ok == 0)
                throw new IOException("pdfium cannot save the document");
        }

        /// <summary>
        /// Prints page after page, each rendered by pdfium at the printer's resolution and fitted
        /// into the page's margins with its aspect kept.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var printDocument = new PrintDocument();
            int pageIndex = 0;
            printDocument.BeginPrint += (s, e) => pageIndex = 0;
            printDocument.PrintPage += (s, e) =>
            {
                IntPtr page = NativeMethods.FPDF_LoadPage(document, pageIndex);
                try
                {
                    double width = NativeMethods.FPDF_GetPageWidth(page), height = NativeMethods.FPDF_GetPageHeight(page);
                    RectangleF bounds = e.MarginBounds;
                    float scale = (float)Math.Min(bounds.Width / width, bounds.Height / height);
                    float dpi = Math.Max(e.PageSettings.PrinterResolution.X, 150);
                    using (var image = Render(page, (int)(width / 72 * dpi), (int)(height / 72 * dpi)))
                        e.Graphics.DrawImage(image, bounds.X, bounds.Y, (float)width * scale, (float)height * scale);
                }
                finally
                {
                    NativeMethods.FPDF_ClosePage(page);
                }
                pageIndex++;
                e.HasMorePages = pageIndex < PageCount;
            };
            return printDocument;
        }

        private static Bitmap Render(IntPtr page, int width, int height)
        {
            IntPtr bitmap = NativeMethods.FPDFBitmap_Create(width, height, 1);
            try
            {
                NativeMethods.FPDFBitmap_FillRect(bitmap, 0, 0, width, height, 0xFFFFFFFF);
                NativeMethods.FPDF_RenderPageBitmap(bitmap, page, 0, 0, width, height, 0, 0x800); // FPDF_PRINTING
                int stride = NativeMethods.FPDFBitmap_GetStride(bitmap);
                var image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                var row = new byte[width * 4];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(NativeMethods.FPDFBitmap_GetBuffer(bitmap) + y * stride, row, 0, row.Length);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
                image.UnlockBits(data);
                return image;
            }
            finally
            {
                NativeMethods.FPDFBitmap_Destroy(bitmap);
            }
        }

        public void Dispose()
        {
            if (document != IntPtr.Zero)
            {
                NativeMethods.FPDF_CloseDocument(document);
                document = IntPtr.Zero;
            }
        }
    }
}
