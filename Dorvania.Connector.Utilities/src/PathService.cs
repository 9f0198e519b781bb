/*
 * Builds paths under the running executable's folder, its Logs subfolder, the local application
 * data folder and the temp folder, and passes file, directory and glob operations straight to
 * System.IO and FileSystemGlobbing. Every relative path goes through CombinePaths, which trims
 * segments and joins them left to right, and the executable folder is worked out once per instance
 * through two chained Lazy values. The connector type info supplies the folder names used for temp
 * directories.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorvania.Connector.Settings;
using Microsoft.Extensions.FileSystemGlobbing;

namespace Dorvania.Connector.Utilities
{
    public class PathService : IPathService
    {
        private readonly ConnectorTypeInfo _connectorTypeInfo;

        private readonly Lazy<string> _exePathLazy;
        private readonly Lazy<string> _basePath;

        public PathService(ConnectorTypeInfo connectorTypeInfo)
        {
            _connectorTypeInfo = connectorTypeInfo;
            // Both paths are resolved once per instance on first use; the executable path is the
            // program's entry assembly (under Mono the main module is the mono binary), else the
            // main module of the current process, not the location of this assembly.
            _exePathLazy = new Lazy<string>(() => Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName);
            _basePath = new Lazy<string>(() => Path.GetDirectoryName(_exePathLazy.Value));
        }

        public string CurrentAssembly()
        {
            return _exePathLazy.Value;
        }

        public string CurrentLogsPath()
        {
            // The Logs folder path is only built here; nothing on this path creates it.
            return CombinePaths(
                CurrentPath(),
                "Logs"
            );
        }

        public string CurrentLogsPath(string fileInPath)
        {
            return CombinePaths(
                CurrentLogsPath(),
                fileInPath
            );
        }

        public string CurrentPath()
        {
            return _basePath.Value;
        }

        public string CurrentPath(string fileInPath)
        {
            return CombinePaths(CurrentPath(), fileInPath);
        }

        public string CurrentPath(string[] combinePaths)
        {
            // The base folder is placed before the given segments, e.g. {"data", "x.json"} becomes
            // <base>/data/x.json.
            return CombinePaths(new[] { CurrentPath() }.Concat(combinePaths).ToArray());
        }

        [ExcludeFromCodeCoverage]
        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        [ExcludeFromCodeCoverage]
        public void Delete(string filePath)
        {
            File.Delete(filePath);
        }

        [ExcludeFromCodeCoverage]
        public void DeleteDirectory(string path, bool recursive)
        {
            Directory.Delete(path, recursive);
        }

        [ExcludeFromCodeCoverage]
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        [ExcludeFromCodeCoverage]
        public IEnumerable<string> GetDirectoryContents(string path)
        {
            // A missing folder yields an empty sequence instead of an exception; otherwise files
            // and subfolders are returned lazily, each prefixed by the given path.
            if (!Directory.Exists(path))
            {
                return Enumerable.Empty<string>();
            }

            return Directory.EnumerateFileSystemEntries(path);
        }

        public IEnumerable<string> EnumerateFiles(string path, params string[] globPatterns)
        {
            return EnumerateFiles(path, include: globPatterns.Where(x => !x.StartsWith("!")), exclude: globPatterns.Where(x => x.StartsWith("!")).Select(x => x.Substring(1)));
        }

        [ExcludeFromCodeCoverage]
        public IEnumerable<string> EnumerateFiles(string path, IEnumerable<string> include = null, IEnumerable<string> exclude = null)
        {
            Matcher matcher = new Matcher();

            // With no include patterns the single "*" matches only entries directly in path, not
            // in subfolders; exclusions are added only when given, and results come back as full
            // paths.
            if (include is object && include.Any())
            {
                matcher.AddIncludePatterns(include);
            }
            else
            {
                matcher.AddInclude("*");
            }

            if (exclude is object && exclude.Any())
            {
                matcher.AddExcludePatterns(exclude);
            }
            return matcher.GetResultsInFullPath(path);
        }

        [ExcludeFromCodeCoverage]
        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public string GetDorvaniaInstallFolder(Guid? clientId)
        {
            var basePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // A null clientId yields the shared Dorvania folder; the empty segment is dropped by
            // Path.Combine.
            return CombinePaths(basePath, "Dorvania", clientId.HasValue ? clientId.ToString() : string.Empty);
        }

        [ExcludeFromCodeCoverage]
        public long? GetFileSize(string filePath)
        {
            // A missing file gives 0 rather than null.
            return FileExists(filePath) ? new FileInfo(filePath).Length : 0;
        }

        public string GetTempDirectory(Guid clientId)
        {
            // Client folders are keyed by the connector type Key, while GetTempDirectory() below
            // uses the type Name directly under dorvania.
            return Path.Combine(Path.GetTempPath(), "dorvania", clientId.ToString(), _connectorTypeInfo.Key);
        }

        public string GetTempDirectory()
        {
            return Path.Combine(Path.GetTempPath(), "dorvania", _connectorTypeInfo.Name);
        }

        [ExcludeFromCodeCoverage]
        public string GetTempFileName(Guid clientId)
        {
            var tempPath = Path.Combine(GetTempDirectory(clientId), Guid.NewGuid().ToString() + ".tmp");
            // Only the folder is created; the .tmp file itself is left for the caller to create.
            Directory.CreateDirectory(Path.GetDirectoryName(tempPath));

            return tempPath;
        }

        [ExcludeFromCodeCoverage]
        public void Move(string sourceFileName, string destFileName, bool overwrite = false)
        {
            // Moving a file onto itself is a no-op. With overwrite and an existing target the
            // content is copied over it and the source deleted, since the two-argument File.Move
            // fails when the target exists.
            if (sourceFileName != destFileName)
            {
                if (overwrite && File.Exists(destFileName))
                {
                    File.Copy(sourceFileName, destFileName, true);
                    File.Delete(sourceFileName);
                }
                else
                {
                    File.Move(sourceFileName, destFileName);
                }
            }
        }

        [ExcludeFromCodeCoverage]
        public void Copy(string sourceFileName, string destFileName, bool overwrite = false)
        {
            File.Copy(sourceFileName, destFileName, overwrite);
        }

        [ExcludeFromCodeCoverage]
        public Stream Open(string filePath, FileMode fileMode, FileAccess fileAccess, FileShare fileShare)
        {
            return File.Open(filePath, fileMode, fileAccess, fileShare);
        }

        [ExcludeFromCodeCoverage]
        public string ReadAllText(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        [ExcludeFromCodeCoverage]
        public string UniqueClientPathId()
        {
            // Joins the last segments of the user profile path and of the executable folder, e.g.
            // a profile ending in u1 and a base folder named Connector give "u1-Connector".
            var userProfile = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            var connectorPath = new FileInfo(CurrentPath());

            return $"{userProfile.Name}-{connectorPath.Name}";
        }

        [ExcludeFromCodeCoverage]
        public void WriteAllBytes(string fileName, byte[] data)
        {
            File.WriteAllBytes(fileName, data);
        }

        [ExcludeFromCodeCoverage]
        public void WriteAllText(string fileName, string data)
        {
            File.WriteAllText(fileName, data);
        }

        private static string CombinePaths(params string[] pathComponents)
        {
            // Nulls become empty strings and every segment is trimmed before Path.Combine folds
            // them from "", e.g. ("C:\app", " Logs ") gives C:\app\Logs; a rooted later segment
            // discards everything before it.
            return pathComponents
                .Select(p => (p ?? "").Trim())
                .Aggregate("", Path.Combine);
        }
    }
}
