/*
 * Request body sent when reporting a failed or unknown push: the exception's message, type name
 * and HResult.
 */
namespace Dorvania.QuickbooksDesktop.Core.Clients
{
    internal sealed class PushFailure
    {
        public string ErrorMessage { get; set; }

        public string ExceptionType { get; set; }

        public int HResult { get; set; }
    }
}
