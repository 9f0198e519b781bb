using System;
using System.Collections.Generic;
using System.IO;

#nullable enable
namespace Dorvania.Connector.Utilities
{
    /// <summary>
    /// File system and path access behind an interface so callers can be tested without touching
    /// disk.
    /// </summary>
    public interface IPathService
    {
        /// <summary>
        /// Location of the running assembly.
        /// </summary>
        string CurrentAssembly();

        /// <summary>
        ///    Gets the current logs path
        /// </summary>
        /// <returns>current logs path</returns>
        string CurrentLogsPath();

        /// <summary>
        ///    Combines the logs path with a filePath
        /// </summary>
        /// <param name="fileInPath">filePath to combine</param>
        string CurrentLogsPath(string fileInPath);

        /// <summary>
        ///    Gets the current connector path
        /// </summary>
        /// <returns>current connector path</returns>
        string CurrentPath();

        /// <summary>
        ///    Combines a path with a filePath
        /// </summary>
        /// <param name="fileInPath">filePath to combine</param>
        string CurrentPath(string fileInPath);

        /// <summary>
        ///    Combines a path with a set of filePaths
        /// </summary>
        /// <param name="combinePaths">filePaths to combine</param>
        string CurrentPath(params string[] combinePaths);

        /// <summary>
        /// Removes a single file.
        /// </summary>
        void Delete(string filePath);

        /// <summary>
        /// Creates the directory at path.
        /// </summary>
        void CreateDirectory(string path);

        /// <summary>
        /// With recursive false a non-empty directory is expected to fail.
        /// </summary>
        void DeleteDirectory(string path, bool recursive);

        /// <summary>
        /// True when a directory exists at path.
        /// </summary>
        bool DirectoryExists(string path);

        /// <summary>
        /// Lists the entries directly inside path.
        /// </summary>
        IEnumerable<string> GetDirectoryContents(string path);

        /// <summary>
        ///    Gets directory contents with matched patterns
        /// </summary>
        /// <param name="path">
        ///    path 
        /// </param>
        /// <param name="globPatterns">
        ///    glob patterns. For example: [ {path}/**/*.js, {path}/**/bin ]
        /// </param> 
        IEnumerable<string> EnumerateFiles(string path, params string[] globPatterns);

        /// <summary>
        /// Null include or exclude means no filter on that side.
        /// </summary>
        IEnumerable<string> EnumerateFiles(string path, IEnumerable<string>? include = null, IEnumerable<string>? exclude = null);

        /// <summary>
        /// True when a file exists at path.
        /// </summary>
        bool FileExists(string path);

        /// <summary>
        /// Null clientId asks for the folder without a client part.
        /// </summary>
        string GetDorvaniaInstallFolder(Guid? clientId);

        /// <summary> Gets the file size in bytes of a file </summary>
        long? GetFileSize(string filePath);

        /// <summary>
        /// Temp locations are per client so clients do not share files.
        /// </summary>
        string GetTempDirectory(Guid clientId);

        /// <summary>
        /// Returns a temp file name scoped to the given client.
        /// </summary>
        string GetTempFileName(Guid clientId);

        /// <summary>
        /// With overwrite false an existing destination is expected to fail.
        /// </summary>
        void Move(string sourceFileName, string destFileName, bool overwrite = false);

        /// <summary>
        /// Same overwrite rule as Move.
        /// </summary>
        void Copy(string sourceFileName, string destFileName, bool overwrite = false);

        /// <summary>
        ///    Opens a stream from a filePath with a given <see cref="FileMode"/> mode
        /// </summary>
        /// <param name="filePath">file in given filePath</param>
        /// <param name="fileMode">output file mode</param>
        /// <param name="fileAccess">output file permissions</param>
        /// <param name="fileShare">output file shared permissions</param>
        /// <returns><seealso cref="Stream"/></returns>
        Stream Open(string filePath, FileMode fileMode, FileAccess fileAccess, FileShare fileShare);

        /// <summary>
        /// Reads all the text from a filePath
        /// </summary>
        /// <param name="fileName">filePath to read from</param>
        /// <returns> Text in requested file</returns>
        string ReadAllText(string fileName);

        /// <summary>
        /// An identifier per client path, for use in names.
        /// </summary>
        string UniqueClientPathId();

        /// <summary>
        /// Writes the bytes to fileName.
        /// </summary>
        void WriteAllBytes(string fileName, byte[] data);

        /// <summary>
        /// Writes the text to fileName.
        /// </summary>
        void WriteAllText(string fileName, string data);
    }
}
