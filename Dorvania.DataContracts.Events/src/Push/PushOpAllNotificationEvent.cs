using System;

namespace Dorvania.DataContracts.Events.Push
{
    /// <summary>
    /// Push all push ops
    /// </summary>
    [Serializable]
    public class PushOpAllNotificationEvent : PushOperationBaseNotificationEvent
    {

    }
}
