/*
 * Fetch-stage sync error; its message text comes from the inherited ErrorMessage.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetFetchErrorEvent : SyncStatusErrorEvent { }
}
