/*
 * Holds one record for the ajpes area as plain properties, with identity, document, date, status
 * and tax fields, that COM callers can reach through the _KnjigaGostovModel interface. It also
 * keeps a list of KnjigaGostovRowStatusModel entries, which callers can read as a list or as an
 * array.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ajpes
{
    [ComVisible(true)]
    [Guid("E716AD6A-28CA-4737-AE20-99FB97729364")]
    [ClassInterface(ClassInterfaceType.None)]
    public class KnjigaGostovModel : _KnjigaGostovModel
    {
        public int object_identifier { get; set; }
        public int guest_number { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string gender { get; set; }
        public DateTime birthday { get; set; }
        public string country_code { get; set; }
        public string document_type { get; set; }
        public string identification_document { get; set; }
        public DateTime date_of_arrival { get; set; }      
        public DateTime date_of_departure { get; set; }      
        public int status { get; set; }      
        public int tax_excuse { get; set; }      
        public double tourist_tax { get; set; }      
        public int rowId { get; set; }      
        public bool success { get; set; }

        /// <summary>
        /// Starts as an empty list, so getStatus returns an empty array on a new instance.
        /// Assigning null through the setter makes getStatus throw.
        /// </summary>
        private System.Collections.Generic.List<
            KnjigaGostovRowStatusModel> statusList = new System.Collections.Generic.List<
                KnjigaGostovRowStatusModel>();

        public System.Collections.Generic.List<KnjigaGostovRowStatusModel> knjigaGostovStatusList
        {
            get
            {
                return statusList;
            }
            set
            {
                statusList = value;
            }
        }

        /// <summary>
        /// ToArray builds a new array each call, so resizing it does not touch statusList, but the
        /// elements are the same objects the list holds.
        /// </summary>
        public KnjigaGostovRowStatusModel[] getStatus()
        {
            return statusList.ToArray();
        }
    }
}
