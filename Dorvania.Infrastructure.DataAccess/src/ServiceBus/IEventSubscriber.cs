/*
 * Creates or deletes named subscriptions for an event type and dispatches received events to an
 * async handler.
 */
namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System.Threading.Tasks;

    public interface IEventSubscriber
    {
        Task<IEventSubscription> SubscribeAsync<T>(string name, SubscriptionMessageHandler<T> handler) where T : Event;

        Task DeleteAsync<T>(string name) where T : Event;
    }
}
