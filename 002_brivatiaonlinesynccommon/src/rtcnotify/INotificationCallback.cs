/*
 * Declares how the session service pushes notifications to registered clients without waiting for
 * replies.
 */
using System.ServiceModel;

namespace brivatia.online.sync.common.rtcnotify
{
    public interface INotificationCallback
    {
        [OperationContract(IsOneWay = true)]
        void NotificationCallback(SNotification notification);
    }
}
