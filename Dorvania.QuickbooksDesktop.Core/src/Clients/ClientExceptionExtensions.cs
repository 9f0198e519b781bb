/*
 * Extension checks that sort exceptions by how their message starts: any exception whose message
 * begins with DataConnectionNotFound, or a DorvaniaApiException whose message begins with
 * CompanyNotFoundException.
 */
using Dorvania.Infrastructure.Exceptions;
using System;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public static class ClientExceptionExtensions
    {
        public static bool IsDataConnectionNotFoundException(this Exception ex)
        {
            return ex.Message.StartsWith("DataConnectionNotFound");
        }

        public static bool IsCompanyNotFoundException(this Exception ex)
        {
            return ex is DorvaniaApiException && ex.Message.StartsWith("CompanyNotFoundException");
        }
    }
}
