/*
 * Declares IDispatch-only COM interfaces for property lists and property details, so late-bound
 * COM clients can read and set their members by fixed DispId. The response interfaces share one
 * layout: read-only isSuccess, errorCode and errorMessage at DispIds 10, 20 and 30, and the
 * payload at 40. Generic List and array members are marked ComVisible(false). COM callers reach
 * them through methods that return SafeArrays of VT_DISPATCH objects or that take and return
 * single items. The request interface pairs a property id with one boolean per field and a
 * ToQueryString method.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

using System.Web;
using Newtonsoft.Json;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// The Guid is the interface identifier that registered COM clients bind to. Changing it or any
    /// DispId breaks callers built against the existing type library.
    /// </summary>
    [ComVisible(true)]
    [Guid("DC98EA9E-1B4B-4DF9-9366-F1D8B368E1B5")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyList {
        [DispId(10)]
        string id { get; set; }
        [DispId(20)]
        string name { get; set; }
    }

    [ComVisible(true)]
    [Guid("F6238F6C-0952-463A-98CE-16B58620201C")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyListResponse {

        /// <summary>
        /// These members are get-only, so a COM caller can read the outcome but cannot change it.
        /// The same three ids, 10, 20 and 30, recur in every response interface here.
        /// </summary>
        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        /// <summary>
        /// Has no DispId because COM cannot see it; .NET callers use the array directly.
        /// </summary>
        [ComVisible(false)]
        BentralPropertyList[] list { get; }

        /// <summary>
        /// COM-side accessor for the list property, returning the same entries as an array with
        /// SafeArray marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralPropertyList[] GetList();

    }

    [ComVisible(true)]
    [Guid("EA1C97EF-1DCA-4D36-875F-4AFA0B363B9C")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyDetailResponse {

        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        /// <summary>
        /// The single payload object is returned as a dispatch object, so COM callers read its
        /// nested properties directly, with no SafeArray conversion as in the list response.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        BentralPropertyDetail data { get; }

    }

    [ComVisible(true)]
    [Guid("F365E7EE-7019-4105-A925-2C8A8BA159B3")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyDetailRequest {

        /// <summary>
        /// DispId 1 keeps the target id apart from the include flags, which run from 10 to 130 in
        /// steps of 10.
        /// </summary>
        [DispId(1)]
        string propertyId { get; set; }

        [DispId(10)]
        bool includeId { get; set; }

        [DispId(20)]
        bool includeName { get; set; }

        [DispId(30)]
        bool includeAddress { get; set; }

        [DispId(40)]
        bool includeCity { get; set; }

        [DispId(50)]
        bool includeZip { get; set; }

        [DispId(60)]
        bool includeCountry { get; set; }

        [DispId(70)]
        bool includeLat { get; set; }

        [DispId(80)]
        bool includeLon { get; set; }

        [DispId(90)]
        bool includeCapacityTotal { get; set; }

        [DispId(100)]
        bool includeImages { get; set; }

        [DispId(110)]
        bool includeContact { get; set; }

        [DispId(120)]
        bool includeCheckin { get; set; }

        [DispId(130)]
        bool includeCheckout { get; set; }

        /// <summary>
        /// ToQueryString sits at 1000, well above the flag range, so flags can be added below it
        /// without renumbering.
        /// </summary>
        [DispId(1000)]
        string ToQueryString();

    }

    [ComVisible(true)]
    [Guid("9038ED36-9BDE-43D6-9CB2-07AACC54C22D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyDetail {

        [DispId(100)]
        string id { get; set; }

        [DispId(110)]
        string name { get; set; }

        [DispId(120)]
        string address { get; set; }

        [DispId(130)]
        string city { get; set; }

        [DispId(140)]
        string zip { get; set; }

        [DispId(150)]
        string country { get; set; }

        /// <summary>
        /// DispId 155 places the nested coordinate object between country (150) and capacityTotal
        /// (160) without shifting either.
        /// </summary>
        [DispId(155)]
        BentralCoordinate coordinates { get; set; }

        [DispId(160)]
        int capacityTotal { get; set; }

        /// <summary>
        /// The four collections are hidden from COM, and each has its own method block: images
        /// 1100, contact 1200, checkin 1300, checkout 1400. Within a block, Del is at +0, the list
        /// getter at +10, the count at +20 and Set at +30.
        /// </summary>
        [ComVisible(false)]
        List<BentralImage> images { get; set; }

        [ComVisible(false)]
        List<BentralContact> contact { get; set; }

        [ComVisible(false)]
        List<BentralTimeFrame> checkin { get; set; }

        [ComVisible(false)]
        List<BentralTimeFrame> checkout { get; set; }

        [DispId(1100)]
        bool DelImage(BentralImage image);
        /// <summary>
        /// Marshalled as a SafeArray of VT_DISPATCH, so script clients receive an array of COM
        /// objects instead of a .NET List.
        /// </summary>
        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralImage[] GetImageList();
        [DispId(1120)]
        int GetImageCount();
        [DispId(1130)]
        BentralImage SetImage(BentralImage image);


        [DispId(1200)]
        bool DelContact(BentralContact contact);
        [DispId(1210)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralContact[] GetContactList();
        [DispId(1220)]
        int GetContactCount();
        [DispId(1230)]
        BentralContact SetContact(BentralContact contact);


        /// <summary>
        /// Check-in and check-out both use BentralTimeFrame as their element type, so one object
        /// type serves either block.
        /// </summary>
        [DispId(1300)]
        bool DelCheckin(BentralTimeFrame checkin);
        [DispId(1310)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralTimeFrame[] GetCheckinList();
        [DispId(1320)]
        int GetCheckinCount();
        [DispId(1330)]
        BentralTimeFrame SetCheckin(BentralTimeFrame checkin);


        [DispId(1400)]
        bool DelCheckout(BentralTimeFrame Checkout);
        [DispId(1410)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralTimeFrame[] GetCheckoutList();
        [DispId(1420)]
        int GetCheckoutCount();
        [DispId(1430)]
        BentralTimeFrame SetCheckout(BentralTimeFrame Checkout);

    }

}
