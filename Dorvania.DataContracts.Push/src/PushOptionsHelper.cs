using System;

namespace Dorvania.DataContracts.Push
{
    /// <summary>
    /// Factory for the option-schema builders used by write forms. Every method returns a fresh
    /// builder, so nothing is shared between calls and instances hold no state.
    /// </summary>
    public class PushOptionsHelper : IPushOptionsHelper
    {
        /// <summary>
        /// Builds the base model of input parameters. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate push options to customise for specific use case</returns>
        [Obsolete("Prefer the explicit JsonData, MultiPart, or File roots for options.")]
        public PushOptionBuilder Root(string displayName, string description) => new PushOptionBuilder(OptionType.Object, displayName, description);

        /// <summary>
        /// Builds one member of a nested complex type by assigning support to a specific member. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="fieldName">Field name (property) to assign nested option to</param>
        /// <param name="type">Bytecode data type for field</param>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate property model to customise for specific use case</returns>
        public PushOptionBuilder NestedProperty(string fieldName, OptionType type, string displayName,
            string description) => new PushOptionBuilder(fieldName, type, displayName, description);

        /// <summary>
        /// Builds an item for a predefined set of choice options.
        /// </summary>
        /// <param name="type">Bytecode data type for field</param>
        /// <param name="value">The actual value to be passed</param>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        public PushOptionChoice Choice(OptionType type, string value, string displayName) =>
            new PushOptionChoice() {Type = type, DisplayName = displayName, Value = value};

        /// <summary>
        /// Builds a property by specifying the variable data type and metadata. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="type">Bytecode data type for property</param>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate model to customise for specific use case</returns>
        public PushOptionBuilder Property(OptionType type, string displayName, string description) =>
            new PushOptionBuilder(type, displayName, description);

        /// <summary>
        /// Builds the base model of input parameters. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate push options to customise for specific use case</returns>
        public PushOptionBuilder File(string displayName, string description) =>
            new PushOptionBuilder(OptionType.File, displayName, description);

        /// <summary>
        /// Builds the base model of input parameters. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate push options to customise for specific use case</returns>
        public PushOptionBuilder MultiPart(string displayName, string description) =>
            new PushOptionBuilder(OptionType.MultiPart, displayName, description);

        /// <summary>
        /// Builds the base model of input parameters. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <param name="displayName">Display name for human consumption (max: 20 chars)</param>
        /// <param name="description">Description for human consumption (max: 250 chars)</param>
        /// <returns>Boilerplate push options to customise for specific use case</returns>
        public PushOptionBuilder JsonData(string displayName, string description) =>
            new PushOptionBuilder(OptionType.Object, displayName, description);

        /// <summary>
        /// Builds the base model of input parameters using reflection to find attributes on the model. Use fluent methods to continue custom configuration.
        /// </summary>
        /// <typeparam name="TRoot">The root model type that will only be used to build the push queue item</typeparam>
        /// <returns>Boilerplate push options to customise for specific use case</returns>
        /// <exception cref="ArgumentException">Should you not have the correct display name or description annotation assigned to your model.</exception>
        public PushOptionBuilderRuntimeType JsonData<TRoot>() => new PushOptionBuilderRuntimeType(typeof(TRoot));
    }
}
