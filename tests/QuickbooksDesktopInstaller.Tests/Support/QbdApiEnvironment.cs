using System;
using System.Collections.Generic;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>
    /// Points the "QbdApi" client at a local server for the life of the object.
    /// </summary>
    internal sealed class QbdApiEnvironment : IDisposable
    {
        private readonly Dictionary<string, string?> _old = new Dictionary<string, string?>();

        public QbdApiEnvironment(Uri baseUri, string secret = "s3cret")
        {
            Set("Service_QbdApi_BaseUri", baseUri.ToString());
            Set("Service_QbdApi_SharedSecret", secret);
        }

        private void Set(string name, string value)
        {
            _old[name] = Environment.GetEnvironmentVariable(name);
            Environment.SetEnvironmentVariable(name, value);
        }

        public void Dispose()
        {
            foreach (var pair in _old)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
        }
    }
}
