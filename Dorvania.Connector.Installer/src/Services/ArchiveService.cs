/*
 * Extracts a zip archive into a directory. ZipFile throws if a destination file already exists.
 */
using System.IO.Compression;

namespace Dorvania.Connector.Installer.Services
{
    public class ArchiveService : IArchiveService
    {
        public void ExtractArchiveToDirectory(string archiveFile, string destinationDirectory)
        {
            ZipFile.ExtractToDirectory(archiveFile, destinationDirectory);
        }
    }
}
