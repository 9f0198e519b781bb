/*
 * Validation warning built on SyncStatusWarningEvent, so it carries WarningMessage rather than
 * ErrorMessage.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetValidationWarningEvent : SyncStatusWarningEvent { }
}
