/*
 * Auth-stage sync error that carries only the inherited ErrorMessage and sync fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetAuthErrorEvent : SyncStatusErrorEvent { }
}
