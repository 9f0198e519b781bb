/*
 * Status-changed subclass with no members; its type marks a successful operation.
 */
using System;

namespace Dorvania.DataContracts.Events.Push
{
    [Serializable]
    public class PushOperationSuccessEvent : PushOperationStatusChangedEvent
    {
    }
}
