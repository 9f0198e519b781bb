/*
 * Data connection event with no fields of its own, marking that valid credentials were entered.
 */
using System;

namespace Dorvania.DataContracts.Events.DataConnection
{
    [Serializable]
    public class ValidCredentialsEnteredEvent : DataConnectionEvent { }
}
