/*
 * Sends the connector's HTTP requests to the QuickBooks Desktop API through one IServiceClient
 * named QbdApi. The constructor sets default headers for the connector version, the connector id
 * and, when available, the client id, and every later request shares them. Most methods catch
 * failures, log them and return a fallback such as null, false or an empty list.
 * ForceDatasetsToRefreshAsync and Status let exceptions reach the caller, and
 * GetDatasetsToRefreshAsync rethrows company-not-found errors. The push report methods start their
 * requests without awaiting them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Dorvania.Clients.Api.Contract;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Connectors.PhasedReleases;
using Dorvania.DataContracts.Push;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.DataAccess.ServiceBus;
using Dorvania.Infrastructure.Exceptions;
using Dorvania.Infrastructure.Extensions;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Contract.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public sealed class QuickBooksApiClient : IQuickbooksApiClient
    {
        #region Fields
        private readonly IServiceClient _client;
        private readonly ILogger _logger;
        private readonly IClientIdProvider _clientIdProvider;
        /// <summary>
        /// Set once the client id header has been added, so the header is never added twice; while
        /// it is false, TryAddClientIdHeader keeps retrying.
        /// </summary>
        private bool _clientIdSet;
        #endregion

        /// <summary>
        /// Timeout in milliseconds for the cancel request, so cancelling gives up after five
        /// seconds.
        /// </summary>
        public const int CancelActiveFetchTimeout = 5000;

        public QuickBooksApiClient(ILogger logger, IServiceFactory serviceFactory, IManifestService manifestService, 
            IClientIdProvider clientIdProvider, IConnectorIdProvider connectorIdProvider)
        {
            _logger = logger;
            _clientIdProvider = clientIdProvider;
            _client = serviceFactory.GetClient("QbdApi", true);
            // Default headers go on every request this client sends, so they are set here before
            // any call is made.
            _client.AddDefaultHeader("X-QuickbooksConnector-Version", manifestService.Version.ToString());
            _client.AddDefaultHeader("x-dorvania-connector-id", connectorIdProvider.GetConnectorId().ToString());

            // The provider may not have a client id yet; in that case the header is added later,
            // when GetLatestVersionAsync or GetUpdateUrlAsync calls this method again.
            TryAddClientIdHeader();
        }
        #region Client Id
        /// <summary>
        /// Adds the client id header at most once, and only when the provider exists and returns a
        /// non-null id; the is {} pattern both null-checks the Guid? and unwraps it.
        /// </summary>
        private void TryAddClientIdHeader()
        {
            if (!_clientIdSet)
            {
                if (_clientIdProvider?.GetClientId() is {} clientId)
                {
                    _client.AddDefaultHeader("x-dorvania-client-id", clientId.ToString());
                    _clientIdSet = true;
                }
            }
        }
        #endregion

        #region Implementation of IQuickbooksApiClient
        public async Task CancelActiveFetches(IReadOnlyCollection<Guid> companies)
        {
            try
            {
                // An empty collection sends no request and logs nothing.
                if (companies.Count == 0)
                {
                    return;
                }
                
                _logger.Log(LogLevel.Info, "", "Cancelling syncs for companies: " + string.Join(", ", companies));

                await new SynchronisationContextRemover();

                var request = new RestRequest("connector/ActiveFetches", Method.DELETE)
                {
                    Timeout = CancelActiveFetchTimeout
                };

                // The company ids go as the JSON body of the DELETE request.
                request.AddJsonBody(companies);

                var response = await _client.ExecuteTaskAsync(request);
                // Only codes above 400 are logged; 400 itself and every success pass silently, and
                // no status is passed back to the caller.
                if (response.StatusCode > HttpStatusCode.BadRequest)
                {
                    _logger.Log(LogLevel.Warning, $"Error cancelling datasets. Response code {response.StatusCode}");
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so this method does not throw.
                _logger.LogError("Error cancelling datasets", ex);
            }
        }

        /// <summary>
        /// Treats a missing company as already deauthorised: a 404 response and a
        /// DorvaniaApiException carrying 404 both give true. Any other code of 400 or above, and
        /// any other exception, gives false. All remaining codes give true.
        /// </summary>
        public async Task<bool> DeauthoriseAsync(Guid companyId)
        {
            _logger.Log(LogLevel.Debug, $"Attempting to deauthorise '{companyId}'");

            try
            {
                var response = await _client.ExecuteTaskAsync(new RestRequest($"company/{companyId}/deauthorise", Method.POST));

                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    _logger.Log(LogLevel.Information, companyId, "No matching company was found to deauthorise");
                    return true;
                }

                if (response.StatusCode >= HttpStatusCode.BadRequest)
                {
                    _logger?.Log(LogLevel.Error, companyId, $"Failed to deauthorise company, status code: {response.StatusCode}");
                    return false;
                }

                return true;
            }
            catch (DorvaniaApiException ex) when (ex.StatusCode == (int)HttpStatusCode.NotFound)
            {
                _logger.Log(LogLevel.Information, companyId, "No matching company was found to deauthorise");
                return true;
            }
            catch (Exception ex)
            {
                _logger?.LogError(companyId, "Failed to deauthorise company", ex);
                return false;
            }
        }

        public async Task<List<DatasetRefresh>> ForceDatasetsToRefreshAsync(Guid companyId)
        {
            var response = await _client.ExecuteTaskAsync<List<DatasetRefresh>>(new RestRequest($"company/{companyId}/refresh", Method.POST));
            
            // There is no try block here, so a thrown exception reaches the caller; a status of
            // 400 or above is logged and turned into an empty list.
            if (response.StatusCode >= HttpStatusCode.BadRequest)
            {
                _logger.Log(LogLevel.Error, companyId, "Error trying to create datasets for force sync.");
                return new List<DatasetRefresh>();
            }

            return response.Data;
        }

        public async Task<ClientDetails> GetClientDetailsAsync(Guid clientId)
        {
            try
            {
                var response = await _client.ExecuteTaskAsync<ClientDetails>(new RestRequest($"/clients/{clientId}"));

                var details = response.Data;
                // A null body gives null; otherwise the application id and name are stamped onto
                // the details before they are returned.
                if (details == null)
                {
                    return null;
                }

                AssignApplicationDetails(details);
                return details;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error ,$"Unable to get client details for client '{clientId}'.", ex);
                return null;
            }
        }

        /// <summary>
        /// Serializer settings used by PushEvent. TypeNameHandling.Objects writes a $type entry
        /// naming the .NET type into each serialized object. Property names are camel-cased, and
        /// the output is unindented.
        /// </summary>
        private static readonly JsonSerializerSettings EventSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Objects,
            Formatting = Formatting.None,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        public async Task<CompanyDetails> GetCompanyDetailsAsync(Guid companyId)
        {
            try
            {
                var response = await _client.ExecuteTaskAsync<CompanyDetails>(new RestRequest($"company/{companyId}"));

                var details = response.Data;
                if (details == null)
                {
                    return null;
                }

                // Only the nested ClientDetails get the application id and name. If ClientDetails
                // is null, the assignment throws, and the catch below turns that into a logged
                // null result.
                AssignApplicationDetails(details.ClientDetails);
                return details;
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, companyId, $"Unable to get company details.", ex);
                return null;
            }
        }

        public async Task<List<DatasetRefresh>> GetDatasetsToRefreshAsync(Guid companyId)
        {
            try
            {
                // ConfigureAwait(false) lets the rest of the method continue without returning to
                // the caller's synchronisation context.
                var response = await _client.ExecuteTaskAsync<List<DatasetRefresh>>(new RestRequest($"company/{companyId}/refresh/settings", Method.GET)).ConfigureAwait(false);

                return response.Data;
            }
            catch (DorvaniaApiException ex) when (ex.IsCompanyNotFoundException())
            {
                _logger.LogWarning(ex.Message, ex);
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(companyId, ex);
            }

            return new List<DatasetRefresh>();
        }

        public async Task<Version> GetLatestVersionAsync()
        {
            // Retried here because the client id may not have been known when the client was
            // constructed.
            TryAddClientIdHeader();

            try
            {
                var response = await _client.ExecuteTaskAsync<ConnectorVersion>(new RestRequest("connector/target-version"));
                var version = response?.Data;
                if (version == null)
                {
                    return null;
                }

                // System.Version takes major, minor, build and revision in that order, so the
                // API's Revision fills Build and its BuildNumber fills Revision. For example,
                // Major 2, Minor 5, Revision 3 and BuildNumber 100 give 2.5.3.100.
                return new Version(version.Major, version.Minor, version.Revision, version.BuildNumber);
            }
            catch (Exception)
            {
                // ignore exceptions because this will fail regularly when the api or connection is unavailable.
                // Type parsing exceptions can be safely ignored too because that will fail when the version number format changes
                return null;
            }
        }

        public async Task<List<PushQueueItem>> GetPushesAsync(Guid companyId)
        {
            try
            {
                var response = await _client.ExecuteTaskAsync<List<PushQueueItem>>(new RestRequest($"clients/{Guid.Empty}/companies/{companyId}/pushQueue", Method.GET));

                return response.Data;
            }
            catch (Exception ex)
            {
                _logger?.LogError(companyId, $"Failed to GetPushesAsync {companyId}", ex);
            }
            // Reached only after a logged exception; a successful call returns response.Data
            // directly.
            return new List<PushQueueItem>();
        }

        public async Task<string> GetUpdateUrlAsync()
        {
            try
            {
                TryAddClientIdHeader();
                
                var result = await _client.ExecuteTaskAsync(new RestRequest("connector/update-package-uri"));
                // The endpoint's body is a JSON string literal, so it is deserialized to strip the
                // quotes and unescape it rather than used raw.
                return JsonConvert.DeserializeObject<string>(result.Content);
            }
            catch (Exception ex)
            {
                _logger.LogError("Failed to get updateUrl:", ex);
                return null;
            }
        }

        /// <summary>
        /// Not async: it returns the request task itself, so a failed request surfaces to whoever
        /// awaits it. Serialization errors and synchronous throws are caught here and turned into a
        /// completed task.
        /// </summary>
        public Task PushEvent(Guid companyId, CompanyEvent connectorEvent)
        {
            try
            {
                var json = JsonConvert.SerializeObject(connectorEvent, EventSettings);
                // The pre-serialized JSON is attached as the raw request body, so EventSettings
                // rather than the client's default serializer shapes it.
                var request = new RestRequest($"company/{companyId}/event", Method.POST)
                    {
                        RequestFormat = DataFormat.Json
                    }
                    .AddParameter("application/json", json, ParameterType.RequestBody);
                return _client.ExecuteTaskAsync(request);
            }
            catch (Exception ex)
            {
                _logger.LogError(companyId, $"Could not push event, {connectorEvent}", ex);
                return Task.CompletedTask;
            }
        }
        
        /// <summary>
        /// The request task is not awaited, so the catch only sees exceptions thrown before
        /// ExecuteTaskAsync returns. The body carries the exception's message, type name and
        /// HResult.
        /// </summary>
        public void ReportPushFailure(Guid companyId, Guid pushKey, Exception ex)
        {
            try
            {
                _client.ExecuteTaskAsync(new RestRequest($"clients/{Guid.Empty}/companies/{companyId}/pushQueue/{pushKey}/fail", Method.POST)
                    .AddJsonBody(new PushFailure
                        {
                            ErrorMessage = ex.Message, ExceptionType = ex.GetType().Name, HResult = ex.HResult
                        }));
            }
            catch (Exception aex)
            {
                // The logged AggregateException holds both the reporting error and the original
                // push exception, so neither is lost.
                _logger.LogError(companyId, $"Error reporting failure - {pushKey}", new AggregateException(aex, ex));
            }
        }

        public void ReportPushSuccess(Guid companyId, Guid pushKey, object insertedObject)
        {
            try
            {
                // The inserted object is wrapped in an anonymous object and sent as its
                // CreatedObject property; the task is not awaited.
                _client.ExecuteTaskAsync(new RestRequest($"clients/{Guid.Empty}/companies/{companyId}/pushQueue/{pushKey}/success", Method.POST)
                    .AddJsonBody(new
                        {
                            CreatedObject = insertedObject
                        }));
            }
            catch (Exception ex)
            {
                _logger?.LogError(companyId, $"Error reporting success - {pushKey}", ex);
            }
        }

        public void ReportPushTimeout(Guid companyId, Guid pushKey)
        {
            try
            {
                // Sends no body; like the other report calls, the request is started without
                // awaiting it.
                _client.ExecuteTaskAsync(new RestRequest($"clients/{Guid.Empty}/companies/{companyId}/pushQueue/{pushKey}/timeout", Method.POST));
            }
            catch (Exception ex)
            {
                _logger?.LogError(companyId, $"Error reporting timeout - {pushKey}", ex);
            }
        }

        public void ReportPushUnknown(Guid companyId, Guid pushKey, Exception ex)
        {
            try
            {
                // Sends the same PushFailure body as ReportPushFailure, posted to the unknown
                // endpoint instead of the fail endpoint.
                _client.ExecuteTaskAsync(new RestRequest($"clients/{Guid.Empty}/companies/{companyId}/pushQueue/{pushKey}/unknown", Method.POST)
                    .AddJsonBody(new PushFailure
                        {
                            ErrorMessage = ex.Message, ExceptionType = ex.GetType().Name, HResult = ex.HResult
                        }));
            }
            catch (Exception aex)
            {
                _logger?.LogError(companyId, $"Error reporting unknown push status - {pushKey}", new AggregateException(aex, ex));
            }
        }

        public async Task<HttpStatusCode> Status()
        {
            // No error handling: the status code of the services status endpoint is returned as
            // is, and exceptions reach the caller.
            return (await _client.ExecuteTaskAsync(new RestRequest("status/services"))).StatusCode;
        }

        public async Task<DataConnectionResponse> TryGetCompanyDataConnectionAsync(Guid companyId)
        {
            try
            {
                var response = await _client.ExecuteTaskAsync<DataConnection>(new RestRequest($"company/{companyId}/dataConnection"));
                // A call that returns without data, whatever its status, is treated as a
                // connection problem.
                if (response?.Data != null)
                {
                    return DataConnectionResponse.Success(response.Data);
                }

                _logger.Log(LogLevel.Error, companyId, "Error getting Company Data Connection");
                return DataConnectionResponse.Error("There was an error connecting to the server - please check your internet connection and try again.");

            }
            catch (DorvaniaException ex) when (ex.IsDataConnectionNotFoundException())
            {
                // Matched when the exception's message begins with DataConnectionNotFound, and
                // gives the user a message that no data connection exists; other exceptions fall
                // through to the generic connection message.
                _logger.LogError(companyId, "Error getting Company Data Connection", ex);
                return DataConnectionResponse.Error("There is no existing data connection to your QuickBooks company data file.");
            }
            catch (Exception ex)
            {
                _logger.LogError(companyId, "Error getting Company Data Connection", ex);
                return DataConnectionResponse.Error("There was an error connecting to the server - please check your internet connection and try again.");
            }
        }

        /// <summary>
        /// Derived from the API client's base host by substring checks in a fixed order:
        /// integration first, then uat, then local. Any host that matches none of them is treated
        /// as production.
        /// </summary>
        public DeploymentEnvironment Environment
        {
            get
            {
                var host = _client.BaseUri.Host;

                if (host.Contains("-integration.dorvania.io"))
                {
                    return DeploymentEnvironment.Integration;
                }

                if (host.Contains("-uat.dorvania.io"))
                {
                    return DeploymentEnvironment.Uat;
                }

                if (host.Contains("-local.dorvania.io"))
                {
                    return DeploymentEnvironment.Local;
                }

                return DeploymentEnvironment.Production;
            }
        }

        /// <summary>
        /// Synchronous, unlike most calls here. url stays null unless the request succeeded and the
        /// body says a redirect is required. Any exception, including one caused by a missing body,
        /// is logged and gives false.
        /// </summary>
        public bool TryGetLinkSiteRedirect(Guid companyId, out string url)
        {
            url = null;

            try
            {
                var response =
                    _client.Execute<LinkSiteRedirectResponse>(new RestRequest($"company/{companyId}/link-site-redirect-url", Method.GET));
            
                if (response.IsSuccessful && response.Data.RedirectRequired)
                {
                    url = response.Data.Url;
                    return true;
                }
            
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(companyId, "Failed to obtain link site redirect url.", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Overwrites the application id and name on the given details with fixed connector values;
        /// both detail lookups use it.
        /// </summary>
        private static void AssignApplicationDetails(ClientDetails details)
        {
            details.QbdApplicationId = "Dorvania-QBD-Connector";
            details.QbdApplicationName = "QuickBooks Connector";
        }

        #region Inner Types
        /// <summary>
        /// Response body for the link site redirect lookup: whether a redirect is required and the
        /// URL to go to.
        /// </summary>
        public class LinkSiteRedirectResponse
        {
            public bool RedirectRequired { get; set; }
            
            public string Url { get; set; }
        }
        #endregion
    }
}
