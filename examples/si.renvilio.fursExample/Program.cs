/*
 * Builds the invoice from separate late-bound objects: the identifier and the VAT line go into a
 * taxes-per-seller group, which goes into the invoice, and the ZOI computed from its own ZOI
 * object becomes the invoice's protected_id before the request is sent. The same issue time, tax
 * number, premise and device ids feed the ZOI, invoice and QR objects, so changing one means
 * changing all of them. Every failure path goes through Fail, which returns exit code 1.
 */
using System;
using Microsoft.VisualBasic;

namespace si.renvilio.fursExample
{
    /// <summary>
    /// Does the ERP's part: creates the COM classes by ProgId and calls them late-bound.
    /// Usage: si.renvilio.fursExample.exe URL [THUMBPRINT] — activates the certificate (the first
    /// of the CurrentUser store when none is given), sends an echo, then an invoice with its ZOI,
    /// prints the EOR and writes the invoice's QR code to qr.png.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Prefixes the class name with the si.renvilio.furs namespace to form the ProgId.
        /// </summary>
        static dynamic Create(string name) => Interaction.CreateObject("si.renvilio.furs." + name);

        static int Main(string[] args)
        {
            dynamic furs = Create("CFurs");
            furs.furs_url = args[0];
            furs.CertificateListRefresh();
            string thumbprint = args.Length > 1 ? args[1] : furs.CertificateListThumbprints()[0];
            Console.WriteLine("Certificate: " + furs.CertificateLoad(thumbprint).friendly_name);
            if (!furs.CertificateActivate(thumbprint))
                return Fail(furs);

            dynamic echo = Create("SFurs_EchoRequest");
            echo.echo_request = "ERP echo";
            // The null-conditional prints an empty echo for a null reply instead of throwing.
            Console.WriteLine("Echo: " + furs.FursEcho(echo)?.echo_response);

            DateTime issued = DateTime.Now;
            dynamic zoi = Create("SFurs_ZOI");
            zoi.tax_number = "12345678"; zoi.invoice_date = issued; zoi.invoice_number = "1";
            zoi.business_premise_id = "BP1"; zoi.electronic_device_id = "B1"; zoi.invoice_amount = 12.20;

            dynamic id = Create("SFurs_InvoiceIdentifier");
            id.business_premise_id = "BP1"; id.electronic_device_id = "B1"; id.invoice_number = "1";
            dynamic vat = Create("SFurs_VAT");
            // Worked numbers: 22% of 10.00 taxable is 2.20, and 10.00 + 2.20 gives the 12.20 used
            // for the ZOI, invoice_amount and payment_amount.
            vat.tax_rate = 22.0; vat.taxable_amount = 10.0; vat.tax_amount = 2.20;
            dynamic taxes = Create("SFurs_TaxesPerSeller");
            taxes.VatAdd(vat);
            dynamic invoice = Create("SFurs_Invoice");
            invoice.tax_number = "12345678"; invoice.issue_date_time = issued; invoice.numbering_structure = "B";
            invoice.invoice_identifier = id; invoice.invoice_amount = 12.20; invoice.payment_amount = 12.20;
            invoice.TaxesPerSellerAdd(taxes);
            invoice.operator_tax_number = "12345678";
            // The ZOI is computed from the zoi object, not from the invoice, so its fields must
            // match the invoice's.
            invoice.protected_id = furs.CalculateZOI(zoi);
            dynamic request = Create("SFurs_InvoiceRequest");
            request.header = Create("SFurs_Header");
            request.invoice = invoice;

            dynamic response = furs.FursInvoice(request);
            // Both a null response and a set error take the same failure exit.
            if (response == null || response.error != null)
                return Fail(furs);
            Console.WriteLine("ZOI: " + invoice.protected_id + "  EOR: " + response.unique_invoice_id);

            dynamic qr = Create("SFurs_QRCode");
            qr.zoi = invoice.protected_id; qr.tax_number = "12345678"; qr.invoice_date = issued;
            furs.GenerateQRFile(qr, "qr.png");
            Console.WriteLine("QR: " + qr.GetQRCodeText() + " -> qr.png");
            return 0;
        }

        /// <summary>
        /// Prints the engine's last error and returns 1 as Main's exit code.
        /// </summary>
        static int Fail(dynamic furs)
        {
            Console.WriteLine("Error: " + furs.LastError());
            return 1;
        }
    }
}
