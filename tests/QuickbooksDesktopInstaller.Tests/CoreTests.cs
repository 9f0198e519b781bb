using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.DataAccess.ServiceBus;
using Dorvania.Infrastructure.Exceptions;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Contract.Api;
using Dorvania.QuickbooksDesktop.Core;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Dorvania.QuickbooksDesktop.Core.Services;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>Starts a listener and points Service.QbdApi at it through the environment.</summary>
    internal sealed class CoreApi : IDisposable
    {
        public static readonly Guid ClientId = Guid.NewGuid(), ConnectorId = Guid.NewGuid();
        private readonly string _oldUri, _oldSecret;
        public readonly TestHttpListener Listener;
        public readonly QuickBooksApiClient Client;

        public CoreApi(Func<RecordedRequest, (int, string)> handler, ILogger logger = null)
        {
            Listener = new TestHttpListener(handler);
            _oldUri = Environment.GetEnvironmentVariable("Service_QbdApi_BaseUri");
            _oldSecret = Environment.GetEnvironmentVariable("Service_QbdApi_SharedSecret");
            Environment.SetEnvironmentVariable("Service_QbdApi_BaseUri", Listener.BaseUri.ToString());
            Environment.SetEnvironmentVariable("Service_QbdApi_SharedSecret", "s3cret");
            Client = new QuickBooksApiClient(logger ?? new ListLogger(), new ServiceFactory(new ConfigurationProvider()),
                new ManifestService(), new FixedIds(), new FixedIds());
        }

        public RecordedRequest Find(string method, string path) =>
            Listener.Requests.Single(r => r.Method == method && r.PathAndQuery == path);

        public void WaitFor(int count)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (Listener.Requests.Count < count && DateTime.UtcNow < until) Thread.Sleep(20);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("Service_QbdApi_BaseUri", _oldUri);
            Environment.SetEnvironmentVariable("Service_QbdApi_SharedSecret", _oldSecret);
            Listener.Dispose();
        }

        private sealed class FixedIds : IClientIdProvider, IConnectorIdProvider
        {
            public Guid? GetClientId() => ClientId;
            public Guid GetConnectorId() => ConnectorId;
        }
    }

    public class CoreQuickBooksApiClientTests
    {
        private static readonly Guid Company = Guid.NewGuid(), Push = Guid.NewGuid();

        private sealed class TestEvent : CompanyEvent { public string Note { get; set; } }

        private static (int, string) Answer(RecordedRequest r)
        {
            var p = r.PathAndQuery;
            if (p == $"/clients/{CoreApi.ClientId}") return (200, $"{{\"id\":\"{CoreApi.ClientId}\",\"name\":\"Acme\",\"qbdApplicationId\":\"server\"}}");
            if (p == $"/company/{Company}") return (200, $"{{\"id\":\"{Company}\",\"name\":\"Books\",\"install\":true,\"clientDetails\":{{\"id\":\"{CoreApi.ClientId}\",\"name\":\"Acme\"}}}}");
            if (p == "/connector/update-package-uri") return (200, "\"https://updates.example/pkg.zip\"");
            if (p.StartsWith($"/company/{Company}/refresh")) return (200, $"[{{\"id\":\"{Push}\",\"key\":\"Bills\",\"monthsToSync\":3}}]");
            if (p.EndsWith("/pushQueue")) return (200, $"[{{\"pushKey\":\"{Push}\",\"companyId\":\"{Company}\",\"data\":\"x\"}}]");
            if (p.EndsWith("/dataConnection")) return (200, $"{{\"id\":\"{Push}\",\"companyId\":\"{Company}\"}}");
            if (p.EndsWith("/link-site-redirect-url")) return (200, "{\"redirectRequired\":true,\"url\":\"https://link.example/\"}");
            return (200, "");
        }

        [Fact]
        public async Task EveryCallUsesItsRouteBodyAndHeaders()
        {
            using (var api = new CoreApi(Answer))
            {
                var client = await api.Client.GetClientDetailsAsync(CoreApi.ClientId);
                var company = await api.Client.GetCompanyDetailsAsync(Company);
                var url = await api.Client.GetUpdateUrlAsync();
                var refresh = await api.Client.GetDatasetsToRefreshAsync(Company);
                var forced = await api.Client.ForceDatasetsToRefreshAsync(Company);
                var pushes = await api.Client.GetPushesAsync(Company);
                var connection = await api.Client.TryGetCompanyDataConnectionAsync(Company);
                var redirect = api.Client.TryGetLinkSiteRedirect(Company, out var redirectUrl);
                var deauthorised = await api.Client.DeauthoriseAsync(Company);
                await api.Client.PushEvent(Company, new TestEvent { CompanyId = Company, Note = "hi" });
                await api.Client.CancelActiveFetches(new[] { Company });
                api.Client.ReportPushSuccess(Company, Push, new { Id = 7 });
                api.Client.ReportPushFailure(Company, Push, new InvalidOperationException("boom"));
                api.Client.ReportPushUnknown(Company, Push, new TimeoutException("lost"));
                api.Client.ReportPushTimeout(Company, Push);
                api.WaitFor(15);

                Assert.Equal(("Acme", "Dorvania-QBD-Connector"), (client.Name, client.QbdApplicationId));
                Assert.Equal(("Books", CoreApi.ClientId, "QuickBooks Connector"), (company.Name, company.ClientDetails.Id, company.ClientDetails.QbdApplicationName));
                Assert.Equal("https://updates.example/pkg.zip", url);
                Assert.Equal(3, refresh.Single().MonthsToSync);
                Assert.Equal("Bills", forced.Single().Key);
                Assert.Equal(Push, pushes.Single().PushKey);
                Assert.Equal(Company, connection.DataConnection.CompanyId);
                Assert.True(redirect && redirectUrl == "https://link.example/");
                Assert.True(deauthorised);

                var queue = $"/clients/{Guid.Empty}/companies/{Company}/pushQueue";
                Assert.NotNull(api.Find("GET", queue));
                Assert.NotNull(api.Find("GET", $"/company/{Company}/refresh/settings"));
                Assert.NotNull(api.Find("POST", $"/company/{Company}/refresh"));
                Assert.NotNull(api.Find("POST", $"/company/{Company}/deauthorise"));
                Assert.Contains(Company.ToString(), api.Find("DELETE", "/connector/ActiveFetches").Body);
                Assert.Contains("\"createdObject\":{\"id\":7}", api.Find("POST", $"{queue}/{Push}/success").Body);
                Assert.Contains("\"errorMessage\":\"boom\",\"exceptionType\":\"InvalidOperationException\"", api.Find("POST", $"{queue}/{Push}/fail").Body);
                Assert.Contains("\"exceptionType\":\"TimeoutException\"", api.Find("POST", $"{queue}/{Push}/unknown").Body);
                Assert.NotNull(api.Find("POST", $"{queue}/{Push}/timeout"));

                var pushed = api.Find("POST", $"/company/{Company}/event");
                Assert.StartsWith("application/json", pushed.Headers["Content-Type"]);
                Assert.Contains("\"note\":\"hi\"", pushed.Body);
                Assert.Contains("\"$type\":", pushed.Body);

                foreach (var r in api.Listener.Requests)
                {
                    Assert.Equal(CoreApi.ClientId.ToString(), r.Headers["x-dorvania-client-id"]);
                    Assert.Equal(CoreApi.ConnectorId.ToString(), r.Headers["x-dorvania-connector-id"]);
                    Assert.Equal(typeof(ManifestService).Assembly.GetName().Version.ToString(), r.Headers["X-QuickbooksConnector-Version"]);
                    Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("s3cret")), r.Headers["Authorization"]);
                }
            }
        }

        private static string Error(int status, string error) =>
            $"{{\"statusCode\":{status},\"service\":\"QbdApi\",\"error\":\"{error}\"}}";

        [Fact]
        public async Task ErrorAnswersBecomeNullsEmptiesFlagsOrExceptionsPerCall()
        {
            // Company answers 404 with the server's not-found errors, Other answers 500.
            var other = Guid.NewGuid();
            using (var api = new CoreApi(r => r.PathAndQuery.Contains(Company.ToString())
                ? (404, Error(404, r.PathAndQuery.EndsWith("dataConnection") ? "DataConnectionNotFound: none" : "CompanyNotFoundException: gone"))
                : (500, Error(500, "Internal"))))
            {
                Assert.Null(await api.Client.GetClientDetailsAsync(other));
                Assert.Null(await api.Client.GetCompanyDetailsAsync(other));
                Assert.Null(await api.Client.GetUpdateUrlAsync());
                Assert.Empty(await api.Client.GetPushesAsync(other));
                Assert.Empty(await api.Client.GetDatasetsToRefreshAsync(other));
                var notFound = await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.GetDatasetsToRefreshAsync(Company));
                Assert.Equal(404, notFound.StatusCode);
                await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.ForceDatasetsToRefreshAsync(other));
                await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.Status());
                Assert.False(api.Client.TryGetLinkSiteRedirect(other, out var url) || url != null);
                Assert.True(await api.Client.DeauthoriseAsync(Company));
                Assert.False(await api.Client.DeauthoriseAsync(other));
                Assert.Equal("There is no existing data connection to your QuickBooks company data file.",
                    (await api.Client.TryGetCompanyDataConnectionAsync(Company)).Message);
                var failed = await api.Client.TryGetCompanyDataConnectionAsync(other);
                Assert.False(failed.IsSuccess);
                Assert.StartsWith("There was an error connecting to the server", failed.Message);
                await api.Client.CancelActiveFetches(new[] { other });
                await api.Client.CancelActiveFetches(new Guid[0]);
                Assert.Equal(14, api.Listener.Requests.Count);
            }
        }
    }
}
