/*
 * Fetching finish, typed as a DatasetStageCompleteEvent subclass with no extra fields.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetFetchingCompleteEvent : DatasetStageCompleteEvent { }
}
