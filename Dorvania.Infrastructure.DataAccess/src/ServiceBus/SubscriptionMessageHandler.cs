/*
 * Async callback invoked with each received event; it is contravariant in T.
 */
namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System.Threading.Tasks;

    public delegate Task SubscriptionMessageHandler<in T>(T evt);
}
