/*
 * Stage-complete subclass marking that validation finished, with no extra fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetValidatingCompleteEvent : DatasetStageCompleteEvent { }
}
