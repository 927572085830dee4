using System.ServiceModel;

namespace brivatia.online.sync.common.rtcnotify
{
    /// <summary>
    /// The callback needs a session, so every binding used must support sessions.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(INotificationCallback), SessionMode = SessionMode.Required)]
    public interface INotification
    {
        /// <summary>
        /// Subscribe the client to this service.
        /// </summary>
        [OperationContract]
        void Register(STicket ticket);

        /// <summary>
        /// Unsubscrible.
        /// </summary>
        [OperationContract]
        void Unregister();
    }
}
