namespace Dorvania.Infrastructure.DataAccess.FileStore
{
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IFileStore
    {
        Task DeleteAsync(string reference, CancellationToken cancellationToken = default);

        /// <summary>
        ///  Download file.
        /// </summary>
        /// <returns>Returns the local file path.</returns>
        Task<string> DownloadAsync(string reference, CancellationToken cancellationToken = default);

        /// <summary>
        /// Download data.
        /// </summary>
        /// <param name="stream">valid stream to write out to e.g. a file stream</param>
        Task DownloadToStreamAsync(string reference, Stream stream, CancellationToken cancellationToken = default);

        /// <summary>
        /// List files in store.
        /// </summary>
        Task<IEnumerable<FileInfo>> ListAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Lists only files whose names start with the given prefix.
        /// </summary>
        Task<IEnumerable<FileInfo>> ListAsync(string prefix, CancellationToken cancellationToken = default);

        /// <summary>
        /// Upload a stream
        /// </summary>
        Task UploadAsync(string reference, Stream data, CancellationToken cancellationToken = default);
        /// <summary>
        /// Upload a string
        /// </summary>
        Task UploadAsync(string reference, string data, CancellationToken cancellationToken = default);

        /// <summary>
        /// The caller owns the returned stream and must dispose it.
        /// </summary>
        Task<Stream> OpenStreamReadAsync(string blobName);

        /// <summary>
        /// Takes a blob name, the same value other members call reference.
        /// </summary>
        Task<FileInfo> GetBlobFileInfo(string blobName);
    }
}
