/*
 * Probes each service configured in appSettings by requesting its status/private resource, and
 * records the outcome and elapsed time for each. Test finds the service names and starts all
 * probes together. TestService folds exceptions from creating the client or sending the request
 * into Status instead of throwing them.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using Dorvania.Infrastructure.Exceptions;

using RestSharp;

namespace Dorvania.Infrastructure.ServiceClient
{
    public class ServiceStatus
    {
        public string Name { get; private set; }
        public string BaseUri { get; private set; }
        public bool SharedSecret { get; private set; }
        public string Status { get; private set; }
        public long ResponseTime { get; set; }

        public static async Task<List<ServiceStatus>> Test(IServiceFactory serviceFactory)
        {
            // Keeps keys such as "Service.Billing.BaseUri": Remove(0, 8) drops "Service." and
            // Replace drops ".BaseUri", giving "Billing". Duplicates and "This" are removed, and
            // all probes run concurrently through Task.WhenAll.
            return (await Task.WhenAll((from s in (from k in ConfigurationManager.AppSettings.AllKeys
                                                   where k.StartsWith("Service.") && k.EndsWith(".BaseUri")
                                                   select k.Remove(0, 8).Replace(".BaseUri", "")).Distinct()
                                       where s != "This"
                                       select TestService(serviceFactory, s)).ToList())).ToList();
        }

        private static async Task<ServiceStatus> TestService(IServiceFactory serviceFactory, string s)
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            IRestResponse response = null;
            string errorMessage = null;

            try
            {
                IServiceClient serviceClient = serviceFactory.GetClient(s);
                IRestRequest request = new RestRequest("status/private");
                // When the factory returns a ServiceClient, this public overload throws on a
                // status of 400 or above, so such responses are reported through the first catch
                // as status code and message.
                response = await serviceClient.ExecuteTaskAsync(request);
            }
            catch (DorvaniaApiException dorvaniaApiException)
            {
                errorMessage = string.Format("{0} - {1}", dorvaniaApiException.StatusCode, dorvaniaApiException.Message);
            }
            catch (System.Exception exception)
            {
                errorMessage = exception.Message;
            }

            stopwatch.Stop();
            return new ServiceStatus
            {
                Name = s,
                BaseUri = ConfigurationManager.AppSettings["Service." + s + ".BaseUri"],
                SharedSecret = ConfigurationManager.AppSettings["Service." + s + ".SharedSecret"] != null,
                Status = errorMessage ?? response?.StatusCode.ToString() ?? "Unknown Error",
                ResponseTime = stopwatch.ElapsedMilliseconds,
            };
        }
    }
}
