namespace Dorvania.Infrastructure.DataAccess.FileStore
{
    using System;

    /// <summary>
    /// File info
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name">name of file</param>
        /// <param name="size">size of file</param>
        /// <param name="lastModified">last modified time of file</param>
        public FileInfo(string name, long size, DateTime? lastModified = null)
        {
            Name = name;
            Size = size;
            // Null when the store supplies no modification time.
            LastModified = lastModified;
        }

        /// <summary>
        /// Name of file
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Size of file
        /// </summary>
        public long Size { get; }

        /// <summary>
        /// Last modified of blob
        /// </summary>
        public DateTime? LastModified { get; }
    }
}
