/*
 * Base types for serializable events that carry a UTC creation time and a routing ID. Subclasses
 * can add message properties by overriding AddEventPropertiesTo.
 */
using System;

namespace Dorvania.Infrastructure.DataAccess.ServiceBus
{
    [Serializable]
    public abstract class Event
    {
        public const string DescriptionPropertyKey = "Description";
        public const string RoutingIdPropertyKey = "RoutingId";

        protected Event() { }

        public DateTime CreatedOnUtc { get; set; }
        public string RoutingId { get; set; }

        /// <summary>
        /// Adds Description (the ToString text) and RoutingId to a new collection over the seed's
        /// dictionary. If an override calls base and then adds either key again, Add receives a
        /// duplicate key.
        /// </summary>
        public virtual IEventPropertiesCollection AddEventPropertiesTo(in EventPropertiesCollectionSeed seed)
        {
            return new EventPropertiesCollection(seed)
                .Add(DescriptionPropertyKey, ToString())
                .Add(RoutingIdPropertyKey, RoutingId);
        }

        public override string ToString()
        {
            return $"{GetType().Name} - created:{CreatedOnUtc}";
        }
    }

    [Serializable]
    public abstract class CompanyEvent : Event
    {
        protected CompanyEvent() { }

        public Guid CompanyId { get; set; }

        public override string ToString()
        {
            return $"{base.ToString()} - company: {CompanyId}";
        }
    }
}
