/*
 * Loads JSON streams into typed datasets and validates them, logging what it finds. The
 * non-generic base deserializes with shared camel-case options that read enums as strings, and it
 * offers object-typed entry points. The generic subclass casts those objects to TDataset and
 * forwards them to the abstract CheckData and IsEmpty. Validate returns an empty result for null
 * data. Otherwise it logs the counts and each error and warning, then returns the result from
 * CheckData.
 */
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Dorvania.DataContracts.Validation.DataSets
{
    public abstract class DatasetValidator
    {
        // ReSharper disable once InconsistentNaming
        private static readonly JsonSerializerOptions SerializerOptions = new JsonSerializerOptions
        {
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            IgnoreNullValues = true,
            WriteIndented = false
        };

        /// <summary>
        /// The static constructor adds the enum-string converter before any Deserialize call uses
        /// the options, because System.Text.Json rejects changes to options after their first use.
        /// </summary>
        static DatasetValidator() => SerializerOptions.Converters.Add(new JsonStringEnumConverter());
        public abstract Task<object> LoadData(Stream data);
        public abstract bool IsEmpty(in object data);
        public abstract ValidationResult Validate(in object data);
        /// <summary>
        /// The using disposes the caller's stream once deserialization finishes, so the caller
        /// can't read it again.
        /// </summary>
        protected static async Task<T> Deserialize<T>(Stream stream) { using var _ = stream; return await JsonSerializer.DeserializeAsync<T>(stream, SerializerOptions); }
    }

    public abstract class DatasetValidator<TDataset> : DatasetValidator, IValidator
    {
        protected readonly ILogger Log;

        protected abstract ValidationResult CheckData(in TDataset data);

        public override async Task<object> LoadData(Stream data) => await Deserialize<TDataset>(data);

        public abstract bool IsEmpty(in TDataset data);
        /// <summary>
        /// An argument that is not a TDataset makes the cast throw InvalidCastException.
        /// </summary>
        public override bool IsEmpty(in object data) => IsEmpty((TDataset)data);

        protected DatasetValidator(ILogger log) => Log = log;

        public override ValidationResult Validate(in object data) => Validate((TDataset)data);
        public ValidationResult Validate(TDataset data)
        {
            if (data is null)
            {
                return new ValidationResult();
            }

            var result = CheckData(data);

            // Errors and warnings are both logged at Warning level, and only their counts go to
            // Trace.
            if (result.HasErrors)
            {
                var errors = result.Errors;
                Log.LogTrace($"Validating - {errors.Count} issues found.");
                foreach (var error in errors)
                {
                    Log.LogWarning(error.ToString());
                }
            }

            if (result.HasWarnings)
            {
                var warnings = result.Warnings;
                Log.LogTrace($"Validating - {warnings.Count} warnings found.");
                foreach (var warning in warnings)
                {
                    Log.LogWarning(warning.ToString());
                }
            }

            Log.LogTrace("Finished validating");
            return result;
        }
    }
}
