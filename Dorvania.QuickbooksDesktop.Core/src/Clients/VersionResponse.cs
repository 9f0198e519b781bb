/*
 * JSON shape for a version number whose fields arrive with underscore-prefixed names; JsonProperty
 * maps them to Build, Major, Minor and Revision.
 */
using Newtonsoft.Json;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public sealed class VersionResponse
    {
        [JsonProperty("_Build")]
        public int Build { get; set; }

        [JsonProperty("_Major")]
        public int Major { get; set; }

        [JsonProperty("_Minor")]
        public int Minor { get; set; }

        [JsonProperty("_Revision")]
        public int Revision { get; set; }
    }
}
