/*
 * Marker event with no data; only its type identifies it.
 */
namespace Dorvania.Connector.Telemetry.Events
{
    public class CompanyEnabledEvent { }
}
