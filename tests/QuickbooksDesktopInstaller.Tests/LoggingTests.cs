/*
 * Tests the connector logging. ConnectorLogger writes each call to an NLog file logger and to an
 * IServerLogClient. AddConnectorLogging registers hosted services that log startup assemblies and
 * unobserved task exceptions. ServerLogClient uploads queued entries in batches, with a bounded
 * queue. LoggingQbdApiEnvironment defines the non-parallel collection that every class changing
 * the QbdApi variables joins, and builds service clients while those variables are set.
 * FixedConnectorIdProvider gives a known connector id to compare against request headers.
 * CapturingServerLogClient keeps what would have been sent to the server, so tests can inspect it
 * instead of an HTTP call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Hosting;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Logging.FileLogging;
using Dorvania.Connector.Logging.ServiceLogging;
using Dorvania.Connector.Utilities;
using Dorvania.Infrastructure.Configuration;
using Dorvania.Infrastructure.ServiceClient;
using Dorvania.QuickbooksDesktop.Core;
using Dorvania.QuickbooksDesktop.Core.Clients;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using NLog.Config;
using NLog.Targets;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;
using LogLevel = Dorvania.Connector.Logging.LogLevel;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>
    /// Tests that set the process-wide <c>Service_QbdApi_*</c> variables run in this collection,
    /// which xunit runs on its own, after the parallel ones.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public sealed class LoggingQbdApiEnvironment
    {
        /// <summary>
        /// Classes join with [Collection(Name)], so this string must match exactly for them to
        /// share the non-parallel collection.
        /// </summary>
        public const string Name = "Logging: Service_QbdApi environment";

        /// <summary>
        /// Points the "QbdApi" client at <paramref name="baseUri"/> while <paramref name="build"/>
        /// runs (the client reads its settings when it is built), then restores the variables.
        /// </summary>
        public static T WithQbdApi<T>(Uri baseUri, Func<IServiceFactory, T> build)
        {
            // The variables are restored when this block ends, after build returns. Anything that
            // reads the settings later sees the earlier values.
            using (EnvironmentVariables.Service("QbdApi", baseUri, "test-secret"))
            {
                return build(new ServiceFactory(new ConfigurationProvider()));
            }
        }
    }

    internal sealed class FixedConnectorIdProvider : IConnectorIdProvider
    {
        /// <summary>
        /// One random id per instance, so request headers can be compared against Id.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();
        public Guid GetConnectorId() => Id;
    }

    internal sealed class CapturingServerLogClient : IServerLogClient
    {
        /// <summary>
        /// Entries can arrive from other threads, such as the finalizer thread raising unobserved
        /// task exceptions, hence a concurrent queue.
        /// </summary>
        public ConcurrentQueue<LogEntry> Entries { get; } = new ConcurrentQueue<LogEntry>();
        public void Log(LogEntry logEntry) => Entries.Enqueue(logEntry);
    }

    public class LoggingTests
    {
        [Fact]
        public void ConnectorLoggerWritesThroughNLogFileLoggerWithCompanyAndData()
        {
            // A unique file name keeps parallel runs apart, and the finally deletes the file.
            var file = Path.Combine(Path.GetTempPath(), "logging-" + Guid.NewGuid().ToString("N") + ".log");
            var config = new LoggingConfiguration();
            // The pipe-separated layout puts logger, level, companyId, message and data on one
            // line, so each line can be compared whole.
            var target = new FileTarget("file")
            {
                FileName = file,
                Layout = "${logger}|${level}|${event-properties:companyId}|${message}|${event-properties:data}"
            };
            config.AddRule(NLog.LogLevel.Trace, NLog.LogLevel.Fatal, target, "FileLogger");
            // A private LogFactory leaves NLog's global configuration, and any other test's
            // logging, untouched.
            var factory = new NLog.LogFactory { Configuration = config };
            try
            {
                var server = new CapturingServerLogClient();
                var logger = new ConnectorLogger<LoggingTests>(server, new NLogLocalLogger(factory.GetLogger("FileLogger")));
                var company = Guid.NewGuid();
                var other = Guid.NewGuid();
                var operation = Guid.NewGuid();

                // The anonymous object is written through its ToString, which gives "{ Answer = 42
                // }" in the data field.
                logger.ForCompany(company).LogInfo("tagged", new { Answer = 42 });
                // The company passed to the call wins over the one from ForCompany, so the line
                // expects `other`.
                logger.ForCompany(company).LogWarn(other, "own company kept");
                // ForOperation sets no company, so the file shows Guid.Empty in that field.
                logger.ForOperation(operation).LogError("untagged");
                // Flushing and then shutting down writes and closes the file before it is read.
                factory.Flush();
                factory.Shutdown();

                var lines = File.ReadAllLines(file);
                Assert.Equal(new[]
                {
                    $"{typeof(LoggingTests).FullName}|Info|{company}|tagged|{{ Answer = 42 }}",
                    $"{typeof(LoggingTests).FullName}|Warn|{other}|own company kept|",
                    $"{typeof(LoggingTests).FullName}|Error|{Guid.Empty}|untagged|",
                }, lines);
                var entries = server.Entries.ToArray();
                Assert.Equal(3, entries.Length);
                // Only the entry from ForOperation carries an OperationId. The company-scoped ones
                // leave it null.
                Assert.Equal(operation, entries[2].OperationId);
                Assert.Null(entries[0].OperationId);
            }
            finally
            {
                factory.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public async Task AddConnectorLoggingLogsStartupAssembliesAndUnhandledExceptions()
        {
            var server = new CapturingServerLogClient();
            using var provider = new ServiceCollection()
                .AddSingleton<IServerLogClient>(server)
                .AddConnectorLogging()
                .BuildServiceProvider();
            var services = provider.GetServices<IHostedService>().ToList();
            // Exactly two hosted services are expected from AddConnectorLogging.
            Assert.Equal(2, services.Count);

            foreach (var service in services) await service.StartAsync(CancellationToken.None);
            try
            {
                // Single also checks that starting the services logged the assembly list exactly
                // once.
                var startup = server.Entries.Single(e => e.Message.StartsWith("Using the following SDK assembly versions:"));
                Assert.Equal(LogLevel.Info, startup.LogLevel);
                Assert.Contains("'Dorvania.Connector.Logging' = v", startup.Message);
                Assert.Contains("'Dorvania.Connector.Hosting' = v", startup.Message);
                // Names are quoted, so "'Dorvania.Connector' = v" cannot match the longer names
                // above. This shows that assembly is not listed.
                Assert.DoesNotContain("'Dorvania.Connector' = v", startup.Message);

                // The random marker picks out this test's exception among any others the handler
                // logs.
                var marker = "unobserved " + Guid.NewGuid();
                LogEntry logged = null;
                // At most 50 passes, with a 20 ms sleep after each miss. The faulted task is left
                // only on the first pass, and later passes just collect again.
                for (var i = 0; i < 50 && logged == null; i++)
                {
                    if (i == 0) LeaveFaultedTask(marker);
                    // The unobserved exception is raised when the faulted task is finalized, so
                    // collecting and waiting for finalizers is what brings it out.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // The marker may sit in an inner exception, for example inside an
                    // AggregateException, so the whole chain is searched.
                    logged = server.Entries.FirstOrDefault(e => Chain(e.Exception).Any(x => x.Message?.Contains(marker) == true));
                    if (logged == null) Thread.Sleep(20);
                }

                Assert.NotNull(logged);
                Assert.Equal(LogLevel.Error, logged.LogLevel);
                Assert.Equal("Unhandled TPL exception.", logged.Message);
            }
            finally
            {
                // Stopping the services in the finally means they are stopped even when an
                // assertion fails.
                foreach (var service in services) await service.StopAsync(CancellationToken.None);
            }
        }

        /// <summary>
        /// Yields the wrapper and then each InnerException in turn. A null wrapper yields nothing.
        /// </summary>
        private static IEnumerable<ExceptionWrapper> Chain(ExceptionWrapper wrapper)
        {
            for (; wrapper != null; wrapper = wrapper.InnerException) yield return wrapper;
        }

        /// <summary>
        /// NoInlining keeps the task local to this frame, so once the method returns nothing holds
        /// it and it can be finalized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LeaveFaultedTask(string marker)
        {
            var task = Task.Run(() => throw new InvalidOperationException(marker));
            // Waits without observing the exception, so it reaches TaskScheduler.UnobservedTaskException.
            while (!task.IsCompleted) Thread.Sleep(1);
        }
    }

    [Collection(LoggingQbdApiEnvironment.Name)]
    public class LoggingServerUploadTests
    {
        [Fact]
        public void ServerLogClientPostsQueuedEntriesInBatchesAndDropsOldestWhenFull()
        {
            // Holds the listener on the request carrying "first" until the test has queued the
            // overflow.
            using var release = new ManualResetEventSlim(false);
            using var listener = new TestHttpListener(r =>
            {
                // While this request waits, the client's sender is stuck on "first" and cannot
                // take anything more from the queue.
                if (r.Body.Contains("\"first\"")) release.Wait(TimeSpan.FromSeconds(30));
                return (200, "");
            });
            var ids = new FixedConnectorIdProvider();
            var client = LoggingQbdApiEnvironment.WithQbdApi(listener.BaseUri, f =>
                new ServerLogClient(f, new ManifestService(), ids, new ProcessManager(), ConnectorClient.Installer));
            try
            {
                Assert.Equal(1000, client.Capacity);
                // A small batch size makes the 1000 queued entries span many requests, so batching
                // is exercised.
                client.BatchSize = 7;
                var company = Guid.NewGuid();

                client.Log(new LogEntry { LogLevel = LogLevel.Warning, CompanyId = company, Message = "first" });
                // Waiting for the first request means "first" has already left the queue before
                // the flood starts.
                Assert.True(SpinWait.SpinUntil(() => listener.Requests.Count == 1, TimeSpan.FromSeconds(20)));
                // The consumer is stuck on "first": 1005 more entries overflow the 1000-entry queue.
                for (var i = 0; i < 1005; i++) client.Log(new LogEntry { LogLevel = LogLevel.Info, Message = "m" + i });
                release.Set();

                // One "first" plus the 1000 entries the queue can hold makes 1001 entries in
                // total.
                Assert.True(SpinWait.SpinUntil(() => listener.Requests.Sum(r => JArray.Parse(r.Body).Count) >= 1001, TimeSpan.FromSeconds(60)));
                var requests = listener.Requests.ToList();
                Assert.All(requests, r =>
                {
                    Assert.Equal("POST", r.Method);
                    Assert.Equal("/log", r.PathAndQuery);
                    Assert.Equal("Installer", r.Headers["x-dorvania-log-exe"]);
                    Assert.Equal(ids.Id.ToString(), r.Headers["x-dorvania-connector-id"]);
                    Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().Id.ToString(), r.Headers["x-dorvania-log-pid"]);
                    Assert.Equal(new ManifestService().Version.ToString(), r.Headers["X-QuickbooksConnector-Version"]);
                    // The Basic header carries only the shared secret, base64-encoded, with no
                    // user name.
                    Assert.Equal("Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("test-secret")), r.Headers["Authorization"]);
                    Assert.InRange(JArray.Parse(r.Body).Count, 1, 7);
                });

                var sent = requests.SelectMany(r => JArray.Parse(r.Body)).ToList();
                // 1005 entries, m0 to m1004, go into 1000 slots, so the oldest five (m0 to m4) are
                // dropped. What follows "first" is m5 to m1004, in order.
                Assert.Equal(new[] { "first" }.Concat(Enumerable.Range(5, 1000).Select(i => "m" + i)),
                    sent.Select(e => (string)e["message"]));
                Assert.Equal(company, (Guid)sent[0]["companyId"]);
                Assert.Equal("Warning", (string)sent[0]["logLevel"]);
            }
            finally
            {
                // Setting the event again here keeps a failed assertion from leaving the listener
                // blocked while the client is disposed.
                release.Set();
                client.Dispose();
            }
        }
    }
}
