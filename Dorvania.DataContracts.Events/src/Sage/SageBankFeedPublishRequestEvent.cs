/*
 * Event with no fields; its type alone requests a bank feed publish.
 */
using Dorvania.Infrastructure.DataAccess.ServiceBus;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedPublishRequestEvent : Event
    {
    }
}
