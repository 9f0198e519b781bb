/*
 * Returns a new NullDialogBuilder for each request, so every dialog is answered without being
 * shown.
 */
namespace Dorvania.Connector.Utilities
{
    public struct NullDialogService : IDialogService
    {
        /// <inheritdoc/>
        public IOptionDialogBuilder<T> OptionDialogBuilder<T>()
        {
            return new NullDialogBuilder<T>();
        }
    }
}
