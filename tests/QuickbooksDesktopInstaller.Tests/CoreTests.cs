/*
 * Tests of the QuickBooks API client and the company settings code, run against a local HTTP
 * listener and temporary folders. CoreApi starts a TestHttpListener whose handler maps each
 * recorded request to a status and a body. It points the QbdApi service at that listener while the
 * client is built and supplies fixed client and connector ids. The client tests check routes,
 * bodies and headers, and how each call turns error answers into nulls, empties, flags or
 * exceptions. The settings tests write settings.json into a TempFolderPathService folder and read
 * it back through CompanySettingsProvider, with a DPAPI-like header added to the SecureSettings
 * output.
 */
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
    /// <summary>Starts a listener and builds the API client against it through Service.QbdApi.</summary>
    internal sealed class CoreApi : IDisposable
    {
        /// <summary>
        /// Static, so every CoreApi in the test run shares these two ids; the tests compare
        /// headers, paths and company details against them.
        /// </summary>
        public static readonly Guid ClientId = Guid.NewGuid(), ConnectorId = Guid.NewGuid();
        private static readonly object EnvLock = new object();
        public readonly TestHttpListener Listener;
        public readonly QuickBooksApiClient Client;

        public CoreApi(Func<RecordedRequest, (int, string)> handler, IClientIdProvider clientIds = null)
        {
            Listener = new TestHttpListener(handler);
            // The factory reads the settings when the client is built, so they are restored
            // straight after; the lock keeps parallel tests from building against each other's.
            lock (EnvLock)
            {
                using (EnvironmentVariables.Service("QbdApi", Listener.BaseUri))
                {
                    // Both id arguments are given FixedIds; a provider passed in by a test
                    // replaces only the first of them.
                    Client = new QuickBooksApiClient(new ListLogger(), new ServiceFactory(new ConfigurationProvider()),
                        new ManifestService(), clientIds ?? new FixedIds(), new FixedIds());
                }
            }
        }

        /// <summary>
        /// Single throws when no request or more than one request matches, so each Find also
        /// asserts that the route was called exactly once.
        /// </summary>
        public RecordedRequest Find(string method, string path) =>
            Listener.Requests.Single(r => r.Method == method && r.PathAndQuery == path);

        /// <summary>
        /// Some client calls are not awaited, so their requests may arrive later. This polls every
        /// 20 ms for up to 10 seconds and on timeout simply returns, leaving the later assertions
        /// to fail.
        /// </summary>
        public void WaitFor(int count)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (Listener.Requests.Count < count && DateTime.UtcNow < until) Thread.Sleep(20);
        }

        public void Dispose() => Listener.Dispose();

        /// <summary>
        /// One object answers both id interfaces with the shared static ids.
        /// </summary>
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

        /// <summary>
        /// Rules are tried in order on the path and query: exact paths first, then prefixes and
        /// suffixes, and anything else gets 200 with an empty body. For example,
        /// /company/{Company}/refresh/settings is not the exact company path, so it reaches the
        /// refresh prefix rule and gets the dataset list.
        /// </summary>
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
                // Each of the fifteen calls below is expected to make one request, which is the
                // count WaitFor waits for.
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
                // The report calls return no task, so their requests may still be on the way when
                // the assertions start.
                api.Client.ReportPushSuccess(Company, Push, new { Id = 7 });
                api.Client.ReportPushFailure(Company, Push, new InvalidOperationException("boom"));
                api.Client.ReportPushUnknown(Company, Push, new TimeoutException("lost"));
                api.Client.ReportPushTimeout(Company, Push);
                api.WaitFor(15);

                // The client must report its own application id rather than the server's "server"
                // value, and the company's client details must carry an application name that the
                // server answer never sends.
                Assert.Equal(("Acme", "Dorvania-QBD-Connector"), (client.Name, client.QbdApplicationId));
                Assert.Equal(("Books", CoreApi.ClientId, "QuickBooks Connector"), (company.Name, company.ClientDetails.Id, company.ClientDetails.QbdApplicationName));
                Assert.Equal("https://updates.example/pkg.zip", url);
                Assert.Equal(3, refresh.Single().MonthsToSync);
                Assert.Equal("Bills", forced.Single().Key);
                Assert.Equal(Push, pushes.Single().PushKey);
                Assert.Equal(Company, connection.DataConnection.CompanyId);
                Assert.True(redirect && redirectUrl == "https://link.example/");
                Assert.True(deauthorised);

                // The queue path is expected with Guid.Empty in its client segment, even though
                // the client id header carries CoreApi.ClientId.
                var queue = $"/clients/{Guid.Empty}/companies/{Company}/pushQueue";
                Assert.NotNull(api.Find("GET", queue));
                Assert.NotNull(api.Find("GET", $"/company/{Company}/refresh/settings"));
                Assert.NotNull(api.Find("POST", $"/company/{Company}/refresh"));
                Assert.NotNull(api.Find("POST", $"/company/{Company}/deauthorise"));
                // Cancelling is a DELETE whose body must contain the company id.
                Assert.Contains(Company.ToString(), api.Find("DELETE", "/connector/ActiveFetches").Body);
                // The anonymous object's Id of 7 must appear, with its name camelCased, inside
                // createdObject.
                Assert.Contains("\"createdObject\":{\"id\":7}", api.Find("POST", $"{queue}/{Push}/success").Body);
                // A failure report must carry the exception message and the short name of the
                // exception type.
                Assert.Contains("\"errorMessage\":\"boom\",\"exceptionType\":\"InvalidOperationException\"", api.Find("POST", $"{queue}/{Push}/fail").Body);
                Assert.Contains("\"exceptionType\":\"TimeoutException\"", api.Find("POST", $"{queue}/{Push}/unknown").Body);
                Assert.NotNull(api.Find("POST", $"{queue}/{Push}/timeout"));

                var pushed = api.Find("POST", $"/company/{Company}/event");
                Assert.StartsWith("application/json", pushed.Headers["Content-Type"]);
                Assert.Contains("\"note\":\"hi\"", pushed.Body);
                // The event body must keep the subclass's own member, camelCased, and also include
                // a $type member.
                Assert.Contains("\"$type\":", pushed.Body);

                // Every recorded request, the unawaited reports included, must carry the client
                // id, the connector id, the version header and a Basic Authorization header.
                foreach (var r in api.Listener.Requests)
                {
                    Assert.Equal(CoreApi.ClientId.ToString(), r.Headers["x-dorvania-client-id"]);
                    Assert.Equal(CoreApi.ConnectorId.ToString(), r.Headers["x-dorvania-connector-id"]);
                    // The expected version is that of the assembly holding ManifestService.
                    Assert.Equal(typeof(ManifestService).Assembly.GetName().Version.ToString(), r.Headers["X-QuickbooksConnector-Version"]);
                    Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("s3cret")), r.Headers["Authorization"]);
                }
            }
        }

        /// <summary>
        /// Id is a public field, so the test can set the client id after the client has been built.
        /// </summary>
        private sealed class LateClientId : IClientIdProvider
        {
            public Guid? Id;
            public Guid? GetClientId() => Id;
        }

        /// <summary>
        /// The first request goes out while the provider still returns null and must lack the
        /// header; the provider has to be asked again for the later call, which then carries the
        /// id.
        /// </summary>
        [Fact]
        public async Task ClientIdHeaderIsAddedOnceTheIdIsKnownBeforeTheUpdateCall()
        {
            var clientIds = new LateClientId();
            using (var api = new CoreApi(Answer, clientIds))
            {
                await api.Client.GetCompanyDetailsAsync(Company);
                clientIds.Id = CoreApi.ClientId;
                await api.Client.GetUpdateUrlAsync();

                Assert.False(api.Find("GET", $"/company/{Company}").Headers.ContainsKey("x-dorvania-client-id"));
                Assert.Equal(CoreApi.ClientId.ToString(), api.Find("GET", "/connector/update-package-uri").Headers["x-dorvania-client-id"]);
            }
        }

        /// <summary>
        /// Builds the server's error body: Error(404, "X") gives
        /// {"statusCode":404,"service":"QbdApi","error":"X"}.
        /// </summary>
        private static string Error(int status, string error) =>
            $"{{\"statusCode\":{status},\"service\":\"QbdApi\",\"error\":\"{error}\"}}";

        [Fact]
        public async Task ErrorAnswersBecomeNullsEmptiesFlagsOrExceptionsPerCall()
        {
            // Company answers 404 with the server's not-found errors, Other answers 500.
            var other = Guid.NewGuid();
            // The 404 text depends on the path: one ending in dataConnection gets
            // DataConnectionNotFound, and any other path containing the Company id gets
            // CompanyNotFoundException.
            using (var api = new CoreApi(r => r.PathAndQuery.Contains(Company.ToString())
                ? (404, Error(404, r.PathAndQuery.EndsWith("dataConnection") ? "DataConnectionNotFound: none" : "CompanyNotFoundException: gone"))
                : (500, Error(500, "Internal"))))
            {
                // On a 500, the detail and update lookups must give null and the list lookups must
                // give empty collections, without throwing.
                Assert.Null(await api.Client.GetClientDetailsAsync(other));
                Assert.Null(await api.Client.GetCompanyDetailsAsync(other));
                Assert.Null(await api.Client.GetUpdateUrlAsync());
                Assert.Empty(await api.Client.GetPushesAsync(other));
                Assert.Empty(await api.Client.GetDatasetsToRefreshAsync(other));
                // A 404 on the refresh lookup must throw, and the exception must keep the status
                // code.
                var notFound = await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.GetDatasetsToRefreshAsync(Company));
                Assert.Equal(404, notFound.StatusCode);
                // Forcing a refresh and Status must throw on an error answer instead of returning
                // a default.
                await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.ForceDatasetsToRefreshAsync(other));
                await Assert.ThrowsAsync<DorvaniaApiException>(() => api.Client.Status());
                // The out url must also stay null when the redirect lookup fails.
                Assert.False(api.Client.TryGetLinkSiteRedirect(other, out var url) || url != null);
                // Deauthorising a company the server reports as not found must count as success,
                // while a 500 must give false.
                Assert.True(await api.Client.DeauthoriseAsync(Company));
                Assert.False(await api.Client.DeauthoriseAsync(other));
                // A missing data connection must give a fixed user-facing message, whereas a 500
                // must give a failed result with a generic connection error.
                Assert.Equal("There is no existing data connection to your QuickBooks company data file.",
                    (await api.Client.TryGetCompanyDataConnectionAsync(Company)).Message);
                var failed = await api.Client.TryGetCompanyDataConnectionAsync(other);
                Assert.False(failed.IsSuccess);
                Assert.StartsWith("There was an error connecting to the server", failed.Message);
                // Cancelling must not throw on a 500 answer, and an empty id list must be accepted
                // too.
                await api.Client.CancelActiveFetches(new[] { other });
                await api.Client.CancelActiveFetches(new Guid[0]);
                Assert.Equal(14, api.Listener.Requests.Count);
            }
        }
    }
}

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>
    /// The real SecureSettings with the blob header Windows' DPAPI puts on its output. Mono's
    /// ProtectedData output lacks it, so the provider would take every stored value for plain text.
    /// </summary>
    internal sealed class CoreWindowsLikeSecureSettings : ISecureSettings
    {
        /// <summary>
        /// Prepended by EncryptString and cut off by its length in DecryptString, so the inner
        /// SecureSettings never sees it.
        /// </summary>
        private const string Header = "AQAAANCMnd8BFdERjHoAwE";
        private readonly SecureSettings _inner = new SecureSettings();
        public string EncryptString(string input) => Header + _inner.EncryptString(input);
        /// <summary>
        /// Expects text made by EncryptString above; a string shorter than the header makes
        /// Substring throw.
        /// </summary>
        public string DecryptString(string encryptedData) => _inner.DecryptString(encryptedData.Substring(Header.Length));
    }

    public class CoreSettingsTests
    {
        private static readonly Guid Company = Guid.NewGuid();

        /// <summary>
        /// Writes settings.json before the provider is built, so the provider starts from the given
        /// text: empty by default, or a legacy file in one test.
        /// </summary>
        private static CompanySettingsProvider Provider(TempFolderPathService paths, string json = "")
        {
            File.WriteAllText(paths.CurrentPath("settings.json"), json);
            return new CompanySettingsProvider(paths, new ListLogger(), new CoreWindowsLikeSecureSettings());
        }

        private static (int, string) Details(RecordedRequest r) =>
            (200, $"{{\"id\":\"{Company}\",\"name\":\"Books\",\"install\":true,\"clientDetails\":{{\"id\":\"{CoreApi.ClientId}\",\"name\":\"Acme\"}}}}");

        [Fact]
        public async Task NewCompanyIsStoredEncryptedByCompanyAndReadBack()
        {
            using (var paths = new TempFolderPathService())
            using (var api = new CoreApi(Details))
            {
                var settings = Provider(paths);
                // The /i switch names Company for install, and the company's details come from the
                // Details answer.
                await settings.UpdateSettingsWithNewCompany(CommandOptions.Parse(new[] { "/i", Company.ToString() }), api.Client);
                settings.ValidateCompany(Company, paths.CurrentPath("company.qbw"), "US");

                Assert.Equal(new[] { Company }, settings.GetCompanies());
                Assert.Equal("Books", settings.GetSetting(Company, CompanySetting.CompanyName));
                Assert.Equal("QuickBooks Connector", settings.GetSetting(Company, CompanySetting.ApplicationName));
                Assert.Equal("US", settings.GetSavedRegion(Company));
                // ClientIdProvider must find the client id that was stored with the company from
                // the details answer.
                Assert.Equal(CoreApi.ClientId, new ClientIdProvider(settings).GetClientId());
                // The file must name the company id in clear text and hold the company name only
                // in encrypted form.
                var file = File.ReadAllText(paths.CurrentPath("settings.json"));
                Assert.Contains(Company.ToString(), file);
                Assert.DoesNotContain("Books", file);
            }
        }

        [Fact]
        public void IdsAfterTheRemoveSwitchAreOnlyRemoved()
        {
            Guid installed = Guid.NewGuid(), removed = Guid.NewGuid();

            // Ids after /i are parsed as installed; ids after /r are only marked with Installed
            // false.
            var options = CommandOptions.Parse(new[] { "/i", installed.ToString(), "/r", removed.ToString() });

            Assert.Equal(new[] { (installed, true), (removed, false) }, options.InstallCompanies.Select(c => (c.CompanyId, c.Installed)));
        }

        [Fact]
        public async Task LegacyPlainValuesAreEncryptedOnReadAndMissingClientIdsFetched()
        {
            var other = Guid.NewGuid();
            using (var paths = new TempFolderPathService())
            using (var api = new CoreApi(Details))
            {
                // A legacy file: one company with no values, and one whose name is stored as plain
                // text.
                var settings = Provider(paths, $"{{\"{other}\":{{}},\"{Company}\":{{\"Dorvania.CompanyName\":\"Books\"}}}}");
                var clientIds = new ClientIdProvider(settings);
                Assert.Null(clientIds.GetClientId());

                // Reading the plain value returns it and rewrites the file encrypted; the second
                // read shows that the value reads the same after the rewrite.
                Assert.Equal("Books", settings.GetSetting(Company, CompanySetting.CompanyName));
                Assert.DoesNotContain("Books", File.ReadAllText(paths.CurrentPath("settings.json")));
                Assert.Equal("Books", settings.GetSetting(Company, CompanySetting.CompanyName));

                // Fetches the missing client ids from the API, after which the client id provider
                // finds one.
                await settings.EnsureClientIdsPresent(api.Client);
                Assert.Equal(CoreApi.ClientId, clientIds.GetClientId());
                // With two companies stored, the setup must count as multi-company.
                Assert.True(settings.IsMultiCompanySetup());
            }
        }

        [Fact]
        public void IncompleteCompanyIsOneWhoseDataFileIsMissing()
        {
            var other = Guid.NewGuid();
            using (var paths = new TempFolderPathService())
            {
                var settings = Provider(paths);
                Assert.Empty(settings.GetCompanies());
                // Only a.qbw is created, so Company must count as complete.
                File.WriteAllText(paths.CurrentPath("a.qbw"), "");
                settings.ValidateCompany(Company, paths.CurrentPath("a.qbw"), "UK");
                Assert.False(settings.TryGetFirstIncompleteCompany(out _));

                // gone.qbw is never created, so this company must count as incomplete and its
                // stored data file location must read back as empty.
                settings.ValidateCompany(other, paths.CurrentPath("gone.qbw"), "UK");
                Assert.True(settings.TryGetFirstIncompleteCompany(out var incomplete));
                Assert.Equal(other, incomplete);
                Assert.Equal("", settings.GetSetting(other, CompanySetting.DataFileLocation));

                settings.RemoveSettingsByCompanyId(other);
                Assert.Equal(new[] { Company }, settings.GetCompanies());
            }
        }

        /// <summary>
        /// Only supported regions come back, and the check is case-sensitive: "UK" passes, "us"
        /// gives null while "US" is accepted elsewhere, and an unexpanded %region% gives null.
        /// </summary>
        [Theory]
        [InlineData("UK", "UK")]
        [InlineData("us", null)]
        [InlineData("%region%", null)]
        public void SavedRegionIsOneOfTheSupportedRegions(string stored, string? expected)
        {
            using (var paths = new TempFolderPathService())
            {
                var settings = Provider(paths);
                // An empty data file path is enough here, because only the region is read back.
                settings.ValidateCompany(Company, "", stored);
                Assert.Equal(expected, settings.GetSavedRegion(Company));
            }
        }

        [Fact]
        public void SecureSettingsRoundTripsThroughProtectedData()
        {
            // Uses the plain SecureSettings without the header wrapper, so this checks only that
            // the ProtectedData output differs from the input and round-trips.
            var secure = new SecureSettings();
            var encrypted = secure.EncryptString("C:\\Books\\company.qbw");
            Assert.NotEqual("C:\\Books\\company.qbw", encrypted);
            Assert.Equal("C:\\Books\\company.qbw", secure.DecryptString(encrypted));
        }
    }

    public class CoreSmallPartsTests
    {
        [Fact]
        public void LogPathIsBesideTheConnectorFolder()
        {
            using (var paths = new TempFolderPathService())
            {
                // The log file is expected in the parent of the connector root; the expected path
                // is joined with a backslash, as on Windows.
                Assert.Equal(Path.GetDirectoryName(paths.Root) + @"\quickbooksdesktopconnector.log", new LogPathProvider(paths).Path);
            }
        }

        /// <summary>
        /// Details must be valid only when the company id and the client id are both non-empty
        /// Guids and the client name is neither null nor empty.
        /// </summary>
        [Theory]
        [InlineData(true, true, "Acme", true)]
        [InlineData(false, true, "Acme", false)]
        [InlineData(true, false, "Acme", false)]
        [InlineData(true, true, "", false)]
        [InlineData(true, true, null, false)]
        public void CompanyDetailsAreValidWithIdsAndAClientName(bool hasId, bool hasClientId, string? clientName, bool valid)
        {
            var details = new CompanyDetails
            {
                Id = hasId ? Guid.NewGuid() : Guid.Empty,
                // A null name stands for no client details at all.
                ClientDetails = clientName == null ? null : new ClientDetails { Id = hasClientId ? Guid.NewGuid() : Guid.Empty, Name = clientName }
            };
            Assert.Equal(valid, details.IsValid());
        }
    }
}
