/*
 * Signature for building a ValidationItem from a message and an optional item id.
 */
namespace Dorvania.DataContracts.Validation
{
    public delegate ValidationItem ValidationFactory(string message, string? itemId = null);
}
