/*
 * Moves every NLog file target under a new base directory by keeping the part of its path from
 * "Logs/" onward.
 */
using System.IO;
using System.Linq;
using NLog;
using NLog.Targets;

namespace Dorvania.Connector.Installer.Hosting
{
    internal class NLogLoggingConfiguration : ILoggingConfiguration
    {
        public void UpdateLogLocation(string newBaseDir)
        {
            foreach (var target in LogManager.Configuration.AllTargets.OfType<FileTarget>())
            {
                var currentLogFilePath = target.FileName.ToString();
                // For example, "C:/app/Logs/run.log" gives "Logs/run.log", which is then combined
                // with newBaseDir.
                var relPath = currentLogFilePath.Substring(currentLogFilePath.IndexOf("/Logs/") + 1);

                target.FileName = (Path.Combine(newBaseDir, relPath));
            }
        }
    }
}
