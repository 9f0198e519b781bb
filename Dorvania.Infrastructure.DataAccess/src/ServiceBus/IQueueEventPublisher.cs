/*
 * Publishes a single event asynchronously through a queue.
 */
namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System.Threading.Tasks;

    public interface IQueueEventPublisher
    {
        Task PublishAsync(Event evt);
    }
}
