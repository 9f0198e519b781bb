/*
 * Implements IClock by passing each property straight to the system clock's local and UTC time.
 */
using System;

namespace Dorvania.Infrastructure.Date
{
    public class Clock : IClock
    {
        public DateTime Now => DateTime.Now;

        public DateTime UtcNow => DateTime.UtcNow;

        public DateTime Today => DateTime.Today;
    }
}
