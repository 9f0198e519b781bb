/*
 * Turns push payload data into a string, by generic or runtime type.
 */
using System;

namespace Dorvania.DataContracts.Push
{
    public interface IPushQueueSerialiser
    {
        string Serialize<TOut>(TOut data);

        string Serialize(Type outputType, object data);
    }
}
