/*
 * Builds two fixed two-button prompts on the option dialog builder. Each returns true for the
 * affirmative button and false for the other.
 */
namespace Dorvania.Connector.Utilities
{
    public static class DialogServiceExtensions
    {
        /// <summary>
        /// The negative option is added first, so a builder that picks the first option, such as
        /// NullDialogBuilder, answers false.
        /// </summary>
        public static bool YesNo(this IDialogService dialog, string title, string message) =>
            dialog.OptionDialogBuilder<bool>()
                .WithTitle(title)
                .WithMessage(message)
                .WithOption("No", false)
                .WithOption("Yes", true)
                .Show();

        public static bool OkCancel(this IDialogService dialog, string title, string message) =>
            dialog.OptionDialogBuilder<bool>()
                .WithTitle(title)
                .WithMessage(message)
                .WithOption("Cancel", false)
                .WithOption("OK", true)
                .Show();
    }
}
