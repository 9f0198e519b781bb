/*
 * Declares an internal, sealed attribute type with no members in Microsoft.CodeAnalysis.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
