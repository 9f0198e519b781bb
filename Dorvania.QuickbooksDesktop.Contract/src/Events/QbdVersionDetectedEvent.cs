/*
 * Event carrying one version string; the empty constructor and public setter let it be built blank
 * and filled in later.
 */
namespace Dorvania.QuickbooksDesktop.Contract.Events
{
    public class QbdVersionDetectedEvent
    {
        public QbdVersionDetectedEvent()
        {
        }

        public QbdVersionDetectedEvent(string qbdVersion)
        {
            QbdVersion = qbdVersion;
        }

        public string QbdVersion { get; set; }
    }
}
