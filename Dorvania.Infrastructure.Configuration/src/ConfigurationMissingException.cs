using System;

namespace Dorvania.Infrastructure.Configuration
{
    /// <summary>
    /// This exception can be thrown if the setting wasn't found in the normal locations.
    /// </summary>
    [Serializable]
    public class ConfigurationMissingException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationMissingException" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="key">The key.</param>
        public ConfigurationMissingException(string source, string key) : base($"The {source} setting for {key} was not found")
        {
        }
    }
}
