/*
 * Measures how long a code scope takes and reports the duration to a sink under a fixed id. Each
 * TimeInScope call creates its own Stopwatch and ScopeTimer, so one StopwatchTimer can time
 * overlapping scopes independently. The caller starts a scope, may read elapsed time through the
 * out delegate, and disposing the returned object stops the clock and reports one metric.
 */
using System;
using System.Diagnostics;
using Dorvania.Connector.Telemetry.Interfaces;
using Dorvania.Connector.Telemetry.Reporting;

namespace Dorvania.Connector.Telemetry
{
    internal class StopwatchTimer : ITimer
    {
        private readonly ITelemetrySink _sink;
        private readonly string _id;

        public StopwatchTimer(ITelemetrySink sink, string id)
        {
            _sink = sink;
            _id = id;
        }

        /// <summary>
        /// The stopwatch starts last, so building the scope object is not counted.
        /// </summary>
        public IDisposable TimeInScope(out Func<TimeSpan> getElapsedTime)
        {
            Stopwatch timer = new Stopwatch();
            ScopeTimer result = new ScopeTimer(_sink, _id, timer);
            // The delegate shares the scope's stopwatch; read after disposal it returns the
            // stopped total.
            getElapsedTime = () => timer.Elapsed;
            timer.Start();

            return result;
        }
        
        sealed class ScopeTimer : IDisposable
        {
            private readonly ITelemetrySink _sink;
            private readonly string _id;
            private readonly Stopwatch _timer;

            public ScopeTimer(ITelemetrySink sink, string id, Stopwatch timer)
            {
                _sink = sink;
                _id = id;
                _timer = timer;
            }
            
            /// <summary>
            /// Disposing twice reports the same elapsed value twice, because Stop on a stopped
            /// stopwatch changes nothing.
            /// </summary>
            public void Dispose()
            {
                _timer.Stop();
                // Normalize to milliseconds.
                ScalarResult result = new ScalarResult { Current = _timer.Elapsed.TotalMilliseconds };
                // For example, a 1.5 second scope is reported as Current = 1500.
                _sink.ReportMetric(_id, result);
            }
        }
    }
}
