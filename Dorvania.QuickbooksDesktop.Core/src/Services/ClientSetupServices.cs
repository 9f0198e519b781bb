/*
 * Fetches a company's details through IQuickbooksApiClient and returns its client details only
 * when those details report themselves as valid.
 */
using Dorvania.Connector.Logging;
using Dorvania.Infrastructure.Exceptions;
using Dorvania.QuickbooksDesktop.Contract.Api;
using Dorvania.QuickbooksDesktop.Core.Clients;
using System;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public class ClientSetupServices : IClientSetupServices
    {
        #region Fields
        private readonly ILogger _logger;
        private readonly IQuickbooksApiClient _quickbooksApiClient;
        #endregion

        #region Constructors
        public ClientSetupServices(ILogger logger, IQuickbooksApiClient quickbooksApiClient)
        {
            _logger = logger;
            _quickbooksApiClient = quickbooksApiClient;
        }
        #endregion

        #region Implementation of IClientSetupServices
        public async Task<ClientDetails> TryGetClientDetailsAsync(Guid companyId)
        {
            try
            {
                var details = await _quickbooksApiClient.GetCompanyDetailsAsync(companyId);

                // A null result, which GetCompanyDetailsAsync returns on its own errors, and
                // invalid details both fall through to the error log below and a null return.
                if (details?.IsValid() == true)
                {
                    return details.ClientDetails;
                }
            }
            catch (DorvaniaApiException ex)
            {
                // Only DorvaniaApiException is caught here, and any other exception reaches the
                // caller. A caught one is logged twice: once here with the exception, then by the
                // plain line below.
                _logger.LogError(companyId, "Getting client details failed", ex);
            }

            _logger.Log(LogLevel.Error, companyId, "Getting client details failed");
            return null;
        }
        #endregion
    }
}
