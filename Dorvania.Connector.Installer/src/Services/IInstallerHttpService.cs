/*
 * Contract for an asynchronous HTTP GET to a string URI with a timeout given per call.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dorvania.Connector.Installer.Services
{
    public interface IInstallerHttpService
    {
        Task<HttpResponseMessage> GetAsync(string uri, TimeSpan timeout);
    }
}
