/*
 * Queues log entries from any thread into a bounded channel and hands them to one background
 * consumer, which subclasses supply as ReadLogChannel. Log only enqueues. The consumer task,
 * started in the constructor, drains the channel until Dispose completes the writer. An integer
 * state moves from not disposed to disposing to disposed, so Log rejects calls once disposal has
 * begun and the cleanup runs once.
 */
using System;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Dorvania.Connector.Logging.ServiceLogging;

namespace Dorvania.Connector.Logging.ServerClient
{
    public abstract class ServerLogClientBase : IServerLogClient, ILogger, IDisposable
    {
        private const int NOT_DISPOSED = 0;
        private const int DISPOSING = 1;
        private const int DISPOSED = 2;

        private readonly CancellationTokenSource _cancelSource = new CancellationTokenSource();
        private readonly Channel<LogEntry> _logChannel;
        private readonly Task _consumerTask;
        private int _disposingState;

        public int Capacity { get; }

        protected ServerLogClientBase() : this(1000) { }


        protected ServerLogClientBase(int capacity)
        {
            // When the channel is full, DropOldest discards the oldest queued entry, so writers
            // never wait. SingleReader matches the one consumer task, while many threads may call
            // Log.
            var options = new BoundedChannelOptions(capacity)
            {
                AllowSynchronousContinuations = true,
                SingleReader = true,
                SingleWriter = false,
                FullMode = BoundedChannelFullMode.DropOldest
            };

            _logChannel = Channel.CreateBounded<LogEntry>(options);
            Capacity = capacity;

            // Starts the ReadLogChannel override at once; it runs until the channel is completed
            // and drained.
            _consumerTask = Task.Run(() => ReadLogChannel(_logChannel.Reader, _cancelSource.Token), _cancelSource.Token);
        }


        public virtual void Log(LogEntry logEntry)
        {
            // Compare-and-swap with identical values acts as an atomic read. Any state other than
            // not disposed throws, including while disposal is in progress.
            if (Interlocked.CompareExchange(ref _disposingState, NOT_DISPOSED, NOT_DISPOSED) != NOT_DISPOSED)
            {
                ThrowObjectDisposed(GetType());
            }

            // With DropOldest a full channel makes room instead of refusing, so the result is
            // ignored.
            _ = _logChannel.Writer.TryWrite(logEntry);
        }

        private static void ThrowObjectDisposed(Type type) => throw new ObjectDisposedException(type.Name);

        protected abstract Task ReadLogChannel(ChannelReader<LogEntry> reader, CancellationToken token);

        public virtual void HandleError(Exception ex)
        {
            // NOP
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first caller moves the state out of not disposed, so later or concurrent
            // calls do nothing.
            if (Interlocked.CompareExchange(ref _disposingState, DISPOSING, NOT_DISPOSED) == NOT_DISPOSED)
            {
                if (disposing)
                {
                    // Completing the writer lets the consumer drain what is queued and then leave
                    // its loop.
                    _logChannel.Writer.Complete();

                    // Waits at most five seconds for that drain. After the timeout, disposal
                    // finishes without waiting further.
                    _ = _consumerTask.Wait(TimeSpan.FromSeconds(5));
                }

                _ = Interlocked.Exchange(ref _disposingState, DISPOSED);
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
