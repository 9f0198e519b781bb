/*
 * One subscribed service with a name, domain and status, all free-form strings.
 */
namespace Dorvania.QuickbooksDesktop.Contract
{
    public class QbdSubscribedService
    {
        public string Name { get; set; }
        public string Domain { get; set; }
        public string ServiceStatus { get; set; }
    }
}
