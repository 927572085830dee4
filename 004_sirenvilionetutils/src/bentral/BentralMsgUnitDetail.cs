/*
 * Declares IDispatch COM interfaces for the units of a property: list entries, list and detail
 * requests, detail responses, the unit detail itself, and unit services with prices. Generic List
 * members are hidden from COM and reached through per-collection method blocks based at 1000, 1100
 * and so on, with Del, list, count and Set at offsets 0, 10, 20 and 30. Request interfaces hold
 * the property id (and, for detail, the unit id) below DispId 10, one include flag per field, and
 * ToQueryString at 1000. Responses expose read-only status at DispIds 10 to 30 and their payload
 * at 40.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("C0B94962-D4A4-433A-BEA5-19376EBA0E7E")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitList {

        [DispId(10)]
        string id { get; set; }

        [DispId(20)]
        string type { get; set; }

        [DispId(30)]
        string label { get; set; }

        [DispId(40)]
        string unofficialName { get; set; }

        /// <summary>
        /// officialName carries DispId 50 but is ComVisible(false), so COM callers reach it through
        /// the 1000 block and not by that id.
        /// </summary>
        [ComVisible(false)]
        [DispId(50)]
        List<BentralName> officialName { get; set; }

        [DispId(60)]
        int capacityBasic { get; set; }

        [DispId(70)]
        int capacityAdditional { get; set; }

        [DispId(80)]
        int classOfficial { get; set; }

        [DispId(90)]
        string classType { get; set; }

        [DispId(100)]
        string view { get; set; }

        [DispId(110)]
        int size { get; set; }

        [DispId(120)]
        int sizeAdditional { get; set; }

        [DispId(130)]
        int unitsToSell { get; set; }

        /// <summary>
        /// names is a list of plain strings, so its 1100 block takes and returns string, and
        /// GetNameList marshals as a SafeArray of VT_BSTR instead of VT_DISPATCH.
        /// </summary>
        [ComVisible(false)]
        [DispId(140)]
        List<String> names { get; set; }

        [DispId(1000)]
        bool DelOfficialName(BentralName name);
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralName[] GetOfficialNameList();
        [DispId(1020)]
        int GetOfficialNameCount();
        [DispId(1030)]
        BentralName SetOfficialName(BentralName name);

        [DispId(1100)]
        bool DelName(string name);
        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        string[] GetNameList();
        [DispId(1120)]
        int GetNameCount();
        [DispId(1130)]
        string SetName(string name);


    }
    [ComVisible(true)]
    [Guid("68DCCBA8-CCF4-4530-ABCE-C0A729D39788")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitListResponse {

        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        /// <summary>
        /// Hidden from COM; GetList at DispId 40 returns the same element type as a SafeArray of
        /// dispatch objects.
        /// </summary>
        [ComVisible(false)]
        BentralPropertyUnitList[] list { get; }

        [System.Runtime.InteropServices.DispId(40)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralPropertyUnitList[] GetList();

    }
    [ComVisible(true)]
    [Guid("4D00D3D1-53A7-49F7-9520-999961EB4E89")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitListRequest {

        /// <summary>
        /// Each include flag has the same DispId as the matching field of _BentralPropertyUnitList.
        /// For example, includeCapacityBasic 60 matches capacityBasic 60, and includeNames 140
        /// matches names 140.
        /// </summary>
        [DispId(1)]
        string propertyId { get; set; }

        [DispId(10)]
        bool includeId { get; set; }

        [DispId(20)]
        bool includeType { get; set; }

        [DispId(30)]
        bool includeLabel { get; set; }

        [DispId(40)]
        bool includeUnofficialName { get; set; }

        [DispId(50)]
        bool includeOfficialName { get; set; }

        [DispId(60)]
        bool includeCapacityBasic { get; set; }

        [DispId(70)]
        bool includeCapacityAdditional { get; set; }

        [DispId(80)]
        bool includeClassOfficial { get; set; }

        [DispId(90)]
        bool includeClassType { get; set; }

        [DispId(100)]
        bool includeView { get; set; }

        [DispId(110)]
        bool includeSize { get; set; }

        [DispId(120)]
        bool includeSizeAdditional { get; set; }

        [DispId(130)]
        bool includeUnitsToSell { get; set; }

        [DispId(140)]
        bool includeNames { get; set; }

        [DispId(1000)]
        string ToQueryString();

    }
    [ComVisible(true)]
    [Guid("4E350381-E97A-4826-9FD3-FCEFA5757C20")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitDetailResponse {

        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        [System.Runtime.InteropServices.DispId(40)]
        BentralPropertyUnitDetail data { get; }

    }

    [ComVisible(true)]
    [Guid("41368479-C047-4CBC-9FFB-ED275229153B")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitDetailRequest {

        [DispId(1)]
        string propertyId { get; set; }

        /// <summary>
        /// Both ids sit below DispId 10, apart from the include flags that start at 10.
        /// </summary>
        [DispId(2)]
        string unitId { get; set; }

        /// <summary>
        /// These flag ids follow the list request's numbering from 10 to 140, with three more at
        /// 150 to 170. _BentralPropertyUnitDetail numbers its fields on its own scheme, so ids do
        /// not correspond across the two: includeCapacityBasic is 60 here, while capacityBasic is
        /// 50 there.
        /// </summary>
        [DispId(10)]
        bool includeId { get; set; }

        [DispId(20)]
        bool includeType { get; set; }

        [DispId(30)]
        bool includeLabel { get; set; }

        [DispId(40)]
        bool includeUnofficialName { get; set; }

        [DispId(50)]
        bool includeOfficialName { get; set; }

        [DispId(60)]
        bool includeCapacityBasic { get; set; }

        [DispId(70)]
        bool includeCapacityAdditional { get; set; }

        [DispId(80)]
        bool includeClassOfficial { get; set; }

        [DispId(90)]
        bool includeClassType { get; set; }

        [DispId(100)]
        bool includeView { get; set; }

        [DispId(110)]
        bool includeSize { get; set; }

        [DispId(120)]
        bool includeSizeAdditional { get; set; }

        [DispId(130)]
        bool includeUnitsToSell { get; set; }

        [DispId(140)]
        bool includeNames { get; set; }

        /// <summary>
        /// The last three flags cover the collections that only the unit detail carries: images,
        /// services and availability.
        /// </summary>
        [DispId(150)]
        bool includeImages { get; set; }

        [DispId(160)]
        bool includeServices { get; set; }

        [DispId(170)]
        bool includeAvailability { get; set; }

        [DispId(1000)]
        string ToQueryString();

    }

    [ComVisible(true)]
    [Guid("98B68296-274F-4CC4-9374-4554E3B534AE")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitDetail {

        [DispId(10)]
        string id { get; set; }

        [DispId(20)]
        string type { get; set; }

        [DispId(30)]
        string label { get; set; }

        [DispId(40)]
        string unofficialName { get; set; }

        /// <summary>
        /// officialName has no DispId, and the numbered fields after it start at 50, one step lower
        /// than the same fields in _BentralPropertyUnitList.
        /// </summary>
        [ComVisible(false)]
        List<BentralName> officialName { get; set; }

        [DispId(50)]
        int capacityBasic { get; set; }

        [DispId(60)]
        int capacityAdditional { get; set; }

        [DispId(70)]
        int classOfficial { get; set; }

        [DispId(80)]
        string classType { get; set; }

        [DispId(90)]
        string view { get; set; }

        [DispId(100)]
        int size { get; set; }

        [DispId(110)]
        int sizeAdditional { get; set; }

        [DispId(120)]
        int unitsToSell { get; set; }

        /// <summary>
        /// Here names holds BentralName objects, not the string list of _BentralPropertyUnitList,
        /// so its 1100 block passes dispatch objects and GetNameList returns VT_DISPATCH.
        /// </summary>
        [ComVisible(false)]
        List<BentralName> names { get; set; }

        [ComVisible(false)]
        List<BentralImage> images { get; set; }

        [ComVisible(false)]
        List<BentralPropertyUnitDetailService> services { get; set; }

        [ComVisible(false)]
        List<BentralAvailability> availability { get; set; }

        /// <summary>
        /// The five hidden collections map to these method blocks: 1000 officialName, 1100 names,
        /// 1200 images, 1300 services, 1400 availability.
        /// </summary>
        [DispId(1000)]
        bool DelOfficialName(BentralName nameData);
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralName[] GetOfficialNameList();
        [DispId(1020)]
        int GetOfficialNameCount();
        [DispId(1030)]
        BentralName SetOfficialName(BentralName nameData);


        [DispId(1100)]
        bool DelName(BentralName nameData);
        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralName[] GetNameList();
        [DispId(1120)]
        int GetNameCount();
        [DispId(1130)]
        BentralName SetName(BentralName nameData);


        [DispId(1200)]
        bool DelImage(BentralImage imageData);
        [DispId(1210)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralImage[] GetImageList();
        [DispId(1220)]
        int GetImageCount();
        [DispId(1230)]
        BentralImage SetImage(BentralImage imageData);


        [DispId(1300)]
        bool DelService(BentralPropertyUnitDetailService serviceData);
        [DispId(1310)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralPropertyUnitDetailService[] GetServiceList();
        [DispId(1320)]
        int GetServiceCount();
        [DispId(1330)]
        BentralPropertyUnitDetailService SetService(BentralPropertyUnitDetailService serviceData);


        [DispId(1400)]
        bool DelAvailability(BentralAvailability availabilityData);
        [DispId(1410)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralAvailability[] GetAvailabilityList();
        [DispId(1420)]
        int GetAvailabilityCount();
        [DispId(1430)]
        BentralAvailability SetAvailability(BentralAvailability availabilityData);

    }

    /// <summary>
    /// One service of a unit: text fields at 10 and 20, two flags at 500 and 510, and a hidden
    /// price list reached through the 1000 block.
    /// </summary>
    [ComVisible(true)]
    [Guid("82A8BE5F-A69E-4423-BF4C-A46CAFA915F9")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPropertyUnitDetailService {

        [DispId(10)]
        string service { get; set; }

        [DispId(20)]
        string description { get; set; }

        /// <summary>
        /// The flags start at 500, leaving the ids between 20 and 500 free for more text fields.
        /// </summary>
        [DispId(500)]
        bool exists { get; set; }

        [DispId(510)]
        bool mandatory { get; set; }

        [ComVisible(false)]
        List<BentralPriceServiceModel> price { get; set; }

        [DispId(1000)]
        bool DelPrice(BentralPriceServiceModel price);
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralPriceServiceModel[] GetPriceList();
        [DispId(1020)]
        int GetPriceCount();
        [DispId(1030)]
        BentralPriceServiceModel SetPrice(BentralPriceServiceModel price);

    }

}
