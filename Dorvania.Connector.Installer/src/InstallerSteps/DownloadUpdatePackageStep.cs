/*
 * Downloads the update package from the URI supplied by the installer config into the install
 * directory, reporting byte progress while it streams. ExecuteAsync validates the install
 * directory and the URI. DownloadFile then fetches the response with a ten-minute timeout,
 * replaces any existing file, and runs the copy alongside ReportDownloadProgress, which polls the
 * file stream position. A cleanup action that deletes the package is registered on the context
 * only after the download finishes, and deletion failures are only logged.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Services;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using Dorvania.Connector.Utilities.ProgressReporting;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Step that queries the specified host for of the most recent version of the Connector package for the client,
    /// and downloads it to the install directory.
    /// </summary>
    public class DownloadUpdatePackageStep : AbstractInstallerStep, IProgressReportingInstallerStep
    {
        private readonly ILogger<DownloadUpdatePackageStep> _logger;
        private readonly IInstallerHttpService _http;
        private readonly IPathService _pathService;
        private readonly IInstallerConfig _options;

        public DownloadUpdatePackageStep(ILogger<DownloadUpdatePackageStep> logger, IInstallerHttpService httpService, IPathService pathService, IInstallerConfig options)
        {
            _logger = logger;
            _http = httpService;
            _pathService = pathService;
            _options = options;
        }

        public override string Description => "Downloading update package...";

        public override (string, string) DescribeException(Exception ex) => ("Unable to download additional files", "Please ensure that you are connected to the internet and try again.");

        /// <inheritdoc/>
        public override Task ExecuteAsync(InstallContext context)
        {
            // Callers without a tracker get a fresh ProgressTracker with a null logger. Progress
            // updates go nowhere visible, but the same download path runs.
            return ExecuteAsync(context, new ProgressTracker(new NullLogger<IProgressTracker>()));
        }

        /// <inheritdoc/>
        public async Task ExecuteAsync(InstallContext context, IProgressTracker stepProgress)
        {
            var installDir = context.InstallDirectoryPath;

            // The URI is fetched before the install directory is validated, so the config lookup
            // runs even when the step is about to throw.
            var updatePackageUri = await _options.GetUpdatePackageUri();

            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(installDir, nameof(InstallContext.InstallDirectoryPath));
            ThrowHelpers.ThrowIfArgumentNull(ref updatePackageUri, nameof(IInstallerConfig.GetUpdatePackageUri));

            var updateFile = Path.Combine(installDir, _options.UpdatePackagePath);
            await DownloadFile(updatePackageUri.AbsoluteUri, updateFile, stepProgress);

            // This is registered only after a successful download. If DownloadFile throws, no
            // cleanup is queued for this file.
            context.AddCleanupAction(() => SafeDelete(updateFile));
        }

        private void SafeDelete(string updateFile)
        {
            try
            {
                _pathService.Delete(updateFile);
            }
            catch (Exception e)
            {
                _logger.LogWarning("Failed to delete update file", e);
            }
        }

        private async Task DownloadFile(string uri, string filePath, IProgressTracker stepProgress)
        {
            try
            {
                var response = await _http.GetAsync(uri, TimeSpan.FromMinutes(10));
                // A non-success status throws HttpRequestException here, which the catch below
                // logs and rethrows so the step fails. Other exception types pass through without
                // that log entry.
                response.EnsureSuccessStatusCode();
                // Any existing file at the target path is removed before the new one is opened for
                // writing.
                _pathService.Delete(filePath);
                await Task.Delay(500);

                using Stream fileStream = _pathService.OpenWrite(filePath);
                Task copyResponseToFile = Task.Run(() => response.Content.CopyToAsync(fileStream));

                // Progress polling runs at the same time as the copy and watches
                // copyResponseToFile to know when to stop. WhenAll then passes any copy exception
                // on to the caller.
                Task reportProgress = ReportDownloadProgress(stepProgress, fileStream, copyResponseToFile, response.Content.Headers.ContentLength);

                await Task.WhenAll(copyResponseToFile, reportProgress);
            }
            catch (HttpRequestException e)
            {
                _logger.LogError($"Failed to download file from {uri}", e);
                throw;
            }
        }

        private async Task ReportDownloadProgress(IProgressTracker stepProgress, Stream fileStream, Task copyTask, long? contentLength)
        {
            try
            {
                // Report download progress
                if (contentLength is long total && total > 0)
                {
                    // This is reached only with a positive Content-Length; otherwise the method
                    // returns at once and the bar does not move. For a 1,000,000-byte package the
                    // range is 0 to 1,000,000, and a position of 250,000 shows a quarter done.
                    stepProgress.Initialise(0, total);

                    while (!copyTask.IsCompleted)
                    {
                        // The loop samples the written position every 100 ms until the copy task
                        // completes, so the bar lags the copy by up to that interval.
                        await Task.Delay(TimeSpan.FromSeconds(0.1));
                        stepProgress.SetProgress(fileStream.Position);
                    }
                }
            }
            catch (Exception e)
            {
                // Progress errors are logged and swallowed so they never fail the download itself.
                _logger.LogWarning("Error reporting status of download operation. Progress bar will appear frozen.", e);
            }
        }
    }
}
