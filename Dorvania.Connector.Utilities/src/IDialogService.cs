/*
 * Dialog service interface whose one method returns an option dialog builder, generic over the
 * value type of its options.
 */
#nullable enable
namespace Dorvania.Connector.Utilities
{
#pragma warning disable CA1716 // Identifiers should not match keywords
    public interface IDialogService
#pragma warning restore CA1716 // Identifiers should not match keywords
    {
        IOptionDialogBuilder<T> OptionDialogBuilder<T>();
    }
}
