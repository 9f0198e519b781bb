// Stand-in for the Utf8Json package (no registry here serves it): only the members this project
// calls, handing the work on to Newtonsoft.Json with the same rules: camelCase names, null members
// left out, private members included, enums written by name (or EnumMember value).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Utf8Json
{
    public interface IJsonFormatterResolver
    {
        /// <summary>
        /// Real Utf8Json resolvers hand out formatters through GetFormatter; this stub's resolver
        /// carries Newtonsoft.Json settings instead, and both ToJsonString methods pass those
        /// settings to JsonConvert.
        /// </summary>
        JsonSerializerSettings Settings { get; }
    }

    public static class JsonSerializer
    {
        public static string ToJsonString<T>(T value, IJsonFormatterResolver resolver)
            => JsonConvert.SerializeObject(value, typeof(T), resolver.Settings);

        public static class NonGeneric
        {
            public static string ToJsonString(Type type, object value, IJsonFormatterResolver resolver)
                => JsonConvert.SerializeObject(value, type, resolver.Settings);
        }
    }
}

namespace Utf8Json.Resolvers
{
    public sealed class StandardResolver : IJsonFormatterResolver
    {
        public static readonly IJsonFormatterResolver AllowPrivateExcludeNullCamelCase = new StandardResolver();

        private StandardResolver()
        {
            Settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                Converters = { new Newtonsoft.Json.Converters.StringEnumConverter() },
                ContractResolver = new AllowPrivateContractResolver { NamingStrategy = new CamelCaseNamingStrategy() }
            };
        }

        public JsonSerializerSettings Settings { get; }

        private sealed class AllowPrivateContractResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
                => objectType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
                    .Concat(objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        .Where(f => !f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute))))
                    .Where(m => !m.IsDefined(typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute)))
                    .ToList();

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Ignored = false;
                property.Readable = true;
                return property;
            }
        }
    }
}
