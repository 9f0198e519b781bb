/*
 * Builds a ServiceClient for a named service from its "Service.<name>.BaseUri" and
 * "Service.<name>.SharedSecret" settings. The caller is identified by a User-Agent read from
 * "Service.This.BaseUri". Each GetClient call creates a new client.
 */
using System.Configuration;

using Dorvania.Infrastructure.Configuration;

namespace Dorvania.Infrastructure.ServiceClient
{
    public class ServiceFactory : IServiceFactory
    {
        private readonly IConfigurationProvider _configurationProvider;
        private readonly string _thisServiceName;

        public ServiceFactory(IConfigurationProvider configurationProvider)
        {
            _configurationProvider = configurationProvider;
            // "Unknown" is passed as this setting's default; the resulting value becomes the
            // User-Agent of every client made here.
            _thisServiceName = configurationProvider.AppSetting("Service.This.BaseUri", "Unknown");
        }

        public IServiceClient GetClient(string serviceName, bool enableStopwatch = false)
        {
            // For serviceName "Billing", the keys are "Service.Billing.BaseUri" and
            // "Service.Billing.SharedSecret", and the client is named "BillingClient".
            string key = "Service." + serviceName + ".BaseUri";
            string secretKey = "Service." + serviceName + ".SharedSecret";

            string baseUrl;
            string sharedSecret;
            string friendlyName;

            try
            {
                baseUrl = _configurationProvider.AppSetting(key);
                sharedSecret = _configurationProvider.AppSetting(secretKey);
            }
            catch (ConfigurationErrorsException ex)
            {
                // A ConfigurationErrorsException from either lookup is rethrown with both key
                // names in the message, keeping the original as the inner exception.
                throw new ConfigurationErrorsException("Service \"" + serviceName + "\" is not correctly configured! Ensure the \"" + key + "\" and \"" + secretKey + "\" appSettings have values", ex);
            }

            friendlyName = serviceName + "Client";

            var serviceClient = new ServiceClient(baseUrl, friendlyName, sharedSecret, enableStopwatch);
            serviceClient.SetUserAgent(_thisServiceName);
            return serviceClient;
        }
    }
}
