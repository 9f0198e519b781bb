/*
 * Contract for extracting an archive file's contents into a given destination directory.
 */
namespace Dorvania.Connector.Installer.Services
{
    public interface IArchiveService
    {
        void ExtractArchiveToDirectory(
            string archiveFile,
            string destinationDirectory);
    }
}
