/*
 * Push event for a failed publish, carrying error text, file and bucket names, and a batch number;
 * OriginatorId is a string here.
 */
using Dorvania.DataContracts.Events.Push;

namespace Dorvania.DataContracts.Events.Sage
{
    public class SageBankFeedPublishFailedEvent : PushEvent
    {
        public string ErrorMessage { get; set; }

        public string FileName { get; set; }

        public string OriginatorId { get; set; }

        public int BatchNumber { get; set; }

        public string BucketName { get; set; }
    }
}
