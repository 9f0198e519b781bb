/*
 * Stage-complete subclass marking that processing finished; it adds no fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetProcessingCompleteEvent : DatasetStageCompleteEvent { }
}
