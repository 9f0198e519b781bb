/*
 * Converts any JSON into plain .NET values and back. Objects become Dictionary<string, object>,
 * arrays become List<object>, numbers become double, and strings and booleans keep their types.
 * Read dispatches on the current token and recurses through ReadDictionary and ReadList, and each
 * of these consumes tokens up to and including its matching end token. Write walks dictionaries
 * and other enumerables itself and passes each element back to JsonSerializer with the same
 * options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Dorvania.Connector.Utilities
{
    /// <summary>
    ///     Provides System.Text.Json serialization to nested collections.
    /// </summary>
    public class NestedCollectionsConverter : JsonConverter<object>
    {
        public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return Read(ref reader, options);
        }

        /// <summary>
        /// Every number becomes a double, so 3 reads back as 3.0, and integers beyond 2^53 lose
        /// precision.
        /// </summary>
        private object Read(ref Utf8JsonReader reader, JsonSerializerOptions options) =>
            reader.TokenType switch
            {
                JsonTokenType.StartObject => ReadDictionary(ref reader, options),
                JsonTokenType.StartArray => ReadList(ref reader, options),
                JsonTokenType.Null => null,
                JsonTokenType.String => reader.GetString(),
                JsonTokenType.Number => reader.GetDouble(),
                JsonTokenType.True => reader.GetBoolean(),
                JsonTokenType.False => reader.GetBoolean(),
                _ => throw new JsonException($"Expected null, StartObject or StartArray but found {reader.TokenType}")
            };

        private Dictionary<string, object> ReadDictionary(ref Utf8JsonReader reader, JsonSerializerOptions options)
        {
            var dict = new Dictionary<string, object>();

            // On entry the reader is on StartObject, and each pass moves to a property name or the
            // closing brace. If the input ends before EndObject, the method throws.
            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndObject)
                {
                    return dict;
                }

                if (reader.TokenType != JsonTokenType.PropertyName)
                {
                    throw new JsonException($"Expected property name but found {reader.TokenType}");
                }

                var key = reader.GetString();

                if (!reader.Read())
                {
                    throw new JsonException("Unexpected end of stream");
                }

                // Read leaves the reader on the value's last token, which for a nested container
                // is its end token, so the next loop Read moves past it.
                var value = Read(ref reader, options);

                // Add throws on a repeated key, so JSON with duplicate property names fails
                // instead of keeping the last value.
                dict.Add(key, value);
            }

            throw new JsonException("Unterminated object");
        }

        private List<object> ReadList(ref Utf8JsonReader reader, JsonSerializerOptions options)
        {
            var list = new List<object>();

            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndArray)
                {
                    return list;
                }

                // Nested arrays recurse: [1,[2]] reads as a list holding 1.0 and a list holding
                // 2.0.
                var value = Read(ref reader, options);

                list.Add(value);
            }

            throw new JsonException("Unterminated list");
        }

        public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNullValue();
            }
            else if (value is IDictionary dictionary)
            {
                writer.WriteStartObject();
                foreach (DictionaryEntry kvp in dictionary)
                {
                    // Keys are written with ToString, so an integer key 5 becomes the property
                    // name "5".
                    writer.WritePropertyName(kvp.Key.ToString());
                    JsonSerializer.Serialize(writer, kvp.Value, options);
                }
                writer.WriteEndObject();
            }
            else if (value is IEnumerable collection && !(value is string))
            {
                // Strings are excluded in the condition above because they are enumerable and
                // would otherwise be written as arrays of characters.
                writer.WriteStartArray();
                foreach (var item in collection)
                {
                    JsonSerializer.Serialize(writer, item, options);
                }
                writer.WriteEndArray();
            }
            else
            {
                JsonSerializer.Serialize(writer, value, options);
            }
        }
    }
}
