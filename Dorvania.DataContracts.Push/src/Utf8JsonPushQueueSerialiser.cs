/*
 * Serializes push payloads to JSON strings with Utf8Json's standard resolver, which includes
 * private members, omits null values and writes camel-case names.
 */
using System;

namespace Dorvania.DataContracts.Push
{
    public class Utf8JsonPushQueueSerialiser : IPushQueueSerialiser
    {
        public string Serialize<TOut>(TOut data)
            => Utf8Json.JsonSerializer.ToJsonString(data, Utf8Json.Resolvers.StandardResolver.AllowPrivateExcludeNullCamelCase);

        public string Serialize(Type outputType, object data)
            => Utf8Json.JsonSerializer.NonGeneric.ToJsonString(outputType, data, Utf8Json.Resolvers.StandardResolver.AllowPrivateExcludeNullCamelCase);
    }
}
