/*
 * Sends queued log entries to a subclass in groups, so several entries go out per write. This
 * override is the consumer loop that the base class starts on its background task. It waits for
 * data, then keeps pulling up to BatchSize entries through ReadBatch and hands each list to
 * WriteBatch.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Dorvania.Connector.Logging.ServerClient
{
    public abstract class BatchingServerLogClient : ServerLogClientBase
    {
        protected static readonly int DefaultBatchSize = 20;

        private int _batchSize = DefaultBatchSize;

        protected BatchingServerLogClient() {}

        protected BatchingServerLogClient(int batchSize, int capacity) : base(capacity)
        {
            _batchSize = batchSize;
        }

        public int BatchSize
        {
            get => _batchSize;
            // Clamps the value into 1..Capacity. With Capacity 1000, setting 5000 gives 1000 and
            // setting 0 gives 1.
            set => _batchSize = Math.Max(1, Math.Min(value, Capacity));
        }

        protected sealed override async Task ReadLogChannel(ChannelReader<LogEntry> reader, CancellationToken token)
        {
            while (await reader.WaitToReadAsync(token).ConfigureAwait(false))
            {
                // Drains whatever is queued, and BatchSize is read again for each batch. With 45
                // entries queued and BatchSize 20, batches of 20, 20 and 5 are written, then the
                // outer loop waits for more.
                while (ReadBatch(in reader, BatchSize, out var batch))
                {
                    try
                    {
                        await WriteBatch(batch).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // A failed write goes to HandleError and its entries are not retried,
                        // while later batches still go out.
                        HandleError(ex);
                    }
                }
            }
        }

        protected abstract Task WriteBatch(List<LogEntry> batch);

        private static bool ReadBatch(in ChannelReader<LogEntry> rdr, in int batchSize, out List<LogEntry> batch)
        {
            batch = new List<LogEntry>(batchSize);
            while (batch.Count < batchSize && rdr.TryRead(out var log))
            {
                batch.Add(log);
            }

            // Returns false once nothing could be read, which ends the inner loop.
            return batch.Count > 0;
        }
    }
}
