/*
 * Publishes a message of any type to a queue asynchronously.
 */
namespace Dorvania.Infrastructure.DataAccess.Queues
{
    using System.Threading.Tasks;

    public interface IQueuePublisher
    {
        Task PublishAsync<T>(T message);
    }
}
