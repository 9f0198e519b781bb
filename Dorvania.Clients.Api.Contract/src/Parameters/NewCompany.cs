/*
 * Holds a new company's client Guid, its name and its accounting platform key.
 */
using System;

namespace Dorvania.Clients.Api.Contract.Parameters
{
    public class NewCompany
    {
        public Guid ClientId { get; set; }

        public string Name { get; set; }

        public string AccountingPlatformKey { get; set; }
    }
}
