/*
 * Exposes the current local time, local date and UTC time as an injectable dependency.
 */
using System;

namespace Dorvania.Infrastructure.Date
{
    public interface IClock
    {
        DateTime Now { get; }

        DateTime Today { get; }

        DateTime UtcNow { get; }
    }
}
