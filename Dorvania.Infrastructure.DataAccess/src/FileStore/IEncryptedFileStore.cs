namespace Dorvania.Infrastructure.DataAccess.FileStore
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Uploads and reads take the encryption key, while delete, list and info work without one.
    /// </summary>
    public interface IEncryptedFileStore
    {
        Task DeleteAsync(string reference, CancellationToken cancellationToken = default);

        Task<IEnumerable<FileInfo>> ListAsync(CancellationToken cancellationToken = default);

        Task<FileInfo> GetBlobFileInfo(string blobName);

        /// <summary>
        /// Upload a stream
        /// </summary>
        Task UploadAsync(Guid encryptionKey, string reference, Stream data, CancellationToken cancellationToken = default);

        /// <summary>
        /// The same key used for upload must be given to read the data back.
        /// </summary>
        Task<Stream> OpenStreamReadAsync(Guid encryptionKey, string blobName);

        /// <summary>
        /// Download data.
        /// </summary>
        /// <param name="stream">valid stream to write out to e.g. a file stream</param>
        Task DownloadToStreamAsync(Guid encryptionKey, string reference, Stream stream, CancellationToken cancellationToken = default);
    }
}
