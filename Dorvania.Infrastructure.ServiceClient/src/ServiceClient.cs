/*
 * Wraps a RestSharp client for one named downstream service. It adds calling-assembly, correlation
 * and optional Basic auth headers to each request, logs the call and its outcome, and turns status
 * codes of 400 or above into DorvaniaApiException. All four execute paths share PreRequest and
 * PostRequest around the underlying call. The public overloads always throw on an error status,
 * while the internal overloads let RetryPolicy pass throwOnError false and inspect failures
 * itself.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using CorrelatorSharp;
using CorrelatorSharp.Logging;
using CorrelatorSharp.RestSharp;

using Newtonsoft.Json;

using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;

namespace Dorvania.Infrastructure.ServiceClient
{
    public class ServiceClient : IServiceClient
    {
        /// <summary>
        /// Evaluated once when the type is initialised, then sent as X-Calling-Assembly on every
        /// request.
        /// </summary>
        static readonly string CallingAssemblyName = Assembly.GetCallingAssembly().FullName;
        private readonly IRestClient _client;
        private readonly ILogger _logger;
        private readonly string _clientName;
        private readonly string _sharedSecret;
        public Uri BaseUri => _client.BaseUrl;
        internal string ClientName => _clientName;
        public bool EnableStopwatch { get; set; }

        public ServiceClient(string baseUri, string clientName, string sharedSecret = null, bool enableStopwatch = false)
        {
            _logger = LogManager.GetLogger(clientName);
            _client = new RestClient(baseUri);
            // Clearing RestSharp's default handlers leaves only the three JSON content types below
            // mapped, each to the Newtonsoft serializer with camel-case and string-enum settings.
            _client.ClearHandlers();
            _client.AddHandler("application/json", () => NewtonsoftJsonSerializer.Default);
            _client.AddHandler("application/ld+json", () => NewtonsoftJsonSerializer.Default);
            _client.AddHandler("text/json", () => NewtonsoftJsonSerializer.Default);
            _clientName = clientName;
            _sharedSecret = sharedSecret;
            EnableStopwatch = enableStopwatch;
        }

        /// <summary>
        /// Default headers apply to every later request sent through this client.
        /// </summary>
        public void AddDefaultHeader(string name, string value)
        {
            _client.AddDefaultHeader(name, value);
        }

        public void SetUserAgent(string userAgent)
        {
            _client.UserAgent = userAgent;
        }

        internal async Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request, bool throwOnError)
        {
            PreRequest(request, out Stopwatch timer);
            IRestResponse<T> response;
            try
            {
                response = await _client.ExecuteTaskAsync<T>(request);
            }
            catch (Exception exception)
            {
                _logger.LogError($"Unable to execute {request.Method} {request.Resource}", exception);
                throw;
            }

            PostRequest(request, response, timer, throwOnError);
            return response;
        }

        public Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request)
        {
            return ExecuteTaskAsync<T>(request, true);
        }

        public Task<IRestResponse> ExecuteTaskAsync(IRestRequest request)
        {
            return ExecuteTaskAsync(request, true);
        }

        internal async Task<IRestResponse> ExecuteTaskAsync(IRestRequest request, bool throwOnError)
        {
            PreRequest(request, out Stopwatch timer);

            IRestResponse response;
            try
            {
                response = await _client.ExecuteTaskAsync(request);
            }
            catch (Exception exception)
            {
                _logger.LogError($"Unable to execute {request.Method} {request.Resource}", exception);
                throw;
            }

            PostRequest(request, response, timer, throwOnError);
            return response;
        }

        public IRestResponse<T> Execute<T>(IRestRequest request) where T : new()
        {
            return Execute<T>(request, true);
        }

        internal IRestResponse<T> Execute<T>(IRestRequest request, bool throwOnError) where T : new()
        {
            PreRequest(request, out Stopwatch timer);

            IRestResponse<T> response;
            try
            {
                response = _client.Execute<T>(request);
            }
            catch (Exception exception)
            {
                _logger.LogError($"Unable to execute {request.Method} {request.Resource}", exception);
                throw;
            }

            PostRequest(request, response, timer, throwOnError);
            return response;
        }

        public IRestResponse Execute(IRestRequest request)
        {
            return Execute(request, true);
        }

        internal IRestResponse Execute(IRestRequest request, bool throwOnError)
        {
            PreRequest(request, out Stopwatch timer);

            IRestResponse response;
            try
            {
                response = _client.Execute(request);
            }
            catch (Exception exception)
            {
                _logger.LogError($"Unable to execute {request.Method} {request.Resource}", exception);
                throw;
            }

            PostRequest(request, response, timer, throwOnError);
            return response;
        }

        private void PreRequest(IRestRequest request, out Stopwatch timer)
        {
            // These headers are added to this request only, unlike AddDefaultHeader, which applies
            // to every request from the client.
            request.AddHeader("X-Calling-Assembly", CallingAssemblyName);
            request.JsonSerializer = NewtonsoftJsonSerializer.Default;
            request.AddCorrelationHeader();

            // A null or whitespace-only secret sends no Authorization header. Otherwise the secret
            // is UTF-8 encoded and then Base64 encoded, e.g. "ab" becomes "YWI=".
            if (!string.IsNullOrWhiteSpace(_sharedSecret))
            {
                request.AddHeader("Authorization", "Basic " + Base64Encode(_sharedSecret));
            }

            _logger.LogDebug($"Calling {request.Method} {request.Resource}");

            // A Stopwatch is always created so that PostRequest can read it; when EnableStopwatch
            // is off it is never started, and the logged time is 0ms.
            timer = new Stopwatch();
            if (EnableStopwatch)
            {
                timer = Stopwatch.StartNew();
            }
        }

        private void PostRequest(IRestRequest request, IRestResponse response, Stopwatch timer, bool throwOnError)
        {
            if (EnableStopwatch)
            {
                timer.Stop();
            }

            _logger.LogDebug($"{request.Method} {request.Resource} responded {response.StatusCode} ({timer.ElapsedMilliseconds}ms)");

            // A transport failure recorded by RestSharp is only logged as a warning here; it
            // throws only if the status-code check below also matches.
            if (response.ErrorException != null)
            {
                _logger.LogWarn($"{request.Method} {request.Resource} threw {response.ErrorException.Message} {Environment.NewLine} {response.ErrorException}");
            }

            // throwOnError is true on every public overload and false when RetryPolicy calls the
            // internal ones; any status code from 400 upward throws.
            if (throwOnError && response.StatusCode >= HttpStatusCode.BadRequest)
            {
                throw DorvaniaApiExceptionBuilder.Create(_clientName, response, ActivityScope.Current?.Id);
            }
        }

        private static string Base64Encode(string plainText)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
