/*
 * Validation-stage sync error that carries only the inherited ErrorMessage field.
 */
using System;

namespace Dorvania.DataContracts.Events.Dataset
{
    [Serializable]
    public class DatasetValidationErrorEvent : SyncStatusErrorEvent { }
}
