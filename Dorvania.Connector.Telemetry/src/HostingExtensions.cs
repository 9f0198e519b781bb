/*
 * Registers the telemetry services with dependency injection.
 */
using Dorvania.Connector.Telemetry.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Dorvania.Connector.Telemetry
{
    public static class HostingExtensions
    {
        /// <summary>
        /// Registers a singleton recorder with no id prefix; an ITelemetrySink must be registered
        /// elsewhere, or the first resolution of the recorder throws.
        /// </summary>
        public static IServiceCollection AddConnectorTelemetry(this IServiceCollection services)
        {
            return services.AddSingleton<ITelemetryRecorder>(
                s => new TelemetryRecorder(s.GetRequiredService<ITelemetrySink>()));
        }

        public static IServiceCollection AddConnectorTelemetry<TSink>(this IServiceCollection services)
            where TSink : class, ITelemetrySink
        {
            // Also registers TSink as the singleton sink that the recorder factory resolves.
            return services.AddConnectorTelemetry().AddSingleton<ITelemetrySink, TSink>();
        }
    }
}
