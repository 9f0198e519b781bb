/*
 * Resolves a queue publisher by queue name and connection string name.
 */
namespace Dorvania.Infrastructure.DataAccess.Queues
{
    public interface IQueuePublisherFactory
    {
        IQueuePublisher Get(string queueName, string connectionStringName = "Storage-Jobs");
    }
}
