/*
 * Holds fixed names used across the connector for the installers, the connector itself, an older
 * registry entry, the settings file and its migration backup, the update archive and the display
 * text, plus the list of region codes.
 */
using System.Collections.Generic;

namespace Dorvania.QuickbooksDesktop.Core
{
    public static class QuickbooksDesktopConstants
    {
        public const string ArchivedInstallerName = "ArchivedQuickbooksDesktopInstaller";
        public const string ConnectorName = "QuickbooksDesktopConnector";
        public const string InstallerName = "QuickbooksDesktopInstaller";
        public const string NewInstallerName = "NewQuickbooksDesktopInstaller";
        public const string OldRegistryName = "DorvaniaQuickbooks";
        public const string SettingsBackupFileName = "settings_migrationbackup.json";
        public const string SettingsFileName = "settings.json";
        public const string UninstallerName = "QuickbooksDesktopUninstaller";
        public const string UpdateFileName = "update.zip";
        public const string ProductName = "QuickBooks Connector";
        public const string PlatformName = "QuickBooks";

        /// <summary>
        /// Lists the same three codes that RegionHelper.GetRegion accepts, with the default first.
        /// </summary>
        public static List<string> Regions { get; } = new List<string> { RegionHelper.Default, "US", "CA" };
    }
}
