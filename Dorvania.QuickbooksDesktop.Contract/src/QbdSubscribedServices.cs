/*
 * Service list container whose constructor sets an empty list, so a new instance can be enumerated
 * without a null check until ServiceList is reassigned.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSubscribedServices
    {
        public IEnumerable<QbdSubscribedService> ServiceList { get; set; }

        public QbdSubscribedServices()
        {
            ServiceList = new List<QbdSubscribedService>();
        }
    }
}
