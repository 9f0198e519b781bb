/*
 * Enumeration of four client kinds: Connector, Installer, Uninstaller and Test.
 */
namespace Dorvania.QuickbooksDesktop.Core
{
    public enum ConnectorClient
    {
        Connector,
        Installer,
        Uninstaller,
        Test
    }
}
