/*
 * Stage-complete subclass marking that sorting finished, with no extra fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetSortingCompleteEvent : DatasetStageCompleteEvent { }
}
