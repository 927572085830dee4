/*
 * Declares the late-bound COM surface of the library. Every interface here is IDispatch-only, with
 * a fixed GUID and a fixed DispId on each member, so script and automation clients resolve members
 * by name or number at run time. _CFurs is the entry point: it selects certificates by thumbprint,
 * calculates the ZOI, produces QR images, makes the echo, business premise and invoice service
 * calls, and offers diagnostic helpers. The other interfaces describe the data those calls take
 * and return, from whole requests and responses down to addresses and tax lines. Lists are exposed
 * as Count, Clear, Add and Get method groups, and three enums with explicit int values mark which
 * alternative a choice property holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;


namespace si.renvilio.furs
{
    #region CFurs
    /// <summary>
    /// Main entry interface. Its DispIds are grouped by range: 10–14 for settings, 20–23 for
    /// certificates, 30 for the ZOI, 35–38 for QR output, 40–65 for service calls and 500–512 for
    /// diagnostics. A late-bound client that has cached a DispId calls the wrong member if that
    /// number is reused or moved, so new members need unused values.
    /// </summary>
    [ComVisible(true)]
    [Guid("3461D363-545D-4460-91C1-22E24AC2C6C5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CFurs
    {
        [DispId(10)]
        bool furs_test_mode { get; set; }
        [DispId(11)]
        string furs_url { get; set; }
        [DispId(12)]
        string file_path { get; set; }
        [DispId(13)]
        bool furs_new_tls { get; set; }
        /// <summary>
        /// Read-only, unlike the four settings above it.
        /// </summary>
        [DispId(14)]
        string furs_version { get; }

        /// <summary>
        /// The certificate members all key on a thumbprint string. CertificateListThumbprints
        /// returns a string array, which reaches COM clients as a SAFEARRAY of BSTR.
        /// </summary>
        [DispId(20)]
        bool CertificateListRefresh();
        [DispId(21)]
        string[] CertificateListThumbprints();
        [DispId(22)]
        SCertificate CertificateLoad(string thumbprint);
        [DispId(23)]
        bool CertificateActivate(string thumbprint);

        /// <summary>
        /// The SFurs_ZOI argument's ToString joins, with no separators, the tax number, the date as
        /// dd.MM.yyyy HH:mm:ss in the invariant culture, the invoice number, premise id, device id,
        /// and the amount with two decimals and a dot. For example, 12.3 becomes "12.30".
        /// </summary>
        [DispId(30)]
        string CalculateZOI(SFurs_ZOI invoice_zoi);

        /// <summary>
        /// Each QR method has a Blank variant with no SFurs_QRCode argument. The File variants take
        /// a path and return bool instead of a Bitmap.
        /// </summary>
        [DispId(35)]
        Bitmap GenerateQR(SFurs_QRCode qr_code_info);
        [DispId(36)]
        Bitmap GenerateQRBlank();
        [DispId(37)]
        bool GenerateQRFile(SFurs_QRCode qr_code_info, string file_and_path);
        [DispId(38)]
        bool GenerateQRFileBlank(string file_and_path);

        /// <summary>
        /// Each service call takes a request object and returns a matching response object.
        /// FursInvoiceValidate takes the same invoice request but returns a string.
        /// </summary>
        [DispId(40)]
        SFurs_EchoResponse FursEcho(SFurs_EchoRequest request);
        [DispId(50)]
        SFurs_BusinessPremiseResponse FursBusinessPremise(SFurs_BusinessPremiseRequest request);
        [DispId(60)]
        SFurs_InvoiceResponse FursInvoice(SFurs_InvoiceRequest request);
        [DispId(65)]
        string FursInvoiceValidate(SFurs_InvoiceRequest request);

        /// <summary>
        /// The three Test methods sit next to LastError in the diagnostic range. TestZOI takes the
        /// same SFurs_ZOI type as CalculateZOI.
        /// </summary>
        [DispId(500)]
        string LastError();
        [DispId(510)]
        string TestOID(string oid);
        [DispId(511)]
        string TestSHA256();
        [DispId(512)]
        string TestZOI(SFurs_ZOI invoice_zoi);
    }
    #endregion

    #region SCertificate
    /// <summary>
    /// Every certificate field is a settable string, thumbprint included, so a client can write
    /// these values as well as read them.
    /// </summary>
    [ComVisible(true)]
    [Guid("E5891A1C-444F-48E3-8BF7-05E6849066BE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SCertificate
    {
        [DispId(1)]
        string friendly_name { get; set; }
        [DispId(2)]
        string serial_number { get; set; }
        [DispId(3)]
        string thumbprint { get; set; }
        [DispId(4)]
        string issuer_common_name { get; set; }
        [DispId(5)]
        string issuer_organization { get; set; }
        [DispId(6)]
        string subject_common_name { get; set; }
        [DispId(7)]
        string subject_organization { get; set; }
    }
    #endregion

    #region SFurs_Address
    /// <summary>
    /// All six address parts are strings, including the house number and the postal code, so any
    /// leading zeros or letters in them are kept as typed.
    /// </summary>
    [ComVisible(true)]
    [Guid("66D6CC34-A143-48CD-BF10-26BD7DC99145")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_Address
    {
        [DispId(1)]
        string street { get; set; }
        [DispId(2)]
        string house_number { get; set; }
        [DispId(3)]
        string house_number_additional { get; set; }
        [DispId(4)]
        string community { get; set; }
        [DispId(5)]
        string city { get; set; }
        [DispId(6)]
        string postal_code { get; set; }
    }
    #endregion

    #region SFurs_BPIdentifier
    /// <summary>
    /// The explicit values 0 and 1 are what COM clients store and pass. Renumbering them changes
    /// the meaning of values held by existing clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("A2C6EA1F-0411-4B5A-B37F-1DE0D59E2BFB")]
    public enum SFurs_BPIdentifier_Choice : int
    {
        RealEstateBP = 0,
        PremiseType = 1,
    }

    /// <summary>
    /// Both alternatives are declared side by side, real_estate_bp as a nested object and
    /// premise_type as a string. choice holds one of the two enum values above.
    /// </summary>
    [ComVisible(true)]
    [Guid("00F5680E-D9C3-4982-A070-EDBBC06650B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_BPIdentifier
    {
        [DispId(1)]
        SFurs_BPIdentifier_Choice choice { get; set; }
        [DispId(2)]
        SFurs_RealEstateBP real_estate_bp { get; set; }
        [DispId(3)]
        string premise_type { get; set; }
    }
    #endregion

    #region SFurs_BusinessPremise
    /// <summary>
    /// Software suppliers form the premise's list, reached through Count, Clear, Add and Get, where
    /// Get takes an int id.
    /// </summary>
    [ComVisible(true)]
    [Guid("E3FEF21D-38B6-40C1-BCD1-ACFDC1EE3F8D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_BusinessPremise
    {
        [DispId(1)]
        string tax_number { get; set; }
        [DispId(2)]
        string business_premise_id { get; set; }
        [DispId(3)]
        SFurs_BPIdentifier bp_identifier { get; set; }
        /// <summary>
        /// A DateTime crossing IDispatch is marshalled as an OLE Automation DATE.
        /// </summary>
        [DispId(4)]
        DateTime validity_date { get; set; }
        [DispId(5)]
        string closing_tag { get; set; }
        [DispId(6)]
        int SoftwareSupplierCount();
        [DispId(7)]
        bool SoftwareSupplierClear();
        [DispId(8)]
        bool SoftwareSupplierAdd(SFurs_SoftwareSupplier data);
        [DispId(9)]
        SFurs_SoftwareSupplier SoftwareSupplierGet(int id);
        [DispId(10)]
        string special_notes { get; set; }
    }
    #endregion

    #region SFurs_BusinessPremiseRequest
    /// <summary>
    /// Like the invoice request and both responses, this pairs an id string with an SFurs_Header.
    /// It then adds the premise payload.
    /// </summary>
    [ComVisible(true)]
    [Guid("B63884C6-AE32-4C19-8B26-2D520748717E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_BusinessPremiseRequest
    {
        [DispId(1)]
        string id { get; set; }
        [DispId(2)]
        SFurs_Header header { get; set; }
        [DispId(3)]
        SFurs_BusinessPremise business_premise { get; set; }
    }
    #endregion

    #region SFurs_BusinessPremiseResponse
    /// <summary>
    /// The response has no payload beyond the header. Its outcome is carried in the SFurs_Error
    /// pair of code and message.
    /// </summary>
    [ComVisible(true)]
    [Guid("FEA8E620-FC58-4D34-B09C-2526E472402B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_BusinessPremiseResponse
    {
        [DispId(1)]
        string id { get; set; }
        [DispId(2)]
        SFurs_Header header { get; set; }
        [DispId(3)]
        SFurs_Error error { get; set; }
    }
    #endregion

    #region SFurs_EchoRequest
    /// <summary>
    /// The echo request and response each hold a single string and have no header or id.
    /// </summary>
    [ComVisible(true)]
    [Guid("BBA1F8B7-ED19-4391-9B33-472C08DA2D80")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_EchoRequest
    {
        [DispId(1)]
        string echo_request { get; set; }
    }
    #endregion

    #region SFurs_EchoResponse
    [ComVisible(true)]
    [Guid("E1340504-F20C-4BDB-AB8E-30A11C0239C2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_EchoResponse
    {
        [DispId(1)]
        string echo_response { get; set; }
    }
    #endregion

    #region SFurs_Error
    [ComVisible(true)]
    [Guid("C647A96C-6DB0-418E-8E83-9AD707B89D00")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_Error
    {
        [DispId(1)]
        string error_code { get; set; }
        [DispId(2)]
        string error_message { get; set; }
    }
    #endregion

    #region SFurs_FlatRateCompensation
    /// <summary>
    /// All three flat-rate values are doubles, so amounts cross COM as VT_R8.
    /// </summary>
    [ComVisible(true)]
    [Guid("DDD03FA0-C749-48BF-898C-2AA1FBB1438B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_FlatRateCompensation
    {
        [DispId(1)]
        double flat_rate_rate { get; set; }
        [DispId(2)]
        double flat_rate_taxable_amount { get; set; }
        [DispId(3)]
        double flat_rate_amount { get; set; }
    }
    #endregion

    #region SFurs_Header
    /// <summary>
    /// message_id and date_time are shared by both request kinds and both response kinds that embed
    /// a header.
    /// </summary>
    [ComVisible(true)]
    [Guid("BDA1164F-04C0-46B6-9227-B82222F9F27A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_Header
    {
        [DispId(1)]
        string message_id { get; set; }
        [DispId(2)]
        DateTime date_time { get; set; }
    }
    #endregion

    #region SFurs_Invoice
    /// <summary>
    /// The invoice holds three lists: taxes per seller, reference invoices and reference sales
    /// books. Each has its own Count, Clear, Add and Get group at DispIds 9–12, 17–20 and 21–24.
    /// </summary>
    [ComVisible(true)]
    [Guid("35293AEA-2B1D-411D-B170-0F2AAFECF61D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_Invoice
    {
        [DispId(1)]
        string tax_number { get; set; }
        [DispId(2)]
        DateTime issue_date_time { get; set; }
        [DispId(3)]
        string numbering_structure { get; set; }
        [DispId(4)]
        SFurs_InvoiceIdentifier invoice_identifier { get; set; }
        [DispId(5)]
        string customer_vat_number { get; set; }
        [DispId(6)]
        double invoice_amount { get; set; }
        [DispId(7)]
        double returns_amount { get; set; }
        [DispId(8)]
        double payment_amount { get; set; }
        [DispId(9)]
        int TaxesPerSellerCount();
        [DispId(10)]
        bool TaxesPerSellerClear();
        [DispId(11)]
        bool TaxesPerSellerAdd(SFurs_TaxesPerSeller data);
        [DispId(12)]
        SFurs_TaxesPerSeller TaxesPerSellerGet(int id);
        [DispId(13)]
        string operator_tax_number { get; set; }
        [DispId(14)]
        bool foreign_operator { get; set; }
        [DispId(15)]
        string protected_id { get; set; }
        [DispId(16)]
        bool subsequent_submit { get; set; }
        [DispId(17)]
        int ReferenceInvoiceCount();
        [DispId(18)]
        bool ReferenceInvoiceClear();
        [DispId(19)]
        bool ReferenceInvoiceAdd(SFurs_ReferenceInvoice data);
        [DispId(20)]
        SFurs_ReferenceInvoice ReferenceInvoiceGet(int id);
        [DispId(21)]
        int ReferenceSalesBookCount();
        [DispId(22)]
        bool ReferenceSalesBookClear();
        [DispId(23)]
        bool ReferenceSalesBookAdd(SFurs_ReferenceSalesBook data);
        [DispId(24)]
        SFurs_ReferenceSalesBook ReferenceSalesBookGet(int id);
        [DispId(25)]
        string special_notes { get; set; }
    }
    #endregion

    #region SFurs_InvoiceIdentifier
    /// <summary>
    /// Three strings name the premise, the device and the number within them. The same triple
    /// appears in SFurs_ZOI as separate fields.
    /// </summary>
    [ComVisible(true)]
    [Guid("FD943162-C1D3-45BE-93DF-569AFB537E04")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_InvoiceIdentifier
    {
        [DispId(1)]
        string business_premise_id { get; set; }
        [DispId(2)]
        string electronic_device_id { get; set; }
        [DispId(3)]
        string invoice_number { get; set; }
    }
    #endregion

    #region SFurs_InvoiceRequest

    /// <summary>
    /// The values 0 and 1 match the two payload properties, invoice and sales_book_invoice, that
    /// the request interface below declares together.
    /// </summary>
    [ComVisible(true)]
    [Guid("206BFDC6-176A-49A0-8644-97C0F26204A4")]
    public enum SFurs_InvoiceRequest_Choice : int
    {
        Invoice = 0,
        SalesBookInvoice = 1,
    }

    [ComVisible(true)]
    [Guid("4C03B5A3-64E6-4FC4-850B-3033318A58D7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_InvoiceRequest
    {
        [DispId(1)]
        SFurs_InvoiceRequest_Choice choice { get; set; }
        [DispId(2)]
        string id { get; set; }
        [DispId(3)]
        SFurs_Header header { get; set; }
        [DispId(4)]
        SFurs_Invoice invoice { get; set; }
        [DispId(5)]
        SFurs_SalesBookInvoice sales_book_invoice { get; set; }
    }
    #endregion

    #region SFurs_InvoiceResponse
    [ComVisible(true)]
    [Guid("AE557999-3595-45A0-BE00-AF22D5F50945")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_InvoiceResponse
    {
        [DispId(1)]
        string id { get; set; }
        [DispId(2)]
        SFurs_Header header { get; set; }
        [DispId(3)]
        SFurs_Error error { get; set; }
        /// <summary>
        /// unique_invoice_id is the only member that separates this response from the business
        /// premise response.
        /// </summary>
        [DispId(4)]
        string unique_invoice_id { get; set; }
    }
    #endregion

    #region SFurs_PropertyID
    /// <summary>
    /// The parts of the property id are ints, so leading zeros are not kept.
    /// </summary>
    [ComVisible(true)]
    [Guid("D95E1AEB-F8A3-4C7A-ABA6-C1459B9C38E6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_PropertyID
    {
        [DispId(1)]
        int cadastral_number { get; set; }
        [DispId(2)]
        int building_number { get; set; }
        [DispId(3)]
        int building_section_number { get; set; }
    }
    #endregion

    #region SFurs_QRCode
    /// <summary>
    /// invoice_date is a DateTime, while the text for the code comes from the method GetQRCodeText
    /// rather than from a property.
    /// </summary>
    [ComVisible(true)]
    [Guid("C9D1EE80-214B-43AC-BA5C-F10F5E64D0B0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_QRCode
    {
        [DispId(1)]
        string zoi { get; set; }
        [DispId(2)]
        string tax_number { get; set; }
        [DispId(3)]
        DateTime invoice_date { get; set; }
        /// <summary>
        /// This method's DispId jumps from 3 to 10, leaving 4–9 unused.
        /// </summary>
        [DispId(10)]
        string GetQRCodeText();
    }
    #endregion

    #region SFurs_RealEstateBP
    [ComVisible(true)]
    [Guid("DF2A67F5-7338-4A75-AF17-479BF1B0110E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_RealEstateBP
    {
        [DispId(1)]
        SFurs_PropertyID property_id { get; set; }
        [DispId(2)]
        SFurs_Address address { get; set; }
    }
    #endregion

    #region SFurs_ReferenceInvoice
    /// <summary>
    /// A reference holds its own identifier object and the issue date and time of the referenced
    /// invoice.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E9DFCCA-1C5C-4F2B-9B42-2A0B37BB9BA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_ReferenceInvoice
    {
        [DispId(1)]
        SFurs_ReferenceInvoiceIdentifier reference_invoice_identifier { get; set; }
        [DispId(2)]
        DateTime reference_invoice_issue_date_time { get; set; }
    }
    #endregion

    #region SFurs_ReferenceInvoiceIdentifier
    /// <summary>
    /// This has the same three string members and DispIds as _SFurs_InvoiceIdentifier. It is still
    /// a separate interface with its own GUID, so an object of one type is not accepted where the
    /// other is declared.
    /// </summary>
    [ComVisible(true)]
    [Guid("F1DCAE8F-A843-4F8F-B568-D2780A9A7811")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_ReferenceInvoiceIdentifier
    {
        [DispId(1)]
        string business_premise_id { get; set; }
        [DispId(2)]
        string electronic_device_id { get; set; }
        [DispId(3)]
        string invoice_number { get; set; }
    }
    #endregion

    #region SFurs_ReferenceSalesBook
    /// <summary>
    /// Unlike SFurs_ReferenceInvoice, the date here is named issue_date, not issue_date_time.
    /// </summary>
    [ComVisible(true)]
    [Guid("296C493D-2B29-4C4D-9986-504B8992F3C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_ReferenceSalesBook
    {
        [DispId(1)]
        SFurs_ReferenceSalesBookIdentifier reference_sales_book_identifier { get; set; }
        [DispId(2)]
        DateTime reference_sales_book_issue_date { get; set; }
    }
    #endregion

    #region SFurs_ReferenceSalesBookIdentifier
    /// <summary>
    /// This has the same members and DispIds as _SFurs_SalesBookIdentifier below, but under its own
    /// GUID.
    /// </summary>
    [ComVisible(true)]
    [Guid("8DAAC42C-C279-476A-88AB-1C5C063DA437")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_ReferenceSalesBookIdentifier
    {
        [DispId(1)]
        string invoice_number { get; set; }
        [DispId(2)]
        string set_number { get; set; }
        [DispId(3)]
        string serial_number { get; set; }
    }
    #endregion

    #region SFurs_SalesBookIdentifier
    [ComVisible(true)]
    [Guid("FD4ABFEF-F01E-46E7-A55A-39E98C5F3F46")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_SalesBookIdentifier
    {
        [DispId(1)]
        string invoice_number { get; set; }
        [DispId(2)]
        string set_number { get; set; }
        [DispId(3)]
        string serial_number { get; set; }
    }
    #endregion

    #region SFurs_SalesBookInvoice
    /// <summary>
    /// This mirrors _SFurs_Invoice, but the two reference list groups come in the opposite order.
    /// ReferenceSalesBook is at 13–16 and ReferenceInvoice at 17–20, and special_notes is at 21,
    /// not 25. A member of the same name therefore has a different DispId in each of the two
    /// interfaces.
    /// </summary>
    [ComVisible(true)]
    [Guid("229DFC0F-27FA-4AFC-84F8-B828F6EE42A1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_SalesBookInvoice
    {
        [DispId(1)]
        string tax_number { get; set; }
        [DispId(2)]
        DateTime issue_date { get; set; }
        [DispId(3)]
        SFurs_SalesBookIdentifier sales_book_identifier { get; set; }
        [DispId(4)]
        string business_premise_id { get; set; }
        [DispId(5)]
        string customer_vat_number { get; set; }
        [DispId(6)]
        double invoice_amount { get; set; }
        [DispId(7)]
        double returns_amount { get; set; }
        [DispId(8)]
        double payment_amount { get; set; }
        [DispId(9)]
        int TaxesPerSellerCount();
        [DispId(10)]
        bool TaxesPerSellerClear();
        [DispId(11)]
        bool TaxesPerSellerAdd(SFurs_TaxesPerSeller data);
        [DispId(12)]
        SFurs_TaxesPerSeller TaxesPerSellerGet(int id);
        [DispId(13)]
        int ReferenceSalesBookCount();
        [DispId(14)]
        bool ReferenceSalesBookClear();
        [DispId(15)]
        bool ReferenceSalesBookAdd(SFurs_ReferenceSalesBook data);
        [DispId(16)]
        SFurs_ReferenceSalesBook ReferenceSalesBookGet(int id);
        [DispId(17)]
        int ReferenceInvoiceCount();
        [DispId(18)]
        bool ReferenceInvoiceClear();
        [DispId(19)]
        bool ReferenceInvoiceAdd(SFurs_ReferenceInvoice data);
        [DispId(20)]
        SFurs_ReferenceInvoice ReferenceInvoiceGet(int id);
        [DispId(21)]
        string special_notes { get; set; }
    }
    #endregion

    #region SFurs_Soap
    /// <summary>
    /// content accepts any IFurs_Base. That interface's two ToXml overloads build an XmlElement in
    /// a given XmlDocument with a namespace manager, one of them with an explicit root node name.
    /// </summary>
    [ComVisible(true)]
    [Guid("98A49661-D474-4629-89B2-2AAEA57FE845")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_Soap
    {
        [DispId(1)]
        IFurs_Base content { get; set; }
    }
    #endregion

    #region SFurs_SoftwareSupplier

    /// <summary>
    /// TaxNumber is 0 and NameForeign is 1. These are the int values clients pass.
    /// </summary>
    [ComVisible(true)]
    [Guid("C18EEE2A-D8A8-431D-9F16-CCE5CBB42A25")]
    public enum SFurs_SoftwareSupplier_Choice : int
    {
        TaxNumber = 0,
        NameForeign = 1,
    }

    /// <summary>
    /// Unlike the other two choice types, only one value property, item, is declared, and it serves
    /// both enum values.
    /// </summary>
    [ComVisible(true)]
    [Guid("B622CD24-6906-4335-A7C1-B8C517960A7C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_SoftwareSupplier
    {
        [DispId(1)]
        SFurs_SoftwareSupplier_Choice choice { get; set; }
        [DispId(2)]
        string item { get; set; }
    }
    #endregion

    #region SFurs_TaxesPerSeller
    /// <summary>
    /// This interface holds two lists, VAT entries and flat-rate compensations, each with Count,
    /// Clear, Add and Get at DispIds 1–8.
    /// </summary>
    [ComVisible(true)]
    [Guid("852E7739-9B4B-44BA-82D2-5E7D9DAC320F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _SFurs_TaxesPerSeller
    {
        [DispId(1)]
        int VatCount();
        [DispId(2)]
        bool VatClear();
        [DispId(3)]
        bool VatAdd(SFurs_VAT data);
        [DispId(4)]
        SFurs_VAT VatGet(int id);
        [DispId(5)]
        int FlatRateCompensationCount();
        [DispId(6)]
        bool FlatRateCompensationClear();
        [DispId(7)]
        bool FlatRateCompensationAdd(SFurs_FlatRateCompensation data);
        [DispId(8)]
        SFurs_FlatRateCompensation FlatRateCompensationGet(int id);
        /// <summary>
        /// The DispIds from here on step by 5 (10, 15 … 35) instead of by 1.
        /// </summary>
        [DispId(10)]
        string seller_tax_number { get; set; }
        [DispId(15)]
        double other_taxes_amount { get; set; }
        [DispId(20)]
        double exempt_vat_taxable_amount { get; set; }
        [DispId(25)]
        double reverse_vat_taxable_amount { get; set; }
        [DispId(30)]
        double nontaxable_amount { get; set; }
        [DispId(35)]
        double special_tax_rules_amount { get; set; }
    }
    #endregion
}
