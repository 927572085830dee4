using System;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// Late-bound COM interface: keep the GUID and the DispId numbers unchanged, since clients call
    /// members by these ids.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("81CECEB2-0E48-4095-A22E-120354F80469")]
    public interface IMonetaTransaction {
        /**
         * Create receipt data
         */
        [DispId(1)]
        MonetaReceiptData ReceiptData();  

  

        /**
         * Returns unique ID for this transaction
         */
        [DispId(2)]
        int Id { get; }

        /**
         * Returns transaction GUID.
         */
        [DispId(3)]
        Guid TransactionId { get; }

        /**
         * Returns the status object for getting status information in the form of an enum
         */
        [DispId(4)]
        MelnonoMoneta.MonetaTransaction.Status StatusTransaction { get; }

        /**
         * Unique token identifying this(confirmed) transaction.
         */
        [DispId(5)]
        String Token { get; }

        /**
         * Unique identifier of the token, globally unique transaction identifier. 
         */
        [DispId(6)]
        String TokenId { get; }


        /**
        *   Requested amount the Customer should pay
        *   
        */
        [DispId(7)]
        String Amount { get; }
        /**
   * Merchant-provided reference ID
   */
        [DispId(8)]
        String Ref_id { get;  }

        [DispId(9)]
        String Vcn { get; }
      
        [DispId(10)]
        String Mp_code { get; }

        [DispId(11)]
        String Card_type { get; }

        /**
        * POS serial number
        */
        [DispId(12)]
        int Serial_number { get; } 

   
        /// <summary>
        /// This is a DateTime here, while IMonetaReceiptData.LastAccess returns a string.
        /// </summary>
        [DispId(13)]
        DateTime Last_access { get; }

        [DispId(14)]
        String Issuer_name { get; }

        [DispId(15)]
        String Acquirer_name { get; }

        /// <summary>
        /// This is an int here, while IMonetaReceiptData.Tid returns a string.
        /// </summary>
        [DispId(16)]
        int Tid { get; }

        [DispId(17)]
        String Tax_number { get; }

        [DispId(18)]
        String Loyalty_program_id { get; }

        [DispId(19)]
        String MPO { get; }

        /// <summary>
        /// Read together with Error_description at DispId 21.
        /// </summary>
        [DispId(20)]
        int Error_code { get; }
        /**
        * Description provided by the system, useful for storing into the internal LOGs.
        */
        [DispId(21)]
        String Error_description { get; }


        [DispId(22)]
        String MelnonoStevilkaRacuna { get; }

        [DispId(23)]
        int GetStatusInt();

        [DispId(24)]
        String TransactionIdAsString();


    }
}
