/*
 * Job failure event with no extra members; JobName and ErrorMessage are inherited.
 */
using System;

namespace Dorvania.DataContracts.Events.Error
{
    [Serializable]
    public class DatasetRaiseStatusNotifEventFailure : UnexpectedJobEventFailure
    {
    }
}
