/*
 * The event source interface through which EcrPublicService raises terminal replies to COM
 * clients, and the delegates of its events.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    /// <summary>
    /// Each delegate has the signature of one _EcrServiceEvents method, e.g. EhComEcrError(source,
    /// message) matches MessageError and EhComEcrTransactionCancel matches
    /// MessageCancelTransaction.
    /// </summary>
    public delegate void EhComEcrVoid();
    public delegate void EhComEcrError(string source, string message);
    public delegate void EhComEcrHold(string message);
    public delegate void EhComEcrTransaction(EcrPublicTransactionMessage message);
    public delegate void EhComEcrTransactionCancel(string message);
    public delegate void EhComEcrTimeout(string message);

    /// <summary>
    /// A COM sink implementing this interface is called by DispId with parameters in this order, so
    /// both must stay as they are for existing clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("CDB7A56C-5118-4ED4-98B6-08968085856D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EcrServiceEvents
    {
        [DispId(10)]
        void MessageAck();
        [DispId(20)]
        void MessageError(string source, string message);
        [DispId(30)]
        void MessageHold(string message);
        [DispId(40)]
        void MessageTransaction(EcrPublicTransactionMessage message);
        [DispId(50)]
        void MessageCancelTransaction(string message);
        [DispId(60)]
        void MessageTimeout(string message);
    }
}
