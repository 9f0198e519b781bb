using System.Collections.Generic;

namespace Dorvania.Infrastructure.Configuration
{
    /// <summary>
    /// Resolves values by trying each provider.
    /// 1. Environment Variables
    /// 2. app.config/web.config
    /// </summary>
    public interface IConfigurationProvider
    {
        /// <summary>
        /// Gets a connection string.
        /// </summary>
        /// <param name="name">The connections string name.</param>
        /// <returns>The connection string.</returns>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        string ConnectionString(string name);

        /// <summary>
        /// Gets a string appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>The string value.</returns>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        string AppSetting(string key);

        /// <summary>
        /// Gets a bool appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>The bool value.</returns>
        /// <exception cref="ConfigurationTypeException">Setting is not a bool</exception>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        bool BoolAppSetting(string key);

        /// <summary>
        /// Gets a int appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>The int value.</returns>
        /// <exception cref="ConfigurationTypeException">Setting is not a int</exception>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        int IntAppSetting(string key);

        /// <summary>
        /// Gets a connection string.
        /// </summary>
        /// <param name="name">The string name.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>The appSetting value.</returns>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        string ConnectionString(string name, string defaultValue);

        /// <summary>
        /// Gets a string appSetting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>The appSetting value.</returns>
        /// <exception cref="ConfigurationMissingException">Setting not found</exception>
        string AppSetting(string key, string defaultValue);

        /// <summary>
        /// Gets a bool appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>The bool value.</returns>
        /// <exception cref="ConfigurationTypeException">Setting is not a bool</exception>
        bool BoolAppSetting(string key, bool defaultValue);

        /// <summary>
        /// Gets a int appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>The int value.</returns>
        /// <exception cref="ConfigurationTypeException">Setting is not a int</exception>
        int IntAppSetting(string key, int defaultValue);

        /// <summary>
        /// Gets multiple app settings with keys starting with the provided prefix
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <returns></returns>
        IReadOnlyDictionary<string, string> AppSettings(string prefix);

        /// <summary>
        /// Gets the environment from the AppSetting Environment
        /// </summary>
        /// <returns></returns>
        DeploymentEnvironment GetEnvironment();
    }
}
