using System;

namespace Dorvania.DataContracts.Events.Push
{
    /// <summary>
    /// Push all push op errors
    /// </summary>
    [Serializable]
    public class PushOpErrorNotificationEvent : PushOperationBaseNotificationEvent
    {
    }
}
