/*
 * Adapts a Newtonsoft JsonSerializer to RestSharp's serializer and deserializer interfaces, so
 * request bodies are written and response bodies read with the same settings. ServiceClient
 * registers Default as its JSON handler and request serializer. Default uses camel-case property
 * names, omits null values, writes unindented output and treats enums as strings.
 */
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;

using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using ISerializer = RestSharp.Serializers.ISerializer;

namespace Dorvania.Infrastructure.ServiceClient
{
    public class NewtonsoftJsonSerializer : ISerializer, IDeserializer
    {
        private readonly JsonSerializer _serializer;

        public NewtonsoftJsonSerializer(JsonSerializer serializer)
        {
            _serializer = serializer;
        }

        /// <summary>
        /// The setter discards assignments, so the reported content type stays application/json.
        /// </summary>
        public string ContentType { get { return "application/json"; } set { } }
        public string DateFormat { get; set; }
        public string Namespace { get; set; }
        public string RootElement { get; set; }

        public string Serialize(object obj)
        {
            using (var stringWriter = new StringWriter())
            using (var jsonTextWriter = new JsonTextWriter(stringWriter))
            {
                _serializer.Serialize(jsonTextWriter, obj);

                return stringWriter.ToString();
            }
        }

        public T Deserialize<T>(IRestResponse response)
        {
            using (var stringReader = new StringReader(response.Content))
            using (var jsonTextReader = new JsonTextReader(stringReader))
            {
                return _serializer.Deserialize<T>(jsonTextReader);
            }
        }

        /// <summary>
        /// Each access builds a new serializer and settings object, so each caller of Default gets
        /// its own instance.
        /// </summary>
        public static NewtonsoftJsonSerializer Default => new NewtonsoftJsonSerializer(JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Formatting = Formatting.None,
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            Converters = new List<JsonConverter>
                         {
                             new StringEnumConverter()
                         }
        }));
    }
}
