/*
 * Records which update stage was reached, stored as the enum member's name, so
 * ConnectorUpdateStage.RenameFiles becomes "RenameFiles".
 */
namespace Dorvania.Connector.Telemetry.Events
{
    public class ConnectorUpdateProgressEvent
    {
        public ConnectorUpdateProgressEvent()
        {
        }

        public ConnectorUpdateProgressEvent(ConnectorUpdateStage stage)
        {
            Stage = stage.ToString();
        }

        public string Stage { get; set; }
    }

    public enum ConnectorUpdateStage
    {
        Download,
        RenameFiles,
        StartInstaller,
        Aborted
    }
}
