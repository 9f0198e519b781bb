/*
 * Subclass of DatasetCompleteEvent with no members, told apart by its type only.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class TestDatasetCompleteEvent : DatasetCompleteEvent
    {
    }
}
