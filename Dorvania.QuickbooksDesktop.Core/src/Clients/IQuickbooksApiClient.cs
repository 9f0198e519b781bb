/*
 * Contract for the connector's calls to the QuickBooks Desktop API. It covers company and client
 * lookups, dataset refresh lists, reading the push queue and reporting push outcomes, posting
 * company events, version and update checks, and the deployment environment. Most members return
 * tasks, while the four push report methods and TryGetLinkSiteRedirect are synchronous.
 */
using Dorvania.DataContracts.Push;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.DataAccess.ServiceBus;
using Dorvania.QuickbooksDesktop.Contract.Api;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public interface IQuickbooksApiClient
    {
        Task CancelActiveFetches(IReadOnlyCollection<Guid> companies);

        Task<bool> DeauthoriseAsync(Guid companyId);

        Task<List<DatasetRefresh>> ForceDatasetsToRefreshAsync(Guid companyId);

        Task<ClientDetails> GetClientDetailsAsync(Guid clientId);

        Task<CompanyDetails> GetCompanyDetailsAsync(Guid companyId);

        Task<List<DatasetRefresh>> GetDatasetsToRefreshAsync(Guid companyId);

        Task<Version> GetLatestVersionAsync();

        Task<List<PushQueueItem>> GetPushesAsync(Guid companyId);

        Task<string> GetUpdateUrlAsync();

        Task PushEvent(Guid companyId, CompanyEvent connectorEvent);

        /// <summary>
        /// The four Report methods return void, so callers get no task to await for the outcome of
        /// the report.
        /// </summary>
        void ReportPushFailure(Guid companyId, Guid pushKey, Exception ex);

        void ReportPushSuccess(Guid companyId, Guid pushKey, object insertedObject);

        void ReportPushTimeout(Guid companyId, Guid pushKey);
        
        void ReportPushUnknown(Guid companyId, Guid pushKey, Exception ex);

        Task<HttpStatusCode> Status();

        Task<DataConnectionResponse> TryGetCompanyDataConnectionAsync(Guid companyId);

        DeploymentEnvironment Environment { get; }

        bool TryGetLinkSiteRedirect(Guid companyId, out string url);
    }
}
