/*
 * Fluent builder interface in which each With method returns the builder so calls can chain, and
 * Show returns a T, the same type as the option values.
 */
#nullable enable
namespace Dorvania.Connector.Utilities
{
    public interface IOptionDialogBuilder<T>
    {
        IOptionDialogBuilder<T> WithTitle(string title);
        
        IOptionDialogBuilder<T> WithMessage(string message);

        IOptionDialogBuilder<T> WithMessageDetail(string messageDetails);

        IOptionDialogBuilder<T> WithOption(string text, T value);
        
        IOptionDialogBuilder<T> WithDefaultOption(string text, T value);

        T Show();
    }
}
