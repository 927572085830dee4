using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM clients create and use this type through its _BentralPropertyDetailRequest interface;
    /// with ClassInterfaceType.None no class interface is generated, so every member a client needs
    /// must also be declared on that interface.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("D4EBB1B1-782E-4BA8-A0C0-924B177E9FD0")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralPropertyDetailRequest : _BentralPropertyDetailRequest
    {
        /// <summary>
        /// Placed first in the result as it stands, so it is sent as a path segment or id rather
        /// than a key=value pair; an empty id still yields "?fields=..." with nothing in front.
        /// </summary>
        public string propertyId { get; set; } = "";
        public bool includeId { get; set; } = true;
        public bool includeName { get; set; } = true;
        public bool includeAddress { get; set; } = true;
        public bool includeCity { get; set; } = true;
        public bool includeZip { get; set; } = true;
        public bool includeCountry { get; set; } = true;
        public bool includeLat { get; set; } = true;
        public bool includeLon { get; set; } = true;
        public bool includeCapacityTotal { get; set; } = true;
        public bool includeImages { get; set; } = true;
        /// <summary>
        /// Contact, check-in and check-out are off by default, so a plain request fetches only the
        /// ten basic fields.
        /// </summary>
        public bool includeContact { get; set; } = false;
        public bool includeCheckin { get; set; } = false;
        public bool includeCheckout { get; set; } = false;

        // BentralPropertyDetailRequest() ni potreben, ker ima class default constructor
        /// <summary>
        /// Returns query string based on properties in selected object
        /// </summary>
        /// <returns>String</returns>
        public string ToQueryString()
        {
            // Each selected field is added with a trailing comma; the last comma is trimmed once
            // at the end, which avoids tracking whether a field is the first.
            var selectedParams = new StringBuilder();
            if (this.includeId) selectedParams.Append("id,");
            if (this.includeName) selectedParams.Append("name,");
            if (this.includeAddress) selectedParams.Append("address,");
            if (this.includeCity) selectedParams.Append("city,");
            if (this.includeZip) selectedParams.Append("zip,");
            if (this.includeCountry) selectedParams.Append("country,");
            if (this.includeLat) selectedParams.Append("lat,");
            if (this.includeLon) selectedParams.Append("lon,");
            if (this.includeCapacityTotal) selectedParams.Append("capacity_total,");
            if (this.includeImages) selectedParams.Append("images,");
            if (this.includeContact) selectedParams.Append("contact,");
            if (this.includeCheckin) selectedParams.Append("checkin,");
            if (this.includeCheckout) selectedParams.Append("checkout,");


            string queryString = this.propertyId;
            // When every include flag is false, no fields parameter is appended and only the
            // property id is returned.
            if (!string.IsNullOrEmpty(selectedParams.ToString()))
                queryString += "?fields=" + selectedParams.ToString().Trim(new char[] { ',' });
            return queryString;
        }
    } // BentralPropertyDetailRequest class ends here.

    /// <summary>
    /// Unit detail as returned for a single property unit; all lists start empty rather than null,
    /// so the Get/Count helpers work on a fresh object.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("1CB53AA5-7E75-4B61-8322-04990C82D2E5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyUnitDetail : _BentralPropertyUnitDetail
    {
        public string id { get; set; } = "";
        public string type { get; set; } = "";
        public string label { get; set; } = "";
        public string unofficialName { get; set; } = "";
        /// <summary>
        /// Official names and the plain names list both hold BentralName items; they are separate
        /// lists with separate Set/Del/Get helpers.
        /// </summary>
        public List<BentralName> officialName { get; set; } = new List<BentralName>();
        public int capacityBasic { get; set; } = 0;
        public int capacityAdditional { get; set; } = 0;
        public int classOfficial { get; set; } = 0;
        public string classType { get; set; } = "";
        public string view { get; set; } = "";
        public int size { get; set; } = 0;
        public int sizeAdditional { get; set; } = 0;
        public int unitsToSell { get; set; } = 0;
        public List<BentralName> names { get; set; } = new List<BentralName>();
        public List<BentralImage> images { get; set; } = new List<BentralImage>();
        public List<BentralPropertyUnitDetailService> services { get; set; } = new List<BentralPropertyUnitDetailService>();
        public List<BentralAvailability> availability { get; set; } = new List<BentralAvailability>();

        /// <summary>
        /// Delete name data object from the current list
        /// </summary>
        /// <param name="nameData">BentralName object</param>
        /// <returns>boolean</returns>
        public bool DelOfficialName(BentralName nameData)
        {
            // List.Remove reports a missing item by returning false, not by throwing, so this
            // method returns true even when nothing was removed.
            try
            {
                this.officialName.Remove(nameData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns name data objects from the current list as an array
        /// </summary>
        /// <returns>BentralName[]</returns>
        public BentralName[] GetOfficialNameList()
        {
            // ToArray returns a new array because COM clients handle arrays more readily than
            // generic lists; changes to the array do not affect the list.
            return this.officialName.ToArray();
        }

        /// <summary>
        /// Returns the number of name data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetOfficialNameCount()
        {
            return this.officialName.Count;
        }

        /// <summary>
        /// Add name entry to the current list.
        /// Return: added name data object
        /// </summary>
        /// <param name="nameData">BentralName</param>
        /// <returns>BentralName</returns>
        public BentralName SetOfficialName(BentralName nameData)
        {
            // Duplicates and null are accepted; the same object can be added more than once and
            // Del removes only the first match.
            this.officialName.Add(nameData);
            return nameData;
        }

        /// <summary>
        /// Delete name data object from the current list
        /// </summary>
        /// <param name="nameData">BentralName object</param>
        /// <returns>boolean</returns>
        public bool DelName(BentralName nameData)
        {
            try
            {
                // Removal matches by reference unless BentralName overrides Equals, so the caller
                // must pass the instance it got from this object.
                this.names.Remove(nameData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns name data objects from the current list as an array
        /// </summary>
        /// <returns>BentralName[]</returns>
        public BentralName[] GetNameList()
        {
            return this.names.ToArray();
        }

        /// <summary>
        /// Returns the number of name data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetNameCount()
        {
            return this.names.Count;
        }

        /// <summary>
        /// Add name entry to the current list.
        /// Return: added name data object
        /// </summary>
        /// <param name="nameData">BentralName</param>
        /// <returns>BentralName</returns>
        public BentralName SetName(BentralName nameData)
        {
            this.names.Add(nameData);
            return nameData;
        }

        /// <summary>
        /// Delete image object from the array
        /// </summary>
        /// <param name="imageData">BentralImage object</param>
        /// <returns>boolean</returns>
        public bool DelImage(BentralImage imageData)
        {
            try
            {
                this.images.Remove(imageData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns image data objects from the current list as an array
        /// </summary>
        /// <returns>BentralImage[]</returns>
        public BentralImage[] GetImageList()
        {
            return this.images.ToArray();
        }

        /// <summary>
        /// Returns the number of image data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetImageCount()
        {
            return this.images.Count;
        }

        /// <summary>
        /// Add image entry to the current list.
        /// Return: added image data object
        /// </summary>
        /// <param name="imageData">BentralImage</param>
        /// <returns>BentralImage</returns>
        public BentralImage SetImage(BentralImage imageData)
        {
            this.images.Add(imageData);
            return imageData;
        }

        /// <summary>
        /// Delete service data object from the current list
        /// </summary>
        /// <param name="serviceData">BentralPropertyUnitDetailService object</param>
        /// <returns>boolean</returns>
        public bool DelService(BentralPropertyUnitDetailService serviceData)
        {
            try
            {
                this.services.Remove(serviceData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns service data objects from the current list as an array
        /// </summary>
        /// <returns>BentralPropertyUnitDetailService[]</returns>
        public BentralPropertyUnitDetailService[] GetServiceList()
        {
            return this.services.ToArray();
        }

        /// <summary>
        /// Returns the number of service data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetServiceCount()
        {
            return this.services.Count;
        }

        /// <summary>
        /// Add service entry to the current list.
        /// Return: added service data object
        /// </summary>
        /// <param name="serviceData">BentralPropertyUnitDetailService</param>
        /// <returns>BentralPropertyUnitDetailService</returns>
        public BentralPropertyUnitDetailService SetService(BentralPropertyUnitDetailService serviceData)
        {
            this.services.Add(serviceData);
            return serviceData;
        }

        /// <summary>
        /// Delete availability data object from the current list
        /// </summary>
        /// <param name="availabilityData">BentralAvailability object</param>
        /// <returns>boolean</returns>
        public bool DelAvailability(BentralAvailability availabilityData)
        {
            try
            {
                this.availability.Remove(availabilityData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns availability data objects from the current list as an array
        /// </summary>
        /// <returns>BentralAvailability[]</returns>
        public BentralAvailability[] GetAvailabilityList()
        {
            return this.availability.ToArray();
        }

        /// <summary>
        /// Returns the number of availability data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetAvailabilityCount()
        {
            return this.availability.Count;
        }

        /// <summary>
        /// Add availability entry to the current list.
        /// Return: added availability data object
        /// </summary>
        /// <param name="availabilityData">BentralAvailability</param>
        /// <returns>BentralAvailability</returns>
        public BentralAvailability SetAvailability(BentralAvailability availabilityData)
        {
            this.availability.Add(availabilityData);
            return availabilityData;
        }

        // BentralPropertyUnitDetail() ni potreben, ker ima class default constructor
    }

    /// <summary>
    /// Request for one unit of one property; both ids are needed to build the path.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("B08D2123-1EE3-4A4F-A8D1-BFFFC67A7C63")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralPropertyUnitDetailRequest : _BentralPropertyUnitDetailRequest
    {
        public string propertyId { get; set; } = "";
        public string unitId { get; set; } = "";
        public bool includeId { get; set; } = true;
        public bool includeType { get; set; } = true;
        public bool includeLabel { get; set; } = true;
        public bool includeUnofficialName { get; set; } = true;
        public bool includeOfficialName { get; set; } = true;
        public bool includeCapacityBasic { get; set; } = true;
        public bool includeCapacityAdditional { get; set; } = true;
        public bool includeClassOfficial { get; set; } = true;
        public bool includeClassType { get; set; } = true;
        public bool includeView { get; set; } = true;
        /// <summary>
        /// Size, sale count, names, services and availability are off by default to keep the basic
        /// response small.
        /// </summary>
        public bool includeSize { get; set; } = false;
        public bool includeSizeAdditional { get; set; } = false;
        public bool includeUnitsToSell { get; set; } = false;
        public bool includeNames { get; set; } = false;
        public bool includeImages { get; set; } = true;
        public bool includeServices { get; set; } = false;
        public bool includeAvailability { get; set; } = false;

        // BentralPropertyUnitDetailRequest() ni potreben, ker ima class default constructor
        /// <summary>
        /// Returns query string based on properties in selected object
        /// </summary>
        /// <returns>String</returns>
        public string ToQueryString()
        {
            var selectedParams = new StringBuilder();
            if (this.includeId) selectedParams.Append("id,");
            if (this.includeType) selectedParams.Append("type,");
            if (this.includeLabel) selectedParams.Append("label,");
            if (this.includeUnofficialName) selectedParams.Append("unofficial_name,");
            if (this.includeOfficialName) selectedParams.Append("official_name,");
            if (this.includeCapacityBasic) selectedParams.Append("capacity_basic,");
            if (this.includeCapacityAdditional) selectedParams.Append("capacity_additional,");
            if (this.includeClassOfficial) selectedParams.Append("class_official,");
            if (this.includeClassType) selectedParams.Append("class_type,");
            if (this.includeView) selectedParams.Append("view,");
            if (this.includeSize) selectedParams.Append("size,");
            if (this.includeSizeAdditional) selectedParams.Append("size_additional,");
            if (this.includeUnitsToSell) selectedParams.Append("units_to_sell,");
            if (this.includeNames) selectedParams.Append("names,");
            if (this.includeImages) selectedParams.Append("images,");
            if (this.includeServices) selectedParams.Append("services,");
            if (this.includeAvailability) selectedParams.Append("availability,");

            // With empty ids this still produces "/units/", so callers must set propertyId and
            // unitId first.
            string queryString = this.propertyId + "/units/" + this.unitId;
            string queryParams = selectedParams.ToString();
            if (!string.IsNullOrEmpty(queryParams))
                queryString += "?fields=" + queryParams.Trim(new char[] { ',' });
            return queryString;
        }
    } // BentralPropertyUnitDetailRequest class ends here.
} // namespace si.renvilio.net.utils.bentral
