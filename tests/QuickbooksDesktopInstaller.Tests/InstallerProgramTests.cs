/*
 * Tests how the installer starts. It checks how Program.ConfigureHostBuilder turns each verb into
 * a host with an ordered step list and a hosted runner, and how InstallerArgs.Parse reads
 * positional or named arguments and rejects bad ones. It also checks how an install and an update
 * behave against a backend. The host tests hold the QbdApi service variables in a `using` for as
 * long as the host is built and run. The update test instead runs the built program in a process
 * of its own through ProgramRun.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using Dorvania.Connector.Installer;
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.InstallerSteps;
using Dorvania.QuickbooksDesktop.Installer;
using Dorvania.QuickbooksDesktop.Installer.AdditionalSteps;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using QuickbooksDesktopInstaller.Tests.Support;
using Xunit;

namespace QuickbooksDesktopInstaller.Tests
{
    /// <summary>
    /// Joins the collection that xunit runs one test at a time, because the Service_QbdApi
    /// variables set here are process-wide.
    /// </summary>
    [Collection(LoggingQbdApiEnvironment.Name)]
    public class InstallerProgramTests
    {
        /// <summary>
        /// Each row gives a verb, the step that must open its sequence and the type name of the
        /// hosted service expected to run it.
        /// </summary>
        [Theory]
        [InlineData("install", typeof(ValidateLicenseStep), "GuiDispatcher")]
        [InlineData("update", typeof(PopulateClientDetailsStep), "UpdateRunnerService")]
        public void HostOfEachVerbResolvesTheConfiguredSequenceInOrder(string verb, Type firstStep, string runner)
        {
            // The client reads its settings while the host is built, so the variables must be set
            // before ConfigureHostBuilder and stay set until Build has returned.
            using var env = EnvironmentVariables.Service("QbdApi", new Uri("http://127.0.0.1:9/"));
            // The ConfigureServices callback assigns this during Build. That lets the test inspect
            // registrations without starting any hosted service.
            IServiceCollection services = null!;
            // The random GUID after the verb is the positional client id.
            using var host = Program.ConfigureHostBuilder(InstallerArgs.Parse(new[] { verb, Guid.NewGuid().ToString() }), new HostBuilder())
                .ConfigureServices(s => services = s).Build();

            var steps = host.Services.GetRequiredService<IInstallerConfig>().InstallSteps.ToList();

            Assert.Equal(firstStep, steps[0]);
            // IndexOf returns -1 for an absent step. If ExtractUpdatePackageStep were missing,
            // this would then expect the framework check at index 0, so each pair is checked for
            // adjacency, not only for presence.
            Assert.Equal(steps.IndexOf(typeof(ExtractUpdatePackageStep)) + 1, steps.IndexOf(typeof(ValidateDotNetFrameworkMinimumVersionStep)));
            Assert.Equal(steps.IndexOf(typeof(ValidateDotNetFrameworkMinimumVersionStep)) + 1, steps.IndexOf(typeof(InstallQbdSdkStep)));
            Assert.Equal(steps.IndexOf(typeof(MigrateExistingSettingsStep)) - 1, steps.IndexOf(typeof(MigrateOldRegKeyStep)));
            // Resolving the sequence shows that all its dependencies can be built from the
            // container.
            Assert.NotNull(host.Services.GetRequiredService<IInstallSequence>());
            // Registered only: WPF, which GuiDispatcher runs, does not load under Mono.
            Assert.Contains(services, d => d.ServiceType == typeof(IHostedService) && d.ImplementationType?.Name == runner);
        }

        [Fact]
        public async Task InstallStopsAtTheRefusedLicenceAndInstallsNothing()
        {
            // A fresh company id that BackendStandIn does not know, so its company lookup is
            // expected to answer 404.
            var companyId = Guid.NewGuid();
            using var run = new ProgramRun();
            using var backend = new BackendStandIn(run.Root, Guid.NewGuid());
            using var env = EnvironmentVariables.Service("QbdApi", backend.BaseUri, BackendStandIn.Secret);
            using var host = Program.ConfigureHostBuilder(InstallerArgs.Parse(new[] { "install" }), new HostBuilder()).Build();
            var tracker = host.Services.GetRequiredService<IProgressTrackerFactory>().Create();
            var statuses = new List<string>();
            (string Title, string Message, Exception Exception)? error = null;
            // Every status is recorded, but `??=` keeps only the first error, so a later failure
            // cannot hide the licence error.
            tracker.ProgressChanged += (_, e) =>
            {
                statuses.Add(e!.Status);
                error ??= e.Error;
            };

            await host.Services.GetRequiredService<IInstallSequence>().ExecuteInstall(companyId, tracker, new NullDialogService());

            Assert.Equal("Failed to validate license key", error?.Title);
            // The 404 on the company lookup, no request for the update package and no
            // install-directory status together show the sequence stopped at the licence step.
            Assert.Contains(backend.Requests, r => r.Contains($"GET /company/{companyId} -> 404"));
            Assert.DoesNotContain(backend.Requests, r => r.Contains("GET /connector/update-package-uri"));
            Assert.DoesNotContain("Creating install directory...", statuses);
        }

        [Fact]
        public void ArgumentsArePositionalOrNamed()
        {
            var client = Guid.NewGuid();
            var connector = Guid.NewGuid();

            // "UPDATE" in capitals still parses as Update. The named form gives no verb and is
            // expected to default to Install, with its flags accepted in either order.
            var positional = InstallerArgs.Parse(new[] { "UPDATE", client.ToString(), connector.ToString() });
            var named = InstallerArgs.Parse(new[] { "--connector", connector.ToString(), "--client", client.ToString() });

            Assert.Equal((InstallerVerb.Update, client, connector), (positional.Verb, positional.ClientId, positional.ConnectorId));
            Assert.Equal((InstallerVerb.Install, client, connector), (named.Verb, named.ClientId, named.ConnectorId));
        }

        [Fact]
        public void UpdateTakesTheClientIdFromTheInstallersOwnPath()
        {
            var clientId = Guid.NewGuid();
            using var backend = new TestHttpListener(_ => (404, ""));
            // ProgramRun is given the name "QBD-" plus the client id. The update below passes no
            // client id, so that name is its only source.
            using var run = new ProgramRun("QBD-" + clientId);

            var output = run.Run(new Dictionary<string, string>
            {
                ["Service_QbdApi_BaseUri"] = backend.BaseUri.ToString(),
                ["Service_QbdApi_SharedSecret"] = "s3cret"
            }, "update");

            // Every backend request answers 404. The client lookup must still have been made with
            // the id from the name, and the failure must leave no install folder. The output is
            // the failure message, so a failing run shows what the program printed.
            Assert.True(backend.Requests.Any(r => r.Method == "GET" && r.PathAndQuery == $"/clients/{clientId}"), output);
            Assert.False(Directory.Exists(run.InstallFolder(clientId)), output);
        }

        /// <summary>
        /// Each row gives the expected exception type, then the message or null to skip the message
        /// check, then the arguments. The FormatException row comes from the unparsable client
        /// GUID.
        /// </summary>
        [Theory]
        [InlineData(typeof(InvalidOperationException), "Unrecognised argument given to installer: 'upgrade'. Expected 'update' or 'install'.", "upgrade")]
        [InlineData(typeof(InvalidOperationException), "Unrecognised named argument: '--company'", "install", "--company", "x")]
        [InlineData(typeof(FormatException), null, "update", "--client", "not-a-guid")]
        [InlineData(typeof(InvalidOperationException), "Unrecognised positional argument: 'extra'", "update", "00000000-0000-0000-0000-000000000001", "00000000-0000-0000-0000-000000000002", "extra")]
        public void BadArgumentsStopBeforeAnyStep(Type exceptionType, string? message, params string[] args)
        {
            var ex = Assert.Throws(exceptionType, () => InstallerArgs.Parse(args));

            if (message != null)
            {
                Assert.Equal(message, ex.Message);
            }
        }
    }
}
