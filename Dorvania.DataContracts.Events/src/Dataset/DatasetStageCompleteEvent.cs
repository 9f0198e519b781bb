/*
 * Concrete shared parent of the per-stage complete events; it adds no fields itself.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetStageCompleteEvent : SyncStatusEvent { }
}
