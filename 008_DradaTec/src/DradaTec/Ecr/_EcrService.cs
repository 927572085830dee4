/*
 * The dispatch interface COM clients use to drive the payment terminal through EcrPublicService.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    /// <summary>
    /// Clients bind late through IDispatch and call each member by its DispId, so a changed DispId
    /// breaks clients that stored it.
    /// </summary>
    [ComVisible(true)]
    [Guid("99E55EA3-221E-48E1-96F3-8D8BA1296B41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EcrService
    {
        [DispId(10)]
        bool Start(EcrPublicConfig config);
        [DispId(20)]
        bool StartNoEvents(EcrPublicConfig config);
        [DispId(30)]
        bool Stop();
        [DispId(40)]
        EcrEventMessage GetEventMessage();
        [DispId(50)]
        bool StartTransactionSale(EcrPublicTransactionMessage data);
        [DispId(60)]
        bool StartTransactionRefund(EcrPublicTransactionMessage data);
        [DispId(70)]
        bool StartTransactionCancelCurrent();
    }
}
