/*
 * The enumerations of the terminal protocol. Transaction types are the two-digit codes sent in
 * the request header and read back from the reply; a reply whose id is not known stays UNKNOWN.
 */
namespace DradaTec.Ecr
{
    public enum EcrEnumCommState
    {
        READY,
        SENT_TRANSACTION_WAIT_FOR_HOLD,
        SENT_TRANSACTION_WAIT_FOR_OUTCOME,
        SENT_TRANSACTION_CANCEL_CURRENY_WAIT_FOR_ACK,
        SENT_TRANSACTION_CANCEL_CURRENY_WAIT_FOR_OUTCOME,
        TIMEOUTMAX
    }

    public enum EcrEnumSendType
    {
        ACK,
        TRANSACTION,
        CANCEL_CURRENT_TRANSACTION
    }

    public enum EcrEnumRecvType
    {
        UNKNOWN = 0,
        ACK,
        HOLD,
        EXTENDED_HOLD,
        ERROR,
        EXTENDED_ERROR,
        TRANSACTION,
        CANCEL_CURRENT_TRANSACTION,
        CARD_DATA
    }

    public enum EcrEnumTransactionType
    {
        SALE = 1,
        REFUND = 5
    }

    /// <summary>
    /// The reply header's flag is cast to this type whatever its value.
    /// </summary>
    public enum EcrEnumTransactionFlag
    {
        ERROR_IN_REQUEST
    }

    /// <summary>
    /// No language is chosen by this library: 0 means none, and the field stays empty.
    /// </summary>
    public enum EcrEnumLanguage
    {
        NONE = 0
    }

    public enum EcrEnumProcessingFlag
    {
    }
}
