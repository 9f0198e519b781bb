/*
 * Data connection event with no extra fields; its type alone marks creation.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class DataConnectionCreatedEvent : DataConnectionEvent { }
}
