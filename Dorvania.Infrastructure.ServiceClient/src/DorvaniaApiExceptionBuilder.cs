using System;
using System.Collections.Generic;
using System.Linq;

using Dorvania.Infrastructure.Exceptions;

using CorrelatorSharp.Logging;

using Newtonsoft.Json;

using RestSharp;

namespace Dorvania.Infrastructure.ServiceClient
{
    /// <summary>
    /// Turns a failed HTTP response into a DorvaniaApiException, always yielding an error message
    /// even when the body is unusable.
    /// </summary>
    public class DorvaniaApiExceptionBuilder
    {
        /// <summary>
        /// The set uses the default case-sensitive comparer, so a header sent as "retry-after" is
        /// not forwarded.
        /// </summary>
        private static readonly HashSet<string> ForwardingHeaders = new HashSet<string>(
            new[] { "Retry-After", "Warning", "Cache-Control", "Last-Modified", "ETag" });

        public static DorvaniaApiException Create(string serviceName, IRestResponse response, string correlationId)
        {
            DorvaniaErrorMessage error = null;

            // Only headers in ForwardingHeaders, or whose name starts with "X-Dorvania", are
            // copied onto the exception. The prefix match is case-sensitive too.
            var headers = response.Headers.Where(IsValidForwardingHeader).ToDictionary(k => k.Name, v => v.Value.ToString());

            try
            {
                // A leading byte-order mark is stripped first, because it would otherwise make the
                // JSON reader fail on the first character.
                error = JsonConvert.DeserializeObject<DorvaniaErrorMessage>((string.IsNullOrWhiteSpace(response.Content) ? "" : response.Content.TrimStart('\uFEFF')));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("DorvaniaApiException").LogWarn(ex, "Could not deserialize " + response.Content + " to DorvaniaErrorMessage: " + ex.Message);
            }
            finally
            {
                // This runs after a successful parse, after a caught failure, and when the parsed
                // object lacks Error text. In each of those cases a synthetic error is built from
                // the status code and raw body.
                if (string.IsNullOrEmpty(error?.Error))
                {
                    error = DorvaniaErrorMessage.SerialisationError(serviceName, (int)response.StatusCode, response.Content, correlationId);
                }
            }

            return new DorvaniaApiException(error, headers);
        }

        private static bool IsValidForwardingHeader(Parameter arg)
        {
            return ForwardingHeaders.Contains(arg.Name) || arg.Name.StartsWith("X-Dorvania");
        }
    }
}
