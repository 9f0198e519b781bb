/*
 * Processing-stage sync error; it is the non-abstract base of TestDatasetProcessingErrorEvent.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetProcessingErrorEvent : SyncStatusErrorEvent { }
}
