/*
 * Passes queued log entries to a subclass one at a time through WriteLog, as the consumer loop
 * that the base class runs on its background task.
 */
using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Dorvania.Connector.Logging.ServerClient
{
    public abstract class ServerLogClient : ServerLogClientBase
    {
        protected ServerLogClient() { }

        protected ServerLogClient(int capacity) :  base(capacity) { }

        protected sealed override async Task ReadLogChannel(ChannelReader<LogEntry> reader, CancellationToken token)
        {
            // Returns false once the writer is completed and the channel is empty, which ends the
            // consumer.
            while (await reader.WaitToReadAsync(token).ConfigureAwait(false))
            {
                while (reader.TryRead(out var log))
                {
                    try
                    {
                        await WriteLog(log).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // An exception from one entry goes to HandleError, and the loop moves on
                        // to the next entry.
                        HandleError(ex);
                    }
                }
            }
        }

        protected abstract Task WriteLog(LogEntry log);
    }
}
