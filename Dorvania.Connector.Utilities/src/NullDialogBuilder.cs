/*
 * Stands in for a dialog without showing anything. Show returns a value picked from the options
 * added, and title and message calls are ignored.
 */
namespace Dorvania.Connector.Utilities
{
    internal class NullDialogBuilder<T> : IOptionDialogBuilder<T>
    {
        /// <summary>
        /// Once a result is set, later WithOption calls leave it alone, while WithDefaultOption
        /// always overrides it.
        /// </summary>
        private bool _resultSet;
        private T _result;

        /// <inheritdoc/>
        public T Show() => _result;

        /// <inheritdoc/>
        public IOptionDialogBuilder<T> WithDefaultOption(string text, T value)
        {
            _result = value;
            _resultSet = true;

            return this;
        }

        /// <inheritdoc/>
        public IOptionDialogBuilder<T> WithMessage(string message) => this;

        /// <inheritdoc/>
        public IOptionDialogBuilder<T> WithMessageDetail(string messageDetails) => this;

        /// <inheritdoc/>
        public IOptionDialogBuilder<T> WithOption(string text, T value)
        {
            // Only the first option counts. With YesNo, "No" comes first, so Show returns false.
            // If no option is added, Show returns default(T).
            if (!_resultSet)
            {
                _result = value;

                _resultSet = true;
            }

            return this;
        }

        /// <inheritdoc/>
        public IOptionDialogBuilder<T> WithTitle(string title) => this;
    }
}
