using System;

namespace Dorvania.Infrastructure.Configuration
{
    /// <summary>
    /// This exception can be thrown if the setting wasn't of the expected type.
    /// </summary>
    [Serializable]
    public class ConfigurationTypeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationTypeException" /> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="type">The type.</param>
        public ConfigurationTypeException(string key, string type) : base($"The appSetting setting for {key} was not of type {type}")
        {
        }
    }
}
