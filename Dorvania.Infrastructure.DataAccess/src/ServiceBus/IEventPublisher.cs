/*
 * Publishes events either immediately or deferred until a given time. The overloads that take
 * extra user properties are obsolete; properties should be defined on the event by overriding
 * AddEventPropertiesTo.
 */
namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IEventPublisher
    {
        Task PublishAsync(Event evt);

        [Obsolete("User properties form part of the event contract and should be defined " +
            "on the event type by overriding " +
            nameof(Event.AddEventPropertiesTo))]
        Task PublishAsync(Event evt, IReadOnlyDictionary<string, string> additionalUserProperties);

        Task DeferAsync(Event evt, DateTime deferredTo);

        [Obsolete("User properties form part of the event contract and should be defined " +
            "on the event type by overriding " +
            nameof(Event.AddEventPropertiesTo))]
        Task DeferAsync(Event evt, DateTime deferredTo, IReadOnlyDictionary<string, string> additionalUserProperties);
    }
}
