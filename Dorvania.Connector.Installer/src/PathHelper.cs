using System;
using System.IO;

namespace Dorvania.Connector.Installer
{
    /// <summary>
    /// Path.GetRelativePath is missing from .NET Framework; the steps only ask it for files under
    /// the given folder.
    /// </summary>
    internal static class PathHelper
    {
        public static string GetRelativePath(string relativeTo, string path)
        {
            var folder = Path.GetFullPath(relativeTo).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? fullPath.Substring(folder.Length) : fullPath;
        }
    }
}
