using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using Microsoft.Extensions.Configuration;
using ConfigurationBuilder = Microsoft.Extensions.Configuration.ConfigurationBuilder;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace Dorvania.Infrastructure.Configuration
{
    /// <summary>
    /// Resolves values by trying each provider.
    /// 1. Environment Variables
    /// 2. app.config/web.config
    /// 3. .NET Core configuration
    /// </summary>
    /// <seealso cref="Dorvania.Infrastructure.Configuration.IConfigurationProvider" />
    public class ConfigurationProvider : IConfigurationProvider
    {
        /// <summary>
        /// Built once per process and shared by every instance, relative to the current directory
        /// at first use. Both files are optional, so a missing file adds no values and does not
        /// raise an error.
        /// </summary>
        static readonly IConfigurationRoot ConfigRoot = new ConfigurationBuilder()
            .SetBasePath(Environment.CurrentDirectory)
            .AddJsonFile("appsettings.json", optional: true)
            .AddJsonFile("local.settings.json", optional: true)
            .Build();

        private DeploymentEnvironment _environmentCache = DeploymentEnvironment.Unknown;

        /// <summary>
        /// Gets a connection string.
        /// </summary>
        /// <param name="name">The connections string name.</param>
        /// <returns>The connection string.</returns>
        /// <exception cref="ConfigurationMissingException">The connectionStrings setting for {name} was not found</exception>
        public string ConnectionString(string name)
        {
            // The lookup returns null rather than throwing when nothing is found, so the check
            // below raises the missing-setting exception.
            string value = GetConnectionWithFallBacks(name, "CUSTOMCONNSTR", "connectionStrings");
            // A whitespace-only value is treated the same as a missing one.
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            throw new ConfigurationMissingException("connectionStrings", name);
        }

        /// <summary>
        /// Gets a connection string.
        /// </summary>
        /// <param name="name">The string name.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>
        /// The appSetting value.
        /// </returns>
        /// <exception cref="ConfigurationMissingException">The connectionStrings setting for {name} was not found</exception>
        public string ConnectionString(string name, string defaultValue)
        {

            string value = "";
            try
            {
                value = GetConnectionWithFallBacks(name, "CUSTOMCONNSTR", "connectionStrings");
            }
            catch (ConfigurationMissingException)
            {
                // Discard as we are using the default
            }
            
            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            // A null or whitespace default counts as no default, so the call fails the same way as
            // the overload without one.
            if (string.IsNullOrWhiteSpace(defaultValue))
            {
                throw new ConfigurationMissingException("connectionStrings", name);
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets a string appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>
        /// The string value.
        /// </returns>
        /// <exception cref="ConfigurationMissingException">appSettings for {key} was not found</exception>
        public string AppSetting(string key)
        {
            string value = GetAppSettingWithFallBacks(key, "APPSETTING", "Values", "appSettings");

            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            throw new ConfigurationMissingException("appSettings", key);
        }

        /// <summary>
        /// Gets a string appSetting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>
        /// The appSetting value.
        /// </returns>
        /// <exception cref="ConfigurationMissingException">The appSettings setting for {key} was not found</exception>
        public string AppSetting(string key, string defaultValue)
        {
            string value = "";
            try
            {
                value = GetAppSettingWithFallBacks(key, "APPSETTING", "Values", "appSettings");
            }
            catch (ConfigurationMissingException)
            {
                // Discard as we are using the default
            }

            if (!string.IsNullOrWhiteSpace(value))
            {
                return value;
            }

            if (string.IsNullOrWhiteSpace(defaultValue))
            {
                throw new ConfigurationMissingException("appSettings", key);
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets a bool appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>
        /// The bool value.
        /// </returns>
        /// <exception cref="ConfigurationTypeException">Thrown when the value for {key} can't be interpreted as a bool.</exception>
        public bool BoolAppSetting(string key)
        {
            string value = AppSetting(key);
            if (!bool.TryParse(value, out bool result))
            {
                throw new ConfigurationTypeException(key, "bool");
            }

            return result;
        }

        /// <summary>
        /// Gets a bool appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>
        /// The bool value.
        /// </returns>
        /// <exception cref="ConfigurationTypeException">Thrown when the value for {key} can't be interpreted as a bool.</exception>
        public bool BoolAppSetting(string key, bool defaultValue)
        {
            // The default goes in as text, "True" or "False", so a missing key yields that text
            // and it parses back to defaultValue below.
            string value = AppSetting(key, defaultValue.ToString());

            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }

            // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
            // whitespace. "1" or "yes" raise ConfigurationTypeException.
            if (!bool.TryParse(value, out bool result))
            {
                throw new ConfigurationTypeException(key, "bool");
            }

            return result;
        }

        /// <summary>
        /// Gets a int appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <returns>
        /// The int value.
        /// </returns>
        /// <exception cref="ConfigurationTypeException">Thrown when the value for {key} can't be interpreted as an int.</exception>
        public int IntAppSetting(string key)
        {
            string value = AppSetting(key);
            if (!int.TryParse(value, out int result))
            {
                throw new ConfigurationTypeException(key, "int");
            }

            return result;
        }

        /// <summary>
        /// Gets a int appSetting.
        /// </summary>
        /// <param name="key">The app setting key.</param>
        /// <param name="defaultValue">The default value is no value was found.</param>
        /// <returns>
        /// The int value.
        /// </returns>
        /// <exception cref="ConfigurationTypeException">Thrown when the value for {key} can't be interpreted as an int.</exception>
        public int IntAppSetting(string key, int defaultValue)
        {
            // The default is formatted and later parsed with the current culture in both places,
            // so it round-trips to the same int.
            string value = AppSetting(key, defaultValue.ToString());

            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }

            // A value outside the int range fails TryParse and is reported as a type error, not as
            // a missing setting.
            if (!int.TryParse(value, out int result))
            {
                throw new ConfigurationTypeException(key, "int");
            }

            return result;

        }

        /// <summary>
        /// Gets the environment from the AppSetting Environment
        /// </summary>
        /// <returns></returns>
        public DeploymentEnvironment GetEnvironment()
        {
            // Unknown doubles as "not yet loaded", so a stored value of "Unknown" is re-read on
            // every call. The cache is per instance.
            if(_environmentCache == DeploymentEnvironment.Unknown)
            {
                var environment = AppSetting("Environment");
                // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not
                // a member. A numeric string is also accepted.
                return _environmentCache = (DeploymentEnvironment)Enum.Parse(typeof(DeploymentEnvironment), environment);
            }
            else
            return _environmentCache;
        }


        /// <summary>
        /// Gets multiple app settings with keys starting with the provided prefix
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <returns></returns>
        public IReadOnlyDictionary<string, string> AppSettings(string prefix)
        {
            // Env var lookups here use the "APPSETTING" prefix, and JSON is searched in both the
            // "Values" and "appSettings" sections.
            return AppSettings(prefix, "APPSETTING", "Values", "appSettings");
        }

        /// <summary>
        /// Gets multiple app settings with keys starting with the provided prefix
        /// </summary>
        /// <param name="searchPrefix">The search prefix.</param>
        /// <param name="prefix">The app setting prefix to remove from env vars.</param>
        /// <param name="sectionNames">The config file sections to search.</param>
        /// <returns></returns>
        public IReadOnlyDictionary<string, string> AppSettings(string searchPrefix, string prefix, params string[] sectionNames)
        {
            var values = new Dictionary<string, string>();

            // The sources are merged from lowest to highest precedence and later writes replace
            // earlier ones. So unprefixed env vars beat prefixed ones, which beat app.config,
            // which beats JSON, matching the single-key lookup order.
            TryGetConfigurationBuilder(sectionNames, searchPrefix, values);
            TryGetConfigurationManagerAppSetting(searchPrefix, values);
            // Prefixed env vars are stored without their prefix, so "APPSETTING_Foo" and a config
            // key "Foo" land on the same entry.
            TryGetEnvironmentVariableWithPrefix(prefix, searchPrefix, values);
            TryGetEnvironmentVariableWithNoPrefix(searchPrefix, values);

            return new ReadOnlyDictionary<string, string>(values);
        }

        /// <summary>
        /// Sources are tried in order: env vars, then app.config connectionStrings, then JSON. The
        /// first value that is not null wins, even an empty one.
        /// </summary>
        private static string GetConnectionWithFallBacks(string key, string prefix, params string[] sectionNames)
        {
            if (TryGetEnvironmentVariable(prefix, key, out var value))
            {
                return value;
            }

            if (TryGetConfigurationManagerConnectionString(key, out value))
            {
                return value;
            }

            if (TryGetConfigurationBuilder(sectionNames, key, out value))
            {
                return value;
            }

            return null;
        }

        private static string GetAppSettingWithFallBacks(string key, string prefix, params string[] sectionNames)
        {
            if (TryGetEnvironmentVariable(prefix, key, out var value))
            {
                return value;
            }

            if (TryGetConfigurationManagerAppSetting(key, out value))
            {
                return value;
            }

            if (TryGetConfigurationBuilder(sectionNames, key, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// This fills values in place and does not clear it first, so it relies on the caller's
        /// merge order.
        /// </summary>
        static void TryGetConfigurationBuilder(string[] sections, string key, IDictionary<string, string> values)
        {
            foreach(var section in sections)
            {
                var configSection = ConfigRoot.GetSection(section);

                // Only direct children of the section are matched, by key prefix. Nested JSON
                // objects come through as entries with a null Value.
                foreach (var appSetting in configSection.GetChildren().Where(c => c.Key.StartsWith(key)))
                {
                    values[appSetting.Key] = appSetting.Value;
                }
            }
        }

        static bool TryGetConfigurationBuilder(string[] sections, string key, out string value)
        {
            value = null;

            foreach (var section in sections)
            {
                // Every section is read and a later hit overwrites an earlier one, so the last
                // listed section that has the key wins. With "Values" then "appSettings", the
                // appSettings value is returned.
                var newValue = ConfigRoot[section + ":"+ key];
                if (newValue != null)
                {
                    value = newValue;
                }
            }

            return value != null;
        }

        static bool TryGetEnvironmentVariable(string prefix, string key, out string value)
        {
            if (TryGetEnvironmentVariableWithNoPrefix(key, out value))
            {
                return true;
            }

            if (TryGetEnvironmentVariableWithPrefix(prefix, key, out value))
            {
                return true;
            }

            // Dots are often not allowed in env var names, so "Service.Url" is retried as
            // "Service_Url". Exact names are tried before the underscore form, and each name is
            // tried bare before prefixed.
            var keyWithUScore = key.Replace(".", "_");
            if (TryGetEnvironmentVariableWithNoPrefix(keyWithUScore, out value))
            {
                return true;
            }

            if (TryGetEnvironmentVariableWithPrefix(prefix, keyWithUScore, out value))
            {
                return true;
            }

            // All four lookups failed here, so value is null and this returns false.
            return value != null;
        }

        static void TryGetEnvironmentVariableWithPrefix(string prefix, string key, IDictionary<string, string> values)
        {
            // This reads every env var in the process on each call, and keys are matched with
            // string.StartsWith.
            IDictionary allEnv = Environment.GetEnvironmentVariables();

            foreach (DictionaryEntry env in allEnv)
            {
                var newKey = env.Key.ToString();

                if (newKey.StartsWith(prefix + "_" + key))
                {
                    // This removes the prefix plus its underscore: "APPSETTING_FooBar" with prefix
                    // "APPSETTING" drops 10 + 1 characters and leaves "FooBar".
                    values[newKey.Remove(0, prefix.Length + 1)] = env.Value.ToString();
                }
            }
        }

        static bool TryGetEnvironmentVariableWithPrefix(string prefix, string key, out string value)
        {
            return TryGetEnvironmentVariableWithNoPrefix(prefix + "_" + key, out value);
        }

        static void TryGetEnvironmentVariableWithNoPrefix(string key, IDictionary<string, string> values)
        {
            IDictionary allEnv = Environment.GetEnvironmentVariables();

            foreach (DictionaryEntry env in allEnv)
            {
                var newKey = env.Key.ToString();

                if (newKey.StartsWith(key))
                {
                    values[newKey] = env.Value.ToString();
                }
            }
        }

        static bool TryGetEnvironmentVariableWithNoPrefix(string key, out string value)
        {
            value = Environment.GetEnvironmentVariable(key);

            return value != null;
        }

        static void TryGetConfigurationManagerAppSetting(string key, IDictionary<string, string> values)
        {
            for (var i = 0; i < ConfigurationManager.AppSettings.Count; i++)
            {
                var item = ConfigurationManager.AppSettings.GetKey(i);

                if (item.StartsWith(key))
                {
                    // This takes the first value stored under the key. GetValues returns null for
                    // a key with no values, and the null-conditional then stores null.
                    values[item] = ConfigurationManager.AppSettings.GetValues(i)?.FirstOrDefault();
                }
            }
        }

        static bool TryGetConfigurationManagerAppSetting(string key, out string value)
        {
            // The AppSettings indexer returns null when the key is absent. An empty string is
            // still reported as found.
            value = ConfigurationManager.AppSettings[key];

            return value != null;
        }

        static bool TryGetConfigurationManagerConnectionString(string name, out string value)
        {
            // The ConnectionStrings indexer returns null for an unknown name, so the
            // null-conditional turns a missing entry into false instead of an exception.
            value = ConfigurationManager.ConnectionStrings[name]?.ConnectionString;

            return value != null;
        }
    }
}
