/*
 * Holds a connector's settings and maps them to and from JSON with Newtonsoft.Json: Convert reads
 * an object, and ToString writes one.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorvania.Connector.Settings
{
    public class ConnectorSetting
    {
        public bool AllowRestart { get; set; }

        public string Connector { get; set; }

        public int ParallelFetches { get; set; }
        public double UiTimeoutMins { get; set; }

        public static ConnectorSetting Convert(string data)
        {
            try
            {
                var obj = JObject.Parse(data);
                if (obj != null)
                {
                    return obj.ToObject<ConnectorSetting>();
                }
            }
            catch
            {
                // Do nothing.
            }
            // Any parse or mapping failure is caught, so malformed or non-object JSON returns null
            // instead of throwing.
            return null;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
