/*
 * Adapts IQuickbooksApiClient responses into the installer's client, company and update-package
 * models. Each call awaits the API client and copies the needed fields into new installer model
 * objects. It throws InvalidOperationException when a response, or a company's client details, is
 * null. GetCompanyDetails also offers the returned client id to the shared
 * IInstallerClientIdProvider, so a lookup by company can supply the client id when none was set
 * before.
 */
using System;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Models;
using Dorvania.QuickbooksDesktop.Core;
using Dorvania.QuickbooksDesktop.Core.Clients;

namespace Dorvania.QuickbooksDesktop.Installer
{
    public class InstallerPlatformInfo : IInstallerPlatformInfo
    {
        private readonly IQuickbooksApiClient _quickbooksApiClient;
        private readonly IInstallerClientIdProvider _clientIdProvider;

        public InstallerPlatformInfo(
            IQuickbooksApiClient quickbooksApiClient,
            IInstallerClientIdProvider clientIdProvider)
        {
            _quickbooksApiClient = quickbooksApiClient;
            _clientIdProvider = clientIdProvider;
        }

        public async Task<IInstallerClientDetails> GetClientDetails(Guid clientId)
        {
            var result = await _quickbooksApiClient.GetClientDetailsAsync(clientId);
            // The response is checked before copying, so a null fails with a clear message rather
            // than a NullReferenceException.
            if (result == null)
            {
                throw new InvalidOperationException(
                    "Null response received from IConnectorServiceClient.GetClientDetailsAsync");
            }

            return new InstallerClientDetails
            {
                Id = result.Id,
                Name = result.Name,
                IconUrl = result.IconUrl,
                LogoUrl = result.LogoUrl
            };
        }

        public async Task<IInstallerCompanyDetails> GetCompanyDetails(Guid companyId)
        {
            var result = await _quickbooksApiClient.GetCompanyDetailsAsync(companyId);
            if (result == null)
            {
                throw new InvalidOperationException(
                    "Null response received from IConnectorServiceClient.GetCompanyDetailsAsync");
            }

            if (result.ClientDetails == null)
            {
                throw new InvalidOperationException(
                    $"Null {nameof(result.ClientDetails)} received from IConnectorServiceClient.GetCompanyDetailsAsync");
            }

            // The provider keeps any id it already holds, so this only takes effect when the
            // provider has no client id yet.
            _clientIdProvider.TrySetClientId(result.ClientDetails.Id);

            // CompanyId comes from the argument, not from the response.
            return new InstallerCompanyDetails
            {
                Install = result.Install,
                CompanyId = companyId,
                ClientDetails = new InstallerClientDetails
                {
                    Id = result.ClientDetails.Id,
                    LogoUrl = result.ClientDetails.LogoUrl,
                    IconUrl = result.ClientDetails.IconUrl,
                    Name = result.ClientDetails.Name
                }
            };
        }

        public async Task<Uri> GetUpdatePackageUri()
        {
            var result = await _quickbooksApiClient.GetUpdateUrlAsync();
            // The Uri constructor throws on a null string or on one that is not an absolute URI.
            return new Uri(result);
        }
    }
}
