/*
 * Exception for data store errors that keeps the raw error object, puts its JSON serialization in
 * the message and passes the status code to the base exception.
 */
namespace Dorvania.Infrastructure.DataAccess
{
    using System;
    using Dorvania.Infrastructure.Exceptions;
    using Newtonsoft.Json;

    [Serializable]
    public class StoreFailureException : DorvaniaException
    {
        public object Error { get; }

        public StoreFailureException(int statusCode, object data)
            : base($"There was an error accessing the data store: {JsonConvert.SerializeObject(data)}", statusCode)
        {
            Error = data;
        }
    }
}
