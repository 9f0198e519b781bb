/*
 * Declares internal versions of the two attributes that carry nullable reference annotations, in
 * the namespace where the C# compiler looks them up by name; warning 1591 for undocumented public
 * members is disabled for this file.
 */
#pragma warning disable 1591

// ReSharper disable once CheckNamespace
namespace System.Runtime.CompilerServices
{
    using System;

    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Method |
                    AttributeTargets.Interface |
                    AttributeTargets.Delegate,
                    AllowMultiple = false,
                    Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Default nullability for the marked scope: 0 oblivious, 1 not annotated, 2 annotated.
        /// </summary>
        public readonly byte Flag;

        public NullableContextAttribute(byte e)
        {
            Flag = e;
        }
    }

    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Property |
                    AttributeTargets.Field |
                    AttributeTargets.Event |
                    AttributeTargets.Parameter |
                    AttributeTargets.ReturnValue |
                    AttributeTargets.GenericParameter,
                    AllowMultiple = false,
                    Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// A single byte is stored as a one-element array, so readers of NullableFlags handle one
        /// shape.
        /// </summary>
        public NullableAttribute(byte e)
        {
            NullableFlags = new byte[] { e };
        }

        public NullableAttribute(byte[] e)
        {
            NullableFlags = e;
        }
    }
}
