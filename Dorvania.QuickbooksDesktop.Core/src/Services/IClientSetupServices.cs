/*
 * Contract for looking up the client details that belong to a company, given the company's id.
 */
using Dorvania.QuickbooksDesktop.Contract.Api;
using System;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public interface IClientSetupServices
    {
        Task<ClientDetails> TryGetClientDetailsAsync(Guid companyId);
    }
}
