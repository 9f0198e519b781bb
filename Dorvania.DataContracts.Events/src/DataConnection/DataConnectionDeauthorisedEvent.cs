/*
 * Data connection event with no extra fields; its type alone marks deauthorisation.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class DataConnectionDeauthorisedEvent : DataConnectionEvent { }
}
