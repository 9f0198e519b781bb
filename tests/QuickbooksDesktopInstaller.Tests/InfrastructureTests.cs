/*
 * Checks the shared infrastructure the installer relies on: where configuration values are found
 * and which source wins, how report and calendar date ranges are derived from a clock, and how the
 * REST service client sends requests, maps error answers to exceptions, retries and adds
 * correlation headers. Environment changes go through EnvironmentVariables, which restores the
 * previous values on dispose. HTTP traffic goes to a local TestHttpListener that returns scripted
 * statuses and records each request for inspection. Retry tests swap in a backoff that never
 * waits, so retry counts can be asserted without delays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CorrelatorSharp;
using CorrelatorSharp.RestSharp;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.Date;
using Dorvania.Infrastructure.Exceptions;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.Infrastructure.ServiceClient.Retry;
using Dorvania.Infrastructure.ServiceClient.Retry.Backoff;
using Dorvania.Infrastructure.ServiceClient.Retry.Checking;
using Dorvania.Infrastructure.ServiceClient.Retry.Exceptions;
using Dorvania.Infrastructure.ServiceClient.Retry.Report;
using QuickbooksDesktopInstaller.Tests.Support;
using RestSharp;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    public class InfrastructureConfigurationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random key and its
        /// environment variables cannot collide with other tests or with leftovers from earlier
        /// runs.
        /// </summary>
        private readonly string _key = "InfraCfg" + Guid.NewGuid().ToString("N") + ".Url";
        private readonly ConfigurationProvider _config = new ConfigurationProvider();

        [Fact]
        public void EnvironmentFormsAreTriedInOrder()
        {
            // Each later Set must win over the forms already set, which fixes the lookup order:
            // exact name, then APPSETTING_ plus the exact name, then the dotted name with
            // underscores, then APPSETTING_ plus that.
            var underscored = _key.Replace('.', '_');
            using var env = new EnvironmentVariables().Set("APPSETTING_" + underscored, "4");

            Assert.Equal(4, _config.IntAppSetting(_key));
            env.Set(underscored, "3");
            Assert.Equal(3, _config.IntAppSetting(_key));
            env.Set("APPSETTING_" + _key, "2");
            Assert.Equal(2, _config.IntAppSetting(_key));
            env.Set(_key, "1");
            // Once the exact name is set, its value 1 is returned and the default 9 is ignored.
            Assert.Equal(1, _config.IntAppSetting(_key, 9));

            // The first 20 characters are "InfraCfg" plus 12 hex digits, with no dot or
            // underscore, so the prefix matches both the dotted and the underscored names. The
            // result is keyed by name without the APPSETTING_ prefix, where the plain form wins: 1
            // over 2 and 3 over 4.
            var all = _config.AppSettings(_key.Substring(0, 20));
            Assert.Equal(new[] { "1", "3" }, new[] { all[_key], all[underscored] });
        }

        [Fact]
        public void DefaultsApplyAndMissingOrMistypedSettingsThrow()
        {
            Assert.Equal("fallback", _config.AppSetting(_key, "fallback"));
            Assert.True(_config.BoolAppSetting(_key, true));

            var missing = Assert.Throws<ConfigurationMissingException>(() => _config.AppSetting(_key));
            Assert.Equal($"The appSettings setting for {_key} was not found", missing.Message);
            // A whitespace default counts as no default, so the call still throws.
            Assert.Throws<ConfigurationMissingException>(() => _config.AppSetting(_key, " "));
            Assert.Throws<ConfigurationMissingException>(() => _config.ConnectionString(_key));

            using var env = new EnvironmentVariables().Set(_key, "yes");
            // A value that does not parse as the requested type throws even when a default is
            // given; the default only covers a missing setting.
            Assert.Throws<ConfigurationTypeException>(() => _config.BoolAppSetting(_key, false));
            Assert.Throws<ConfigurationTypeException>(() => _config.IntAppSetting(_key));
        }

        /// <summary>Runs in a fresh AppDomain so its app.config and JSON files are read anew.</summary>
        [Fact]
        public void AppConfigComesBeforeJsonFilesAndEnvironmentBeforeBoth()
        {
            using var dir = new UtilitiesTempDir();
            var baseConfig = typeof(InfrastructureConfigurationTests).Assembly.Location + ".config";
            // Keeps whatever the test assembly's own config file holds, or starts from an empty
            // configuration, and then appends the appSettings the test needs.
            var xml = File.Exists(baseConfig) ? File.ReadAllText(baseConfig) : "<configuration></configuration>";
            var appConfig = dir.File("app.config", xml.Replace("</configuration>",
                "<appSettings><add key=\"InfraA\" value=\"config\" /><add key=\"InfraE\" value=\"config\" /></appSettings></configuration>"));
            dir.File("appsettings.json", "{\"appSettings\": {\"InfraA\": \"json\", \"InfraB\": \"json\", \"InfraC\": \"json\"}}");
            dir.File("local.settings.json", "{\"Values\": {\"InfraC\": \"local\", \"InfraD\": \"local\"}}");
            // The expected result is "config json json local env". It means app.config beats
            // appsettings.json (InfraA), appsettings.json beats local.settings.json (InfraC), and
            // the environment beats app.config (InfraE). Keys found in only one source still
            // resolve (InfraB, InfraD).
            using var env = new EnvironmentVariables().Set("InfraE", "env");

            // A new AppDomain is the only way to give the provider a different ConfigurationFile.
            // ApplicationBase stays the test folder so the test assemblies still load.
            var domain = AppDomain.CreateDomain("config-test", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = appConfig
            });
            try
            {
                // SetData and GetData carry plain strings across the domain boundary; the callback
                // cannot capture locals.
                domain.SetData("dir", dir.Path);
                domain.DoCallBack(ReadSettingsInDomain);
                Assert.Equal("config json json local env", domain.GetData("result"));
            }
            finally
            {
                // Unloading in finally discards the domain even when the assertion fails.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Static, so DoCallBack can run it in the other domain without marshalling an instance of
        /// the test class.
        /// </summary>
        private static void ReadSettingsInDomain()
        {
            var previous = Environment.CurrentDirectory;
            // The JSON files are found through the current directory, which is process-wide and
            // not per domain. Hence it is restored in finally.
            Environment.CurrentDirectory = (string)AppDomain.CurrentDomain.GetData("dir");
            try
            {
                // Built only after the directory change, so it reads the temp folder's files.
                var config = new ConfigurationProvider();
                AppDomain.CurrentDomain.SetData("result", string.Join(" ", new[] { "InfraA", "InfraB", "InfraC", "InfraD", "InfraE" }.Select(k => config.AppSetting(k))));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }

    public class InfrastructureDateTests
    {
        /// <summary>
        /// Today is midnight of the given date. Now is 10:00 that day, and UtcNow equals Now, so
        /// range results do not depend on the machine's clock or time zone.
        /// </summary>
        private sealed class FixedClock : IClock
        {
            public FixedClock(int year, int month, int day) => Today = new DateTime(year, month, day);
            public DateTime Now => Today.AddHours(10);
            public DateTime Today { get; }
            public DateTime UtcNow => Now;
        }

        private static DateRange Range(string start, string finish) => new DateRange(DateTime.Parse(start), DateTime.Parse(finish));

        [Fact]
        public void ReportRangesFollowTheClock()
        {
            var helper = new ReportDateHelper(new FixedClock(2024, 5, 15));

            // With today 2024-05-15, the to-date ranges end at today's midnight, and the quarter
            // starts at April 1.
            Assert.Equal(Range("2024-01-01", "2024-05-15"), helper.YearToDate());
            Assert.Equal(Range("2024-04-01", "2024-05-15"), helper.QuarterToDate());
            Assert.Equal(Range("2024-01-01", "2024-03-31"), helper.LastQuarter(inclusive: true));
            // Non-inclusive ranges end at the start of the next period (April 1); inclusive ones
            // end on the last day (March 31).
            Assert.Equal(Range("2024-01-01", "2024-04-01"), helper.LastQuarter(inclusive: false));
            Assert.Equal(Range("2023-01-01", "2023-12-31"), helper.LastYear(inclusive: true));
            Assert.Equal(Range("2024-04-06", "2024-05-15"), helper.FinancialYearToDate(4, 6));
            // A financial year starting on 6 April runs from 2023-04-06 to 2024-04-05 when
            // inclusive.
            Assert.Equal(Range("2023-04-06", "2024-04-05"), helper.LastFinancialYear(4, 6, inclusive: true));
        }

        /// <summary>
        /// Row one: 10 February falls before 6 April, so the financial year began in 2023. Row two:
        /// on the start day itself (1 July), the year to date still starts a year earlier. Row
        /// three: 29 February in 2023 becomes 1 March, and 10 March is after it.
        /// </summary>
        [Theory]
        [InlineData("2024-02-10", 4, 6, "2023-10-01", "2024-01-01", "2023-04-06")]
        [InlineData("2024-07-01", 7, 1, "2024-04-01", "2024-07-01", "2023-07-01")]
        [InlineData("2023-03-10", 2, 29, "2022-10-01", "2023-01-01", "2023-03-01")]
        public void QuarterAndFinancialYearBoundaries(string today, int yearMonth, int yearDay, string lastQuarterStart, string lastQuarterEnd, string financialYearStart)
        {
            var day = DateTime.Parse(today);
            var helper = new ReportDateHelper(new FixedClock(day.Year, day.Month, day.Day));

            Assert.Equal(Range(lastQuarterStart, lastQuarterEnd), helper.LastQuarter(inclusive: false));
            Assert.Equal(DateTime.Parse(financialYearStart), helper.FinancialYearToDate(yearMonth, yearDay).Start);
        }

        [Theory]
        [InlineData(DateRange.Inclusivity.All, true, true)]
        [InlineData(DateRange.Inclusivity.Start, true, false)]
        [InlineData(DateRange.Inclusivity.End, false, true)]
        public void ContainsHonoursInclusivityAtBothEnds(DateRange.Inclusivity inclusivity, bool atStart, bool atFinish)
        {
            var range = DateRange.GetDayRange(new DateTime(2024, 2, 29, 13, 45, 0));

            Assert.Equal(atStart, range.Contains(range.Start, inclusivity));
            Assert.Equal(atFinish, range.Contains(range.Finish, inclusivity));
            // A range beginning exactly at Start is contained only when the start is inclusive.
            Assert.Equal(atStart, range.Contains(new DateRange(range.Start, range.Start.AddHours(1)), inclusivity));
            Assert.True(range.Contains(new DateTime(2024, 2, 29, 23, 59, 59), inclusivity));
            Assert.False(range.Contains(new DateTime(2024, 3, 1), inclusivity));
        }

        [Fact]
        public void CalendarRangesSnapToWholeMonths()
        {
            // Months come newest first, starting with the clock's month. Their ends are written as
            // the last day's midnight, unlike GetMonthRange, which ends at 23:59:59.9999999.
            Assert.Equal(
                new[] { Range("2024-03-01", "2024-03-31"), Range("2024-02-01", "2024-02-29"), Range("2024-01-01", "2024-01-31") },
                DateRange.CalendarMonthsBackFromThisMonth(new FixedClock(2024, 3, 31), 3));
            Assert.Empty(DateRange.CalendarMonthsBackFromThisMonth(new FixedClock(2024, 3, 31), 0));
            Assert.Equal(Range("2024-02-01", "2024-02-29 23:59:59.9999999"), DateRange.GetMonthRange(new DateTime(2024, 2, 10)));
            Assert.True(DateRange.ThisCalendarMonth(new Clock()).Contains(DateTime.Today));
        }
    }

    public class InfrastructureServiceClientTests
    {
        public class Echo
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Wait returns the retry count itself as the wait, with a completed task, so nothing
        /// sleeps. Report records each wait, so Retries reads 0, 1, … for each retry made.
        /// </summary>
        private sealed class NoWait : IWaitForBackoff, IReportWarning
        {
            public List<int> Retries { get; } = new List<int>();
            public Tuple<int, Task> Wait(IRestResponse response, int retryCount) => Tuple.Create(retryCount, Task.CompletedTask);
            public Task Report(IRestResponse response, int wait) { Retries.Add(wait); return Task.CompletedTask; }
        }

        [Fact]
        public async Task FactoryClientSendsJsonWithAuthAndCorrelationHeaders()
        {
            using var listener = new TestHttpListener(r => (200, "{\"name\":\"back\"}"));
            var service = "Infra" + Guid.NewGuid().ToString("N");
            // Sets Service_{name}_BaseUri and Service_{name}_SharedSecret (default "s3cret"),
            // which the factory reads for this service name.
            using var env = EnvironmentVariables.Service(service, listener.BaseUri);
            var client = new ServiceFactory(new ConfigurationProvider()).GetClient(service);

            IRestResponse<Echo> response;
            using (var scope = ActivityScope.New("sync"))
            {
                response = await client.ExecuteTaskAsync<Echo>(new RestRequest("things", Method.POST).AddJsonBody(new Echo { Name = "sent" }));
                var request = Assert.Single(listener.Requests);
                Assert.Equal("/things", request.PathAndQuery);
                Assert.Equal("{\"name\":\"sent\"}", request.Body);
                // The Basic value is the Base64 of the shared secret alone, with no user name or
                // colon.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("s3cret")), request.Headers["Authorization"]);
                // The correlation headers come from the ActivityScope active while the request is
                // sent.
                Assert.Equal(scope.Id, request.Headers[Headers.CorrelationId]);
                Assert.Equal("sync", request.Headers[Headers.CorrelationName]);
                Assert.Equal("Unknown", request.Headers["User-Agent"]);
                Assert.False(string.IsNullOrEmpty(request.Headers["X-Calling-Assembly"]));
            }

            Assert.Equal("back", response.Data.Name);
            // A service with no BaseUri setting fails when the client is created, not when a
            // request is sent.
            var missing = Assert.Throws<ConfigurationMissingException>(() => new ServiceFactory(new ConfigurationProvider()).GetClient(service + "X"));
            Assert.Contains(".BaseUri", missing.Message);
        }

        [Fact]
        public async Task ErrorStatusesThrowApiExceptionsBuiltFromTheBody()
        {
            var body = "{\"statusCode\":409,\"service\":\"Remote\",\"error\":\"already there\",\"correlationId\":\"c-1\"}";
            // The JSON error body starts with a byte order mark, and the client must still parse
            // it.
            using var listener = new TestHttpListener(r => r.PathAndQuery == "/json" ? (409, "\uFEFF" + body) : (500, "plain failure"));
            var client = new ServiceClient(listener.BaseUri.ToString(), "TestClient");

            var fromJson = await Assert.ThrowsAsync<DorvaniaApiException>(() => client.ExecuteTaskAsync(new RestRequest("json")));
            // The exception message comes from the body's "error" field, and StatusCode from the
            // answer.
            Assert.Equal("already there", fromJson.Message);
            Assert.Equal(409, fromJson.StatusCode);

            var fromText = await Assert.ThrowsAsync<DorvaniaApiException>(() => client.ExecuteTaskAsync(new RestRequest("text")));
            // A body that is not JSON becomes a DorvaniaSerialisationError whose message is the
            // raw text.
            Assert.IsType<DorvaniaSerialisationError>(fromText.ErrorMessage);
            Assert.Equal("plain failure", fromText.Message);
            Assert.Equal(500, fromText.StatusCode);
        }

        /// <summary>
        /// Rows one and two show 503, 408 and 429 retried by the transient check. Two retries are
        /// allowed, so three 429s throw RetryLimitReachedApiException. A 500 fails at once. With
        /// the rate-limit check joined in, 429 is retried but 503 fails at once.
        /// </summary>
        [Theory]
        [InlineData(false, "503,408,200", 200, null, 2)]
        [InlineData(false, "429,429,429", 429, typeof(RetryLimitReachedApiException), 2)]
        [InlineData(false, "500", 500, typeof(RetryFailedApiException), 0)]
        [InlineData(true, "429,200", 200, null, 1)]
        [InlineData(true, "503", 503, typeof(RetryFailedApiException), 0)]
        public async Task RetriesTransientAndRateLimitedStatusesUpToTheLimit(bool rateLimited, string statuses, int lastStatus, Type error, int retries)
        {
            var answers = new Queue<int>(statuses.Split(',').Select(int.Parse));
            // Each request takes the next status from the queue. The request count equal to the
            // status count shows every scripted answer was used.
            using var listener = new TestHttpListener(r => (answers.Dequeue(), "{}"));
            var client = new ServiceClient(listener.BaseUri.ToString(), "RetryClient");
            var noWait = new NoWait();
            var warning = rateLimited
                ? new AndErrorResponseChecker(RateLimitedResponseCheck.Instance, TransientErrorResponseCheck.Instance)
                : TransientErrorResponseCheck.Instance;
            var policy = new RetryPolicy(noWait, noWait, warning, FatalErrorResponseCheck.Instance);

            // Record.ExceptionAsync returns null on success, so error null and thrown?.GetType()
            // null compare equal.
            var thrown = await Record.ExceptionAsync(() => client.ExecuteAsync(policy, () => new RestRequest("retry")));

            Assert.Equal(error, thrown?.GetType());
            Assert.Equal(statuses.Split(',').Length, listener.Requests.Count);
            Assert.Equal(Enumerable.Range(0, retries), noWait.Retries);
            // On failure, the exception carries the status of the last answer.
            if (thrown is DorvaniaException dorvania) Assert.Equal(lastStatus, dorvania.StatusCode);
        }

        [Fact]
        public async Task TransientRetryBacksOffAndReports()
        {
            var answers = new Queue<int>(new[] { 503, 200, 502, 200 });
            using var listener = new TestHttpListener(r => (answers.Dequeue(), "{}"));
            var log = new StringWriter();
            var client = new ServiceClient(listener.BaseUri.ToString(), "RetryClient");

            // The first call gets 503 and then 200, and the second gets 502 and then 200. With a
            // retry limit of 1, each retries once and logs one line naming its resource and the
            // wait.
            var response = await client.ExecuteWithTransientAsync(() => new RestRequest("slow"), new LogWriterReporter(log), retryLimit: 1);
            // The rate-limit client also retries a transient answer that is not a rate limit.
            var limited = await client.ExecuteWithRateLimitAsync(() => new RestRequest("limited"), new LogWriterReporter(log), retryLimit: 1);

            Assert.Equal((200, 200), ((int)response.StatusCode, (int)limited.StatusCode));
            Assert.Equal(new[] { "Retrying slow waiting for 1000 milliseconds", "Retrying limited waiting for 1000 milliseconds" },
                log.ToString().Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // The backoff ignores the response (null passes). Item1 is the wait in milliseconds:
            // 1000, 1500 and 2500 for retries 0, 1 and 2.
            Assert.Equal(new[] { 1000, 1500, 2500 }, Enumerable.Range(0, 3).Select(i => RisingPrimesBackOff.Instance.Wait(null, i).Item1));
        }

        [Fact]
        public async Task CorrelationHeadersGoOnRequestsAndAsClientDefaults()
        {
            using var listener = new TestHttpListener(r => (200, "{}"));
            var client = new RestClient(listener.BaseUri);
            string parentId, childId;
            using (var parent = ActivityScope.New("parent"))
            using (var child = ActivityScope.New("child"))
            {
                (parentId, childId) = (parent.Id, child.Id);
                // The headers are taken from the scope current at this call, the child with its
                // parent, and kept as client defaults.
                client.AddCorrelationHeader();
            }

            using (ActivityScope.New("later"))
            {
                await client.ExecuteTaskAsync(new RestRequest("a"));
            }

            var sent = Assert.Single(listener.Requests).Headers;
            Assert.Equal(childId, sent[Headers.CorrelationId]);
            Assert.Equal(parentId, sent[Headers.CorrelationParentId]);
            Assert.Equal("child", sent[Headers.CorrelationName]);

            var request = new RestRequest("orders/1");
            // At request level the header uses the scope current now, and takes the resource path
            // as the correlation name. No parent id header is added here.
            request.AddCorrelationHeader();
            var headers = request.Parameters.Where(p => p.Type == ParameterType.HttpHeader).ToDictionary(p => p.Name, p => p.Value);
            Assert.Equal(ActivityScope.Current.Id, headers[Headers.CorrelationId]);
            Assert.Equal("orders/1", headers[Headers.CorrelationName]);
            Assert.False(headers.ContainsKey(Headers.CorrelationParentId));
        }
    }
}
