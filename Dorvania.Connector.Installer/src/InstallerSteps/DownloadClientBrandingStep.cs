/*
 * Fetches the client's optional branding images, an icon and a logo, into the install directory as
 * a best-effort installer step. ExecuteAsync reads the URLs from the client on the install context
 * and the target relative paths from the installer config, then hands each pair to
 * TryDownloadFile, icon first and logo second. Download failures are only logged, so the step
 * fails only when the install directory path is missing.
 */
using Dorvania.Connector.Installer.Builder;
using Dorvania.Connector.Installer.Services;
using Dorvania.Connector.Logging;
using Dorvania.Connector.Utilities;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.InstallerSteps
{
    /// <summary>
    /// Downloads additional files to the install directory, such as office-specific icons.
    /// </summary>
    public class DownloadClientBrandingStep : AbstractInstallerStep
    {
        private readonly ILogger<DownloadClientBrandingStep> _logger;
        private readonly IInstallerHttpService _http;
        private readonly IPathService _pathService;
        private readonly IInstallerConfig _options;

        public DownloadClientBrandingStep(ILogger<DownloadClientBrandingStep> logger, IInstallerHttpService httpService, IPathService pathService, IInstallerConfig options)
        {
            _logger = logger;
            _http = httpService;
            _pathService = pathService;
            _options = options;
        }

        public override string Description => "Downloading additional files...";

        public override (string, string) DescribeException(Exception ex) => ("Unable to download additional files", "Please ensure that you are connected to the internet and try again.");

        public override async Task ExecuteAsync(InstallContext context)
        {
            ThrowHelpers.ThrowIfArgumentNullOrWhitespace(context.InstallDirectoryPath, nameof(InstallContext.InstallDirectoryPath));

            var basePath = context.InstallDirectoryPath;
            // A null Client gives null for both URLs, which skips both downloads below.
            var iconUrl = context.Client?.IconUrl;
            var logoUrl = context.Client?.LogoUrl;

            // Each download needs both a URL from the client and a configured relative path. If
            // either is null, that file is skipped and the other one is still attempted.
            if (iconUrl != null && _options.ClientIconFilePath != null)
            {
                await TryDownloadFile(iconUrl, Path.Combine(basePath, _options.ClientIconFilePath));
            }
            if (logoUrl != null && _options.ClientLogoFilePath != null)
            {
                await TryDownloadFile(logoUrl, Path.Combine(basePath, _options.ClientLogoFilePath));
            }
        }

        private async Task TryDownloadFile(string uri, string filePath)
        {
            try
            {
                var httpResponse = await _http.GetAsync(uri);
                // The target file is opened only after a success status, so a non-success response
                // leaves any existing file at that path untouched.
                if (httpResponse.IsSuccessStatusCode)
                {
                    using var iconStream = _pathService.OpenWrite(filePath);
                    await httpResponse.Content.CopyToAsync(iconStream);
                }
                else
                {
                    _logger.Log(LogLevel.Warning, $"Failed to download client branding file from '{uri}': {httpResponse.StatusCode} {httpResponse.ReasonPhrase} - {httpResponse.RequestMessage}");
                }
            }
            catch (Exception e)
            {
                // Every exception, including network and file errors, is logged and swallowed
                // here, so a branding failure never stops the install.
                _logger.LogWarning($"Exception while downloading client branding file from '{uri}'.", e);
            }
        }
    }
}
