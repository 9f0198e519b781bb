using System;
using System.Collections.Generic;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>Sets environment variables for one test and restores them on dispose.</summary>
    public sealed class EnvironmentVariables : IDisposable
    {
        private readonly Dictionary<string, string?> _saved = new Dictionary<string, string?>();

        /// <summary>Points the service client named <paramref name="service"/> at a local server.</summary>
        public static EnvironmentVariables Service(string service, Uri baseUri, string secret = "s3cret") => new EnvironmentVariables()
            .Set($"Service_{service}_BaseUri", baseUri.ToString())
            .Set($"Service_{service}_SharedSecret", secret);

        public EnvironmentVariables Set(string name, string value)
        {
            if (!_saved.ContainsKey(name)) _saved[name] = Environment.GetEnvironmentVariable(name);
            Environment.SetEnvironmentVariable(name, value);
            return this;
        }

        public void Dispose()
        {
            foreach (var pair in _saved) Environment.SetEnvironmentVariable(pair.Key, pair.Value);
        }
    }
}
