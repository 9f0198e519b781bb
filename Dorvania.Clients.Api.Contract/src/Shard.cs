#pragma warning disable 1591 // Disable XML comments warning

namespace Dorvania.Clients.Api.Contract
{
    public class Shard
    {
        /// <summary>
        /// The ShardId.  
        /// </summary>       
        public int ShardId { get; set; }

        /// <summary>
        /// Whether the shard is assignable to clients.
        /// </summary>
        public bool Assignable { get; set; }

        /// <summary>
        /// The name of the shard location.
        /// </summary>
        public string ShardName { get; set; }
    }
}
