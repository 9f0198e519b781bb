/*
 * Delegate types for asynchronous functions that take one to three arguments and return a Task of
 * the result type.
 */
using System.Threading.Tasks;

namespace Dorvania.Connector.Utilities
{
	public delegate Task<TReturn> AsyncFunc<in T1, TReturn>(T1 arg1);
	public delegate Task<TReturn> AsyncFunc<in T1, in T2, TReturn>(T1 arg1, T2 arg2);
	public delegate Task<TReturn> AsyncFunc<in T1, in T2, in T3, TReturn>(T1 arg1, T2 arg2, T3 arg3);
}
