/*
 * Thin wrapper over an HttpClient GET with a per-call timeout, plus an extension method that
 * applies a default timeout of 100 seconds.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.Services
{
    internal class InstallerHttpService : IInstallerHttpService
    {
        private readonly HttpClient _client;

        public InstallerHttpService(HttpClient client)
        {
            _client = client;
        }

        public async Task<HttpResponseMessage> GetAsync(string uri, TimeSpan timeout)
        {
            // The token source cancels itself once the timeout passes, so a slow request ends with
            // a cancellation exception instead of continuing to wait.
            return await _client.GetAsync(uri, new CancellationTokenSource(timeout).Token);
        }
    }

    internal static class InstallerHttpServiceExtensions
    {
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);
        public static Task<HttpResponseMessage> GetAsync(this IInstallerHttpService source, string uri) =>
            source.GetAsync(uri, DefaultTimeout);
    }
}
