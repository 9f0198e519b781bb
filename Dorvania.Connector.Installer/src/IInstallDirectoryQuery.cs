/*
 * Contracts for asynchronously resolving an install directory path for a client, with
 * cancellation, and a factory creating such queries.
 */
using System.Threading;
using System.Threading.Tasks;
using Dorvania.Connector.Installer.Models;

namespace Dorvania.Connector.Installer
{
    public interface IInstallDirectoryQuery
    {
        Task<string> Execute(IInstallerClientDetails client, CancellationToken cancellationToken);
    }

    public interface IInstallDirectoryQueryFactory
    {
        IInstallDirectoryQuery Create();
    }
}
