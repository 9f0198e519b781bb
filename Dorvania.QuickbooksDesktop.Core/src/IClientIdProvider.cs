/*
 * Supplies an optional client id; QuickBooksApiClient adds it as a header only once it is
 * non-null.
 */
using System;

namespace Dorvania.QuickbooksDesktop.Core
{
    public interface IClientIdProvider
    {
        Guid? GetClientId();
    }
}
