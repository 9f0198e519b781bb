/*
 * Mapping-stage sync status error that uses only the inherited ErrorMessage field.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetMapErrorEvent : SyncStatusErrorEvent { }
}
