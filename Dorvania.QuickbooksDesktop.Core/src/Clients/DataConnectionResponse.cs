/*
 * Result of a data connection lookup, built only through its two factories. Error sets just the
 * message and leaves IsSuccess false and DataConnection null. Success sets the flag and the
 * connection and leaves no message.
 */
using Dorvania.Clients.Api.Contract;

namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    public sealed class DataConnectionResponse
    {
        public DataConnection DataConnection { get; private set; }
        public bool IsSuccess { get; private set; }
        public string Message { get; private set; }

        public static DataConnectionResponse Error(string errorMessage)
        {
            return new DataConnectionResponse {Message = errorMessage};
        }
        
        public static DataConnectionResponse Success(DataConnection connection)
        {
            return new DataConnectionResponse {IsSuccess = true, DataConnection = connection};
        }
    }
}
