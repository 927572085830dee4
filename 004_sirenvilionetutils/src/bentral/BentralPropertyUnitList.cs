using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// Unit summary as listed for a property; unlike the detail type, names here is a list of plain
    /// strings.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("6A79688C-17FF-4BFA-82B3-FEC52782357D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyUnitList : _BentralPropertyUnitList
    {
        public string id { get; set; } = "";
        public string type { get; set; } = "";
        public string label { get; set; } = "";
        public string unofficialName { get; set; } = "";
        public List<BentralName> officialName { get; set; } = new List<BentralName>();
        public int capacityBasic { get; set; } = 0;
        public int capacityAdditional { get; set; } = 0;
        public int classOfficial { get; set; } = 0;
        public string classType { get; set; } = "";
        public string view { get; set; } = "";
        public int size { get; set; } = 0;
        public int sizeAdditional { get; set; } = 0;
        public int unitsToSell { get; set; } = 0;
        /// <summary>
        /// Strings compare by value, so DelName removes the first equal string, not a particular
        /// instance.
        /// </summary>
        public List<string> names { get; set; } = new List<string>();



        /// <summary>
        /// Delete name data object from the current list
        /// </summary>
        /// <param name="name">BentralName object</param>
        /// <returns>boolean</returns>
        public bool DelOfficialName(BentralName name)
        {
            try
            {
                this.officialName.Remove(name);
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
        /// <param name="name">BentralName</param>
        /// <returns>BentralName</returns>
        public BentralName SetOfficialName(BentralName name)
        {
            this.officialName.Add(name);
            return name;
        }

        /// <summary>
        /// Delete name from the current list
        /// </summary>
        /// <param name="name">string</param>
        /// <returns>boolean</returns>
        public bool DelName(string name)
        {
            try
            {
                // Returns true whether or not the name was present, since Remove does not throw
                // for a missing item.
                this.names.Remove(name);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns names from the current list as an array
        /// </summary>
        /// <returns>string[]</returns>
        public string[] GetNameList()
        {
            return this.names.ToArray();
        }

        /// <summary>
        /// Returns the number of names in the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetNameCount()
        {
            return this.names.Count;
        }

        /// <summary>
        /// Add name entry to the current list.
        /// Return: added name
        /// </summary>
        /// <param name="name">string</param>
        /// <returns>string</returns>
        public string SetName(string name)
        {
            this.names.Add(name);
            return name;
        }

    } // class BentralPropertyUnitList ends here.
    /// <summary>
    /// Request for the unit list of one property; it selects the same fields as the detail request,
    /// without images, services and availability.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("F6834D2E-73DC-44A8-81C4-D19EF7239A53")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralPropertyUnitListRequest : _BentralPropertyUnitListRequest
    {
        public string propertyId { get; set; } = "";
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
        public bool includeSize { get; set; } = false;
        public bool includeSizeAdditional { get; set; } = false;
        public bool includeUnitsToSell { get; set; } = false;
        public bool includeNames { get; set; } = false;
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
            // With no fields selected the result is just "{propertyId}/units"; with an empty id it
            // starts with "/units".
            string queryString = this.propertyId + "/units";
            if (!string.IsNullOrEmpty(selectedParams.ToString()))
                queryString += "?fields=" + selectedParams.ToString().Trim(new char[] { ',' });
            return queryString;
        }
    } // class BentralPropertyUnitListRequest ends here.
} // namespace si.renvilio.net.utils.bentral
