/*
 * Holds reservation detail data as COM-exposed property bags: a response wrapper with a success
 * flag, error fields and a detail payload, plus line types for one booked unit and one booked
 * service. None of the types has behaviour. Strings default to empty and numbers to zero, so unset
 * fields read as blank values rather than null, except the payload.
 */
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [GuidAttribute("510F4767-93C8-4DF2-8911-EA2AA445660C")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationDetailResponse : _BentralReservationDetailResponse
    {
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
        /// <summary>
        /// This is null by default, unlike the string fields, so a response that carries no detail
        /// leaves this null.
        /// </summary>
        public BentralReservationDetail data { get; set; } = null;
    }

    [ComVisible(true)]
    [GuidAttribute("F2F4145F-3C8F-47C6-9F05-5A2469066E61")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationDetailUnit : _BentralReservationDetailUnit
    {
        public string id { get; set; } = "";
        public string type { get; set; } = "";
        public string label { get; set; } = "";
        public string name { get; set; } = "";
        public int capacityBasic { get; set; } = 0;
        public int capacityAdditional { get; set; } = 0;
        public int classOfficial { get; set; } = 0;
        public string classType { get; set; } = "";
        public string view { get; set; } = "";
        public string description { get; set; } = "";
        /// <summary>
        /// Dates are kept as plain strings, with no parsing or format check here.
        /// </summary>
        public string from { get; set; } = "";
        public string to { get; set; } = "";
        public int person { get; set; } = 0;
        /// <summary>
        /// This is a decimal, while the save-side unit and service types in this namespace hold
        /// amounts as double.
        /// </summary>
        public decimal amount { get; set; } = 0.0M;
    }

    [ComVisible(true)]
    [GuidAttribute("ACCFC510-F81B-4B04-B792-667D0D0B4766")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationDetailService : _BentralReservationDetailService
    {
        public string service { get; set; } = "";
        public string description { get; set; } = "";
        public string quantityUnit { get; set; } = "";
        public int quantity { get; set; } = 0;
        public int night { get; set; } = 0;
        public decimal amount { get; set; } = 0.0M;
    } // BentralReservationDetailService class ends here.
}
