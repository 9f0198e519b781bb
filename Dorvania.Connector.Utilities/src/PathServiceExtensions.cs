/*
 * Shortcuts over IPathService.Open that fix mode, access and sharing: reading needs an existing
 * file, both writing variants create a missing one, writing locks others out, and read-write lets
 * other handles read and write.
 */
using System.IO;

namespace Dorvania.Connector.Utilities
{
    public static class PathServiceExtensions
    {
        public static Stream OpenRead(this IPathService @this, string filePath)
        {
            return @this.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        public static Stream OpenWrite(this IPathService @this, string filePath)
        {
            return @this.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
        }

        public static Stream OpenReadWrite(this IPathService @this, string filePath)
        {
            return @this.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        }
    }
}
