namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    /// <summary>
    /// A subscription made by <see cref="IEventSubscriber.SubscribeAsync{T}"/>.
    /// </summary>
    public interface IEventSubscription
    {
    }
}
