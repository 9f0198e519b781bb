/*
 * Stage-complete subclass marking that mapping finished, with no extra fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetMappingCompleteEvent : DatasetStageCompleteEvent { }
}
