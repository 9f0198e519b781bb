/*
 * Mutable data holder pairing a client's Guid Id and name with icon and logo URLs and an
 * application id and name.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Contract.Api
{
    public sealed class ClientDetails
    {
        public string IconUrl { get; set; }
        public Guid Id { get; set; }
        public string LogoUrl { get; set; }
        public string Name { get; set; }
        public string QbdApplicationId { get; set; }
        public string QbdApplicationName { get; set; }
    }
}
