/*
 * Delegate that takes a value by read-only reference and returns a value of the same type.
 */
#nullable enable
namespace Dorvania.Connector.Utilities
{
	public delegate T AtomicMutator<T>(in T original);
}
