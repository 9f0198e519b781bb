/*
 * Builds the log file path once, at construction, by taking the directory of the path from
 * IPathService.CurrentPath and appending quickbooksdesktopconnector.log.
 */
using Dorvania.Connector.Utilities;
using System.IO;

namespace Dorvania.QuickbooksDesktop.Core.Services
{
    public class LogPathProvider : ILogPathProvider
    {
        public string Path { get; }
        
        public LogPathProvider(IPathService pathService)
        {
            // For example, C:\App\run.exe gives C:\App\quickbooksdesktopconnector.log; a null
            // Directory leaves just the backslash and the file name.
            Path = new FileInfo(pathService.CurrentPath()).Directory?.FullName + @"\quickbooksdesktopconnector.log";
        }
    }
}
