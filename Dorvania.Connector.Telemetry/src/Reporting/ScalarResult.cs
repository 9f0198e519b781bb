/*
 * Single numeric measurement; ToString gives text such as "{Current = 12.5}".
 */
namespace Dorvania.Connector.Telemetry.Reporting
{
    public class ScalarResult
    {
        public double Current { get; set; }

        public override string ToString()
        {
            return $"{{{nameof(Current)} = {Current}}}";
        }
    }
}
