namespace Dorvania.Infrastructure.ServiceClient
{
    using System;
    using System.Threading.Tasks;

    using RestSharp;

    /// <summary>
    /// The ServiceClient interface
    /// </summary>
    public interface IServiceClient
    {
        /// <summary>
        /// Gets or sets a value indicating whether metrics are enabled
        /// </summary>
        bool EnableStopwatch { get; set; }

        /// <summary>
        /// Adds custom header to all requests
        /// </summary>
        /// <param name="name">The header name</param>
        /// <param name="value">The header value</param>
        void AddDefaultHeader(string name, string value);

        /// <summary>
        /// Returns the Base Uri
        /// </summary>
        Uri BaseUri { get; }

        /// <summary>
        /// Executes a task asynchronously and returns required class.
        /// </summary>
        /// <typeparam name="T">Type of class for response</typeparam>
        /// <param name="request">The API request</param>
        /// <returns>Returns response of type T.</returns>
        Task<IRestResponse<T>> ExecuteTaskAsync<T>(IRestRequest request);

        /// <summary>
        /// Executes a task asynchronously.
        /// </summary>
        /// <param name="request">The API request</param>
        /// <returns>Returns IRestResponse type.</returns>
        Task<IRestResponse> ExecuteTaskAsync(IRestRequest request);

        /// <summary>
        /// Exectutes the specified request
        /// </summary>
        /// <param name="request">The request to execute.</param>
        /// <returns>Returns response as IRestResponse.</returns>
        IRestResponse Execute(IRestRequest request);

        /// <summary>
        /// Executes the specified request
        /// </summary>
        /// <typeparam name="T">The type.</typeparam>
        /// <param name="request">The request to execute.</param>
        /// <returns>Returns response as type of IRestResponse.</returns>
        IRestResponse<T> Execute<T>(IRestRequest request) where T : new();
    }
}
