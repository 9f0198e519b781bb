/*
 * Declares factory methods that start option builders: root builders for file, multipart or JSON
 * object input, plain and nested property builders, choice items, and a generic JSON root whose
 * metadata is read from a model type.
 */
using System;

namespace Dorvania.DataContracts.Push
{
    public interface IPushOptionsHelper
    {
        [Obsolete("Prefer the explicit JsonData, MultiPart, or File roots for options.")]
        PushOptionBuilder Root(string displayName, string description);

        PushOptionBuilder File(string displayName, string description);
        PushOptionBuilder MultiPart(string displayName, string description);
        [Obsolete("Prefer the automatic property builder using generics.")]
        PushOptionBuilder JsonData(string displayName, string description);
        PushOptionChoice Choice(OptionType type, string value, string displayName);
        PushOptionBuilder Property(OptionType type, string displayName, string description);
        PushOptionBuilder NestedProperty(string fieldName, OptionType type, string displayName, string description);
        /// <summary>
        /// Unlike the other roots, this takes no names; the builder gets them from the type given
        /// as TRoot.
        /// </summary>
        PushOptionBuilderRuntimeType JsonData<TRoot>();
    }
}
