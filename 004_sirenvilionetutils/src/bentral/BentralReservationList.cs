using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// Result wrapper for a reservation list; data is null by default, so read it only after
    /// isSuccess is true.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("C6D190A0-27FE-4ED4-ADC3-B19307C38CAE")]
    [ClassInterface(ClassInterfaceType.None)]


    public class BentralReservationListResponse : _BentralReservationListResponse
    {
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
        public BentralReservationList data { get; set; } = null;
    } // class BentralReservationListResponse ends here.

    [ComVisible(true)]
    [GuidAttribute("A8D8272D-74FB-404D-84FB-7759537CFC1C")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationSave : _BentralReservationSave
    {
        /// <summary>
        /// These fields have no initializers and start as null, so unset values go out as null
        /// instead of empty strings.
        /// </summary>
        public string propertyId { get; set; }
        public string status { get; set; }
        public string arrival { get; set; }
        public string arrivalTime { get; set; }
        public string departure { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// Being an int, pet cannot be left unset; it is always sent, as 0 by default.
        /// </summary>
        public int pet { get; set; }
        public string petDescription { get; set; }
        public BentralDocument doc { get; set; } = null;
        public BentralGuest guest { get; set; } = null;
        public List<BentralReservationSaveUnit> units { get; set; } = new List<BentralReservationSaveUnit>();
        public List<BentralReservationSaveService> services { get; set; } = new List<BentralReservationSaveService>();
        public BentralPayment payment { get; set; } = null;


        /// <summary>
        /// Delete reservation save unit from the array
        /// </summary>
        /// <param name="unitData">BentralReservationSaveUnit object</param>
        /// <returns>boolean</returns>
        public bool DelUnit(BentralReservationSaveUnit unitData)
        {
            try
            {
                // True is returned even if the unit was not in the list.
                this.units.Remove(unitData);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns reservation save unit objects from the current list as an array
        /// </summary>
        /// <returns>BentralReservationSaveUnit[]</returns>
        public BentralReservationSaveUnit[] GetUnitList()
        {
            return this.units.ToArray();
        }

        /// <summary>
        /// Returns the number of reservation save unit objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetUnitCount()
        {
            return this.units.Count;
        }

        /// <summary>
        /// Add reservation save unit entry to the current list.
        /// Return: added BentralReservationSaveUnit object
        /// </summary>
        /// <param name="unitData">BentralReservationSaveUnit</param>
        /// <returns>BentralReservationSaveUnit</returns>
        public BentralReservationSaveUnit SetUnit(BentralReservationSaveUnit unitData)
        {
            this.units.Add(unitData);
            return unitData;
        }

        /// <summary>
        /// Delete reservation save service object from the current list
        /// </summary>
        /// <param name="serviceData">BentralReservationSaveService object</param>
        /// <returns>boolean</returns>
        public bool DelService(BentralReservationSaveService serviceData)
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
        /// Returns reservation save service objects from the current list as an array
        /// </summary>
        /// <returns>BentralReservationSaveService[]</returns>
        public BentralReservationSaveService[] GetServiceList()
        {
            return this.services.ToArray();
        }

        /// <summary>
        /// Returns the number of reservation save service objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetServiceCount()
        {
            return this.services.Count;
        }

        /// <summary>
        /// Add reservation save dervice entry to the current list.
        /// Return: added BentralReservationSaveService object
        /// </summary>
        /// <param name="serviceData">BentralReservationSaveService</param>
        /// <returns>BentralReservationSaveService</returns>
        public BentralReservationSaveService SetService(BentralReservationSaveService serviceData)
        {
            this.services.Add(serviceData);
            return serviceData;
        }
    }

    [ComVisible(true)]
    [GuidAttribute("251BDC34-DBAE-408F-9871-C734F1D6E5CC")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationSaveResponse : _BentralReservationSaveResponse
    {
        /// <summary>
        /// No defaults here: isSuccess is false and the strings and reservationId array are null
        /// until set.
        /// </summary>
        public bool isSuccess { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string errorContent { get; set; }
        public string[] reservationId { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("FF4651DE-A55E-4519-B229-4FDFD6A8FF95")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationSaveService : _BentralReservationSaveService
    {
        public string service { get; set; } = "";
        public string description { get; set; } = "";
        public string quantityUnit { get; set; }
        public int quantity { get; set; }
        public int night { get; set; }
        /// <summary>
        /// Amount is a double here, unlike the decimal amounts on the detail types.
        /// </summary>
        public double amount { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("07D26C71-545C-455A-913D-416B3128F57A")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationSaveUnit : _BentralReservationSaveUnit
    {
        public string id { get; set; }
        public string description { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public int person { get; set; }
        public double amount { get; set; }
    }

    [ComVisible(true)]
    [GuidAttribute("D0427068-7660-490F-BFE4-CA1C94D281DF")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationListData : _BentralReservationListData
    {
        public string id { get; set; } = "";
        public BentralIdName source { get; set; } = null;
        public BentralIdName property { get; set; } = null;
        public string status { get; set; } = "";
        public string arrival { get; set; } = "";
        public string departure { get; set; } = "";
        public BentralGuest guest { get; set; } = null;
        public List<BentralReservationListDataUnit> units { get; set; } = new List<BentralReservationListDataUnit>();
        public string created { get; set; } = "";
        public string updated { get; set; } = "";

        /// <summary>
        /// Delete reservation list unit data object from the current list
        /// </summary>
        /// <param name="unitData">BentralReservationListDataUnit object</param>
        /// <returns>boolean</returns>
        public bool DelUnit(BentralReservationListDataUnit unitData)
        {
            try
            {
                this.units.Remove(unitData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns reservation list unit data objects from the current list as an array
        /// </summary>
        /// <returns>BentralReservationListDataUnit[]</returns>
        public BentralReservationListDataUnit[] GetUnitList()
        {
            return this.units.ToArray();
        }

        /// <summary>
        /// Returns the number of reservation list unit data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetUnitCount()
        {
            return this.units.Count;
        }

        /// <summary>
        /// Add reservation list unit data entry to the current list.
        /// Return: added BentralReservationListDataUnit object
        /// </summary>
        /// <param name="unitData">BentralReservationListDataUnit</param>
        /// <returns>BentralReservationListDataUnit</returns>
        public BentralReservationListDataUnit SetUnit(BentralReservationListDataUnit unitData)
        {
            this.units.Add(unitData);
            return unitData;
        }

        // BentralReservationListData() ni potreben, ker ima class default constructor
    }

    [ComVisible(true)]
    [GuidAttribute("272FA890-DA39-4E6C-B745-EB20E977BC56")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationList : _BentralReservationList
    {
        /// <summary>
        /// -1 marks a size that has not been set, so it can be told apart from a real count of 0.
        /// </summary>
        public int size { get; set; } = -1;
        public List<BentralReservationListData> data { get; set; } = new List<BentralReservationListData>();


        /// <summary>
        /// Delete reservation list data object from the current list
        /// </summary>
        /// <param name="dataData">BentralReservationListData object</param>
        /// <returns>boolean</returns>
        public bool DelData(BentralReservationListData dataData)
        {
            try
            {
                this.data.Remove(dataData);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns reservation list data objects from the current list as an array
        /// </summary>
        /// <returns>BentralReservationListData[]</returns>
        public BentralReservationListData[] GetDataList()
        {
            return this.data.ToArray();
        }

        /// <summary>
        /// Returns the number of reservation list data objects from the current list
        /// </summary>
        /// <returns>int</returns>
        public int GetDataCount()
        {
            return this.data.Count;
        }

        /// <summary>
        /// Add reservation list data entry to the current list.
        /// Return: added BentralReservationListData object
        /// </summary>
        /// <param name="dataData">BentralReservationListData</param>
        /// <returns>BentralReservationListData</returns>
        public BentralReservationListData SetData(BentralReservationListData dataData)
        {
            this.data.Add(dataData);
            return dataData;
        }
    }

    [ComVisible(true)]
    [GuidAttribute("124BE623-50C0-4D26-BC31-5DB4974410D9")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationListRequest : _BentralReservationListRequest
    {
        public string ToQueryString()
        {
            var queryString = new StringBuilder();
            // Values are appended as they are, without URL encoding, so they must not contain "&",
            // "=" or spaces.
            if (!string.IsNullOrEmpty(this.from))
                queryString.Append("from=" + this.from + "&");
            if (!string.IsNullOrEmpty(this.to))
                queryString.Append("to=" + this.to + "&");
            if (!string.IsNullOrEmpty(this.status))
                queryString.Append("status=" + this.status + "&");
            // Negative limit or offset means "not set" and the parameter is left out; 0 is sent as
            // a real value.
            if (this.limit > -1)
                queryString.Append(string.Format("limit={0}&", this.limit));
            if (this.offset > -1)
                queryString.Append(string.Format("offset={0}&", this.offset));
            string fieldsString = string.Empty;
            if (this.includeId)
                fieldsString += "id,";
            if (this.includeSource)
                fieldsString += "source,";
            if (this.includeProperty)
                fieldsString += "property,";
            if (this.includeStatus)
                fieldsString += "status,";
            if (this.includeArrival)
                fieldsString += "arrival,";
            if (this.includeDeparture)
                fieldsString += "departure,";
            if (this.includeGuest)
                fieldsString += "guest,";
            if (this.includeUnits)
                fieldsString += "units,";
            if (this.includeCreated)
                fieldsString += "created,";
            if (this.includeUpdated)
                fieldsString += "updated,";

            // The fields list comes last and has no trailing "&"; the other parameters each end
            // with "&".
            if (!string.IsNullOrEmpty(fieldsString))
                queryString.Append("fields=" + fieldsString.Trim(new char[] { ',' }));
            // Trimming both characters removes the trailing "&" when no fields are selected.
            // Example: from "2024-01-01" and limit 10 with no fields gives
            // "from=2024-01-01&limit=10".
            return queryString.ToString().Trim(new char[] { ',', '&' });
        }
        public string from { get; set; } = "";
        public string to { get; set; } = "";
        public string status { get; set; } = "";
        public int limit { get; set; } = -1;
        public int offset { get; set; } = -1;
        public bool includeId { get; set; } = true;
        public bool includeSource { get; set; } = false;
        public bool includeProperty { get; set; } = true;
        public bool includeStatus { get; set; } = true;
        public bool includeArrival { get; set; } = true;
        public bool includeDeparture { get; set; } = true;
        public bool includeGuest { get; set; } = false;
        public bool includeUnits { get; set; } = false;
        public bool includeCreated { get; set; } = false;
        public bool includeUpdated { get; set; } = false;
    } // class BentralReservationListRequest ends here.

    [ComVisible(true)]
    [GuidAttribute("65B7BE4A-1584-4525-8DDD-3101B4C28D1B")]
    [ClassInterface(ClassInterfaceType.None)]

    public class BentralReservationListDataUnit : _BentralReservationListDataUnit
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
    } // class BentralReservationListDataUnit ends here.


} // namespace si.renvilio.net.utils.bentral ends here.
