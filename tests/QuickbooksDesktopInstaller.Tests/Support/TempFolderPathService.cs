/*
 * Gives the path-service interface a private temp folder, so that code needing one can read and
 * write real files without touching the user's folders. Every CurrentPath overload resolves
 * against that folder. The file-existence, read, write and open members pass their paths straight
 * to System.IO. Every other member throws NotSupportedException, so a test that reaches one fails
 * at once instead of touching the real install layout. Dispose deletes the folder with everything
 * in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorvania.Connector.Utilities;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>File access in a temp folder; CurrentPath is that folder.</summary>
    public sealed class TempFolderPathService : IPathService, IDisposable
    {
        /// <summary>
        /// A new GUID-named folder is created for each instance when it is constructed, so tests
        /// running in parallel never share files.
        /// </summary>
        public readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "paths-" + Guid.NewGuid())).FullName;
        public string CurrentPath() => Root;
        /// <summary>
        /// The result is not checked to lie under Root: a rooted fileInPath makes Path.Combine
        /// return it unchanged.
        /// </summary>
        public string CurrentPath(string fileInPath) => Path.Combine(Root, fileInPath);
        /// <summary>
        /// Root is put first so the parts are joined beneath it, e.g. CurrentPath("a", "b") gives
        /// Root/a/b; with no parts the result is Root itself.
        /// </summary>
        public string CurrentPath(params string[] combinePaths) => Path.Combine(new[] { Root }.Concat(combinePaths).ToArray());
        /// <summary>
        /// These members take full paths, usually ones built with CurrentPath; a relative path
        /// would resolve against the process's working directory, not Root.
        /// </summary>
        public bool FileExists(string path) => File.Exists(path);
        public string ReadAllText(string fileName) => File.ReadAllText(fileName);
        public void WriteAllText(string fileName, string data) => File.WriteAllText(fileName, data);
        public Stream Open(string filePath, FileMode fileMode, FileAccess fileAccess, FileShare fileShare) => File.Open(filePath, fileMode, fileAccess, fileShare);
        /// <summary>
        /// The delete is recursive, so anything the code under test wrote into the folder goes with
        /// it.
        /// </summary>
        public void Dispose() => Directory.Delete(Root, true);
        /// <summary>
        /// From here on, every member throws NotSupportedException.
        /// </summary>
        public string CurrentAssembly() => throw new NotSupportedException();
        public string CurrentLogsPath() => throw new NotSupportedException();
        public string CurrentLogsPath(string fileInPath) => throw new NotSupportedException();
        public void Delete(string filePath) => throw new NotSupportedException();
        public void CreateDirectory(string path) => throw new NotSupportedException();
        public void DeleteDirectory(string path, bool recursive) => throw new NotSupportedException();
        public bool DirectoryExists(string path) => throw new NotSupportedException();
        public IEnumerable<string> GetDirectoryContents(string path) => throw new NotSupportedException();
        public IEnumerable<string> EnumerateFiles(string path, params string[] globPatterns) => throw new NotSupportedException();
        public IEnumerable<string> EnumerateFiles(string path, IEnumerable<string> include = null, IEnumerable<string> exclude = null) => throw new NotSupportedException();
        public string GetDorvaniaInstallFolder(Guid? clientId) => throw new NotSupportedException();
        public long? GetFileSize(string filePath) => throw new NotSupportedException();
        public string GetTempDirectory(Guid clientId) => throw new NotSupportedException();
        public string GetTempFileName(Guid clientId) => throw new NotSupportedException();
        public void Move(string sourceFileName, string destFileName, bool overwrite = false) => throw new NotSupportedException();
        public void Copy(string sourceFileName, string destFileName, bool overwrite = false) => throw new NotSupportedException();
        public string UniqueClientPathId() => throw new NotSupportedException();
        public void WriteAllBytes(string fileName, byte[] data) => throw new NotSupportedException();
    }
}
